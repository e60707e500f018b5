using TorsaRen.CtlExtend;
namespace TorsaRen.Develop.CommAttribute
{
    partial class AttributeItemConfigFm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeItemConfigFm));
            panel1 = new System.Windows.Forms.Panel();
            OkBtn = new System.Windows.Forms.Button();
            CancelBtn = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            AllowAppendCb = new System.Windows.Forms.CheckBox();
            IsCheckBoxCb = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            NameTb = new System.Windows.Forms.TextBox();
            IsActiveCb = new System.Windows.Forms.CheckBox();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            AddTs = new System.Windows.Forms.ToolStripButton();
            DeleteTs = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            UpTs = new System.Windows.Forms.ToolStripButton();
            DownTs = new System.Windows.Forms.ToolStripButton();
            MainGrid = new System.Windows.Forms.DataGridView();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MainGrid)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(OkBtn);
            panel1.Controls.Add(CancelBtn);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 287);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(446, 46);
            panel1.TabIndex = 0;
            // 
            // OkBtn
            // 
            OkBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            OkBtn.Location = new System.Drawing.Point(205, 11);
            OkBtn.Name = "OkBtn";
            OkBtn.Size = new System.Drawing.Size(75, 23);
            OkBtn.TabIndex = 1;
            OkBtn.Text = "确定";
            OkBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            CancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CancelBtn.Location = new System.Drawing.Point(322, 11);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new System.Drawing.Size(75, 23);
            CancelBtn.TabIndex = 0;
            CancelBtn.Text = "取消";
            CancelBtn.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.Controls.Add(AllowAppendCb);
            panel2.Controls.Add(IsCheckBoxCb);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(NameTb);
            panel2.Controls.Add(IsActiveCb);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(446, 69);
            panel2.TabIndex = 1;
            // 
            // AllowAppendCb
            // 
            AllowAppendCb.AutoSize = true;
            AllowAppendCb.Checked = true;
            AllowAppendCb.CheckState = System.Windows.Forms.CheckState.Checked;
            AllowAppendCb.Location = new System.Drawing.Point(278, 39);
            AllowAppendCb.Name = "AllowAppendCb";
            AllowAppendCb.Size = new System.Drawing.Size(132, 16);
            AllowAppendCb.TabIndex = 4;
            AllowAppendCb.Text = "允许用户填其它内容";
            AllowAppendCb.UseVisualStyleBackColor = true;
            // 
            // IsCheckBoxCb
            // 
            IsCheckBoxCb.AutoSize = true;
            IsCheckBoxCb.Checked = true;
            IsCheckBoxCb.CheckState = System.Windows.Forms.CheckState.Checked;
            IsCheckBoxCb.Location = new System.Drawing.Point(180, 39);
            IsCheckBoxCb.Name = "IsCheckBoxCb";
            IsCheckBoxCb.Size = new System.Drawing.Size(72, 16);
            IsCheckBoxCb.TabIndex = 3;
            IsCheckBoxCb.Text = "允许多选";
            IsCheckBoxCb.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 12);
            label1.TabIndex = 2;
            label1.Text = "调查项目名：";
            // 
            // NameTb
            // 
            NameTb.Location = new System.Drawing.Point(91, 12);
            NameTb.Name = "NameTb";
            NameTb.Size = new System.Drawing.Size(328, 21);
            NameTb.TabIndex = 1;
            NameTb.TextChanged += NameTb_TextChanged;
            // 
            // IsActiveCb
            // 
            IsActiveCb.AutoSize = true;
            IsActiveCb.Checked = true;
            IsActiveCb.CheckState = System.Windows.Forms.CheckState.Checked;
            IsActiveCb.Location = new System.Drawing.Point(91, 39);
            IsActiveCb.Name = "IsActiveCb";
            IsActiveCb.Size = new System.Drawing.Size(72, 16);
            IsActiveCb.TabIndex = 0;
            IsActiveCb.Text = "在使用中";
            IsActiveCb.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { AddTs, DeleteTs, toolStripSeparator1, UpTs, DownTs });
            toolStrip1.Location = new System.Drawing.Point(0, 69);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(446, 25);
            toolStrip1.TabIndex = 2;
            toolStrip1.Text = "toolStrip1";
            // 
            // AddTs
            // 
            AddTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            AddTs.Image = (System.Drawing.Image)resources.GetObject("AddTs.Image");
            AddTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            AddTs.Name = "AddTs";
            AddTs.Size = new System.Drawing.Size(81, 22);
            AddTs.Text = "新增待选条目";
            AddTs.Click += AddTs_Click;
            // 
            // DeleteTs
            // 
            DeleteTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            DeleteTs.Image = (System.Drawing.Image)resources.GetObject("DeleteTs.Image");
            DeleteTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            DeleteTs.Name = "DeleteTs";
            DeleteTs.Size = new System.Drawing.Size(57, 22);
            DeleteTs.Text = "删除条目";
            DeleteTs.Click += DeleteTs_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            toolStripSeparator1.Visible = false;
            // 
            // UpTs
            // 
            UpTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            UpTs.Image = (System.Drawing.Image)resources.GetObject("UpTs.Image");
            UpTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            UpTs.Name = "UpTs";
            UpTs.Size = new System.Drawing.Size(33, 22);
            UpTs.Text = "上移";
            UpTs.Visible = false;
            // 
            // DownTs
            // 
            DownTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            DownTs.Image = (System.Drawing.Image)resources.GetObject("DownTs.Image");
            DownTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            DownTs.Name = "DownTs";
            DownTs.Size = new System.Drawing.Size(33, 22);
            DownTs.Text = "下移";
            DownTs.Visible = false;
            // 
            // MainGrid
            // 
            MainGrid.AllowUserToOrderColumns = true;
            MainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            MainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            MainGrid.Location = new System.Drawing.Point(0, 94);
            MainGrid.MultiSelect = false;
            MainGrid.Name = "MainGrid";
            MainGrid.RowTemplate.Height = 23;
            MainGrid.Size = new System.Drawing.Size(446, 193);
            MainGrid.TabIndex = 3;
            MainGrid.UserDeletingRow += MainGrid_UserDeletingRow;
            MainGrid.SelectionChanged += MainGrid_SelectionChanged;
            // 
            // AttributeItemConfigFm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(446, 333);
            Controls.Add(MainGrid);
            Controls.Add(toolStrip1);
            Controls.Add(panel2);
            Controls.Add(panel1);
            MinimumSize = new System.Drawing.Size(454, 360);
            Name = "AttributeItemConfigFm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "调查条目编辑";
            Load += AttributeItemConfigFm_Load;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(BabyAttributeEditFm_FormClosing);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(MainGrid)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox NameTb;
        private System.Windows.Forms.CheckBox IsActiveCb;
        private System.Windows.Forms.CheckBox AllowAppendCb;
        private System.Windows.Forms.CheckBox IsCheckBoxCb;
        private System.Windows.Forms.ToolStripButton AddTs;
        private System.Windows.Forms.ToolStripButton DeleteTs;
        private System.Windows.Forms.DataGridView MainGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton UpTs;
        private System.Windows.Forms.ToolStripButton DownTs;
    }
}
