namespace MemoryPlus
{
    partial class FrmNoCleanManager
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNoCleanManager));
            this.lstNoCleanList = new System.Windows.Forms.ListBox();
            this.btn移除 = new System.Windows.Forms.Button();
            this.btn添加到列表 = new System.Windows.Forms.Button();
            this.btn保存并关闭 = new System.Windows.Forms.Button();
            this.btn添加免回收进程 = new System.Windows.Forms.Button();
            this.txtNoCleanProcessName = new System.Windows.Forms.TextBox();
            this.grpListManager = new System.Windows.Forms.GroupBox();
            this.btn全部移除 = new System.Windows.Forms.Button();
            this.grpListManager.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstNoCleanList
            // 
            this.lstNoCleanList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstNoCleanList.FormattingEnabled = true;
            this.lstNoCleanList.ItemHeight = 12;
            this.lstNoCleanList.Location = new System.Drawing.Point(7, 16);
            this.lstNoCleanList.Name = "lstNoCleanList";
            this.lstNoCleanList.Size = new System.Drawing.Size(217, 172);
            this.lstNoCleanList.TabIndex = 1;
            this.lstNoCleanList.SelectedIndexChanged += new System.EventHandler(this.lstNoCleanList_SelectedIndexChanged);
            // 
            // btn移除
            // 
            this.btn移除.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn移除.Enabled = false;
            this.btn移除.Location = new System.Drawing.Point(229, 16);
            this.btn移除.Name = "btn移除";
            this.btn移除.Size = new System.Drawing.Size(96, 23);
            this.btn移除.TabIndex = 2;
            this.btn移除.Text = "移除选中(&R)";
            this.btn移除.UseVisualStyleBackColor = true;
            this.btn移除.Click += new System.EventHandler(this.btn移除_Click);
            // 
            // btn添加到列表
            // 
            this.btn添加到列表.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn添加到列表.Location = new System.Drawing.Point(229, 167);
            this.btn添加到列表.Name = "btn添加到列表";
            this.btn添加到列表.Size = new System.Drawing.Size(96, 23);
            this.btn添加到列表.TabIndex = 3;
            this.btn添加到列表.Text = "添加(&A)";
            this.btn添加到列表.UseVisualStyleBackColor = true;
            // 
            // btn保存并关闭
            // 
            this.btn保存并关闭.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn保存并关闭.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn保存并关闭.Location = new System.Drawing.Point(7, 210);
            this.btn保存并关闭.Name = "btn保存并关闭";
            this.btn保存并关闭.Size = new System.Drawing.Size(331, 29);
            this.btn保存并关闭.TabIndex = 0;
            this.btn保存并关闭.Text = "关 闭 (&S)";
            this.btn保存并关闭.UseVisualStyleBackColor = true;
            this.btn保存并关闭.Click += new System.EventHandler(this.btn保存并关闭_Click);
            // 
            // btn添加免回收进程
            // 
            this.btn添加免回收进程.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn添加免回收进程.Location = new System.Drawing.Point(229, 167);
            this.btn添加免回收进程.Name = "btn添加免回收进程";
            this.btn添加免回收进程.Size = new System.Drawing.Size(96, 23);
            this.btn添加免回收进程.TabIndex = 5;
            this.btn添加免回收进程.Text = "添加(&A)";
            this.btn添加免回收进程.UseVisualStyleBackColor = true;
            this.btn添加免回收进程.Click += new System.EventHandler(this.btn添加免回收进程_Click);
            // 
            // txtNoCleanProcessName
            // 
            this.txtNoCleanProcessName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoCleanProcessName.Location = new System.Drawing.Point(229, 144);
            this.txtNoCleanProcessName.Name = "txtNoCleanProcessName";
            this.txtNoCleanProcessName.Size = new System.Drawing.Size(96, 21);
            this.txtNoCleanProcessName.TabIndex = 3;
            // 
            // grpListManager
            // 
            this.grpListManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpListManager.Controls.Add(this.btn全部移除);
            this.grpListManager.Controls.Add(this.lstNoCleanList);
            this.grpListManager.Controls.Add(this.btn添加免回收进程);
            this.grpListManager.Controls.Add(this.txtNoCleanProcessName);
            this.grpListManager.Controls.Add(this.btn移除);
            this.grpListManager.Controls.Add(this.btn添加到列表);
            this.grpListManager.Location = new System.Drawing.Point(7, 8);
            this.grpListManager.Name = "grpListManager";
            this.grpListManager.Size = new System.Drawing.Size(331, 196);
            this.grpListManager.TabIndex = 6;
            this.grpListManager.TabStop = false;
            this.grpListManager.Text = "列表管理";
            // 
            // btn全部移除
            // 
            this.btn全部移除.Location = new System.Drawing.Point(229, 46);
            this.btn全部移除.Name = "btn全部移除";
            this.btn全部移除.Size = new System.Drawing.Size(96, 23);
            this.btn全部移除.TabIndex = 6;
            this.btn全部移除.Text = "全部移除(&D)";
            this.btn全部移除.UseVisualStyleBackColor = true;
            this.btn全部移除.Click += new System.EventHandler(this.btn全部移除_Click);
            // 
            // FrmNoCleanManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 245);
            this.Controls.Add(this.grpListManager);
            this.Controls.Add(this.btn保存并关闭);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNoCleanManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "管理免回收进程列表";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmNoCleanManager_Load);
            this.grpListManager.ResumeLayout(false);
            this.grpListManager.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lstNoCleanList;
        private System.Windows.Forms.Button btn移除;
        private System.Windows.Forms.Button btn添加到列表;
        private System.Windows.Forms.Button btn保存并关闭;
        private System.Windows.Forms.Button btn添加免回收进程;
        private System.Windows.Forms.TextBox txtNoCleanProcessName;
        private System.Windows.Forms.GroupBox grpListManager;
        private System.Windows.Forms.Button btn全部移除;
    }
}
