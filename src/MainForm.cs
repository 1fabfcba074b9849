/*
 * Presents the whole database in five linked grids and opens the add, edit and delete dialogs.
 * RefreshGrids binds the satellite grid first, then the TP and service grids of its current row,
 * then the group grid and the current group's channels. A selection change in the satellite grid,
 * the group grid or the TV/Radio combo rebinds only the grids that depend on it. Each dialog is
 * shown modally through ShowSubForm, and every grid is read again once it closes. Deletes run
 * directly on mDataOp, asking first through FormDeleteSate or FormDeleteTp when children exist.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DtvPcEdit
{
    /// <summary>
    /// The main window: satellites with the selected satellite's transponders and services, and
    /// the favourite groups with the selected group's channels. mDataOp must be set before the
    /// form loads. Every grid hides column 0 (db_id) and is read again after a dialog closes.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Passed on to every dialog this form opens.
        /// </summary>
        public DataOperate mDataOp;
        /// <summary>
        /// FormDeleteSate and FormDeleteTp answer through this; it is set false before they open.
        /// </summary>
        public bool mSubFromReturnValue;
        /// <summary>
        /// FormServiceQuerySet writes its condition here; null means the query was cancelled.
        /// </summary>
        public string mServiceQuerySQL;
        private IContainer components = null;
        private DataGridView dataGridView_Sate;
        private DataGridView dataGridView_TP;
        private DataGridView dataGridView_Service;
        private DataGridView dataGridView_Group;
        private DataGridView dataGridView_GroupService;
        private Label label_Sate;
        private Label label_Tp;
        private Label label_Service;
        private Label label_Group;
        private Label label_GroupService;
        private ComboBox comboBox_ServiceType;
        private Button button_SateAdd;
        private Button button_SateEdit;
        private Button button_SateDel;
        private Button button_TpAdd;
        private Button button_TpEdit;
        private Button button_TpDel;
        private Button button_ServiceAdd;
        private Button button_ServiceEdit;
        private Button button_ServiceDel;
        private Button button_ServiceUp;
        private Button button_ServiceDown;
        private Button button_ServiceQuery;
        private Button button_ServiceFav;
        private Button button_GroupAdd;
        private Button button_GroupRename;
        private Button button_GroupDel;
        private Button button_GroupServiceAdd;
        private Button button_GroupServiceDel;

        public MainForm()
        {
            InitializeComponent();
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
            this.dataGridView_Sate = new DataGridView();
            this.dataGridView_TP = new DataGridView();
            this.dataGridView_Service = new DataGridView();
            this.dataGridView_Group = new DataGridView();
            this.dataGridView_GroupService = new DataGridView();
            this.label_Sate = new Label();
            this.label_Tp = new Label();
            this.label_Service = new Label();
            this.label_Group = new Label();
            this.label_GroupService = new Label();
            this.comboBox_ServiceType = new ComboBox();
            this.button_SateAdd = new Button();
            this.button_SateEdit = new Button();
            this.button_SateDel = new Button();
            this.button_TpAdd = new Button();
            this.button_TpEdit = new Button();
            this.button_TpDel = new Button();
            this.button_ServiceAdd = new Button();
            this.button_ServiceEdit = new Button();
            this.button_ServiceDel = new Button();
            this.button_ServiceUp = new Button();
            this.button_ServiceDown = new Button();
            this.button_ServiceQuery = new Button();
            this.button_ServiceFav = new Button();
            this.button_GroupAdd = new Button();
            this.button_GroupRename = new Button();
            this.button_GroupDel = new Button();
            this.button_GroupServiceAdd = new Button();
            this.button_GroupServiceDel = new Button();
            ((ISupportInitialize)(this.dataGridView_Sate)).BeginInit();
            ((ISupportInitialize)(this.dataGridView_TP)).BeginInit();
            ((ISupportInitialize)(this.dataGridView_Service)).BeginInit();
            ((ISupportInitialize)(this.dataGridView_Group)).BeginInit();
            ((ISupportInitialize)(this.dataGridView_GroupService)).BeginInit();
            this.SuspendLayout();
            this.dataGridView_Sate.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Sate.Location = new Point(5, 30);
            this.dataGridView_Sate.Name = "dataGridView_Sate";
            this.dataGridView_Sate.ReadOnly = true;
            this.dataGridView_Sate.RowTemplate.Height = 23;
            this.dataGridView_Sate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Sate.Size = new Size(300, 260);
            this.dataGridView_Sate.TabIndex = 0;
            this.dataGridView_Sate.DataSourceChanged += new EventHandler(this.dataGridView_DataSourceChanged);
            this.dataGridView_TP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_TP.Location = new Point(5, 322);
            this.dataGridView_TP.Name = "dataGridView_TP";
            this.dataGridView_TP.ReadOnly = true;
            this.dataGridView_TP.RowTemplate.Height = 23;
            this.dataGridView_TP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_TP.Size = new Size(300, 260);
            this.dataGridView_TP.TabIndex = 1;
            this.dataGridView_TP.DataSourceChanged += new EventHandler(this.dataGridView_DataSourceChanged);
            this.dataGridView_Service.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Service.Location = new Point(315, 30);
            this.dataGridView_Service.Name = "dataGridView_Service";
            this.dataGridView_Service.ReadOnly = true;
            this.dataGridView_Service.RowTemplate.Height = 23;
            this.dataGridView_Service.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Service.Size = new Size(485, 552);
            this.dataGridView_Service.TabIndex = 2;
            this.dataGridView_Service.DataSourceChanged += new EventHandler(this.dataGridView_DataSourceChanged);
            this.dataGridView_Group.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Group.Location = new Point(810, 30);
            this.dataGridView_Group.Name = "dataGridView_Group";
            this.dataGridView_Group.ReadOnly = true;
            this.dataGridView_Group.RowTemplate.Height = 23;
            this.dataGridView_Group.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Group.Size = new Size(205, 260);
            this.dataGridView_Group.TabIndex = 3;
            this.dataGridView_Group.DataSourceChanged += new EventHandler(this.dataGridView_DataSourceChanged);
            this.dataGridView_GroupService.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_GroupService.Location = new Point(810, 322);
            this.dataGridView_GroupService.Name = "dataGridView_GroupService";
            this.dataGridView_GroupService.ReadOnly = true;
            this.dataGridView_GroupService.RowTemplate.Height = 23;
            this.dataGridView_GroupService.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_GroupService.Size = new Size(205, 260);
            this.dataGridView_GroupService.TabIndex = 4;
            this.dataGridView_GroupService.DataSourceChanged += new EventHandler(this.dataGridView_DataSourceChanged);
            this.dataGridView_Sate.SelectionChanged += new EventHandler(this.dataGridView_Sate_SelectionChanged);
            this.dataGridView_Group.SelectionChanged += new EventHandler(this.dataGridView_Group_SelectionChanged);
            this.label_Sate.AutoSize = true;
            this.label_Sate.Location = new Point(5, 9);
            this.label_Sate.Name = "label_Sate";
            this.label_Sate.Text = "Satellite";
            this.label_Tp.AutoSize = true;
            this.label_Tp.Location = new Point(5, 301);
            this.label_Tp.Name = "label_Tp";
            this.label_Tp.Text = "TP";
            this.label_Service.AutoSize = true;
            this.label_Service.Location = new Point(315, 9);
            this.label_Service.Name = "label_Service";
            this.label_Service.Text = "Service";
            this.label_Group.AutoSize = true;
            this.label_Group.Location = new Point(810, 9);
            this.label_Group.Name = "label_Group";
            this.label_Group.Text = "Fav Group";
            this.label_GroupService.AutoSize = true;
            this.label_GroupService.Location = new Point(810, 301);
            this.label_GroupService.Name = "label_GroupService";
            this.label_GroupService.Text = "Channels";
            this.comboBox_ServiceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ServiceType.FormattingEnabled = true;
            this.comboBox_ServiceType.Items.AddRange(new object[] {
            "TV",
            "Radio"});
            this.comboBox_ServiceType.Location = new Point(370, 5);
            this.comboBox_ServiceType.Name = "comboBox_ServiceType";
            this.comboBox_ServiceType.Size = new Size(60, 20);
            this.comboBox_ServiceType.TabIndex = 5;
            this.comboBox_ServiceType.SelectedIndexChanged += new EventHandler(this.comboBox_ServiceType_SelectedIndexChanged);
            this.button_SateAdd.Location = new Point(80, 4);
            this.button_SateAdd.Name = "button_SateAdd";
            this.button_SateAdd.Size = new Size(50, 23);
            this.button_SateAdd.TabIndex = 10;
            this.button_SateAdd.Text = "Add";
            this.button_SateAdd.UseVisualStyleBackColor = true;
            this.button_SateAdd.Click += new EventHandler(this.button_SateAdd_Click);
            this.button_SateEdit.Location = new Point(135, 4);
            this.button_SateEdit.Name = "button_SateEdit";
            this.button_SateEdit.Size = new Size(50, 23);
            this.button_SateEdit.TabIndex = 11;
            this.button_SateEdit.Text = "Edit";
            this.button_SateEdit.UseVisualStyleBackColor = true;
            this.button_SateEdit.Click += new EventHandler(this.button_SateEdit_Click);
            this.button_SateDel.Location = new Point(190, 4);
            this.button_SateDel.Name = "button_SateDel";
            this.button_SateDel.Size = new Size(50, 23);
            this.button_SateDel.TabIndex = 12;
            this.button_SateDel.Text = "Delete";
            this.button_SateDel.UseVisualStyleBackColor = true;
            this.button_SateDel.Click += new EventHandler(this.button_SateDel_Click);
            this.button_TpAdd.Location = new Point(80, 296);
            this.button_TpAdd.Name = "button_TpAdd";
            this.button_TpAdd.Size = new Size(50, 23);
            this.button_TpAdd.TabIndex = 13;
            this.button_TpAdd.Text = "Add";
            this.button_TpAdd.UseVisualStyleBackColor = true;
            this.button_TpAdd.Click += new EventHandler(this.button_TpAdd_Click);
            this.button_TpEdit.Location = new Point(135, 296);
            this.button_TpEdit.Name = "button_TpEdit";
            this.button_TpEdit.Size = new Size(50, 23);
            this.button_TpEdit.TabIndex = 14;
            this.button_TpEdit.Text = "Edit";
            this.button_TpEdit.UseVisualStyleBackColor = true;
            this.button_TpEdit.Click += new EventHandler(this.button_TpEdit_Click);
            this.button_TpDel.Location = new Point(190, 296);
            this.button_TpDel.Name = "button_TpDel";
            this.button_TpDel.Size = new Size(50, 23);
            this.button_TpDel.TabIndex = 15;
            this.button_TpDel.Text = "Delete";
            this.button_TpDel.UseVisualStyleBackColor = true;
            this.button_TpDel.Click += new EventHandler(this.button_TpDel_Click);
            this.button_ServiceAdd.Location = new Point(435, 4);
            this.button_ServiceAdd.Name = "button_ServiceAdd";
            this.button_ServiceAdd.Size = new Size(50, 23);
            this.button_ServiceAdd.TabIndex = 16;
            this.button_ServiceAdd.Text = "Add";
            this.button_ServiceAdd.UseVisualStyleBackColor = true;
            this.button_ServiceAdd.Click += new EventHandler(this.button_ServiceAdd_Click);
            this.button_ServiceEdit.Location = new Point(487, 4);
            this.button_ServiceEdit.Name = "button_ServiceEdit";
            this.button_ServiceEdit.Size = new Size(50, 23);
            this.button_ServiceEdit.TabIndex = 17;
            this.button_ServiceEdit.Text = "Edit";
            this.button_ServiceEdit.UseVisualStyleBackColor = true;
            this.button_ServiceEdit.Click += new EventHandler(this.button_ServiceEdit_Click);
            this.button_ServiceDel.Location = new Point(539, 4);
            this.button_ServiceDel.Name = "button_ServiceDel";
            this.button_ServiceDel.Size = new Size(50, 23);
            this.button_ServiceDel.TabIndex = 18;
            this.button_ServiceDel.Text = "Delete";
            this.button_ServiceDel.UseVisualStyleBackColor = true;
            this.button_ServiceDel.Click += new EventHandler(this.button_ServiceDel_Click);
            this.button_ServiceUp.Location = new Point(591, 4);
            this.button_ServiceUp.Name = "button_ServiceUp";
            this.button_ServiceUp.Size = new Size(50, 23);
            this.button_ServiceUp.TabIndex = 19;
            this.button_ServiceUp.Text = "Up";
            this.button_ServiceUp.UseVisualStyleBackColor = true;
            this.button_ServiceUp.Click += new EventHandler(this.button_ServiceUp_Click);
            this.button_ServiceDown.Location = new Point(643, 4);
            this.button_ServiceDown.Name = "button_ServiceDown";
            this.button_ServiceDown.Size = new Size(50, 23);
            this.button_ServiceDown.TabIndex = 20;
            this.button_ServiceDown.Text = "Down";
            this.button_ServiceDown.UseVisualStyleBackColor = true;
            this.button_ServiceDown.Click += new EventHandler(this.button_ServiceDown_Click);
            this.button_ServiceQuery.Location = new Point(695, 4);
            this.button_ServiceQuery.Name = "button_ServiceQuery";
            this.button_ServiceQuery.Size = new Size(50, 23);
            this.button_ServiceQuery.TabIndex = 21;
            this.button_ServiceQuery.Text = "Query";
            this.button_ServiceQuery.UseVisualStyleBackColor = true;
            this.button_ServiceQuery.Click += new EventHandler(this.button_ServiceQuery_Click);
            this.button_ServiceFav.Location = new Point(747, 4);
            this.button_ServiceFav.Name = "button_ServiceFav";
            this.button_ServiceFav.Size = new Size(50, 23);
            this.button_ServiceFav.TabIndex = 22;
            this.button_ServiceFav.Text = "Fav";
            this.button_ServiceFav.UseVisualStyleBackColor = true;
            this.button_ServiceFav.Click += new EventHandler(this.button_ServiceFav_Click);
            this.button_GroupAdd.Location = new Point(860, 4);
            this.button_GroupAdd.Name = "button_GroupAdd";
            this.button_GroupAdd.Size = new Size(50, 23);
            this.button_GroupAdd.TabIndex = 23;
            this.button_GroupAdd.Text = "Add";
            this.button_GroupAdd.UseVisualStyleBackColor = true;
            this.button_GroupAdd.Click += new EventHandler(this.button_GroupAdd_Click);
            this.button_GroupRename.Location = new Point(912, 4);
            this.button_GroupRename.Name = "button_GroupRename";
            this.button_GroupRename.Size = new Size(50, 23);
            this.button_GroupRename.TabIndex = 24;
            this.button_GroupRename.Text = "Rename";
            this.button_GroupRename.UseVisualStyleBackColor = true;
            this.button_GroupRename.Click += new EventHandler(this.button_GroupRename_Click);
            this.button_GroupDel.Location = new Point(964, 4);
            this.button_GroupDel.Name = "button_GroupDel";
            this.button_GroupDel.Size = new Size(50, 23);
            this.button_GroupDel.TabIndex = 25;
            this.button_GroupDel.Text = "Delete";
            this.button_GroupDel.UseVisualStyleBackColor = true;
            this.button_GroupDel.Click += new EventHandler(this.button_GroupDel_Click);
            this.button_GroupServiceAdd.Location = new Point(912, 296);
            this.button_GroupServiceAdd.Name = "button_GroupServiceAdd";
            this.button_GroupServiceAdd.Size = new Size(50, 23);
            this.button_GroupServiceAdd.TabIndex = 26;
            this.button_GroupServiceAdd.Text = "Add";
            this.button_GroupServiceAdd.UseVisualStyleBackColor = true;
            this.button_GroupServiceAdd.Click += new EventHandler(this.button_GroupServiceAdd_Click);
            this.button_GroupServiceDel.Location = new Point(964, 296);
            this.button_GroupServiceDel.Name = "button_GroupServiceDel";
            this.button_GroupServiceDel.Size = new Size(50, 23);
            this.button_GroupServiceDel.TabIndex = 27;
            this.button_GroupServiceDel.Text = "Remove";
            this.button_GroupServiceDel.UseVisualStyleBackColor = true;
            this.button_GroupServiceDel.Click += new EventHandler(this.button_GroupServiceDel_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1020, 590);
            this.Controls.Add(this.dataGridView_Sate);
            this.Controls.Add(this.dataGridView_TP);
            this.Controls.Add(this.dataGridView_Service);
            this.Controls.Add(this.dataGridView_Group);
            this.Controls.Add(this.dataGridView_GroupService);
            this.Controls.Add(this.label_Sate);
            this.Controls.Add(this.label_Tp);
            this.Controls.Add(this.label_Service);
            this.Controls.Add(this.label_Group);
            this.Controls.Add(this.label_GroupService);
            this.Controls.Add(this.comboBox_ServiceType);
            this.Controls.Add(this.button_SateAdd);
            this.Controls.Add(this.button_SateEdit);
            this.Controls.Add(this.button_SateDel);
            this.Controls.Add(this.button_TpAdd);
            this.Controls.Add(this.button_TpEdit);
            this.Controls.Add(this.button_TpDel);
            this.Controls.Add(this.button_ServiceAdd);
            this.Controls.Add(this.button_ServiceEdit);
            this.Controls.Add(this.button_ServiceDel);
            this.Controls.Add(this.button_ServiceUp);
            this.Controls.Add(this.button_ServiceDown);
            this.Controls.Add(this.button_ServiceQuery);
            this.Controls.Add(this.button_ServiceFav);
            this.Controls.Add(this.button_GroupAdd);
            this.Controls.Add(this.button_GroupRename);
            this.Controls.Add(this.button_GroupDel);
            this.Controls.Add(this.button_GroupServiceAdd);
            this.Controls.Add(this.button_GroupServiceDel);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DtvPcEdit";
            this.Load += new EventHandler(this.MainForm_Load);
            ((ISupportInitialize)(this.dataGridView_Sate)).EndInit();
            ((ISupportInitialize)(this.dataGridView_TP)).EndInit();
            ((ISupportInitialize)(this.dataGridView_Service)).EndInit();
            ((ISupportInitialize)(this.dataGridView_Group)).EndInit();
            ((ISupportInitialize)(this.dataGridView_GroupService)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // With DropDownList, setting Text selects the TV item, which loads the TV services.
            comboBox_ServiceType.Text = "TV";
            // At this point the satellite grid is still unbound, so the combo change above read
            // the child grids for id -1. RefreshGrids binds the satellites first and then reads
            // the children for the current one.
            RefreshGrids();
        }

        #region Grids
        private void RefreshGrids()
        {
            // Order matters: the satellite and group grids must be bound before their child grids,
            // since the child queries use their current rows.
            BindGrid(dataGridView_Sate, mDataOp.GetTotalSate());
            ShowSateChildren();
            // The bound table must have db_id and name columns, since GetCurrentDbId and
            // button_GroupRename_Click read cells by those names.
            BindGrid(dataGridView_Group, mDataOp.GetGroupById(-1));
            ShowGroupService();
        }

        private void ShowSateChildren()
        {
            // With no current satellite this is -1, and both child grids are still rebound for
            // that id.
            int sateId = GetCurrentDbId(dataGridView_Sate);
            BindGrid(dataGridView_TP, mDataOp.GetTpBySateId(sateId, 1));
            BindGrid(dataGridView_Service, mDataOp.GetServiceBySateId(sateId, 1, GetServiceType()));
        }

        private void ShowGroupService()
        {
            BindGrid(dataGridView_GroupService, mDataOp.GetServiceByGroupId(GetCurrentDbId(dataGridView_Group), 2));
        }

        /// <summary>
        /// Binds the first table and keeps the current row where it still holds data.
        /// </summary>
        private void BindGrid(DataGridView aDGV, DataSet aDS)
        {
            // The row is read before DataSource is replaced, so the same position can be restored
            // afterwards. For example, row 3 stays current if it passes the range check in
            // SelectGridRow.
            int row = Utils.GetDataGridViewCurrentValidRow(aDGV);
            // Assigning a new table raises DataSourceChanged, which hides column 0 before
            // SelectGridRow places the current cell.
            aDGV.DataSource = aDS.Tables[0];
            SelectGridRow(aDGV, row);
        }

        private void SelectGridRow(DataGridView aDGV, int aRow)
        {
            // Column 0 is hidden, so the current cell is put in column 1.
            if (aRow >= 0 && aRow < aDGV.RowCount - 1)
            {
                // Only rows 0 to RowCount - 2 are selected. With RowCount 5, a saved row of 4 or
                // -1 leaves the current cell where binding put it.
                aDGV.CurrentCell = aDGV.Rows[aRow].Cells[1];
            }
        }

        /// <summary>
        /// Returns the db_id of the current row, or -1 when no data row is current.
        /// </summary>
        private int GetCurrentDbId(DataGridView aDGV)
        {
            int row = Utils.GetDataGridViewCurrentValidRow(aDGV);
            if (row < 0)
            {
                return -1;
            }
            // The column is read by name, so every bound table needs a db_id column even though it
            // is hidden.
            return Convert.ToInt32(aDGV.Rows[row].Cells["db_id"].Value);
        }

        /// <summary>
        /// TV is service type 1 and Radio 2.
        /// </summary>
        private int GetServiceType()
        {
            // The display text is compared, so an item text other than "TV" makes every query use
            // Radio's type 2.
            if (comboBox_ServiceType.Text == "TV")
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// This handler runs for all five grids, so any query bound to them must keep its id column
        /// first, or a visible column is hidden instead.
        /// </summary>
        private void dataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).Columns[0].Visible = false;
        }

        private void dataGridView_Sate_SelectionChanged(object sender, EventArgs e)
        {
            ShowSateChildren();
        }

        private void dataGridView_Group_SelectionChanged(object sender, EventArgs e)
        {
            ShowGroupService();
        }

        /// <summary>
        /// Switching TV/Radio rebinds the TP grid as well, since ShowSateChildren rebinds both
        /// child grids.
        /// </summary>
        private void comboBox_ServiceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSateChildren();
        }

        /// <summary>
        /// Opens a dialog owned by this form and reads every grid again after it closes.
        /// </summary>
        private void ShowSubForm(Form aForm)
        {
            aForm.Owner = this;
            aForm.ShowDialog();
            // This runs however the dialog was closed, so every grid is requeried after each
            // dialog.
            RefreshGrids();
        }

        /// <summary>
        /// Shows FormDeleteSate or FormDeleteTp and returns its answer.
        /// </summary>
        private bool AskDelete(Form aForm)
        {
            // It is reset before showing, so closing the dialog without an answer counts as not
            // deleting.
            mSubFromReturnValue = false;
            aForm.Owner = this;
            aForm.ShowDialog();
            return mSubFromReturnValue;
        }
        #endregion

        #region Sate
        private void button_SateAdd_Click(object sender, EventArgs e)
        {
            EditSate(false);
        }

        private void button_SateEdit_Click(object sender, EventArgs e)
        {
            EditSate(true);
        }

        private void EditSate(bool aIsModify)
        {
            int sateId = GetCurrentDbId(dataGridView_Sate);
            // Adding needs no selection. The dialog gets sateId, possibly -1, which FormSateEdit
            // does not use when mIsModify is false.
            if (aIsModify && sateId < 0)
            {
                return;
            }
            FormSateEdit frmSateEdit = new FormSateEdit();
            frmSateEdit.mDataOp = mDataOp;
            frmSateEdit.mIsModify = aIsModify;
            frmSateEdit.mSateDbId = sateId;
            ShowSubForm(frmSateEdit);
        }

        /// <summary>
        /// A satellite with transponders is deleted, with all under it, only after FormDeleteSate
        /// answers Delete.
        /// </summary>
        private void button_SateDel_Click(object sender, EventArgs e)
        {
            int sateId = GetCurrentDbId(dataGridView_Sate);
            if (sateId < 0)
            {
                return;
            }
            // The TP list is read to decide whether to ask, and is handed to FormDeleteSate as
            // mDtTP.
            DataTable dtTp = mDataOp.GetTpBySateId(sateId, 1).Tables[0];
            if (dtTp.Rows.Count > 0)
            {
                FormDeleteSate frmDeleteSate = new FormDeleteSate();
                frmDeleteSate.mDtTP = dtTp;
                if (!AskDelete(frmDeleteSate))
                {
                    return;
                }
            }
            // A satellite with no transponders is deleted without asking.
            mDataOp.DeleteSateBySateId(sateId);
            RefreshGrids();
        }
        #endregion

        #region TP
        private void button_TpAdd_Click(object sender, EventArgs e)
        {
            EditTp(false);
        }

        private void button_TpEdit_Click(object sender, EventArgs e)
        {
            EditTp(true);
        }

        /// <summary>
        /// A new transponder starts on the selected satellite, so one must be selected.
        /// </summary>
        private void EditTp(bool aIsModify)
        {
            int sateId = GetCurrentDbId(dataGridView_Sate);
            int tpId = GetCurrentDbId(dataGridView_TP);
            // Editing still passes sateId, but FormTsEdit_Load replaces it with the transponder's
            // stored satellite.
            if (sateId < 0 || (aIsModify && tpId < 0))
            {
                return;
            }
            FormTsEdit frmTsEdit = new FormTsEdit();
            frmTsEdit.mDataOp = mDataOp;
            frmTsEdit.mIsModify = aIsModify;
            frmTsEdit.mTsDbId = tpId;
            frmTsEdit.mSelectSateDbId = sateId;
            ShowSubForm(frmTsEdit);
        }

        /// <summary>
        /// A transponder with services is deleted, with its services, only after FormDeleteTp
        /// answers Delete.
        /// </summary>
        private void button_TpDel_Click(object sender, EventArgs e)
        {
            int tpId = GetCurrentDbId(dataGridView_TP);
            if (tpId < 0)
            {
                return;
            }
            // Services are deleted before the transponder, and only after the user agrees; a
            // transponder with none is deleted straight away.
            if (mDataOp.GetServiceCountByTpId(tpId) > 0)
            {
                FormDeleteTp frmDeleteTp = new FormDeleteTp();
                frmDeleteTp.mDTService = mDataOp.GetServiceByTpId(tpId, 1, 3).Tables[0];
                if (!AskDelete(frmDeleteTp))
                {
                    return;
                }
                mDataOp.DeleteServiceByTpId(tpId);
            }
            mDataOp.DeleteTpByTpId(tpId);
            RefreshGrids();
        }
        #endregion

        #region Service
        private void button_ServiceAdd_Click(object sender, EventArgs e)
        {
            EditService(false);
        }

        private void button_ServiceEdit_Click(object sender, EventArgs e)
        {
            EditService(true);
        }

        private void EditService(bool aIsModify)
        {
            int serviceId = GetCurrentDbId(dataGridView_Service);
            if (aIsModify && serviceId < 0)
            {
                return;
            }
            FormServiceEdit frmServiceEdit = new FormServiceEdit();
            frmServiceEdit.mDataOp = mDataOp;
            frmServiceEdit.mIsModify = aIsModify;
            frmServiceEdit.mServiceDbId = serviceId;
            // Both are -1 when no satellite or TP is current, and are passed to FormServiceEdit as
            // they are.
            frmServiceEdit.mSateDbId = GetCurrentDbId(dataGridView_Sate);
            frmServiceEdit.mTsDbId = GetCurrentDbId(dataGridView_TP);
            ShowSubForm(frmServiceEdit);
        }

        private void button_ServiceDel_Click(object sender, EventArgs e)
        {
            int serviceId = GetCurrentDbId(dataGridView_Service);
            if (serviceId < 0)
            {
                return;
            }
            // The service is deleted at once, with no confirmation, unlike satellites and
            // transponders.
            mDataOp.DeleteServiceById(serviceId);
            RefreshGrids();
        }

        private void button_ServiceUp_Click(object sender, EventArgs e)
        {
            MoveService(-1);
        }

        private void button_ServiceDown_Click(object sender, EventArgs e)
        {
            MoveService(1);
        }

        /// <summary>
        /// Moves the current service to the place of the row aStep away and keeps it current.
        /// </summary>
        private void MoveService(int aStep)
        {
            int row = Utils.GetDataGridViewCurrentValidRow(dataGridView_Service);
            int toRow = row + aStep;
            // These bounds use the same RowCount - 1 limit as SelectGridRow. With RowCount 4, row
            // 2 cannot move down because toRow 3 is out of range, and row 0 cannot move up.
            if (row < 0 || toRow < 0 || toRow >= dataGridView_Service.RowCount - 1)
            {
                return;
            }
            int serviceId = Convert.ToInt32(dataGridView_Service.Rows[row].Cells["db_id"].Value);
            int moveToId = Convert.ToInt32(dataGridView_Service.Rows[toRow].Cells["db_id"].Value);
            // The two ids are read before rebinding, since ShowSateChildren replaces the table;
            // the move is done within the current service type.
            mDataOp.MoveService(GetServiceType(), serviceId, moveToId);
            // Only the satellite's child grids are rebound, not the group grids.
            ShowSateChildren();
            SelectGridRow(dataGridView_Service, toRow);
        }

        private void button_ServiceQuery_Click(object sender, EventArgs e)
        {
            FormServiceQuerySet frmQuerySet = new FormServiceQuerySet();
            frmQuerySet.Owner = this;
            // It is reset before the dialog, so a cancelled query leaves it null and the grid
            // keeps its current contents.
            mServiceQuerySQL = null;
            frmQuerySet.ShowDialog();
            if (mServiceQuerySQL != null)
            {
                // The query result stays only until the next rebind: a later refresh, such as a
                // selection change, replaces it with the satellite's services.
                BindGrid(dataGridView_Service, mDataOp.GetServiceBySQL(mServiceQuerySQL));
            }
        }

        private void button_ServiceFav_Click(object sender, EventArgs e)
        {
            int serviceId = GetCurrentDbId(dataGridView_Service);
            if (serviceId < 0)
            {
                return;
            }
            FormGroupList frmGroupList = new FormGroupList();
            frmGroupList.mDataOp = mDataOp;
            frmGroupList.mServiceDbId = serviceId;
            ShowSubForm(frmGroupList);
        }
        #endregion

        #region Group
        private void button_GroupAdd_Click(object sender, EventArgs e)
        {
            FormFavEdit frmFavEdit = new FormFavEdit();
            frmFavEdit.mDataOperate = mDataOp;
            // False, -1 and no name set the dialog up for a new group.
            frmFavEdit.SetParam(false, -1, null);
            ShowSubForm(frmFavEdit);
        }

        private void button_GroupRename_Click(object sender, EventArgs e)
        {
            int row = Utils.GetDataGridViewCurrentValidRow(dataGridView_Group);
            if (row < 0)
            {
                return;
            }
            FormFavEdit frmFavEdit = new FormFavEdit();
            frmFavEdit.mDataOperate = mDataOp;
            // The current id and name are passed, so the dialog starts from the existing name.
            frmFavEdit.SetParam(true, Convert.ToInt32(dataGridView_Group.Rows[row].Cells["db_id"].Value),
                dataGridView_Group.Rows[row].Cells["name"].Value.ToString());
            ShowSubForm(frmFavEdit);
        }

        private void button_GroupDel_Click(object sender, EventArgs e)
        {
            int groupId = GetCurrentDbId(dataGridView_Group);
            if (groupId < 0)
            {
                return;
            }
            // Group membership is removed first, with -1 as the service argument, and then the
            // group itself.
            mDataOp.DeleteServiceFromGroup(-1, groupId);
            mDataOp.DeleteGroupById(groupId);
            RefreshGrids();
        }

        private void button_GroupServiceAdd_Click(object sender, EventArgs e)
        {
            int groupId = GetCurrentDbId(dataGridView_Group);
            if (groupId < 0)
            {
                return;
            }
            FormChannelSelect frmChannelSelect = new FormChannelSelect();
            frmChannelSelect.mDataOperate = mDataOp;
            frmChannelSelect.mGroupId = groupId;
            // FormChannelSelect receives the group id, and ShowSubForm rebinds the channel grid
            // after it closes.
            ShowSubForm(frmChannelSelect);
        }

        private void button_GroupServiceDel_Click(object sender, EventArgs e)
        {
            int groupId = GetCurrentDbId(dataGridView_Group);
            int serviceId = GetCurrentDbId(dataGridView_GroupService);
            if (groupId < 0 || serviceId < 0)
            {
                return;
            }
            mDataOp.DeleteServiceFromGroup(serviceId, groupId);
            // Only the channels grid is read again, so the other grids keep their current rows.
            ShowGroupService();
        }
        #endregion
    }
}
