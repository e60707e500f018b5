/*
 * Shows one attribute as a user control: its index and name, one check box or radio button per
 * item, and an optional free-text box. Depict and Idx must be set before the control loads,
 * because Load builds the item controls from Depict once and then lays them out. The SizeChanged
 * handler stacks the controls under the name and sets the control's height to fit them. The Value
 * property reads and writes the selection as AttributeValue entries, matching controls to items
 * through the Id stored in each control's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using TorsaRen.Extend;


namespace TorsaRen.Develop.CommAttribute
{
    public class AttributeItemUc : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Vertical spacing in pixels between stacked controls, also added after the last one.
        /// </summary>
        private const int cGap = 3;


        #region 构造

        public AttributeItemUc()
        {
            InitializeComponent();
        }
        #endregion


        #region 属性

        /// <summary>
        /// If Depict is still null at Load, no item controls are built, and Value returns null on
        /// get and does nothing on set.
        /// </summary>
        public AttributeDepict Depict { get { return fDepict; } set { fDepict = value; } } AttributeDepict fDepict;

        /// <summary>
        /// Shown in IdxLb followed by "、", so Idx 3 displays as "3、".
        /// </summary>
        public int Idx { get { return fIdx; } set { fIdx = value; } } int fIdx;

        #endregion


        #region 操作

        /// <summary>
        /// 获取或是输入Depect的值
        /// </summary>
        public IList<AttributeValue> Value
        {
            // Builds a new list on every get, adding one entry for each checked check box or radio
            // button in creation order and then one for non-blank free text.
            get
            {
                if (Depict == null) return null;

                IList<AttributeValue> pValues = new List<AttributeValue>();

                if (Depict.IsCheckBox)
                {
                    foreach (CheckBox cb in CheckBoxList)
                    {
                        if (cb.Checked)
                        {
                            AttributeValue pValue = new AttributeValue();
                            // Tag holds Item.Id as a boxed value, and the unboxing cast to long
                            // succeeds only if that Id is stored as a long.
                            pValue.AttributeId = Depict.Id; pValue.ItemId = (long)cb.Tag;
                            pValues.Add(pValue);
                        }
                    }
                }
                else
                {
                    foreach (RadioButton rb in RadioList)
                    {
                        if (rb.Checked)
                        {
                            AttributeValue pValue = new AttributeValue();
                            pValue.AttributeId = Depict.Id; pValue.ItemId = (long)rb.Tag;
                            pValues.Add(pValue);
                        }
                    }
                }

                // Free text counts only when the box is offered (AllowAppend), shown or hidden, and
                // is not blank after trimming. It is added as its own entry carrying Append instead
                // of an item.
                if (Depict.AllowAppend && !string.IsNullOrEmpty(OtherTb.Text.Trim()))
                {
                    AttributeValue pValue = new AttributeValue();
                    pValue.AttributeId = Depict.Id;
                    pValue.Append = OtherTb.Text.Trim();
                    pValues.Add(pValue);
                }

                return pValues;
            }

            // Resets every control to its item's IsDefault and empties the free text before
            // applying the given entries, so a value that is not listed ends up at its default. It
            // indexes the lists by position in Depict.Items, so it needs the lists InitControl
            // builds at Load, and value must be non-null.
            set
            {
                if (Depict == null) return;
                OtherTb.Text = "";
                if (Depict.IsCheckBox)
                {
                    for (int i = 0; i < Depict.Items.Count; i++)
                        CheckBoxList[i].Checked = Depict.Items[i].IsDefault;
                }
                else
                {
                    for (int i = 0; i < Depict.Items.Count; i++)
                        RadioList[i].Checked = Depict.Items[i].IsDefault;
                }

                foreach (AttributeValue Value in value)
                {
                    Debug.Assert(Value.AttributeId == Depict.Id);

                    // ItemId 0 marks a free-text entry, as the getter leaves ItemId unset on
                    // those. If several are given, the last one's Append wins.
                    if (Value.ItemId == 0)
                    {
                        OtherTb.Text = Value.Append;
                    }
                    else if (Depict.IsCheckBox)
                    {
                        foreach (CheckBox cb in CheckBoxList)
                        {
                            // An ItemId that matches no control's Tag is ignored.
                            if ((long)cb.Tag == Value.ItemId) { cb.Checked = true; break; }
                        }
                    }
                    else
                    {
                        foreach (RadioButton rb in RadioList)
                        {
                            if ((long)rb.Tag == Value.ItemId) { rb.Checked = true; break; }
                        }
                    }
                }
            }
        }
        private void AttributeItemUc_Load(object sender, EventArgs e)
        {
            // In the designer Depict is not available, so the form keeps its design-time look.
            if (this.DesignMode) return;
            if (Depict == null) return;

            InitControl();

            ItemTb.BorderStyle = BorderStyle.None;
            // The free-text label and box are hidden unless Depict allows appended text. The
            // getter still reads OtherTb, so set text only counts when AllowAppend is true.
            OtherLabel.Visible = Depict.AllowAppend;
            OtherTb.Visible = Depict.AllowAppend;

            // With no items to choose from, the prompt changes from the "other" wording to an
            // "input" wording, because the text box is then the only answer.
            if (Depict.Items.Count == 0) OtherLabel.Text = "输入：";
            // The new controls start at their default positions, so the layout handler is called
            // directly to stack them once before the first resize.
            AttributeItemUc_SizeChanged(null, null);
        }

        /// <summary>
        /// 控件初始化
        /// </summary>
        void InitControl()
        {
            // Controls are created in Depict.Items order, so CheckBoxList[i] or RadioList[i]
            // corresponds to Depict.Items[i], which the Value setter relies on. Setting Parent
            // adds each control to this control's Controls.
            ItemTb.Text = Depict.Name;
            IdxLb.Text = Idx.ToString() + "、";

            foreach (AttributeItem Item in Depict.Items)
            {
                if (Depict.IsCheckBox)
                {
                    CheckBox cb = new CheckBox();
                    cb.Text = Item.Name;
                    cb.Tag = Item.Id;
                    cb.Left = ItemTb.Left;
                    cb.Checked = Item.IsDefault;
                    cb.Parent = this;
                    CheckBoxList.Add(cb);
                }
                else
                {
                    RadioButton rb = new RadioButton();
                    rb.Text = Item.Name;
                    rb.Tag = Item.Id;
                    rb.Left = ItemTb.Left;
                    rb.Checked = Item.IsDefault;
                    rb.Parent = this;
                    RadioList.Add(rb);
                }
            }
        }

        /// <summary>
        /// Runs on every resize because ItemTb is anchored left and right, so its width changes and
        /// the name may wrap onto a different number of lines.
        /// </summary>
        private void AttributeItemUc_SizeChanged(object sender, EventArgs e)
        {
            // Sizes the name box to whole text lines, using the count from ExWinFm.GetTextCount
            // times one font line height. For example, a count of 2 with a font height of 14 gives
            // 28.
            ItemTb.Height = ExWinFm.GetTextCount(ItemTb.Handle) * ItemTb.Font.Height;

            // Continuing the example, a top of 18 and a height of 28 put the first item at 18 + 28
            // + 3 = 49. Each further item goes its own height plus 3 lower.
            int pTop = ItemTb.Top + ItemTb.Height + cGap;

            // When Depict is null, control falls to the radio branch, whose list is then empty, so
            // nothing is moved.
            if (Depict != null && Depict.IsCheckBox)
            {
                foreach (CheckBox cb in CheckBoxList)
                {
                    cb.Top = pTop;
                    pTop += cb.Height + cGap;
                }
            }
            else
            {
                foreach (RadioButton rb in RadioList)
                {
                    rb.Top = pTop;
                    pTop += rb.Height + cGap;
                }
            }

            if (Depict != null && Depict.AllowAppend)
            {
                OtherLabel.Top = pTop;
                OtherTb.Top = pTop;
                pTop += OtherTb.Height + cGap;
            }

            // Setting Height here raises SizeChanged again, but the second pass works out the same
            // height, and assigning an unchanged height raises no further event.
            this.Height = pTop + 9;
        }

        #endregion



        #region 控件数据定义

        /// <summary>
        /// Filled only by InitControl and kept parallel to Depict.Items. Only the list matching
        /// Depict.IsCheckBox is ever used.
        /// </summary>
        private IList<CheckBox> CheckBoxList = new List<CheckBox>();
        private IList<RadioButton> RadioList = new List<RadioButton>();


        #region 控件定义
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox ItemTb;
        private System.Windows.Forms.Label IdxLb;
        private Label OtherLabel;
        private TextBox OtherTb;
        #endregion
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ItemTb = new System.Windows.Forms.TextBox();
            this.IdxLb = new System.Windows.Forms.Label();
            this.OtherLabel = new System.Windows.Forms.Label();
            this.OtherTb = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // ItemTb
            this.ItemTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemTb.BackColor = System.Drawing.SystemColors.Control;
            this.ItemTb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ItemTb.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ItemTb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ItemTb.Location = new System.Drawing.Point(46, 18);
            this.ItemTb.Multiline = true;
            this.ItemTb.Name = "ItemTb";
            this.ItemTb.Size = new System.Drawing.Size(339, 33);
            this.ItemTb.TabIndex = 1;
            this.ItemTb.Text = "显示调查条目";
            // IdxLb
            this.IdxLb.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IdxLb.ForeColor = System.Drawing.Color.MediumBlue;
            this.IdxLb.Location = new System.Drawing.Point(3, 16);
            this.IdxLb.Name = "IdxLb";
            this.IdxLb.Size = new System.Drawing.Size(37, 22);
            this.IdxLb.TabIndex = 3;
            this.IdxLb.Text = "idx";
            this.IdxLb.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // OtherLabel
            this.OtherLabel.AutoSize = true;
            this.OtherLabel.Location = new System.Drawing.Point(44, 117);
            this.OtherLabel.Name = "OtherLabel";
            this.OtherLabel.Size = new System.Drawing.Size(41, 12);
            this.OtherLabel.TabIndex = 4;
            this.OtherLabel.Text = "其它：";
            // OtherTb
            this.OtherTb.Location = new System.Drawing.Point(91, 114);
            this.OtherTb.Name = "OtherTb";
            this.OtherTb.Size = new System.Drawing.Size(209, 21);
            this.OtherTb.TabIndex = 5;
            // AttributeItemUc
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OtherTb);
            this.Controls.Add(this.OtherLabel);
            this.Controls.Add(this.ItemTb);
            this.Controls.Add(this.IdxLb);
            this.Name = "AttributeItemUc";
            this.Size = new System.Drawing.Size(399, 152);
            this.Load += new System.EventHandler(this.AttributeItemUc_Load);
            this.SizeChanged += new System.EventHandler(this.AttributeItemUc_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
