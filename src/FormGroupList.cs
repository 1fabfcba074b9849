/*
 * Lets the user edit which groups contain one service. The caller fills the public fields mDataOp
 * and mServiceDbId before showing the form. On load the group table is bound to the grid, and
 * DataSourceChanged hides its first column. CheckServiceInGroup then asks mDataOp about each row.
 * A double-click asks mDataOp again, adds or removes the service, and repaints that row.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DtvPcEdit
{
    /// <summary>
    /// Dialog that lists the groups and shows which ones hold the service mServiceDbId. Member rows
    /// are painted green, and double-clicking a row toggles its membership.
    /// </summary>
    public class FormGroupList : Form
    {
        private IContainer components = null;
        private DataGridView dataGridView_Group;

        /// <summary>
        /// Disposes the designer container only when it was created and only on the disposing path,
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it wires three grid events and Load, and reads the window icon from the
        /// form's resources under "$this.Icon".
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGroupList));
            this.dataGridView_Group = new DataGridView();
            ((ISupportInitialize)(this.dataGridView_Group)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Group
            // 
            this.dataGridView_Group.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Group.Location = new Point(5, 4);
            this.dataGridView_Group.Name = "dataGridView_Group";
            this.dataGridView_Group.RowTemplate.Height = 23;
            this.dataGridView_Group.Size = new Size(251, 369);
            this.dataGridView_Group.TabIndex = 0;
            this.dataGridView_Group.DataSourceChanged += new EventHandler(this.dataGridView_Group_DataSourceChanged);
            this.dataGridView_Group.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_Group_CellContentClick);
            this.dataGridView_Group.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_Group_CellDoubleClick);
            // 
            // FormGroupList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(262, 377);
            this.Controls.Add(this.dataGridView_Group);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGroupList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add to FAV";
            this.Load += new EventHandler(this.FormGroupList_Load);
            ((ISupportInitialize)(this.dataGridView_Group)).EndInit();
            this.ResumeLayout(false);
        }

        public FormGroupList()
        {
            InitializeComponent();
        }

        private void FormGroupList_Load(object sender, EventArgs e)
        {
            // Full-row, read-only selection means a click selects a group instead of starting a
            // cell edit, so double-click is the only way to change membership.
            this.dataGridView_Group.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Group.ReadOnly = true;
            // The caller must set mDataOp and mServiceDbId before the form loads. Binding has to
            // come before CheckServiceInGroup, which colours the bound rows.
            dataGridView_Group.DataSource = mDataOp.GetGroupById(-1).Tables[0];
            CheckServiceInGroup();
        }

        /// <summary>
        /// Acts only on clicks in column index 2, reading that row's column 0 as the group id and
        /// column 2 as an integer.
        /// </summary>
        private void dataGridView_Group_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                DataGridViewRow row = dataGridView_Group.Rows[e.RowIndex];

                int type = Convert.ToInt32(row.Cells[2].Value);
                int dbId = Convert.ToInt32(row.Cells[0].Value);

                mDataOp.IsServiceInGroup(mServiceDbId, dbId);
        
            }

        }

        public int mServiceDbId;
        public DataOperate mDataOp;

        /// <summary>
        /// Needs at least two rows and stops at Count-2, so the last grid row is never checked;
        /// with 4 rows, rows 0 to 2 are queried. Non-member rows keep their default colour.
        /// </summary>
        private void CheckServiceInGroup()
        {
            if (dataGridView_Group.Rows.Count >= 2)
            {
                int i = 0;
                int groupdbid = 0;
                for (i = 0; i <= dataGridView_Group.Rows.Count - 2; i++)
                {
                    // Looks the id up by the column name "db_id", so the bound table must have
                    // that column.
                    groupdbid = Convert.ToInt32(dataGridView_Group.Rows[i].Cells["db_id"].Value);

                    if (mDataOp.IsServiceInGroup(mServiceDbId, groupdbid))
                    {
                        dataGridView_Group.Rows[i].DefaultCellStyle.BackColor = Color.Green;
                    }
                }
            }
        }

        /// <summary>
        /// Uses Utils.GetDataGridViewCurrentValidRow rather than e.RowIndex, and does nothing when
        /// it returns a negative index. Membership is read from mDataOp each time, so the toggle
        /// follows the stored state, not the row colour.
        /// </summary>
        private void dataGridView_Group_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int iCurrentIndex = Utils.GetDataGridViewCurrentValidRow(dataGridView_Group);
            if (iCurrentIndex < 0)
                return;

            int groupdbid  = Convert.ToInt32( dataGridView_Group.Rows[iCurrentIndex].Cells["db_id"].Value);
            string strname = dataGridView_Group.Rows[iCurrentIndex].Cells["name"].Value.ToString();

            if (mDataOp.IsServiceInGroup(mServiceDbId, groupdbid))
            {
                //delete from group
                mDataOp.DeleteServiceFromGroup(mServiceDbId, groupdbid);
                // Paints the row white explicitly, not back to the grid's default style.
                dataGridView_Group.Rows[iCurrentIndex].DefaultCellStyle.BackColor = Color.White;
                MessageBox.Show("Delete from " + strname + " success","Info");

            }
            else
            {
                mDataOp.AddServiceIntoGroup(mServiceDbId, groupdbid);
                dataGridView_Group.Rows[iCurrentIndex].DefaultCellStyle.BackColor = Color.Green;
                MessageBox.Show("Add to " + strname + " success", "Info");
            }
       }

        /// <summary>
        /// Fires when Load assigns the table, before CheckServiceInGroup runs, and hides column 0
        /// on every rebind.
        /// </summary>
        private void dataGridView_Group_DataSourceChanged(object sender, EventArgs e)
        {
            DataGridView dv = (DataGridView)sender;
            if (dv != null)
            {
                dv.Columns[0].Visible = false;
            }

        }
    }
}
