using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TorsaRen.Extend;
using TorsaRen.Extend.Extend;

namespace TorsaRen.Develop.CommAttribute {
	/// <summary>
	/// Shows one AttributeItemUc per AttributeDepict, stacked from the top. Depict must be assigned
	/// before the control loads. The Value getter returns null while Depict is null.
	/// </summary>
	public class AttributeEditUc : UserControl {
		public IList<AttributeDepict> Depict;
		private IList<AttributeValue> value;
		private IList<AttributeItemUc> Items = new List<AttributeItemUc>();

		public AttributeEditUc() {
			InitializeComponent();
		}

		public IList<AttributeValue> Value {
			get {
				if (Depict == null) return null;

				IList<AttributeValue> Result = new  List<AttributeValue>();
				for (int I = 0; I < Items.Count; I++) {
					Items[I].Value.Append(Result);
				}
				return Result;
			}
			set {
				if (Depict == null) return;

				this.value = value;
				// Before Load the value is only stored. The Load handler applies it once the item
				// controls exist; after that it goes to them at once, shown or hidden.
				if (Items.Count > 0) SetValue();
			}
		}

		private void SetValue() {
			List<AttributeValue>[] R = new List<AttributeValue>[Items.Count];
			for (int I = 0; I < R.Length; I++) {
				R[I] = new List<AttributeValue>();
			}

			// Each value goes to the first item whose Depict.Id matches. A value with no matching
			// item is dropped. A null value leaves every item at its defaults.
			if (value != null) foreach (AttributeValue oV in value) {
				for (int I = 0; I < R.Length; I++) {
					if (Items[I].Depict.Id == oV.AttributeId) {
						R[I].Add(oV);
						break;
					}
				}
			}

			for (int I = 0; I < R.Length; I++) {
				Items[I].Value = R[I];
			}
		}

		private void InitItemEdit() {
			int I = 0;
			foreach (AttributeDepict oDepict in Depict) {
				AttributeItemUc Item = new AttributeItemUc();
				I++;
				// Idx starts at 1.
				Item.Idx = I;
				Item.Depict = oDepict;
				Item.Dock = DockStyle.Top;

				Items.Add(Item);
			}
			
			// Docked controls are parented in reverse. With DockStyle.Top the last one added sits
			// at the top, so this order leaves item 1 at the top.
			for (I = Items.Count - 1; I >= 0; I--) {
				Items[I].Parent = this;
			}
		}

		private void AttributeEditUc_Load(object sender, EventArgs e) {
			if(this.DesignMode || Depict == null) return;

			InitItemEdit();
			if(value != null) SetValue();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// AttributeEditUc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Name = "AttributeEditUc";
			this.Size = new System.Drawing.Size(390, 213);
			this.Load += new System.EventHandler(this.AttributeEditUc_Load);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
