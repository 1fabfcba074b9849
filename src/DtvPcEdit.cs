/*
 * Four modal dialogs that talk to their owner forms through public fields. The two delete dialogs
 * show a caller-supplied DataTable read-only, then report the user's choice by writing a bool into
 * the owning MainForm's mSubFromReturnValue before closing. FormChannelSelect searches services by
 * name and type through DataOperate, colours green the rows already in group mGroupId, and adds a
 * row to that group on double-click. FormSateSelect searches satellites by name and, on
 * double-click, writes the row's db_id into the owning FormTsEdit. Callers must set the public
 * fields and Owner before the form loads, and every grid hides its first column whenever its data
 * source changes.
 */
using System.Windows.Forms;
using System;
using System.Data;
using System.Drawing;

namespace DtvPcEdit
{
	/// <summary>
	/// Confirmation dialog whose answer is passed through the owner's field rather than through
	/// DialogResult, so it must be shown with a MainForm as Owner.
	/// </summary>
	public class FormDeleteTp : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridView dataGridView_Service;
		private System.Windows.Forms.Button button_Del;
		private System.Windows.Forms.Button button_Cancel;
		/// <summary>
		/// Must be assigned before the form loads, because the Load handler binds the grid to it
		/// only once.
		/// </summary>
		public System.Data.DataTable mDTService;

		public FormDeleteTp()
		{
			InitializeComponent();
			MaximizeBox = false;
			MinimizeBox = false;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Besides placing controls, this wires the DataSourceChanged handler, so the binding done
		/// later in Load is what hides the first column.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DtvPcEdit.FormDeleteTp));
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView_Service = new System.Windows.Forms.DataGridView();
            this.button_Del = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Service)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.Location = new System.Drawing.Point(3, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(526, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "This TP have service list,are your sure delete?";
            this.dataGridView_Service.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Service.Location = new System.Drawing.Point(5, 100);
            this.dataGridView_Service.Name = "dataGridView_Service";
            this.dataGridView_Service.RowTemplate.Height = 23;
            this.dataGridView_Service.Size = new System.Drawing.Size(612, 287);
            this.dataGridView_Service.TabIndex = 1;
            this.dataGridView_Service.DataSourceChanged += new System.EventHandler(this.dataGridView_Service_DataSourceChanged);
            this.button_Del.Location = new System.Drawing.Point(195, 50);
            this.button_Del.Name = "button_Del";
            this.button_Del.Size = new System.Drawing.Size(75, 23);
            this.button_Del.TabIndex = 2;
            this.button_Del.Text = "Delete";
            this.button_Del.UseVisualStyleBackColor = true;
            this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
            this.button_Cancel.Location = new System.Drawing.Point(306, 50);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 391);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Del);
            this.Controls.Add(this.dataGridView_Service);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeleteTp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Delete TP";
            this.Load += new System.EventHandler(this.Form_DeleteTp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Service)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Form_DeleteTp_Load(object sender, System.EventArgs e)
		{
			dataGridView_Service.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// Binding raises DataSourceChanged, which hides column 0 of the freshly generated
			// columns.
			dataGridView_Service.DataSource = mDTService;
			dataGridView_Service.ReadOnly = true;
		}

		private void button_Del_Click(object sender, System.EventArgs e)
		{
			// The cast requires Owner to be a MainForm; the caller reads mSubFromReturnValue after
			// the dialog closes.
			MainForm mf = (MainForm)Owner;
			mf.mSubFromReturnValue = true;
			this.Close();
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			MainForm mf = (MainForm)Owner;
            mf.mSubFromReturnValue = false;
			this.Close();
		}

