namespace TorsaRen.Develop.CommDictionary.UI
{
    partial class DictionaryDepictEditFm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.NatureCb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ModuleCb = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.KindTb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.KindDescriptionTb = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.StructureCb = new System.Windows.Forms.ComboBox();
            this.AllowBufferCb = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "字典性质：";
            // 
            // NatureCb
            // 
            this.NatureCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NatureCb.Location = new System.Drawing.Point(108, 20);
            this.NatureCb.Name = "NatureCb";
            this.NatureCb.Size = new System.Drawing.Size(231, 20);
            this.NatureCb.TabIndex = 1;
            this.NatureCb.SelectedIndexChanged += new System.EventHandler(this.NatureCb_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "功能模块：";
            // 
            // ModuleCb
            // 
            this.ModuleCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModuleCb.Location = new System.Drawing.Point(108, 54);
            this.ModuleCb.Name = "ModuleCb";
            this.ModuleCb.Size = new System.Drawing.Size(231, 20);
            this.ModuleCb.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "类别标识：";
            // 
            // KindTb
            // 
            this.KindTb.Location = new System.Drawing.Point(108, 88);
            this.KindTb.Name = "KindTb";
            this.KindTb.Size = new System.Drawing.Size(231, 21);
            this.KindTb.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "类别名称：";
            // 
            // KindDescriptionTb
            // 
            this.KindDescriptionTb.Location = new System.Drawing.Point(108, 122);
            this.KindDescriptionTb.Name = "KindDescriptionTb";
            this.KindDescriptionTb.Size = new System.Drawing.Size(231, 21);
            this.KindDescriptionTb.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 159);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "数据结构：";
            // 
            // StructureCb
            // 
            this.StructureCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StructureCb.Location = new System.Drawing.Point(108, 156);
            this.StructureCb.Name = "StructureCb";
            this.StructureCb.Size = new System.Drawing.Size(231, 20);
            this.StructureCb.TabIndex = 9;
            // 
            // AllowBufferCb
            // 
            this.AllowBufferCb.AutoSize = true;
            this.AllowBufferCb.Location = new System.Drawing.Point(108, 190);
            this.AllowBufferCb.Name = "AllowBufferCb";
            this.AllowBufferCb.Size = new System.Drawing.Size(72, 16);
            this.AllowBufferCb.TabIndex = 10;
            this.AllowBufferCb.Text = "允许缓冲";
            this.AllowBufferCb.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 226);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(407, 53);
            this.panel1.TabIndex = 11;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(316, 15);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // OkBtn
            // 
            this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(223, 15);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 0;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // DictionaryDepictEditFm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(407, 279);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NatureCb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ModuleCb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.KindTb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.KindDescriptionTb);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.StructureCb);
            this.Controls.Add(this.AllowBufferCb);
            this.Controls.Add(this.panel1);
            this.Name = "DictionaryDepictEditFm";
            this.Text = "DictionaryDepictEditFm";
            this.Load += new System.EventHandler(this.DictionaryDepictEditFm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DictionaryDepictEditFm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox NatureCb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ModuleCb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox KindTb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox KindDescriptionTb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox StructureCb;
        private System.Windows.Forms.CheckBox AllowBufferCb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OkBtn;
    }
}
