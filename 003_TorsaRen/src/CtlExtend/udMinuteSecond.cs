/*
 * Edits a positive duration as two spin boxes, minutes 0 to 60 and seconds, and exposes it in
 * milliseconds. The seconds box may step one past its range on either side, to 60 or -1, and its
 * handler turns that into a carry into the minutes or a borrow from them. Both handlers lift a
 * 0:00 state to 0:01. Milliseconds writes the boxes minutes first, Modified compares them with the
 * last written value, and every box change or assignment raises ValueChanged. Setting a box from
 * inside a handler runs that box's handler again, so one user step can raise ValueChanged several
 * times.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorsaRen.CtlExtend
{
	public class udMinuteSecond : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lbSecond;
		private System.Windows.Forms.Label lbMinute;
		private System.Windows.Forms.NumericUpDown udSecond;
		private System.Windows.Forms.NumericUpDown udMinute;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public udMinuteSecond()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

            // Vertical stacks the seconds box 30 px under the minutes box. Because the field
            // starts at 0 and 15000 differs from it, the boxes are written and the control starts
            // at 0 min 15 s.
            Orientation = Orientation.Vertical;
            Milliseconds = 15000;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.lbSecond = new System.Windows.Forms.Label();
            this.lbMinute = new System.Windows.Forms.Label();
            this.udSecond = new System.Windows.Forms.NumericUpDown();
            this.udMinute = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.udSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMinute)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSecond
            // 
            this.lbSecond.AutoSize = true;
            this.lbSecond.Location = new System.Drawing.Point(73, 37);
            this.lbSecond.Name = "lbSecond";
            this.lbSecond.Size = new System.Drawing.Size(17, 12);
            this.lbSecond.TabIndex = 25;
            this.lbSecond.Text = "秒";
            // 
            // lbMinute
            // 
            this.lbMinute.AutoSize = true;
            this.lbMinute.Location = new System.Drawing.Point(73, 7);
            this.lbMinute.Name = "lbMinute";
            this.lbMinute.Size = new System.Drawing.Size(17, 12);
            this.lbMinute.TabIndex = 24;
            this.lbMinute.Text = "分";
            // 
            // udSecond
            // 
            this.udSecond.Location = new System.Drawing.Point(3, 33);
            this.udSecond.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.udSecond.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.udSecond.Name = "udSecond";
            this.udSecond.Size = new System.Drawing.Size(62, 21);
            this.udSecond.TabIndex = 23;
            this.udSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udSecond.ValueChanged += new System.EventHandler(this.udSecond_ValueChanged);
            // 
            // udMinute
            // 
            this.udMinute.Location = new System.Drawing.Point(3, 3);
            this.udMinute.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.udMinute.Name = "udMinute";
            this.udMinute.Size = new System.Drawing.Size(63, 21);
            this.udMinute.TabIndex = 22;
            this.udMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udMinute.ValueChanged += new System.EventHandler(this.udMinute_ValueChanged);
            this.udMinute.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.udMinute_MouseDoubleClick);
            // 
            // udMinuteSecond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbSecond);
            this.Controls.Add(this.lbMinute);
            this.Controls.Add(this.udSecond);
            this.Controls.Add(this.udMinute);
            this.Name = "udMinuteSecond";
            this.Size = new System.Drawing.Size(96, 56);
            ((System.ComponentModel.ISupportInitialize)(this.udSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMinute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        public decimal Minute
        {
            get
            {
                return udMinute.Value;
            }
        }

        public decimal Second
        {
            get
            {
                return udSecond.Value;
            }
        }

        /// <summary>
        /// Assigned values are cut to whole seconds, and the getter rebuilds from the boxes. 90500
        /// sets 1 min 30 s, then reads back as 90000. A minute part above 60 makes NumericUpDown
        /// throw ArgumentOutOfRangeException. ValueChanged is raised even when the value is
        /// unchanged, and the boxes are set again when the user has changed them since.
        /// </summary>
        public long Milliseconds
        {
            set
            {
                if (milliseconds != value || Modified)
                {
                    milliseconds = value;
                    value /= 1000;

                    // Minutes are set before seconds. Done the other way, writing 60000 over 0:30
                    // would first set seconds to 0 while minutes is still 0. The reset would make
                    // that 0:01, and setting minutes would then give 1:01.
                    this.udMinute.Value = value / 60;
                    // A value under 1000 ms gives 0:00 here, which the seconds handler turns into
                    // 0:01, so it reads back as 1000.
                    this.udSecond.Value = value % 60;
                }

                OnValueChanged(this, new EventArgs());
            }
            get
            {
                return (long)(udMinute.Value * 60 + udSecond.Value) * 1000;
            }
        }

        public Orientation Orientation
        {
            set
            {
                orientation = value;
                // Horizontal puts the seconds box and its label 100 px right of the minute ones,
                // on the same row.
                if (orientation == Orientation.Horizontal)
                {
                    this.udSecond.Top = this.udMinute.Top;
                    this.udSecond.Left = this.udMinute.Left + 100;
                    this.lbSecond.Top = this.lbMinute.Top;
                    this.lbSecond.Left = this.lbMinute.Left + 100;
                }
                else
                {
                    this.udSecond.Top = this.udMinute.Top + 30;
                    this.udSecond.Left = this.udMinute.Left;
                    this.lbSecond.Top = this.lbMinute.Top + 30;
                    this.lbSecond.Left = this.lbMinute.Left;
                }
            }

            get { return orientation; }
        }

        /// <summary>
        /// True once the boxes no longer match the last value assigned through Milliseconds, taken
        /// in whole seconds as the boxes hold it.
        /// </summary>
        public bool Modified
        {
            get
            {
                // Both sides are whole seconds. After 90500 is assigned the left side is 90000,
                // which equals the getter until a box is stepped.
                return milliseconds / 1000 * 1000 != Milliseconds;
            }
        }

        private Orientation orientation;
        private long milliseconds;

		private void udMinute_ValueChanged(object sender, System.EventArgs e)
		{
            // Bringing minutes to 0 while seconds is 0, as with 1:00 down one minute, turns the
            // 0:00 into 0:01.
            if (udMinute.Value == 0 && udSecond.Value == 0)
                this.udSecond.Value = 1;

            OnValueChanged(this, new EventArgs());
		}

		private void udSecond_ValueChanged(object sender, System.EventArgs e)
		{
            // 60 carries, so 1:59 up becomes 2:00. At minute 60 there is nothing to carry into,
            // and seconds is held at 59.
            if(udSecond.Value==60)
            {
                if(this.udMinute.Value==this.udMinute.Maximum)
                    udSecond.Value=59;
                else
                {
                    this.udMinute.Value++;
                    this.udSecond.Value =0;
                }
            }
            else if(udSecond.Value==0)
            {
                // 0 is kept when minutes is set, as in 2:00, but 0:01 stepped down goes back to
                // 0:01.
                if(this.udMinute.Value==0)
                    udSecond.Value=1;
            }
            else if(udSecond.Value==-1)
            {
                // -1 borrows a minute, so 3:00 down becomes 2:59. With no minute to borrow it
                // stays at the shortest duration, 0:01.
                if(this.udMinute.Value==this.udMinute.Minimum)
                    udSecond.Value=1;
                else
                {
                    this.udMinute.Value--;
                    udSecond.Value=59;
                }
            }

            OnValueChanged(this, new EventArgs());
		}

		private void udMinute_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(udMinute.Value!=0)
			{}
		}

		/// <summary>
		/// Raised after each box change and each Milliseconds assignment, with this control as
		/// sender.
		/// </summary>
		public event EventHandler ValueChanged;

		private void OnValueChanged(Object sender,EventArgs e)
		{
			if(this.ValueChanged!=null)
				this.ValueChanged(sender,e);
		}
	}
}
