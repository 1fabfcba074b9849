/*
 * Edits one transponder: its frequency, symbol rate, polarity and owning satellite. When editing,
 * Load fills the fields from mDataOp.GetTPByID, and in every case it shows the name of
 * mSelectSateDbId. The Select button lets FormSateSelect change that id and then reads the name
 * again. Ok checks the two numbers, builds a TpInfo with both values scaled by 1000 and calls
 * Modify or Add, keeping the dialog open when they return a message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DtvPcEdit
{
    /// <summary>
    /// Dialog that adds or edits one transponder. The caller sets mDataOp, mIsModify, mTsDbId
    /// (when editing) and mSelectSateDbId before showing it; FormSateSelect, opened by the Select
    /// button, writes the chosen satellite back into mSelectSateDbId. Frequency and symbol rate
    /// are typed in the unit the TP grid shows and stored 1000 times larger.
    /// </summary>
    public class FormTsEdit : Form
    {
        public DataOperate mDataOp;
        public bool mIsModify;
        public int mTsDbId;
        public int mSelectSateDbId;
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBox_Frequency;
        private TextBox textBox_SymbolRate;
        private ComboBox comboBox_Polarity;
        private TextBox textBox_Satellite;
        private Button button_SateSelect;
        private Button button_Ok;
        private Button button_Cancel;

        public FormTsEdit()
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
            this.textBox_Frequency = new TextBox();
            this.textBox_SymbolRate = new TextBox();
            this.comboBox_Polarity = new ComboBox();
            this.textBox_Satellite = new TextBox();
            this.button_SateSelect = new Button();
            this.button_Ok = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Frequency(MHz)";
            this.textBox_Frequency.Location = new Point(125, 12);
            this.textBox_Frequency.MaxLength = 6;
            this.textBox_Frequency.Name = "textBox_Frequency";
            this.textBox_Frequency.Size = new Size(130, 21);
            this.textBox_Frequency.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(107, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Symbol Rate(Mbps)";
            this.textBox_SymbolRate.Location = new Point(125, 39);
            this.textBox_SymbolRate.MaxLength = 6;
            this.textBox_SymbolRate.Name = "textBox_SymbolRate";
            this.textBox_SymbolRate.Size = new Size(130, 21);
            this.textBox_SymbolRate.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Polarity";
            this.comboBox_Polarity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Polarity.FormattingEnabled = true;
            this.comboBox_Polarity.Items.AddRange(new object[] {
            "V",
            "H"});
            this.comboBox_Polarity.Location = new Point(125, 66);
            this.comboBox_Polarity.Name = "comboBox_Polarity";
            this.comboBox_Polarity.Size = new Size(130, 20);
            this.comboBox_Polarity.TabIndex = 5;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "Satellite";
            this.textBox_Satellite.Location = new Point(125, 93);
            this.textBox_Satellite.Name = "textBox_Satellite";
            this.textBox_Satellite.ReadOnly = true;
            this.textBox_Satellite.Size = new Size(130, 21);
            this.textBox_Satellite.TabIndex = 7;
            this.button_SateSelect.Location = new Point(261, 92);
            this.button_SateSelect.Name = "button_SateSelect";
            this.button_SateSelect.Size = new Size(62, 23);
            this.button_SateSelect.TabIndex = 8;
            this.button_SateSelect.Text = "Select";
            this.button_SateSelect.UseVisualStyleBackColor = true;
            this.button_SateSelect.Click += new EventHandler(this.button_SateSelect_Click);
            this.button_Ok.Location = new Point(80, 130);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new Size(75, 23);
            this.button_Ok.TabIndex = 9;
            this.button_Ok.Text = "Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new EventHandler(this.button_Ok_Click);
            this.button_Cancel.Location = new Point(180, 130);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.TabIndex = 10;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(335, 165);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.button_SateSelect);
            this.Controls.Add(this.textBox_Satellite);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_Polarity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_SymbolRate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Frequency);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTsEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TP Edit";
            this.Load += new EventHandler(this.FormTsEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormTsEdit_Load(object sender, EventArgs e)
        {
            // V, code 0, is the default polarity for a new transponder.
            comboBox_Polarity.SelectedIndex = 0;
            if (mIsModify)
            {
                DataSet ds = mDataOp.GetTPByID(mTsDbId);
                // With no row for mTsDbId, the fields stay blank and the satellite id the caller
                // passed is kept.
                if (Utils.GetRowCountOfDataSet(ds) > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    textBox_Frequency.Text = row["Frequency(MHz)"].ToString();
                    textBox_SymbolRate.Text = row["Symbol Rate(Mbps)"].ToString();
                    comboBox_Polarity.Text = row["Polarity"].ToString();
                    // When editing, the stored satellite replaces the one the caller passed, so
                    // the name shown below is the record's own.
                    mSelectSateDbId = Convert.ToInt32(row["Satellite db id"]);
                }
            }
            ShowSateName();
        }

        private void ShowSateName()
        {
            // With no matching row, for example id -1, the text box keeps its previous text.
            DataSet ds = mDataOp.GetSateById(mSelectSateDbId);
            if (Utils.GetRowCountOfDataSet(ds) > 0)
            {
                textBox_Satellite.Text = ds.Tables[0].Rows[0]["Satellite Name"].ToString();
            }
        }

        private void button_SateSelect_Click(object sender, EventArgs e)
        {
            FormSateSelect frmSateSelect = new FormSateSelect();
            frmSateSelect.mDataOp = mDataOp;
            // Owner must be set first, since the chosen satellite reaches mSelectSateDbId through
            // it.
            frmSateSelect.Owner = this;
            frmSateSelect.ShowDialog();
            ShowSateName();
        }

        private void button_Ok_Click(object sender, EventArgs e)
        {
            // Utils.IsInt guards the Convert.ToInt32 calls below, which would throw on non-numeric
            // text.
            if (!Utils.IsInt(textBox_Frequency.Text.Trim()))
            {
                Utils.ShowErrorDialog("Frequency should be numerical");
                return;
            }
            if (!Utils.IsInt(textBox_SymbolRate.Text.Trim()))
            {
                Utils.ShowErrorDialog("Symbol Rate should be numerical");
                return;
            }

            TpInfo tpTemp = new TpInfo();
            tpTemp.mDataOp = mDataOp;
            tpTemp.mDbId = mTsDbId;
            tpTemp.mSateDbId = mSelectSateDbId;
            // A typed 12500 becomes 12500000. At most 6 digits can be typed, so the largest value,
            // 999999, becomes 999999000, which still fits an int.
            tpTemp.mFrequency = Convert.ToInt32(textBox_Frequency.Text.Trim()) * 1000;
            tpTemp.mSymbolRate = Convert.ToInt32(textBox_SymbolRate.Text.Trim()) * 1000;
            // Index 0 is V and 1 is H, stored as the polarity code.
            tpTemp.mPolarity = comboBox_Polarity.SelectedIndex;

            string strRet;
            if (mIsModify)
            {
                strRet = tpTemp.Modify();
            }
            else
            {
                strRet = tpTemp.Add();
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
