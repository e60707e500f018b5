/*
 * Lists one dictionary's nodes in a read-only grid and adds, edits or deletes them through
 * NodeMng, which must be set before the form loads. Each toolbar action first writes through
 * NodeMng and then mirrors the result into the grid binding, so the grid is never reloaded.
 */
#region

using System;
using System.Windows.Forms;
using TorsaRen.CtlExtend;
using TorsaRen.Extend;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.GridBind;

#endregion

namespace TorsaRen.Develop.CommDictionary.UI
{
	/// <summary>
	/// 列表或窗体选择结构的字典内容维护
	/// </summary>
	public class FlatDictionaryFm : Form
	{
		protected IGridViewBind<DictionaryNode> Bind;
		private DataGridView grid;
		private IDictionaryNodeMng nodeMng;
		private IConfig myConfig;
		private ToolStrip tsMain;
		private ToolStripButton tsAdd;
		private ToolStripButton tsEdit;
		private ToolStripButton tsDelete;
		private System.ComponentModel.IContainer components = null;

		public FlatDictionaryFm()
		{
			InitializeComponent();
		}

		public IDictionaryNodeMng NodeMng
		{
			get { return nodeMng; }
			set { nodeMng = value; }
		}

		public IConfig Config
		{
			get { return myConfig; }
			set { myConfig = value; }
		}

		private void FlatDictionaryFm_Load(object sender, EventArgs e)
		{
			Text = Text + "--" + NodeMng.Depict.KindDescription;
			if (Config != null)
				new FormRem(this, Config);

			Bind = new ExGridViewBind<DictionaryNode>(grid, Config,
				new ColumnProperty() { PropertyName = "Key", Title = "字典Key" },
				new ColumnProperty() { PropertyName = "Description", Title = "名称", Width = 200 },
				new ColumnProperty() { PropertyName = "IsActive", Title = "在使用中" });
			Bind.Binding(NodeMng.GetCollect());
			SetControlEnabled();
		}

		private void grid_SelectionChanged(object sender, EventArgs e)
		{
			// The guard skips selection events raised before Load has created Bind.
			if (Bind != null) SetControlEnabled();
		}

		protected void SetControlEnabled()
		{
			// Edit and Delete need exactly one selected row with an item behind it.
			tsEdit.Enabled = Bind.IsOnlyOneSelect && Bind.Current != null;
			tsDelete.Enabled = tsEdit.Enabled;
		}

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
			this.grid = new System.Windows.Forms.DataGridView();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsAdd = new System.Windows.Forms.ToolStripButton();
			this.tsEdit = new System.Windows.Forms.ToolStripButton();
			this.tsDelete = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.tsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(0, 25);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowTemplate.Height = 23;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new System.Drawing.Size(480, 375);
			this.grid.TabIndex = 3;
			this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
			// 
			// tsMain
			// 
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAdd,
            this.tsEdit,
            this.tsDelete});
			this.tsMain.Location = new System.Drawing.Point(0, 0);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(480, 25);
			this.tsMain.TabIndex = 2;
			this.tsMain.Text = "toolStrip1";
			// 
			// tsAdd
			// 
			this.tsAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsAdd.Name = "tsAdd";
			this.tsAdd.Size = new System.Drawing.Size(33, 22);
			this.tsAdd.Text = "新增";
			this.tsAdd.Click += new System.EventHandler(this.tsAdd_Click);
			// 
			// tsEdit
			// 
			this.tsEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsEdit.Name = "tsEdit";
			this.tsEdit.Size = new System.Drawing.Size(33, 22);
			this.tsEdit.Text = "编辑";
			this.tsEdit.Click += new System.EventHandler(this.tsEdit_Click);
			// 
			// tsDelete
			// 
			this.tsDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsDelete.Name = "tsDelete";
			this.tsDelete.Size = new System.Drawing.Size(33, 22);
			this.tsDelete.Text = "删除";
			this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
			// 
			// FlatDictionaryFm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 400);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.tsMain);
			this.Name = "FlatDictionaryFm";
			this.Text = "字典内容维护";
			this.Load += new System.EventHandler(this.FlatDictionaryFm_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void tsAdd_Click(object sender, EventArgs e)
		{
			FlatDictionaryEditFm f = new FlatDictionaryEditFm();
			f.NodeMng = NodeMng;
			f.Config = Config;
			if (f.ShowDialog() == DialogResult.OK)
				Bind.Add(NodeMng.Add(f.Value));
			// A form shown with ShowDialog is not disposed when it closes, hence the explicit
			// call.
			f.Dispose();
		}

		private void tsEdit_Click(object sender, EventArgs e)
		{
			FlatDictionaryEditFm f = new FlatDictionaryEditFm();
			f.NodeMng = NodeMng;
			f.Config = Config;
			f.Value = Bind.Current;
			if (f.ShowDialog() == DialogResult.OK)
				Bind.Current = NodeMng.Update(f.Value);
			f.Dispose();
		}

		private void tsDelete_Click(object sender, EventArgs e)
		{
			if (ExUI.confirm("确认删除:" + Bind.Current.Description))
			{
				// The record is deleted first, and the row is removed only after that call
				// returns.
				NodeMng.Delete(Bind.Current);
				Bind.Remove();
			}
		}
	}
}
