/*
 * Edits one satellite record through a SateInfo built from the dialog's fields. On load both
 * combos start at index 0. When editing, the row from mDataOp.GetSateById fills the fields and
 * replaces those defaults. Ok checks the name and the three numeric fields, then copies them and
 * the combo indexes into the SateInfo. It then calls Modify or Add, and a non-null return from
 * either is shown as an error.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DtvPcEdit
{
    /// <summary>
    /// Dialog that adds or edits one satellite. The caller sets mDataOp, mIsModify and, when
    /// editing, mSateDbId before showing it. The combo items are the texts that
    /// DataOperate.CreateQuerySateSQL shows, in code order, so SelectedIndex is the stored code.
    /// </summary>
    public class FormSateEdit : Form
    {
        public DataOperate mDataOp;
        public bool mIsModify;
        public int mSateDbId;
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox textBox_SateName;
        private TextBox textBox_LowLNB;
        private TextBox textBox_HighLNB;
        private ComboBox comboBox_22KHZ;
        private ComboBox comboBox_LNBPower;
        private TextBox textBox_SateLongitude;
        private CheckBox checkBox_Selected;
        private Button button_Ok;
        private Button button_Cancel;

        public FormSateEdit()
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.textBox_SateName = new TextBox();
            this.textBox_LowLNB = new TextBox();
            this.textBox_HighLNB = new TextBox();
            this.comboBox_22KHZ = new ComboBox();
            this.comboBox_LNBPower = new ComboBox();
            this.textBox_SateLongitude = new TextBox();
            this.checkBox_Selected = new CheckBox();
            this.button_Ok = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Satellite Name";
            this.textBox_SateName.Location = new Point(140, 12);
            this.textBox_SateName.MaxLength = 20;
            this.textBox_SateName.Name = "textBox_SateName";
            this.textBox_SateName.Size = new Size(130, 21);
            this.textBox_SateName.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(113, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Low LNB Frequency";
            this.textBox_LowLNB.Location = new Point(140, 39);
            this.textBox_LowLNB.MaxLength = 5;
            this.textBox_LowLNB.Name = "textBox_LowLNB";
            this.textBox_LowLNB.Size = new Size(130, 21);
            this.textBox_LowLNB.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new Size(119, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "High LNB Frequency";
            this.textBox_HighLNB.Location = new Point(140, 66);
            this.textBox_HighLNB.MaxLength = 5;
            this.textBox_HighLNB.Name = "textBox_HighLNB";
            this.textBox_HighLNB.Size = new Size(130, 21);
            this.textBox_HighLNB.TabIndex = 5;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new Size(35, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "22KHZ";
            this.comboBox_22KHZ.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_22KHZ.FormattingEnabled = true;
            this.comboBox_22KHZ.Items.AddRange(new object[] {
            "ON",
            "OFF",
            "AUTO"});
            this.comboBox_22KHZ.Location = new Point(140, 93);
            this.comboBox_22KHZ.Name = "comboBox_22KHZ";
            this.comboBox_22KHZ.Size = new Size(130, 20);
            this.comboBox_22KHZ.TabIndex = 7;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new Size(59, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "LNB Power";
            this.comboBox_LNBPower.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_LNBPower.FormattingEnabled = true;
            this.comboBox_LNBPower.Items.AddRange(new object[] {
            "13V",
            "18V",
            "OFF",
            "H/V"});
            this.comboBox_LNBPower.Location = new Point(140, 120);
            this.comboBox_LNBPower.Name = "comboBox_LNBPower";
            this.comboBox_LNBPower.Size = new Size(130, 20);
            this.comboBox_LNBPower.TabIndex = 9;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 150);
            this.label6.Name = "label6";
            this.label6.Size = new Size(119, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "Satellite Longitude";
            this.textBox_SateLongitude.Location = new Point(140, 147);
            this.textBox_SateLongitude.MaxLength = 5;
            this.textBox_SateLongitude.Name = "textBox_SateLongitude";
            this.textBox_SateLongitude.Size = new Size(130, 21);
            this.textBox_SateLongitude.TabIndex = 11;
            this.checkBox_Selected.AutoSize = true;
            this.checkBox_Selected.Location = new Point(140, 176);
            this.checkBox_Selected.Name = "checkBox_Selected";
            this.checkBox_Selected.Size = new Size(72, 16);
            this.checkBox_Selected.TabIndex = 12;
            this.checkBox_Selected.Text = "Selected";
            this.checkBox_Selected.UseVisualStyleBackColor = true;
            this.button_Ok.Location = new Point(60, 205);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new Size(75, 23);
            this.button_Ok.TabIndex = 13;
            this.button_Ok.Text = "Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new EventHandler(this.button_Ok_Click);
            this.button_Cancel.Location = new Point(160, 205);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.TabIndex = 14;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(290, 240);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.checkBox_Selected);
            this.Controls.Add(this.textBox_SateLongitude);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox_LNBPower);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_22KHZ);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_HighLNB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_LowLNB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_SateName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSateEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Satellite Edit";
            this.Load += new EventHandler(this.FormSateEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormSateEdit_Load(object sender, EventArgs e)
        {
            // Defaults are ON and 13V for a new satellite, so SelectedIndex holds a valid code
            // when Ok stores it; an edited row's texts replace them below.
            comboBox_22KHZ.SelectedIndex = 0;
            comboBox_LNBPower.SelectedIndex = 0;
            if (!mIsModify)
            {
                return;
            }

            DataSet ds = mDataOp.GetSateById(mSateDbId);
            // An id with no row leaves the text fields empty and the combos at their defaults.
            if (Utils.GetRowCountOfDataSet(ds) > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                textBox_SateName.Text = row["Satellite Name"].ToString();
                textBox_LowLNB.Text = row["Low LNB Frequency"].ToString();
                textBox_HighLNB.Text = row["High LNB Frequency"].ToString();
                // With DropDownList, setting Text selects the item of that text.
                comboBox_22KHZ.Text = row["22KHZ"].ToString();
                comboBox_LNBPower.Text = row["LNB Power"].ToString();
                textBox_SateLongitude.Text = row["Satellite Longitude"].ToString();
                // Only the exact text YES checks the box; any other value, including an empty
                // cell, leaves it clear.
                checkBox_Selected.Checked = (row["Selected"].ToString() == "YES");
            }
        }

        private void button_Ok_Click(object sender, EventArgs e)
        {
            SateInfo sateTemp = new SateInfo();
            sateTemp.mDataOp = mDataOp;
            sateTemp.mSatelliteName = textBox_SateName.Text.Trim();
            if (sateTemp.mSatelliteName == "")
            {
                Utils.ShowErrorDialog("Satellite name is empty");
                return;
            }
            // Both LNB values must pass Utils.IsInt before Convert.ToInt32 below runs on the same
            // trimmed text.
            if (!Utils.IsInt(textBox_LowLNB.Text.Trim()) || !Utils.IsInt(textBox_HighLNB.Text.Trim()))
            {
                Utils.ShowErrorDialog("LNB frequency should be numerical");
                return;
            }
            if (!Utils.IsInt(textBox_SateLongitude.Text.Trim()))
            {
                Utils.ShowErrorDialog("Satellite longitude should be numerical");
                return;
            }
            // Values are stored as typed, with no scaling as in the TP dialog: Low 9750 and High
            // 10600 are stored as 9750 and 10600.
            sateTemp.mlof_lo = Convert.ToInt32(textBox_LowLNB.Text.Trim());
            sateTemp.mlof_hi = Convert.ToInt32(textBox_HighLNB.Text.Trim());
            // The combo positions are the stored codes: ON is 0, OFF 1 and AUTO 2; 13V is 0, 18V
            // 1, OFF 2 and H/V 3.
            sateTemp.m22KHZ = comboBox_22KHZ.SelectedIndex;
            sateTemp.mLNBPower = comboBox_LNBPower.SelectedIndex;
            sateTemp.mSatelliteLongitude = Convert.ToInt32(textBox_SateLongitude.Text.Trim());
            sateTemp.mSelected = checkBox_Selected.Checked ? 1 : 0;

            string strRet;
            if (mIsModify)
            {
                // Only Modify needs the db id; this dialog gives Add none.
                sateTemp.mDbId = mSateDbId;
                strRet = sateTemp.Modify();
            }
            else
            {
                strRet = sateTemp.Add();
            }
            // A message means nothing was saved, so the dialog stays open for a correction.
            if (strRet != null)
            {
                Utils.ShowErrorDialog(strRet);
                return;
            }
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
