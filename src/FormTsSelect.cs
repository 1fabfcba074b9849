/*
 * A picker that first lists satellites filtered by name and then the transponders of the selected
 * satellite. mDataOp must be set before the form loads, since Load queries through it. Changing
 * the satellite row stores its db_id in mSateDbId and reloads the transponder grid.
 * Double-clicking a transponder copies both ids to the owning FormServiceEdit and closes. Closing
 * any other way leaves the owner's ids unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DtvPcEdit
{
    public class FormTsSelect : Form
    {
        public DataOperate mDataOp;
        /// <summary>
        /// Stays 0 until a satellite row is selected, and is -1 when none is.
        /// </summary>
        public int mSateDbId;
        public int mTsDbId;
        private IContainer components;
        private DataGridView dataGridView_Sate;
        private DataGridView dataGridView_TS;
        private Label label1;
        private TextBox textBox_SateName;
        private Button button_Query;

        public FormTsSelect()
        {
            InitializeComponent();
        }

        private void FormTsSelect_Load(object sender, EventArgs e)
        {
            dataGridView_Sate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_TS.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_Sate.ReadOnly = true;
            dataGridView_TS.ReadOnly = true;
            GetSatelist();
            // Binding the satellite grid can raise SelectionChanged, which already reloads
            // transponders; this call keeps the grid in step either way.
            GetTslist();
        }

        private void button_Query_Click(object sender, EventArgs e)
        {
            GetSatelist();
            GetTslist();
        }

        private void dataGridView_Sate_SelectionChanged(object sender, EventArgs e)
        {
            int iCurrentIndex = Utils.GetDataGridViewCurrentValidRow(dataGridView_Sate);
            // When the filtered list is empty, no satellite is chosen and the transponder grid
            // empties.
            if (iCurrentIndex < 0)
            {
                mSateDbId = -1;
                GetTslist();
                return;
            }
            // The id is read by column name, so it still works although column 0 is hidden.
            mSateDbId = Convert.ToInt32(dataGridView_Sate.Rows[iCurrentIndex].Cells["db_id"].Value.ToString());
            GetTslist();
        }

        private void dataGridView_TS_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int iCurrentIndex = Utils.GetDataGridViewCurrentValidRow(dataGridView_TS);
            if (iCurrentIndex < 0)
            {
                return;
            }

            mTsDbId = Convert.ToInt32(dataGridView_TS.Rows[iCurrentIndex].Cells["db_id"].Value.ToString());
            // The Owner must be a FormServiceEdit or the cast throws.
            FormServiceEdit frmServiceEdit = (FormServiceEdit)this.Owner;  
            frmServiceEdit.mSelectSateDbId = mSateDbId;
            frmServiceEdit.mSelectTsDbId = mTsDbId;
            Close();
        }

        private void GetSatelist()
        {
            string satename = textBox_SateName.Text.Trim();
            // An empty or blank name is passed as an empty string after trimming.
            dataGridView_Sate.DataSource = mDataOp.QuerySateByName(satename, 2).Tables[0];
        }

        private void GetTslist()
        {
            dataGridView_TS.DataSource = mDataOp.GetTpBySateId(mSateDbId, 2).Tables[0];
        }

        private void textBox_SateName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same query as the Query button.
            if (e.KeyCode == Keys.Return)
            {
                GetSatelist();
                GetTslist();
            }
        }

        private void dataGridView_Sate_DataSourceChanged(object sender, EventArgs e)
        {
            // Column 0 is hidden on every rebind because the grids regenerate their columns from
            // each new table.
            if (null != sender)
            {
                ((DataGridView)sender).Columns[0].Visible = false;
            }
        }

        private void dataGridView_TS_DataSourceChanged(object sender, EventArgs e)
        {
            if (null != sender)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTsSelect));
            dataGridView_Sate = new DataGridView();
            dataGridView_TS = new DataGridView();
            label1 = new Label();
            textBox_SateName = new TextBox();
            button_Query = new Button();
            ((System.ComponentModel.ISupportInitialize)(dataGridView_Sate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataGridView_TS)).BeginInit();
            base.SuspendLayout();
            dataGridView_Sate.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_Sate.Location = new Point(4, 38);
            dataGridView_Sate.Name = "dataGridView_Sate";
            dataGridView_Sate.RowTemplate.Height = 23;
            dataGridView_Sate.Size = new Size(326, 457);
            dataGridView_Sate.TabIndex = 0;
            dataGridView_Sate.DataSourceChanged += new EventHandler(dataGridView_Sate_DataSourceChanged);
            dataGridView_Sate.SelectionChanged += new EventHandler(dataGridView_Sate_SelectionChanged);
            dataGridView_TS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_TS.Location = new Point(336, 38);
            dataGridView_TS.Name = "dataGridView_TS";
            dataGridView_TS.RowTemplate.Height = 23;
            dataGridView_TS.Size = new Size(291, 457);
            dataGridView_TS.TabIndex = 1;
            dataGridView_TS.DataSourceChanged += new EventHandler(dataGridView_TS_DataSourceChanged);
            dataGridView_TS.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView_TS_CellDoubleClick);
            label1.AutoSize = true;
            label1.Location = new Point(2, 11);
            label1.Name = "label1";
            label1.Size = new Size(59, 12);
            label1.TabIndex = 2;
            label1.Text = "Sate Name";
            textBox_SateName.Location = new Point(68, 10);
            textBox_SateName.MaxLength = 20;
            textBox_SateName.Name = "textBox_SateName";
            textBox_SateName.Size = new Size(100, 21);
            textBox_SateName.TabIndex = 3;
            textBox_SateName.KeyDown += new KeyEventHandler(textBox_SateName_KeyDown);
            button_Query.Location = new Point(175, 9);
            button_Query.Name = "button_Query";
            button_Query.Size = new Size(75, 23);
            button_Query.TabIndex = 6;
            button_Query.Text = "Query";
            button_Query.UseVisualStyleBackColor = true;
            button_Query.Click += new EventHandler(button_Query_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(632, 502);
            base.Controls.Add(button_Query);
            base.Controls.Add(textBox_SateName);
            base.Controls.Add(label1);
            base.Controls.Add(dataGridView_TS);
            base.Controls.Add(dataGridView_Sate);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormTsSelect";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormTsSelect";
            base.Load += new EventHandler(FormTsSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(dataGridView_Sate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataGridView_TS)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
