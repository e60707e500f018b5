namespace TorsaRen.Develop.CommDictionary.UI
{
    partial class FlatDictionaryEditFm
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
            this.IsActiveCb = new System.Windows.Forms.CheckBox();
            this.IdBtn = new System.Windows.Forms.Button();
            this.DescriptionTb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.KeyTb = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // IsActiveCb
            // 
            this.IsActiveCb.AutoSize = true;
            this.IsActiveCb.Checked = true;
            this.IsActiveCb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.IsActiveCb.Location = new System.Drawing.Point(108, 174);
            this.IsActiveCb.Name = "IsActiveCb";
            this.IsActiveCb.Size = new System.Drawing.Size(72, 16);
            this.IsActiveCb.TabIndex = 37;
            this.IsActiveCb.Text = "在使用中";
            this.IsActiveCb.UseVisualStyleBackColor = true;
            this.IsActiveCb.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // IdBtn
            // 
            this.IdBtn.Location = new System.Drawing.Point(301, 58);
            this.IdBtn.Name = "IdBtn";
            this.IdBtn.Size = new System.Drawing.Size(38, 23);
            this.IdBtn.TabIndex = 36;
            this.IdBtn.Text = "...";
            this.IdBtn.UseVisualStyleBackColor = true;
            // 
            // DescriptionTb
            // 
            this.DescriptionTb.Location = new System.Drawing.Point(108, 115);
            this.DescriptionTb.Name = "DescriptionTb";
            this.DescriptionTb.Size = new System.Drawing.Size(177, 21);
            this.DescriptionTb.TabIndex = 32;
            this.DescriptionTb.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 31;
            this.label4.Text = "名称：";
            // 
            // KeyTb
            // 
            this.KeyTb.Location = new System.Drawing.Point(108, 60);
            this.KeyTb.Name = "KeyTb";
            this.KeyTb.Size = new System.Drawing.Size(177, 21);
            this.KeyTb.TabIndex = 30;
            this.KeyTb.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "字典Key：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 226);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(407, 53);
            this.panel1.TabIndex = 25;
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
            // FlatDictionaryEditFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 279);
            this.Controls.Add(this.IsActiveCb);
            this.Controls.Add(this.IdBtn);
            this.Controls.Add(this.DescriptionTb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.KeyTb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Name = "FlatDictionaryEditFm";
            this.Text = "FlatDictionaryNodeEditFm";
            this.Load += new System.EventHandler(this.FlatDictionaryEditFm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FlatDictionaryEditFm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox IsActiveCb;
        private System.Windows.Forms.Button IdBtn;
        private System.Windows.Forms.TextBox DescriptionTb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox KeyTb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OkBtn;
    }
}