		private void dataGridView_Service_DataSourceChanged(object sender, System.EventArgs e)
		{
			// The sender is the grid itself, so this matches hiding dataGridView_Service's first
			// column.
			if (sender != null)
			{
				((DataGridView)sender).Columns[0].Visible = false;
			}
		}
	}

	public class FormDeleteSate : System.Windows.Forms.Form
	{
		public System.Data.DataTable mDtTP;
		public string mSateInfo;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridView dataGridView_TP;
		private System.Windows.Forms.Button button_Del;
		private System.Windows.Forms.Button button_Cancel;

		public FormDeleteSate()
		{

			InitializeComponent();
			MaximizeBox = false;
			MinimizeBox = false;
		}

		private void FormDeleteSate_Load(object sender, System.EventArgs e)
		{
			dataGridView_TP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// Same rule as the TP dialog: mDtTP must be set before Load, and the binding triggers
			// the column-hiding handler.
			dataGridView_TP.DataSource = mDtTP;
			dataGridView_TP.ReadOnly = true;
		}

		private void button_Del_Click(object sender, System.EventArgs e)
		{
			// Delete and Cancel differ only in the bool written to the MainForm owner.
			MainForm mf = (MainForm)Owner;
			mf.mSubFromReturnValue = true;
			this.Close();
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			MainForm mf = (MainForm)Owner;
			mf.mSubFromReturnValue = false;
			this.Close();
		}

		private void dataGridView_TP_DataSourceChanged(object sender, System.EventArgs e)
		{
			dataGridView_TP.Columns[0].Visible = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DtvPcEdit.FormDeleteSate));
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView_TP = new System.Windows.Forms.DataGridView();
            this.button_Del = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TP)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.Location = new System.Drawing.Point(-3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(548, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "This satellite have TP list,are your sure delete?";
            this.dataGridView_TP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_TP.Location = new System.Drawing.Point(3, 70);
            this.dataGridView_TP.Name = "dataGridView_TP";
            this.dataGridView_TP.RowTemplate.Height = 23;
            this.dataGridView_TP.Size = new System.Drawing.Size(606, 297);
            this.dataGridView_TP.TabIndex = 2;
            this.dataGridView_TP.DataSourceChanged += new System.EventHandler(this.dataGridView_TP_DataSourceChanged);
            this.button_Del.Location = new System.Drawing.Point(171, 41);
            this.button_Del.Name = "button_Del";
            this.button_Del.Size = new System.Drawing.Size(75, 23);
            this.button_Del.TabIndex = 3;
            this.button_Del.Text = "Delete";
            this.button_Del.UseVisualStyleBackColor = true;
            this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
            this.button_Cancel.Location = new System.Drawing.Point(294, 41);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 375);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Del);
            this.Controls.Add(this.dataGridView_TP);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeleteSate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Satellite delete";
            this.Load += new System.EventHandler(this.FormDeleteSate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

	public class FormChannelSelect : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dataGridView_ChannelList;
		private System.Windows.Forms.TextBox textBox_ChannelName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_Search;
		private System.Windows.Forms.ComboBox comboBox_ServiceType;
		/// <summary>
		/// Must be set before the form loads, since Load runs the first query through it.
		/// </summary>
		public DataOperate mDataOperate;
		/// <summary>
		/// The group that double-clicked channels join and against which rows are marked green.
		/// </summary>
		public int mGroupId;

		public FormChannelSelect()
		{
			InitializeComponent();
			// With a DropDownList combo, setting Text picks the matching item, so the first search
			// is for TV services.
			comboBox_ServiceType.Text = "TV";
			dataGridView_ChannelList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridView_ChannelList.ReadOnly = true;
		}

        private void button_Search_Click(object sender, System.EventArgs e)
        {
            GetChannelList();
        }

        private void FormChannelSelect_Load(object sender, System.EventArgs e)
        {
            GetChannelList();
        }

        private void textBox_ChannelName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                GetChannelList();
            }
        }

        /// <summary>
        /// Maps the combo text to a service type: "TV" gives 1, "Radio" gives 2, anything else 3.
        /// It binds the first table of the query result, and because rebinding replaces every row,
        /// the green marks are reapplied afterwards.
        /// </summary>
        private void GetChannelList()
        {
            DataTable tbServiceList = null;
            string strName = textBox_ChannelName.Text.Trim();
            int iServType = 0;

            if (comboBox_ServiceType.Text == "TV")
            {
                iServType = 1;
            }
            else if (comboBox_ServiceType.Text == "Radio")
            {
                iServType = 2;
            }
            else
            {
                iServType = 3;
            }

            dataGridView_ChannelList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            tbServiceList = mDataOperate.QueryServiceByName(strName, 2, iServType).Tables[0];
            dataGridView_ChannelList.DataSource = tbServiceList;

            CheckChannelInFav();
        }

        private void CheckChannelInFav()
        {
            // The last grid row is treated as the new-record placeholder, so at least two rows are
            // needed for one real channel.
            if (dataGridView_ChannelList.Rows.Count >= 2)
            {
                int i = 0;
                int iChannelId = 0;

                // With 5 grid rows, i runs from 0 to 3 and the fifth row is skipped.
                for (i = 0; i <= dataGridView_ChannelList.Rows.Count - 2; i++)
                {
                    // Column 0 is hidden but still holds the channel id read here.
                    iChannelId = Convert.ToInt32(dataGridView_ChannelList.Rows[i].Cells[0].Value);
                    if (mDataOperate.IsServiceInGroup(iChannelId, mGroupId))
                    {
                        dataGridView_ChannelList.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Green;
                    }
                }
            }            
        }

        private void SelectChannel()
        {
            if (dataGridView_ChannelList.Rows.Count <= 0)
            {
                return;
            }

            // Uses the grid's current row, not the clicked cell's index; a double-click makes the
            // clicked row current.
            int iCurrentIndex = dataGridView_ChannelList.CurrentRow.Index;
            // Excludes the trailing placeholder row, the same way CheckChannelInFav does.
            if (iCurrentIndex <= dataGridView_ChannelList.Rows.Count - 2)
            {
                int iChannelId = Convert.ToInt32(dataGridView_ChannelList.Rows[iCurrentIndex].Cells[0].Value);
                //把此ChannelId放入到频道列表中
                mDataOperate.AddServiceIntoGroup(iChannelId, mGroupId);
                // Marks the row at once, so the user needn't search again to see it added.
                dataGridView_ChannelList.Rows[iCurrentIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Green;
            }

        }

        private void dataGridView_ChannelList_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // A header double-click has row index -1 and adds nothing.
            if (e.RowIndex >= 0)
            {
                SelectChannel();
            }
        }

        private void dataGridView_ChannelList_DataSourceChanged(object sender, EventArgs e)
        {
            this.dataGridView_ChannelList.Columns[0].Visible = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DtvPcEdit.FormChannelSelect));
            this.dataGridView_ChannelList = new System.Windows.Forms.DataGridView();
            this.textBox_ChannelName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Search = new System.Windows.Forms.Button();
            this.comboBox_ServiceType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ChannelList)).BeginInit();
            this.SuspendLayout();
            this.dataGridView_ChannelList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ChannelList.Location = new System.Drawing.Point(2, 39);
            this.dataGridView_ChannelList.Name = "dataGridView_ChannelList";
            this.dataGridView_ChannelList.RowTemplate.Height = 23;
            this.dataGridView_ChannelList.Size = new System.Drawing.Size(410, 526);
            this.dataGridView_ChannelList.TabIndex = 0;
            this.dataGridView_ChannelList.DataSourceChanged += new System.EventHandler(this.dataGridView_ChannelList_DataSourceChanged);
            this.dataGridView_ChannelList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ChannelList_CellDoubleClick);
            this.textBox_ChannelName.Location = new System.Drawing.Point(157, 8);
            this.textBox_ChannelName.MaxLength = 10;
            this.textBox_ChannelName.Name = "textBox_ChannelName";
            this.textBox_ChannelName.Size = new System.Drawing.Size(145, 21);
            this.textBox_ChannelName.TabIndex = 1;
            this.textBox_ChannelName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_ChannelName_KeyDown);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(74, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Channel Name";
            this.button_Search.Location = new System.Drawing.Point(308, 7);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(75, 23);
            this.button_Search.TabIndex = 3;
            this.button_Search.Text = "Search";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            this.comboBox_ServiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ServiceType.FormattingEnabled = true;
            this.comboBox_ServiceType.Items.AddRange(new object[] {
            "TV",
            "Radio"});
            this.comboBox_ServiceType.Location = new System.Drawing.Point(5, 8);
            this.comboBox_ServiceType.Name = "comboBox_ServiceType";
            this.comboBox_ServiceType.Size = new System.Drawing.Size(57, 20);
            this.comboBox_ServiceType.TabIndex = 4;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 571);
            this.Controls.Add(this.comboBox_ServiceType);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_ChannelName);
            this.Controls.Add(this.dataGridView_ChannelList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChannelSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Channel Select";
            this.Load += new System.EventHandler(this.FormChannelSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ChannelList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


	public class FormSateSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before Load, which queries immediately.
		/// </summary>
		public DataOperate mDataOp;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dataGridView_Sate;
		private System.Windows.Forms.TextBox textBox_SateName;
		private System.Windows.Forms.Label label_SateName;
		private System.Windows.Forms.Button button_Query;

		public FormSateSelect()
		{
			InitializeComponent();
		}


		private void FormSateSelect_Load(object sender, System.EventArgs e)
		{
			dataGridView_Sate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridView_Sate.ReadOnly = true;
			QuerySate();
		}

		private void button_Query_Click(object sender, System.EventArgs e)
		{
			QuerySate();
		}

		//选择当前卫星
		private void dataGridView_Sate_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A negative index means no usable row is current, so the dialog stays open.
			int iCurrentIndex = Utils.GetDataGridViewCurrentValidRow(dataGridView_Sate);
			if (iCurrentIndex <0)
			{
				return;
			}

			//设置当前卫星的DB_ID
			FormTsEdit ft = (FormTsEdit)Owner;
			// The value is read by column name, so hiding column 0 in the display does not affect
			// it.
			ft.mSelectSateDbId = Convert.ToInt32(dataGridView_Sate.Rows[iCurrentIndex].Cells["db_id"].Value);
			this.Close();
		}

		//根据Name搜索卫星
		private void QuerySate()
		{
			string strSateName = textBox_SateName.Text.Trim();

			// Each query replaces the data source, which raises DataSourceChanged and hides column
			// 0 again.
			dataGridView_Sate.DataSource = mDataOp.QuerySateByName(strSateName, 2).Tables[0];
		}

		private void textBox_SateName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				QuerySate();
			}
		}

		private void dataGridView_Sate_DataSourceChanged(object sender, System.EventArgs e)
		{
			if (sender != null)
			{
				((DataGridView)sender).Columns[0].Visible = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DtvPcEdit.FormSateSelect));
            this.dataGridView_Sate = new System.Windows.Forms.DataGridView();
            this.textBox_SateName = new System.Windows.Forms.TextBox();
            this.label_SateName = new System.Windows.Forms.Label();
            this.button_Query = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Sate)).BeginInit();
            this.SuspendLayout();
            this.dataGridView_Sate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Sate.Location = new System.Drawing.Point(3, 34);
            this.dataGridView_Sate.Name = "dataGridView_Sate";
            this.dataGridView_Sate.RowTemplate.Height = 23;
            this.dataGridView_Sate.Size = new System.Drawing.Size(596, 363);
            this.dataGridView_Sate.TabIndex = 1;
            this.dataGridView_Sate.DataSourceChanged += new System.EventHandler(this.dataGridView_Sate_DataSourceChanged);
            this.dataGridView_Sate.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Sate_CellDoubleClick);
            this.textBox_SateName.Location = new System.Drawing.Point(98, 6);
            this.textBox_SateName.MaxLength = 20;
            this.textBox_SateName.Name = "textBox_SateName";
            this.textBox_SateName.Size = new System.Drawing.Size(139, 21);
            this.textBox_SateName.TabIndex = 2;
            this.textBox_SateName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_SateName_KeyDown);
            this.label_SateName.AutoSize = true;
            this.label_SateName.Location = new System.Drawing.Point(5, 9);
            this.label_SateName.Name = "label_SateName";
            this.label_SateName.Size = new System.Drawing.Size(89, 12);
            this.label_SateName.TabIndex = 3;
            this.label_SateName.Text = "Satellite Name";
            this.button_Query.Location = new System.Drawing.Point(243, 6);
            this.button_Query.Name = "button_Query";
            this.button_Query.Size = new System.Drawing.Size(75, 23);
            this.button_Query.TabIndex = 4;
            this.button_Query.Text = "Query";
            this.button_Query.UseVisualStyleBackColor = true;
            this.button_Query.Click += new System.EventHandler(this.button_Query_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 403);
            this.Controls.Add(this.button_Query);
            this.Controls.Add(this.label_SateName);
            this.Controls.Add(this.textBox_SateName);
            this.Controls.Add(this.dataGridView_Sate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSateSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sate select";
            this.Load += new System.EventHandler(this.FormSateSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Sate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
