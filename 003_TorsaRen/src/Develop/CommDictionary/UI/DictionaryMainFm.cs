/*
 * A WinForms window that lists dictionary definitions in a read-only grid. DepictMng must be set
 * before the form loads, because Load reads it straight away; Config may be null. Load builds the
 * grid binding and fills it from GetCollect. Each selection change then calls SetControlEnabled,
 * which enables the toolbar buttons according to the row's Nature and whether the user is a
 * developer. Add and Edit open DictionaryDepictEditFm as a dialog, save through the manager and
 * update the binding; content maintenance opens FlatDictionaryFm, but only for flat structures.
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
	public class DictionaryMainFm : Form
	{
		protected IGridViewBind<DictionaryDepict> Bind;
		private DataGridView grid;
		private IDictionaryMng mng;
		private IConfig myConfig;
		private ToolStripButton tsAdd;
		private ToolStrip tsMain;
		private ToolStripButton tsDelete;
		private ToolStripButton tsEdit;
		private ToolStripButton tsEditNode;
		private ToolStripSeparator toolStripSeparator1;
		private System.ComponentModel.IContainer components = null;

		public DictionaryMainFm()
		{
			InitializeComponent();
		}

		public IDictionaryMng DepictMng
		{
			get { return mng; }
			set { mng = value; }
		}

		public IConfig Config
		{
			get { return myConfig; }
			set { myConfig = value; }
		}

		private void DictionaryMainFm_Load(object sender, EventArgs e)
		{
			if (DepictMng.IsDeveloper)
				Text = Text + "--开发人员";

			// The add button is hidden from non-developers only when there is no module list; if
			// any modules exist it stays visible to everyone.
			if (DepictMng.ModuleList == null || DepictMng.ModuleList.Count == 0)
				tsAdd.Visible = DepictMng.IsDeveloper;

			if (Config != null)
				new FormRem(this, Config);


			// Bind is created in Load and is used later by SetControlEnabled and by every button
			// handler. Config is passed here even when it is null.
			Bind =
				new ExGridViewBind<DictionaryDepict>(grid, Config, new ColumnPropertyMng<DictionaryDepict>().GetColumnProperties());

			Bind.Binding(DepictMng.GetCollect());
			SetControlEnabled();
		}

		private void grid_SelectionChanged(object sender, EventArgs e)
		{
			SetControlEnabled();
		}

		/// <summary>
		/// Edit, delete and maintenance are enabled only when exactly one row is selected and
		/// Current is set. Traced cases: a Fixed row viewed by a non-developer gets all three
		/// disabled; a System row gets only maintenance; a User row gets all three. tsAdd is never
		/// changed here.
		/// </summary>
		protected void SetControlEnabled()
		{
			if (!Bind.IsOnlyOneSelect || Bind.Current == null)
			{
				tsEdit.Enabled = false;
				tsDelete.Enabled = false;
				tsEditNode.Enabled = false;
				return;
			}

			DictionaryDepict v = Bind.Current;

			switch (v.Nature)
			{
				case eDictNature.Fixed:
					tsEdit.Enabled = DepictMng.IsDeveloper;
					tsDelete.Enabled = DepictMng.IsDeveloper;
					tsEditNode.Enabled = DepictMng.IsDeveloper;
					break;
				case eDictNature.System:
					tsEdit.Enabled = DepictMng.IsDeveloper;
					tsDelete.Enabled = DepictMng.IsDeveloper;
					tsEditNode.Enabled = true;
					break;
				case eDictNature.User:
					tsEdit.Enabled = true;
					tsDelete.Enabled = true;
					tsEditNode.Enabled = true;
					break;
				// Any Nature other than Fixed, System or User throws, so that case ends in an
				// exception while the buttons are being set.
				default:
					throw new Exception("程序错误，Nature不可以为Invalid");
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictionaryMainFm));
			this.grid = new System.Windows.Forms.DataGridView();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsAdd = new System.Windows.Forms.ToolStripButton();
			this.tsEdit = new System.Windows.Forms.ToolStripButton();
			this.tsDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsEditNode = new System.Windows.Forms.ToolStripButton();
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
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowTemplate.Height = 23;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new System.Drawing.Size(640, 427);
			this.grid.TabIndex = 3;
			this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
			// 
			// tsMain
			// 
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAdd,
            this.tsEdit,
            this.tsDelete,
            this.toolStripSeparator1,
            this.tsEditNode});
			this.tsMain.Location = new System.Drawing.Point(0, 0);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(640, 25);
			this.tsMain.TabIndex = 2;
			this.tsMain.Text = "toolStrip1";
			// 
			// tsAdd
			// 
			this.tsAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsAdd.Image")));
			this.tsAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsAdd.Name = "tsAdd";
			this.tsAdd.Size = new System.Drawing.Size(33, 22);
			this.tsAdd.Text = "新增";
			this.tsAdd.Click += new System.EventHandler(this.tsAdd_Click);
			// 
			// tsEdit
			// 
			this.tsEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsEdit.Image")));
			this.tsEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsEdit.Name = "tsEdit";
			this.tsEdit.Size = new System.Drawing.Size(33, 22);
			this.tsEdit.Text = "编辑";
			this.tsEdit.Click += new System.EventHandler(this.tsEdit_Click);
			// 
			// tsDelete
			// 
			this.tsDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsDelete.Image")));
			this.tsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDelete.Name = "tsDelete";
			this.tsDelete.Size = new System.Drawing.Size(33, 22);
			this.tsDelete.Text = "删除";
			this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsEditNode
			// 
			this.tsEditNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsEditNode.Image = ((System.Drawing.Image)(resources.GetObject("tsEditNode.Image")));
			this.tsEditNode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsEditNode.Name = "tsEditNode";
			this.tsEditNode.Size = new System.Drawing.Size(81, 22);
			this.tsEditNode.Text = "维护字典内容";
			this.tsEditNode.Click += new System.EventHandler(this.tsEditNode_Click);
			// 
			// DictionaryMainFm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 452);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.tsMain);
			this.Name = "DictionaryMainFm";
			this.Text = "字典系统维护";
			this.Load += new System.EventHandler(this.DictionaryMainFm_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Add returns the stored object, and that result is what goes into the grid. The dialog is
		/// disposed whether it returns OK or not.
		/// </summary>
		private void tsAdd_Click(object sender, EventArgs e)
		{
			DictionaryDepictEditFm f = new DictionaryDepictEditFm();
			f.DictionaryMng = DepictMng;
			f.Config = Config;
			if (f.ShowDialog() == DialogResult.OK)
				Bind.Add(DepictMng.Add(f.Value));
			f.Dispose();
		}

		private void tsEdit_Click(object sender, EventArgs e)
		{
			DictionaryDepictEditFm f = new DictionaryDepictEditFm();
			f.DictionaryMng = DepictMng;
			f.Config = Config;
			// On OK, the manager is updated with the edited Value, and the binding's current row
			// is set to it.
			f.Value = Bind.Current;

			if (f.ShowDialog() == DialogResult.OK)
			{
				DepictMng.Update(f.Value);
				Bind.Current = f.Value;
			}
			f.Dispose();
		}

		private void tsDelete_Click(object sender, EventArgs e)
		{
			// This uses Bind.Current without a null check and relies on SetControlEnabled enabling
			// the button only when exactly one row is selected.
			if (ExUI.confirm("确认删除:" + Bind.Current.KindDescription))
			{
				DepictMng.Delete(Bind.Current);
				Bind.Remove();
			}
		}

		private void tsEditNode_Click(object sender, EventArgs e)
		{
			// Only Small and Abundance structures open the flat editor; any other structure just
			// shows a message.
			DictionaryDepict v = Bind.Current;
			if (v.Structure == eDictStructure.Small ||
				v.Structure == eDictStructure.Abundance)
			{
				FlatDictionaryFm f = new FlatDictionaryFm();
				f.Config = Config;
				f.NodeMng = DepictMng.GetNodeMng(v);
				f.ShowDialog();
				f.Dispose();
			}
			else
				ExUI.showInfo("树结构维护待开发");
		}
	}
}
