namespace MemoryPlus
{
    partial class FrmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.ntiMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.立即清理内存CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.显示隐藏窗口WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.退出EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabMemoryInfo = new System.Windows.Forms.TabPage();
            this.panMemory = new System.Windows.Forms.Panel();
            this.picMemoryText = new System.Windows.Forms.PictureBox();
            this.picMemoryInfo = new System.Windows.Forms.PictureBox();
            this.panCPU = new System.Windows.Forms.Panel();
            this.tabProcesses = new System.Windows.Forms.TabPage();
            this.btn管理免回收进程列表 = new System.Windows.Forms.Button();
            this.btn立即回收选定进程内存 = new System.Windows.Forms.Button();
            this.btn结束进程 = new System.Windows.Forms.Button();
            this.btn设置是否回收 = new System.Windows.Forms.Button();
            this.lsvProcesses = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colProcessName = new System.Windows.Forms.ColumnHeader();
            this.colMemory = new System.Windows.Forms.ColumnHeader();
            this.tabSetting = new System.Windows.Forms.TabPage();
            this.btn恢复默认值 = new System.Windows.Forms.Button();
            this.btn应用配置 = new System.Windows.Forms.Button();
            this.grpOther = new System.Windows.Forms.GroupBox();
            this.set_AutoRunAfterSystemStarted_Ckb = new System.Windows.Forms.CheckBox();
            this.set_TopWindow_Ckb = new System.Windows.Forms.CheckBox();
            this.grpMemoryIcon = new System.Windows.Forms.GroupBox();
            this.set_WarnningAreaBorderWidth_NUM = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.grpAutoClean = new System.Windows.Forms.GroupBox();
            this.set_AutoCleanLevel_Num = new System.Windows.Forms.NumericUpDown();
            this.set_AutoCleanMemoryByTime_Ckb = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.set_AutoCleanTimeSpan_Txt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpMemorySetting = new System.Windows.Forms.GroupBox();
            this.set_AutoCleanMemoryUnderLow_Ckb = new System.Windows.Forms.CheckBox();
            this.set_MemoryWarningLevel_TooLow_Num = new System.Windows.Forms.NumericUpDown();
            this.set_MemoryWarningLevel_Low_Num = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.set_LogMaxRow_Num = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.btn清空日志 = new System.Windows.Forms.Button();
            this.btn保存日志 = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.picD4s = new System.Windows.Forms.PictureBox();
            this.grpMemoryPlus = new System.Windows.Forms.GroupBox();
            this.labAboutMemoryPlus = new System.Windows.Forms.Label();
            this.picMemoryPlusPNG = new System.Windows.Forms.PictureBox();
            this.imgTabs = new System.Windows.Forms.ImageList(this.components);
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.回收内存RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出程序EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.视图VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.相关站点SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.官方网站ImYanComToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.龙族联盟论坛DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自由联盟论坛FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btn隐藏至通知区域 = new System.Windows.Forms.Button();
            this.btn立即清理 = new System.Windows.Forms.Button();
            this.btn退出程序 = new System.Windows.Forms.Button();
            this.panCenter = new System.Windows.Forms.Panel();
            this.tmrProcess = new System.Windows.Forms.Timer(this.components);
            this.tmrCpu = new System.Windows.Forms.Timer(this.components);
            this.tmrMemoryInfo = new System.Windows.Forms.Timer(this.components);
            this.tmrNotifyIcon = new System.Windows.Forms.Timer(this.components);
            this.panCover = new System.Windows.Forms.Panel();
            this.set_WarnningAreaBorderColor_CST = new Com.TalreFen.ImMemory.MemoryControls.ColorSelector();
            this.set_ForeColor_CST = new Com.TalreFen.ImMemory.MemoryControls.ColorSelector();
            this.set_BackgroundColor_CST = new Com.TalreFen.ImMemory.MemoryControls.ColorSelector();
            this.set_WarnningAreaBackColor_Normal_WCS = new Com.TalreFen.ImMemory.MemoryControls.WarnningColorSelector();
            this.set_WarnningAreaBackColor_TooLow_WCS = new Com.TalreFen.ImMemory.MemoryControls.WarnningColorSelector();
            this.set_WarnningAreaBackColor_Low_WCS = new Com.TalreFen.ImMemory.MemoryControls.WarnningColorSelector();
            this.cmsNotifyIcon.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabMemoryInfo.SuspendLayout();
            this.panMemory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoryText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoryInfo)).BeginInit();
            this.tabProcesses.SuspendLayout();
            this.tabSetting.SuspendLayout();
            this.grpOther.SuspendLayout();
            this.grpMemoryIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_WarnningAreaBorderWidth_NUM)).BeginInit();
            this.grpAutoClean.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_AutoCleanLevel_Num)).BeginInit();
            this.grpMemorySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_MemoryWarningLevel_TooLow_Num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.set_MemoryWarningLevel_Low_Num)).BeginInit();
            this.tabLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_LogMaxRow_Num)).BeginInit();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picD4s)).BeginInit();
            this.grpMemoryPlus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoryPlusPNG)).BeginInit();
            this.menuMain.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.panCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // ntiMain
            // 
            this.ntiMain.ContextMenuStrip = this.cmsNotifyIcon;
            this.ntiMain.Icon = ((System.Drawing.Icon)(resources.GetObject("ntiMain.Icon")));
            this.ntiMain.Text = "MemoryPlus内存优化精灵";
            this.ntiMain.Visible = true;
            this.ntiMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ntiMain_MouseClick);
            // 
            // cmsNotifyIcon
            // 
            this.cmsNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.立即清理内存CToolStripMenuItem,
            this.toolStripSeparator2,
            this.显示隐藏窗口WToolStripMenuItem,
            this.toolStripSeparator3,
            this.退出EToolStripMenuItem});
            this.cmsNotifyIcon.Name = "cmsNotifyIcon";
            this.cmsNotifyIcon.Size = new System.Drawing.Size(170, 82);
            // 
            // 立即清理内存CToolStripMenuItem
            // 
            this.立即清理内存CToolStripMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.立即清理内存CToolStripMenuItem.ForeColor = System.Drawing.Color.DarkGreen;
            this.立即清理内存CToolStripMenuItem.Image = global::MemoryPlus.Properties.Resources.MemoryClean;
            this.立即清理内存CToolStripMenuItem.Name = "立即清理内存CToolStripMenuItem";
            this.立即清理内存CToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.立即清理内存CToolStripMenuItem.Text = "立即清理内存(&C)";
            this.立即清理内存CToolStripMenuItem.Click += new System.EventHandler(this.回收内存RToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(166, 6);
            // 
            // 显示隐藏窗口WToolStripMenuItem
            // 
            this.显示隐藏窗口WToolStripMenuItem.Image = global::MemoryPlus.Properties.Resources.MainWindowHide;
            this.显示隐藏窗口WToolStripMenuItem.Name = "显示隐藏窗口WToolStripMenuItem";
            this.显示隐藏窗口WToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.显示隐藏窗口WToolStripMenuItem.Text = "显示/隐藏窗口(&W)";
            this.显示隐藏窗口WToolStripMenuItem.Click += new System.EventHandler(this.隐藏窗口HToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(166, 6);
            // 
            // 退出EToolStripMenuItem
            // 
            this.退出EToolStripMenuItem.Image = global::MemoryPlus.Properties.Resources.Main_ExitApllication;
            this.退出EToolStripMenuItem.Name = "退出EToolStripMenuItem";
            this.退出EToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.退出EToolStripMenuItem.Text = "退出(&E)";
            this.退出EToolStripMenuItem.Click += new System.EventHandler(this.退出程序EToolStripMenuItem_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabMemoryInfo);
            this.tabMain.Controls.Add(this.tabProcesses);
            this.tabMain.Controls.Add(this.tabSetting);
            this.tabMain.Controls.Add(this.tabLog);
            this.tabMain.Controls.Add(this.tabAbout);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Enabled = false;
            this.tabMain.ImageList = this.imgTabs;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(335, 307);
            this.tabMain.TabIndex = 0;
            this.tabMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabMain_Selecting);
            this.tabMain.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabMain_Deselected);
            // 
            // tabMemoryInfo
            // 
            this.tabMemoryInfo.Controls.Add(this.panMemory);
            this.tabMemoryInfo.Controls.Add(this.panCPU);
            this.tabMemoryInfo.ImageIndex = 0;
            this.tabMemoryInfo.Location = new System.Drawing.Point(4, 23);
            this.tabMemoryInfo.Name = "tabMemoryInfo";
            this.tabMemoryInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabMemoryInfo.Size = new System.Drawing.Size(327, 280);
            this.tabMemoryInfo.TabIndex = 0;
            this.tabMemoryInfo.Text = "内存详情";
            this.tabMemoryInfo.UseVisualStyleBackColor = true;
            // 
            // panMemory
            // 
            this.panMemory.BackColor = System.Drawing.Color.Black;
            this.panMemory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panMemory.BackgroundImage")));
            this.panMemory.Controls.Add(this.picMemoryText);
            this.panMemory.Controls.Add(this.picMemoryInfo);
            this.panMemory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMemory.ForeColor = System.Drawing.Color.LightGray;
            this.panMemory.Location = new System.Drawing.Point(3, 27);
            this.panMemory.Name = "panMemory";
            this.panMemory.Size = new System.Drawing.Size(321, 250);
            this.panMemory.TabIndex = 1;
            // 
            // picMemoryText
            // 
            this.picMemoryText.BackgroundImage = global::MemoryPlus.Properties.Resources.Color_Black;
            this.picMemoryText.Location = new System.Drawing.Point(214, 3);
            this.picMemoryText.Name = "picMemoryText";
            this.picMemoryText.Size = new System.Drawing.Size(101, 245);
            this.picMemoryText.TabIndex = 2;
            this.picMemoryText.TabStop = false;
            // 
            // picMemoryInfo
            // 
            this.picMemoryInfo.BackgroundImage = global::MemoryPlus.Properties.Resources.Color_Black;
            this.picMemoryInfo.Location = new System.Drawing.Point(44, 3);
            this.picMemoryInfo.Margin = new System.Windows.Forms.Padding(1);
            this.picMemoryInfo.Name = "picMemoryInfo";
            this.picMemoryInfo.Size = new System.Drawing.Size(166, 245);
            this.picMemoryInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMemoryInfo.TabIndex = 1;
            this.picMemoryInfo.TabStop = false;
            // 
            // panCPU
            // 
            this.panCPU.BackColor = System.Drawing.Color.Black;
            this.panCPU.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panCPU.BackgroundImage")));
            this.panCPU.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCPU.ForeColor = System.Drawing.Color.LightGray;
            this.panCPU.Location = new System.Drawing.Point(3, 3);
            this.panCPU.Name = "panCPU";
            this.panCPU.Size = new System.Drawing.Size(321, 24);
            this.panCPU.TabIndex = 0;
            // 
            // tabProcesses
            // 
            this.tabProcesses.Controls.Add(this.btn管理免回收进程列表);
            this.tabProcesses.Controls.Add(this.btn立即回收选定进程内存);
            this.tabProcesses.Controls.Add(this.btn结束进程);
            this.tabProcesses.Controls.Add(this.btn设置是否回收);
            this.tabProcesses.Controls.Add(this.lsvProcesses);
            this.tabProcesses.ImageIndex = 1;
            this.tabProcesses.Location = new System.Drawing.Point(4, 23);
            this.tabProcesses.Name = "tabProcesses";
            this.tabProcesses.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcesses.Size = new System.Drawing.Size(327, 280);
            this.tabProcesses.TabIndex = 1;
            this.tabProcesses.Text = "进程信息";
            this.tabProcesses.UseVisualStyleBackColor = true;
            // 
            // btn管理免回收进程列表
            // 
            this.btn管理免回收进程列表.Location = new System.Drawing.Point(4, 251);
            this.btn管理免回收进程列表.Name = "btn管理免回收进程列表";
            this.btn管理免回收进程列表.Size = new System.Drawing.Size(157, 23);
            this.btn管理免回收进程列表.TabIndex = 6;
            this.btn管理免回收进程列表.Text = "管理\"免回收进程列表\"(&L)";
            this.btn管理免回收进程列表.UseVisualStyleBackColor = true;
            this.btn管理免回收进程列表.Click += new System.EventHandler(this.btn管理免回收进程列表_Click);
            // 
            // btn立即回收选定进程内存
            // 
            this.btn立即回收选定进程内存.Enabled = false;
            this.btn立即回收选定进程内存.Location = new System.Drawing.Point(165, 221);
            this.btn立即回收选定进程内存.Name = "btn立即回收选定进程内存";
            this.btn立即回收选定进程内存.Size = new System.Drawing.Size(157, 23);
            this.btn立即回收选定进程内存.TabIndex = 2;
            this.btn立即回收选定进程内存.Text = "立即回收选定进程内存(&C)";
            this.btn立即回收选定进程内存.UseVisualStyleBackColor = true;
            this.btn立即回收选定进程内存.Click += new System.EventHandler(this.btn立即回收选定进程内存_Click);
            // 
            // btn结束进程
            // 
            this.btn结束进程.Location = new System.Drawing.Point(165, 251);
            this.btn结束进程.Name = "btn结束进程";
            this.btn结束进程.Size = new System.Drawing.Size(157, 23);
            this.btn结束进程.TabIndex = 5;
            this.btn结束进程.Text = "立即结束选中的进程(&K)";
            this.btn结束进程.UseVisualStyleBackColor = true;
            this.btn结束进程.Click += new System.EventHandler(this.btn结束进程_Click);
            // 
            // btn设置是否回收
            // 
            this.btn设置是否回收.Enabled = false;
            this.btn设置是否回收.Location = new System.Drawing.Point(4, 221);
            this.btn设置是否回收.Name = "btn设置是否回收";
            this.btn设置是否回收.Size = new System.Drawing.Size(157, 23);
            this.btn设置是否回收.TabIndex = 1;
            this.btn设置是否回收.Text = "设为\"免回收\"进程(&R)";
            this.btn设置是否回收.UseVisualStyleBackColor = true;
            this.btn设置是否回收.Click += new System.EventHandler(this.btn设置是否回收_Click);
            // 
            // lsvProcesses
            // 
            this.lsvProcesses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colProcessName,
            this.colMemory});
            this.lsvProcesses.Dock = System.Windows.Forms.DockStyle.Top;
            this.lsvProcesses.FullRowSelect = true;
            this.lsvProcesses.GridLines = true;
            this.lsvProcesses.HideSelection = false;
            this.lsvProcesses.Location = new System.Drawing.Point(3, 3);
            this.lsvProcesses.Name = "lsvProcesses";
            this.lsvProcesses.Size = new System.Drawing.Size(321, 213);
            this.lsvProcesses.TabIndex = 0;
            this.lsvProcesses.UseCompatibleStateImageBehavior = false;
            this.lsvProcesses.View = System.Windows.Forms.View.Details;
            this.lsvProcesses.SelectedIndexChanged += new System.EventHandler(this.lsvProcesses_SelectedIndexChanged);
            this.lsvProcesses.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvProcesses_ColumnClick);
            // 
            // colID
            // 
            this.colID.Text = "ID";
            this.colID.Width = 50;
            // 
            // colProcessName
            // 
            this.colProcessName.Text = "进程名称";
            this.colProcessName.Width = 150;
            // 
            // colMemory
            // 
            this.colMemory.Text = "内存占用";
            this.colMemory.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colMemory.Width = 100;
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.btn恢复默认值);
            this.tabSetting.Controls.Add(this.btn应用配置);
            this.tabSetting.Controls.Add(this.grpOther);
            this.tabSetting.Controls.Add(this.grpMemoryIcon);
            this.tabSetting.Controls.Add(this.grpAutoClean);
            this.tabSetting.Controls.Add(this.grpMemorySetting);
            this.tabSetting.ImageIndex = 2;
            this.tabSetting.Location = new System.Drawing.Point(4, 23);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetting.Size = new System.Drawing.Size(327, 280);
            this.tabSetting.TabIndex = 2;
            this.tabSetting.Text = "选项";
            this.tabSetting.UseVisualStyleBackColor = true;
            // 
            // btn恢复默认值
            // 
            this.btn恢复默认值.Location = new System.Drawing.Point(204, 244);
            this.btn恢复默认值.Name = "btn恢复默认值";
            this.btn恢复默认值.Size = new System.Drawing.Size(113, 23);
            this.btn恢复默认值.TabIndex = 77;
            this.btn恢复默认值.Text = "恢复默认值(&R)";
            this.btn恢复默认值.UseVisualStyleBackColor = true;
            this.btn恢复默认值.Click += new System.EventHandler(this.btn恢复默认值_Click);
            // 
            // btn应用配置
            // 
            this.btn应用配置.Location = new System.Drawing.Point(204, 215);
            this.btn应用配置.Name = "btn应用配置";
            this.btn应用配置.Size = new System.Drawing.Size(113, 23);
            this.btn应用配置.TabIndex = 7;
            this.btn应用配置.Text = "应用配置(&A)";
            this.btn应用配置.UseVisualStyleBackColor = true;
            this.btn应用配置.Click += new System.EventHandler(this.btn应用配置_Click);
            // 
            // grpOther
            // 
            this.grpOther.Controls.Add(this.set_AutoRunAfterSystemStarted_Ckb);
            this.grpOther.Controls.Add(this.set_TopWindow_Ckb);
            this.grpOther.Location = new System.Drawing.Point(4, 204);
            this.grpOther.Name = "grpOther";
            this.grpOther.Size = new System.Drawing.Size(191, 68);
            this.grpOther.TabIndex = 6;
            this.grpOther.TabStop = false;
            this.grpOther.Text = "其他选项";
            // 
            // set_AutoRunAfterSystemStarted_Ckb
            // 
            this.set_AutoRunAfterSystemStarted_Ckb.AutoSize = true;
            this.set_AutoRunAfterSystemStarted_Ckb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.set_AutoRunAfterSystemStarted_Ckb.Location = new System.Drawing.Point(5, 43);
            this.set_AutoRunAfterSystemStarted_Ckb.Name = "set_AutoRunAfterSystemStarted_Ckb";
            this.set_AutoRunAfterSystemStarted_Ckb.Size = new System.Drawing.Size(168, 16);
            this.set_AutoRunAfterSystemStarted_Ckb.TabIndex = 1;
            this.set_AutoRunAfterSystemStarted_Ckb.Text = "随系统启动(添加启动项)";
            this.set_AutoRunAfterSystemStarted_Ckb.UseVisualStyleBackColor = true;
            // 
            // set_TopWindow_Ckb
            // 
            this.set_TopWindow_Ckb.AutoSize = true;
            this.set_TopWindow_Ckb.Location = new System.Drawing.Point(6, 20);
            this.set_TopWindow_Ckb.Name = "set_TopWindow_Ckb";
            this.set_TopWindow_Ckb.Size = new System.Drawing.Size(120, 16);
            this.set_TopWindow_Ckb.TabIndex = 0;
            this.set_TopWindow_Ckb.Text = "优化精灵窗口置顶";
            this.set_TopWindow_Ckb.UseVisualStyleBackColor = true;
            this.set_TopWindow_Ckb.CheckedChanged += new System.EventHandler(this.set_TopWindow_Ckb_CheckedChanged);
            // 
            // grpMemoryIcon
            // 
            this.grpMemoryIcon.Controls.Add(this.set_WarnningAreaBorderColor_CST);
            this.grpMemoryIcon.Controls.Add(this.set_WarnningAreaBorderWidth_NUM);
            this.grpMemoryIcon.Controls.Add(this.label12);
            this.grpMemoryIcon.Controls.Add(this.label11);
            this.grpMemoryIcon.Controls.Add(this.label10);
            this.grpMemoryIcon.Controls.Add(this.set_ForeColor_CST);
            this.grpMemoryIcon.Controls.Add(this.set_BackgroundColor_CST);
            this.grpMemoryIcon.Controls.Add(this.set_WarnningAreaBackColor_Normal_WCS);
            this.grpMemoryIcon.Controls.Add(this.set_WarnningAreaBackColor_TooLow_WCS);
            this.grpMemoryIcon.Controls.Add(this.set_WarnningAreaBackColor_Low_WCS);
            this.grpMemoryIcon.Controls.Add(this.label6);
            this.grpMemoryIcon.Controls.Add(this.label9);
            this.grpMemoryIcon.Controls.Add(this.label8);
            this.grpMemoryIcon.Controls.Add(this.label7);
            this.grpMemoryIcon.Controls.Add(this.label5);
            this.grpMemoryIcon.Location = new System.Drawing.Point(200, 6);
            this.grpMemoryIcon.Name = "grpMemoryIcon";
            this.grpMemoryIcon.Size = new System.Drawing.Size(122, 194);
            this.grpMemoryIcon.TabIndex = 5;
            this.grpMemoryIcon.TabStop = false;
            this.grpMemoryIcon.Text = "通知区域图标配置";
            // 
            // set_WarnningAreaBorderWidth_NUM
            // 
            this.set_WarnningAreaBorderWidth_NUM.DecimalPlaces = 1;
            this.set_WarnningAreaBorderWidth_NUM.Location = new System.Drawing.Point(43, 150);
            this.set_WarnningAreaBorderWidth_NUM.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.set_WarnningAreaBorderWidth_NUM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.set_WarnningAreaBorderWidth_NUM.Name = "set_WarnningAreaBorderWidth_NUM";
            this.set_WarnningAreaBorderWidth_NUM.Size = new System.Drawing.Size(45, 21);
            this.set_WarnningAreaBorderWidth_NUM.TabIndex = 4;
            this.set_WarnningAreaBorderWidth_NUM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.set_WarnningAreaBorderWidth_NUM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 174);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 5;
            this.label12.Text = "颜色：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 154);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "宽度：        像素";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 133);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "---警告区域边框---";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "严重低内存警告：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 111);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "内存值文本颜色：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "图标背景颜色：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "正常内存值图标：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "低内存警告区：";
            // 
            // grpAutoClean
            // 
            this.grpAutoClean.Controls.Add(this.set_AutoCleanLevel_Num);
            this.grpAutoClean.Controls.Add(this.set_AutoCleanMemoryByTime_Ckb);
            this.grpAutoClean.Controls.Add(this.label3);
            this.grpAutoClean.Controls.Add(this.set_AutoCleanTimeSpan_Txt);
            this.grpAutoClean.Controls.Add(this.label4);
            this.grpAutoClean.Location = new System.Drawing.Point(4, 105);
            this.grpAutoClean.Name = "grpAutoClean";
            this.grpAutoClean.Size = new System.Drawing.Size(191, 95);
            this.grpAutoClean.TabIndex = 4;
            this.grpAutoClean.TabStop = false;
            this.grpAutoClean.Text = "自动回收配置";
            // 
            // set_AutoCleanLevel_Num
            // 
            this.set_AutoCleanLevel_Num.Location = new System.Drawing.Point(125, 19);
            this.set_AutoCleanLevel_Num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.set_AutoCleanLevel_Num.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.set_AutoCleanLevel_Num.Name = "set_AutoCleanLevel_Num";
            this.set_AutoCleanLevel_Num.Size = new System.Drawing.Size(52, 21);
            this.set_AutoCleanLevel_Num.TabIndex = 2;
            this.set_AutoCleanLevel_Num.Value = new decimal(new int[] {
            1888,
            0,
            0,
            0});
            // 
            // set_AutoCleanMemoryByTime_Ckb
            // 
            this.set_AutoCleanMemoryByTime_Ckb.AutoSize = true;
            this.set_AutoCleanMemoryByTime_Ckb.Checked = true;
            this.set_AutoCleanMemoryByTime_Ckb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.set_AutoCleanMemoryByTime_Ckb.Location = new System.Drawing.Point(5, 66);
            this.set_AutoCleanMemoryByTime_Ckb.Name = "set_AutoCleanMemoryByTime_Ckb";
            this.set_AutoCleanMemoryByTime_Ckb.Size = new System.Drawing.Size(168, 16);
            this.set_AutoCleanMemoryByTime_Ckb.TabIndex = 5;
            this.set_AutoCleanMemoryByTime_Ckb.Text = "使用“自动回收内存”功能";
            this.set_AutoCleanMemoryByTime_Ckb.UseVisualStyleBackColor = true;
            this.set_AutoCleanMemoryByTime_Ckb.CheckedChanged += new System.EventHandler(this.set_AutoCleanMemoryByTime_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(185, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "自动回收内存  ：小于         M";
            // 
            // set_AutoCleanTimeSpan_Txt
            // 
            this.set_AutoCleanTimeSpan_Txt.Location = new System.Drawing.Point(100, 41);
            this.set_AutoCleanTimeSpan_Txt.Name = "set_AutoCleanTimeSpan_Txt";
            this.set_AutoCleanTimeSpan_Txt.Size = new System.Drawing.Size(40, 21);
            this.set_AutoCleanTimeSpan_Txt.TabIndex = 4;
            this.set_AutoCleanTimeSpan_Txt.Text = "30";
            this.set_AutoCleanTimeSpan_Txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.set_AutoCleanTimeSpan_Txt.TextChanged += new System.EventHandler(this.set_AutoCleanTimeSpan_Txt_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(185, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "定时自动回收  ：       分钟/次";
            // 
            // grpMemorySetting
            // 
            this.grpMemorySetting.Controls.Add(this.set_AutoCleanMemoryUnderLow_Ckb);
            this.grpMemorySetting.Controls.Add(this.set_MemoryWarningLevel_TooLow_Num);
            this.grpMemorySetting.Controls.Add(this.set_MemoryWarningLevel_Low_Num);
            this.grpMemorySetting.Controls.Add(this.label2);
            this.grpMemorySetting.Controls.Add(this.label1);
            this.grpMemorySetting.Location = new System.Drawing.Point(4, 6);
            this.grpMemorySetting.Name = "grpMemorySetting";
            this.grpMemorySetting.Size = new System.Drawing.Size(191, 93);
            this.grpMemorySetting.TabIndex = 0;
            this.grpMemorySetting.TabStop = false;
            this.grpMemorySetting.Text = "内存警告配置";
            // 
            // set_AutoCleanMemoryUnderLow_Ckb
            // 
            this.set_AutoCleanMemoryUnderLow_Ckb.AutoSize = true;
            this.set_AutoCleanMemoryUnderLow_Ckb.Checked = true;
            this.set_AutoCleanMemoryUnderLow_Ckb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.set_AutoCleanMemoryUnderLow_Ckb.Location = new System.Drawing.Point(5, 66);
            this.set_AutoCleanMemoryUnderLow_Ckb.Name = "set_AutoCleanMemoryUnderLow_Ckb";
            this.set_AutoCleanMemoryUnderLow_Ckb.Size = new System.Drawing.Size(180, 16);
            this.set_AutoCleanMemoryUnderLow_Ckb.TabIndex = 5;
            this.set_AutoCleanMemoryUnderLow_Ckb.Text = "低内存警告等级时，自动回收";
            this.set_AutoCleanMemoryUnderLow_Ckb.UseVisualStyleBackColor = true;
            this.set_AutoCleanMemoryUnderLow_Ckb.CheckedChanged += new System.EventHandler(this.set_AutoCleanMemoryUnderLow_Ckb_CheckedChanged);
            // 
            // set_MemoryWarningLevel_TooLow_Num
            // 
            this.set_MemoryWarningLevel_TooLow_Num.Location = new System.Drawing.Point(125, 40);
            this.set_MemoryWarningLevel_TooLow_Num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.set_MemoryWarningLevel_TooLow_Num.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.set_MemoryWarningLevel_TooLow_Num.Name = "set_MemoryWarningLevel_TooLow_Num";
            this.set_MemoryWarningLevel_TooLow_Num.Size = new System.Drawing.Size(50, 21);
            this.set_MemoryWarningLevel_TooLow_Num.TabIndex = 2;
            this.set_MemoryWarningLevel_TooLow_Num.Value = new decimal(new int[] {
            1888,
            0,
            0,
            0});
            // 
            // set_MemoryWarningLevel_Low_Num
            // 
            this.set_MemoryWarningLevel_Low_Num.Location = new System.Drawing.Point(125, 17);
            this.set_MemoryWarningLevel_Low_Num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.set_MemoryWarningLevel_Low_Num.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.set_MemoryWarningLevel_Low_Num.Name = "set_MemoryWarningLevel_Low_Num";
            this.set_MemoryWarningLevel_Low_Num.Size = new System.Drawing.Size(50, 21);
            this.set_MemoryWarningLevel_Low_Num.TabIndex = 1;
            this.set_MemoryWarningLevel_Low_Num.Value = new decimal(new int[] {
            1888,
            0,
            0,
            0});
            this.set_MemoryWarningLevel_Low_Num.ValueChanged += new System.EventHandler(this.set_MemoryWarningLevel_Low_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "严重低内存警告：小于         M";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "低内存警告  ：小于         M";
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.set_LogMaxRow_Num);
            this.tabLog.Controls.Add(this.label13);
            this.tabLog.Controls.Add(this.btn清空日志);
            this.tabLog.Controls.Add(this.btn保存日志);
            this.tabLog.Controls.Add(this.txtLog);
            this.tabLog.ImageIndex = 3;
            this.tabLog.Location = new System.Drawing.Point(4, 23);
            this.tabLog.Name = "tabLog";
            this.tabLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabLog.Size = new System.Drawing.Size(327, 280);
            this.tabLog.TabIndex = 4;
            this.tabLog.Text = "日志";
            this.tabLog.UseVisualStyleBackColor = true;
            // 
            // set_LogMaxRow_Num
            // 
            this.set_LogMaxRow_Num.Location = new System.Drawing.Point(82, 3);
            this.set_LogMaxRow_Num.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.set_LogMaxRow_Num.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.set_LogMaxRow_Num.Name = "set_LogMaxRow_Num";
            this.set_LogMaxRow_Num.Size = new System.Drawing.Size(58, 21);
            this.set_LogMaxRow_Num.TabIndex = 4;
            this.set_LogMaxRow_Num.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.set_LogMaxRow_Num.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(227, 12);
            this.label13.TabIndex = 3;
            this.label13.Text = "最多允许显示           条日志历史记录";
            // 
            // btn清空日志
            // 
            this.btn清空日志.Location = new System.Drawing.Point(226, 252);
            this.btn清空日志.Name = "btn清空日志";
            this.btn清空日志.Size = new System.Drawing.Size(98, 23);
            this.btn清空日志.TabIndex = 2;
            this.btn清空日志.Text = "清空日志(&C)";
            this.btn清空日志.UseVisualStyleBackColor = true;
            this.btn清空日志.Click += new System.EventHandler(this.btn清空日志_Click);
            // 
            // btn保存日志
            // 
            this.btn保存日志.Location = new System.Drawing.Point(122, 252);
            this.btn保存日志.Name = "btn保存日志";
            this.btn保存日志.Size = new System.Drawing.Size(98, 23);
            this.btn保存日志.TabIndex = 1;
            this.btn保存日志.Text = "保存日志(&S)";
            this.btn保存日志.UseVisualStyleBackColor = true;
            this.btn保存日志.Click += new System.EventHandler(this.btn保存日志_Click);
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(3, 25);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(321, 224);
            this.txtLog.TabIndex = 0;
            this.txtLog.TextChanged += new System.EventHandler(this.txtLog_TextChanged);
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.picD4s);
            this.tabAbout.Controls.Add(this.grpMemoryPlus);
            this.tabAbout.Location = new System.Drawing.Point(4, 23);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbout.Size = new System.Drawing.Size(327, 280);
            this.tabAbout.TabIndex = 3;
            this.tabAbout.Text = "关于";
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // picD4s
            // 
            this.picD4s.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picD4s.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picD4s.Image = global::MemoryPlus.Properties.Resources.D4s_BigPng;
            this.picD4s.Location = new System.Drawing.Point(8, 144);
            this.picD4s.Name = "picD4s";
            this.picD4s.Size = new System.Drawing.Size(310, 128);
            this.picD4s.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picD4s.TabIndex = 1;
            this.picD4s.TabStop = false;
            this.picD4s.Click += new System.EventHandler(this.龙族联盟论坛DToolStripMenuItem_Click);
            // 
            // grpMemoryPlus
            // 
            this.grpMemoryPlus.Controls.Add(this.labAboutMemoryPlus);
            this.grpMemoryPlus.Controls.Add(this.picMemoryPlusPNG);
            this.grpMemoryPlus.Location = new System.Drawing.Point(8, 11);
            this.grpMemoryPlus.Name = "grpMemoryPlus";
            this.grpMemoryPlus.Size = new System.Drawing.Size(310, 124);
            this.grpMemoryPlus.TabIndex = 0;
            this.grpMemoryPlus.TabStop = false;
            this.grpMemoryPlus.Text = "关于内存优化精灵";
            // 
            // labAboutMemoryPlus
            // 
            this.labAboutMemoryPlus.AutoSize = true;
            this.labAboutMemoryPlus.Location = new System.Drawing.Point(112, 23);
            this.labAboutMemoryPlus.Name = "labAboutMemoryPlus";
            this.labAboutMemoryPlus.Size = new System.Drawing.Size(0, 12);
            this.labAboutMemoryPlus.TabIndex = 1;
            // 
            // picMemoryPlusPNG
            // 
            this.picMemoryPlusPNG.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picMemoryPlusPNG.Location = new System.Drawing.Point(9, 19);
            this.picMemoryPlusPNG.Name = "picMemoryPlusPNG";
            this.picMemoryPlusPNG.Size = new System.Drawing.Size(96, 96);
            this.picMemoryPlusPNG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMemoryPlusPNG.TabIndex = 0;
            this.picMemoryPlusPNG.TabStop = false;
            // 
            // imgTabs
            // 
            this.imgTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTabs.ImageStream")));
            this.imgTabs.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTabs.Images.SetKeyName(0, "Tab_MemoryInfo.ico");
            this.imgTabs.Images.SetKeyName(1, "Tab_Processes.png");
            this.imgTabs.Images.SetKeyName(2, "Tab_Setting.png");
            this.imgTabs.Images.SetKeyName(3, "Tab_About.png");
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.视图VToolStripMenuItem,
            this.相关站点SToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(335, 24);
            this.menuMain.TabIndex = 1;
            this.menuMain.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.回收内存RToolStripMenuItem,
            this.toolStripSeparator1,
            this.退出程序EToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 回收内存RToolStripMenuItem
            // 
            this.回收内存RToolStripMenuItem.Image = global::MemoryPlus.Properties.Resources.MemoryClean;
            this.回收内存RToolStripMenuItem.Name = "回收内存RToolStripMenuItem";
            this.回收内存RToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.R)));
            this.回收内存RToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.回收内存RToolStripMenuItem.Text = "回收内存(&R)";
            this.回收内存RToolStripMenuItem.Click += new System.EventHandler(this.回收内存RToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
            // 
            // 退出程序EToolStripMenuItem
            // 
            this.退出程序EToolStripMenuItem.Image = global::MemoryPlus.Properties.Resources.Main_ExitApllication;
            this.退出程序EToolStripMenuItem.Name = "退出程序EToolStripMenuItem";
            this.退出程序EToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.退出程序EToolStripMenuItem.Text = "退出程序(&E)";
            this.退出程序EToolStripMenuItem.Click += new System.EventHandler(this.退出程序EToolStripMenuItem_Click);
            // 
            // 视图VToolStripMenuItem
            // 
            this.视图VToolStripMenuItem.Name = "视图VToolStripMenuItem";
            this.视图VToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.视图VToolStripMenuItem.Text = "视图(&V)";
            this.视图VToolStripMenuItem.DropDownOpening += new System.EventHandler(this.视图VToolStripMenuItem_DropDownOpening);
            // 
            // 相关站点SToolStripMenuItem
            // 
            this.相关站点SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.官方网站ImYanComToolStripMenuItem,
            this.toolStripSeparator4,
            this.龙族联盟论坛DToolStripMenuItem,
            this.自由联盟论坛FToolStripMenuItem});
            this.相关站点SToolStripMenuItem.Name = "相关站点SToolStripMenuItem";
            this.相关站点SToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.相关站点SToolStripMenuItem.Text = "相关站点(&S)";
            // 
            // 官方网站ImYanComToolStripMenuItem
            // 
            this.官方网站ImYanComToolStripMenuItem.Image = global::MemoryPlus.Properties.Resources.TalreFen_Com;
            this.官方网站ImYanComToolStripMenuItem.Name = "官方网站ImYanComToolStripMenuItem";
            this.官方网站ImYanComToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.官方网站ImYanComToolStripMenuItem.Text = "官方网站Tool&Home.Example";
            this.官方网站ImYanComToolStripMenuItem.Click += new System.EventHandler(this.官方网站ImYanComToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(169, 6);
            // 
            // 龙族联盟论坛DToolStripMenuItem
            // 
            this.龙族联盟论坛DToolStripMenuItem.Image = global::MemoryPlus.Properties.Resources.ChinaDforce_16x16;
            this.龙族联盟论坛DToolStripMenuItem.Name = "龙族联盟论坛DToolStripMenuItem";
            this.龙族联盟论坛DToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.龙族联盟论坛DToolStripMenuItem.Text = "龙族联盟论坛(&D)";
            this.龙族联盟论坛DToolStripMenuItem.Click += new System.EventHandler(this.龙族联盟论坛DToolStripMenuItem_Click);
            // 
            // 自由联盟论坛FToolStripMenuItem
            // 
            this.自由联盟论坛FToolStripMenuItem.Image = global::MemoryPlus.Properties.Resources.Ifmu_com_cn;
            this.自由联盟论坛FToolStripMenuItem.Name = "自由联盟论坛FToolStripMenuItem";
            this.自由联盟论坛FToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.自由联盟论坛FToolStripMenuItem.Text = "自由联盟论坛(&F)";
            this.自由联盟论坛FToolStripMenuItem.Click += new System.EventHandler(this.自由联盟论坛FToolStripMenuItem_Click);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btn隐藏至通知区域);
            this.panBottom.Controls.Add(this.btn立即清理);
            this.panBottom.Controls.Add(this.btn退出程序);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 331);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(335, 35);
            this.panBottom.TabIndex = 2;
            // 
            // btn隐藏至通知区域
            // 
            this.btn隐藏至通知区域.Image = global::MemoryPlus.Properties.Resources.MainWindowHide;
            this.btn隐藏至通知区域.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn隐藏至通知区域.Location = new System.Drawing.Point(251, 6);
            this.btn隐藏至通知区域.Name = "btn隐藏至通知区域";
            this.btn隐藏至通知区域.Size = new System.Drawing.Size(80, 23);
            this.btn隐藏至通知区域.TabIndex = 1;
            this.btn隐藏至通知区域.Text = "隐藏(&H)";
            this.btn隐藏至通知区域.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn隐藏至通知区域.UseVisualStyleBackColor = true;
            this.btn隐藏至通知区域.Click += new System.EventHandler(this.隐藏窗口HToolStripMenuItem_Click);
            // 
            // btn立即清理
            // 
            this.btn立即清理.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn立即清理.Image = global::MemoryPlus.Properties.Resources.MemoryClean;
            this.btn立即清理.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn立即清理.Location = new System.Drawing.Point(142, 6);
            this.btn立即清理.Name = "btn立即清理";
            this.btn立即清理.Size = new System.Drawing.Size(103, 23);
            this.btn立即清理.TabIndex = 0;
            this.btn立即清理.Text = "立即清理(&C)";
            this.btn立即清理.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn立即清理.UseVisualStyleBackColor = true;
            this.btn立即清理.Click += new System.EventHandler(this.回收内存RToolStripMenuItem_Click);
            // 
            // btn退出程序
            // 
            this.btn退出程序.Image = global::MemoryPlus.Properties.Resources.Main_ExitApllication;
            this.btn退出程序.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn退出程序.Location = new System.Drawing.Point(3, 6);
            this.btn退出程序.Name = "btn退出程序";
            this.btn退出程序.Size = new System.Drawing.Size(84, 23);
            this.btn退出程序.TabIndex = 100;
            this.btn退出程序.Text = "退出(&E)";
            this.btn退出程序.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn退出程序.UseVisualStyleBackColor = true;
            this.btn退出程序.Click += new System.EventHandler(this.退出程序EToolStripMenuItem_Click);
            // 
            // panCenter
            // 
            this.panCenter.Controls.Add(this.tabMain);
            this.panCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCenter.Location = new System.Drawing.Point(0, 24);
            this.panCenter.Name = "panCenter";
            this.panCenter.Size = new System.Drawing.Size(335, 307);
            this.panCenter.TabIndex = 3;
            // 
            // tmrProcess
            // 
            this.tmrProcess.Interval = 1000;
            // 
            // tmrCpu
            // 
            this.tmrCpu.Interval = 500;
            // 
            // tmrMemoryInfo
            // 
            this.tmrMemoryInfo.Interval = 500;
            // 
            // tmrNotifyIcon
            // 
            this.tmrNotifyIcon.Interval = 1000;
            // 
            // panCover
            // 
            this.panCover.BackgroundImage = global::MemoryPlus.Properties.Resources.Color_Black;
            this.panCover.Location = new System.Drawing.Point(8, 51);
            this.panCover.Name = "panCover";
            this.panCover.Size = new System.Drawing.Size(317, 272);
            this.panCover.TabIndex = 4;
            // 
            // set_WarnningAreaBorderColor_CST
            // 
            this.set_WarnningAreaBorderColor_CST.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("set_WarnningAreaBorderColor_CST.BackgroundImage")));
            this.set_WarnningAreaBorderColor_CST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.set_WarnningAreaBorderColor_CST.Cursor = System.Windows.Forms.Cursors.Hand;
            this.set_WarnningAreaBorderColor_CST.Location = new System.Drawing.Point(45, 173);
            this.set_WarnningAreaBorderColor_CST.Name = "set_WarnningAreaBorderColor_CST";
            this.set_WarnningAreaBorderColor_CST.SelectedColor = System.Drawing.Color.Black;
            this.set_WarnningAreaBorderColor_CST.Size = new System.Drawing.Size(14, 14);
            this.set_WarnningAreaBorderColor_CST.TabIndex = 6;
            // 
            // set_ForeColor_CST
            // 
            this.set_ForeColor_CST.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("set_ForeColor_CST.BackgroundImage")));
            this.set_ForeColor_CST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.set_ForeColor_CST.Cursor = System.Windows.Forms.Cursors.Hand;
            this.set_ForeColor_CST.Location = new System.Drawing.Point(100, 108);
            this.set_ForeColor_CST.Name = "set_ForeColor_CST";
            this.set_ForeColor_CST.SelectedColor = System.Drawing.Color.Black;
            this.set_ForeColor_CST.Size = new System.Drawing.Size(16, 16);
            this.set_ForeColor_CST.TabIndex = 2;
            // 
            // set_BackgroundColor_CST
            // 
            this.set_BackgroundColor_CST.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("set_BackgroundColor_CST.BackgroundImage")));
            this.set_BackgroundColor_CST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.set_BackgroundColor_CST.Cursor = System.Windows.Forms.Cursors.Hand;
            this.set_BackgroundColor_CST.Location = new System.Drawing.Point(100, 87);
            this.set_BackgroundColor_CST.Name = "set_BackgroundColor_CST";
            this.set_BackgroundColor_CST.SelectedColor = System.Drawing.Color.White;
            this.set_BackgroundColor_CST.Size = new System.Drawing.Size(16, 16);
            this.set_BackgroundColor_CST.TabIndex = 2;
            // 
            // set_WarnningAreaBackColor_Normal_WCS
            // 
            this.set_WarnningAreaBackColor_Normal_WCS.BackColor = System.Drawing.Color.White;
            this.set_WarnningAreaBackColor_Normal_WCS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.set_WarnningAreaBackColor_Normal_WCS.ForeColor = System.Drawing.Color.Black;
            this.set_WarnningAreaBackColor_Normal_WCS.Location = new System.Drawing.Point(100, 64);
            this.set_WarnningAreaBackColor_Normal_WCS.MaximumSize = new System.Drawing.Size(16, 16);
            this.set_WarnningAreaBackColor_Normal_WCS.MinimumSize = new System.Drawing.Size(16, 16);
            this.set_WarnningAreaBackColor_Normal_WCS.Name = "set_WarnningAreaBackColor_Normal_WCS";
            this.set_WarnningAreaBackColor_Normal_WCS.Size = new System.Drawing.Size(16, 16);
            this.set_WarnningAreaBackColor_Normal_WCS.TabIndex = 1;
            this.set_WarnningAreaBackColor_Normal_WCS.WarnningColor = System.Drawing.Color.LimeGreen;
            // 
            // set_WarnningAreaBackColor_TooLow_WCS
            // 
            this.set_WarnningAreaBackColor_TooLow_WCS.BackColor = System.Drawing.Color.White;
            this.set_WarnningAreaBackColor_TooLow_WCS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.set_WarnningAreaBackColor_TooLow_WCS.ForeColor = System.Drawing.Color.Black;
            this.set_WarnningAreaBackColor_TooLow_WCS.Location = new System.Drawing.Point(100, 42);
            this.set_WarnningAreaBackColor_TooLow_WCS.MaximumSize = new System.Drawing.Size(16, 16);
            this.set_WarnningAreaBackColor_TooLow_WCS.MinimumSize = new System.Drawing.Size(16, 16);
            this.set_WarnningAreaBackColor_TooLow_WCS.Name = "set_WarnningAreaBackColor_TooLow_WCS";
            this.set_WarnningAreaBackColor_TooLow_WCS.Size = new System.Drawing.Size(16, 16);
            this.set_WarnningAreaBackColor_TooLow_WCS.TabIndex = 1;
            this.set_WarnningAreaBackColor_TooLow_WCS.WarnningColor = System.Drawing.Color.OrangeRed;
            // 
            // set_WarnningAreaBackColor_Low_WCS
            // 
            this.set_WarnningAreaBackColor_Low_WCS.BackColor = System.Drawing.Color.White;
            this.set_WarnningAreaBackColor_Low_WCS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.set_WarnningAreaBackColor_Low_WCS.ForeColor = System.Drawing.Color.Black;
            this.set_WarnningAreaBackColor_Low_WCS.Location = new System.Drawing.Point(100, 18);
            this.set_WarnningAreaBackColor_Low_WCS.MaximumSize = new System.Drawing.Size(16, 16);
            this.set_WarnningAreaBackColor_Low_WCS.MinimumSize = new System.Drawing.Size(16, 16);
            this.set_WarnningAreaBackColor_Low_WCS.Name = "set_WarnningAreaBackColor_Low_WCS";
            this.set_WarnningAreaBackColor_Low_WCS.Size = new System.Drawing.Size(16, 16);
            this.set_WarnningAreaBackColor_Low_WCS.TabIndex = 1;
            this.set_WarnningAreaBackColor_Low_WCS.WarnningColor = System.Drawing.Color.Gold;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 366);
            this.Controls.Add(this.panCover);
            this.Controls.Add(this.panCenter);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.menuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MemoryPlus内存优化精灵";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.cmsNotifyIcon.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMemoryInfo.ResumeLayout(false);
            this.panMemory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMemoryText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoryInfo)).EndInit();
            this.tabProcesses.ResumeLayout(false);
            this.tabSetting.ResumeLayout(false);
            this.grpOther.ResumeLayout(false);
            this.grpOther.PerformLayout();
            this.grpMemoryIcon.ResumeLayout(false);
            this.grpMemoryIcon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_WarnningAreaBorderWidth_NUM)).EndInit();
            this.grpAutoClean.ResumeLayout(false);
            this.grpAutoClean.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_AutoCleanLevel_Num)).EndInit();
            this.grpMemorySetting.ResumeLayout(false);
            this.grpMemorySetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_MemoryWarningLevel_TooLow_Num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.set_MemoryWarningLevel_Low_Num)).EndInit();
            this.tabLog.ResumeLayout(false);
            this.tabLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_LogMaxRow_Num)).EndInit();
            this.tabAbout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picD4s)).EndInit();
            this.grpMemoryPlus.ResumeLayout(false);
            this.grpMemoryPlus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoryPlusPNG)).EndInit();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.panBottom.ResumeLayout(false);
            this.panCenter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NotifyIcon ntiMain;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabMemoryInfo;
        private System.Windows.Forms.TabPage tabProcesses;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 回收内存RToolStripMenuItem;
        private System.Windows.Forms.TabPage tabSetting;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.ImageList imgTabs;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Panel panCenter;
        private System.Windows.Forms.Button btn退出程序;
        private System.Windows.Forms.Button btn隐藏至通知区域;
        private System.Windows.Forms.Button btn立即清理;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 退出程序EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 视图VToolStripMenuItem;
        private System.Windows.Forms.Panel panCPU;
        private System.Windows.Forms.ContextMenuStrip cmsNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem 立即清理内存CToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 显示隐藏窗口WToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 退出EToolStripMenuItem;
        private System.Windows.Forms.Panel panMemory;
        private System.Windows.Forms.Timer tmrProcess;
        private System.Windows.Forms.Timer tmrCpu;
        private System.Windows.Forms.Timer tmrMemoryInfo;
        private System.Windows.Forms.Timer tmrNotifyIcon;
        private System.Windows.Forms.PictureBox picMemoryInfo;
        private System.Windows.Forms.PictureBox picMemoryText;
        private System.Windows.Forms.ListView lsvProcesses;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colProcessName;
        private System.Windows.Forms.ColumnHeader colMemory;
        private System.Windows.Forms.Button btn设置是否回收;
        private System.Windows.Forms.Button btn结束进程;
        private System.Windows.Forms.GroupBox grpMemorySetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown set_MemoryWarningLevel_TooLow_Num;
        private System.Windows.Forms.NumericUpDown set_MemoryWarningLevel_Low_Num;
        private System.Windows.Forms.NumericUpDown set_AutoCleanLevel_Num;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox set_AutoCleanTimeSpan_Txt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox set_AutoCleanMemoryUnderLow_Ckb;
        private System.Windows.Forms.CheckBox set_AutoCleanMemoryByTime_Ckb;
        private System.Windows.Forms.GroupBox grpAutoClean;
        private System.Windows.Forms.GroupBox grpMemoryIcon;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private Com.TalreFen.ImMemory.MemoryControls.WarnningColorSelector set_WarnningAreaBackColor_Normal_WCS;
        private Com.TalreFen.ImMemory.MemoryControls.WarnningColorSelector set_WarnningAreaBackColor_TooLow_WCS;
        private Com.TalreFen.ImMemory.MemoryControls.WarnningColorSelector set_WarnningAreaBackColor_Low_WCS;
        private Com.TalreFen.ImMemory.MemoryControls.ColorSelector set_ForeColor_CST;
        private Com.TalreFen.ImMemory.MemoryControls.ColorSelector set_BackgroundColor_CST;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private Com.TalreFen.ImMemory.MemoryControls.ColorSelector set_WarnningAreaBorderColor_CST;
        private System.Windows.Forms.NumericUpDown set_WarnningAreaBorderWidth_NUM;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grpOther;
        private System.Windows.Forms.CheckBox set_TopWindow_Ckb;
        private System.Windows.Forms.Button btn恢复默认值;
        private System.Windows.Forms.Button btn应用配置;
        private System.Windows.Forms.TabPage tabLog;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Button btn清空日志;
        private System.Windows.Forms.Button btn保存日志;
        private System.Windows.Forms.NumericUpDown set_LogMaxRow_Num;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox set_AutoRunAfterSystemStarted_Ckb;
        private System.Windows.Forms.GroupBox grpMemoryPlus;
        private System.Windows.Forms.Label labAboutMemoryPlus;
        private System.Windows.Forms.PictureBox picMemoryPlusPNG;
        private System.Windows.Forms.ToolStripMenuItem 相关站点SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 官方网站ImYanComToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 龙族联盟论坛DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自由联盟论坛FToolStripMenuItem;
        private System.Windows.Forms.PictureBox picD4s;
        private System.Windows.Forms.Button btn立即回收选定进程内存;
        private System.Windows.Forms.Button btn管理免回收进程列表;
        private System.Windows.Forms.Panel panCover;
    }
}
