/*
 * Shows a caller-supplied collection of process names in a list box and lets the user add, remove
 * or clear names. The constructor keeps a reference to that collection; Load and every edit
 * rebuild the list box from it through InitListBox, so the box always mirrors the collection. Add,
 * remove and clear act on the collection first, then refresh the box. The close button copies the
 * box back into a new collection, stores it in the field and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.TalreFen.ImMemory;

namespace MemoryPlus
{
    /// <summary>
    /// 免回收进程管理模块
    /// </summary>
    public partial class FrmNoCleanManager : Form
    {
        /// <summary>
        /// This is the very object passed to the constructor, so Add, Remove and Clear below change
        /// the caller's collection as the user edits.
        /// </summary>
        private NoCleanProcessCollection NoCleanList;
        /// <summary>
        /// 使用指定的列表来默认实例化免回收进程列表
        /// </summary>
        /// <param name="p_list"></param>
        public FrmNoCleanManager(NoCleanProcessCollection p_list)
        {
            InitializeComponent();
            NoCleanList = p_list;
        }

        /// <summary>
        /// 以NoCleanList初始化免回收进程列表
        /// </summary>
        private void InitListBox()
        {
            // Clearing first means each rebuild after an edit replaces the entries instead of
            // appending duplicates.
            lstNoCleanList.Items.Clear();
            foreach (string item in NoCleanList)
            {
                lstNoCleanList.Items.Add(item);
            }
        }

        /// <summary>
        ///  将表中的项目读取为新的免回收进程列表
        /// </summary>
        /// <returns></returns>
        private NoCleanProcessCollection GetValueFromListBox()
        {
            // A new collection is built instead of reusing NoCleanList; items are copied in
            // list-box order, each taken by ToString.
            NoCleanProcessCollection p_list = new NoCleanProcessCollection();
            for (int i = 0; i < lstNoCleanList.Items.Count; i++)
            {
                p_list.Add(lstNoCleanList.Items[i].ToString());
            }
            return p_list;
        }

        #region 事件实现代码
        /// <summary>
        /// 加载设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNoCleanManager_Load(object sender, EventArgs e)
        {
            // The list box starts empty from the designer and is filled only here and after each
            // edit.
            InitListBox();
        }

        /// <summary>
        /// 移除选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn移除_Click(object sender, EventArgs e)
        {
            if (lstNoCleanList.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("您确定要移除选定的进程名称吗？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Names are removed from NoCleanList, not from the list box, so SelectedItems
                    // stays unchanged while it is indexed; the box is rebuilt once afterwards.
                    for (int i = 0; i < lstNoCleanList.SelectedItems.Count; i++)
                    {
                        NoCleanList.Remove(lstNoCleanList.SelectedItems[i].ToString());
                    }
                    InitListBox();
                }
            }
            else
            {
                MessageBox.Show("您尚未选中任何项目！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btn添加免回收进程_Click(object sender, EventArgs e)
        {
            // The name is trimmed, so whitespace-only input counts as empty, and " notepad " is
            // checked and stored as "notepad".
            if (!string.IsNullOrEmpty(txtNoCleanProcessName.Text.Trim()))
            {
                if (NoCleanList.Contains(txtNoCleanProcessName.Text.Trim()))
                {
                    MessageBox.Show("进程名称已经存在于列表中！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    NoCleanList.Add(txtNoCleanProcessName.Text.Trim());
                    InitListBox();
                }
            }
            else
            {
                // Focus goes to the empty text box before the warning is shown.
                txtNoCleanProcessName.Focus();
                MessageBox.Show("请输入进程名称！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btn保存并关闭_Click(object sender, EventArgs e)
        {
            // The field is replaced by a copy rebuilt from the list box just before the form
            // closes.
            this.NoCleanList = GetValueFromListBox();
            this.Close();
        }

        private void lstNoCleanList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The remove button, disabled in the designer, is enabled only while at least one item
            // is selected.
            this.btn移除.Enabled = (lstNoCleanList.SelectedItems.Count > 0);
        }

        private void btn全部移除_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确实要清空列表吗？\n\n此操作将不可逆转。", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Runs only after the user answers Yes, and empties the shared collection itself.
                this.NoCleanList.Clear();
                InitListBox();
            }
        }
        #endregion
    }
}
