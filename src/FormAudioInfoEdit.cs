/*
 * A modal dialog for adding or editing one audio entry with a format, a PID and a language. The
 * caller sets mAudioInfoList, mIsModify and mModifyAudioIndex before showing it, because Load
 * reads them to prefill the fields in edit mode. Ok runs judgeAudioIsValid and, only when it
 * passes, writes the three values into the owner's mEditAudioInfo and closes. Cancel closes
 * without touching the owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DtvPcEdit
{
    public class FormAudioInfoEdit : Form
    {
        /// <summary>
        /// Existing entries of the service, used only to prefill in edit mode and to reject
        /// duplicate PIDs.
        /// </summary>
        public List<AudioInfo> mAudioInfoList;
        public bool mIsModify;
        /// <summary>
        /// Index into mAudioInfoList of the entry being edited; it is read only when mIsModify is
        /// true.
        /// </summary>
        public int mModifyAudioIndex;
        private IContainer components;
        private TextBox textBox_AudioPid;
        private TextBox textBox_AudioLan;
        private Button button_Ok;
        private Button button_Cancel;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox comboBox_AudioFormat;
        private Label label_error;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAudioInfoEdit));
            textBox_AudioPid = new TextBox();
            textBox_AudioLan = new TextBox();
            button_Ok = new Button();
            button_Cancel = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            comboBox_AudioFormat = new ComboBox();
            label_error = new Label();
            base.SuspendLayout();
            textBox_AudioPid.Location = new Point(107, 57);
            textBox_AudioPid.MaxLength = 10;
            textBox_AudioPid.Name = "textBox_AudioPid";
            textBox_AudioPid.Size = new Size(121, 21);
            textBox_AudioPid.TabIndex = 1;
            textBox_AudioLan.Location = new Point(107, 89);
            textBox_AudioLan.MaxLength = 10;
            textBox_AudioLan.Name = "textBox_AudioLan";
            textBox_AudioLan.Size = new Size(121, 21);
            textBox_AudioLan.TabIndex = 2;
            button_Ok.Location = new Point(59, 140);
            button_Ok.Name = "button_Ok";
            button_Ok.Size = new Size(75, 23);
            button_Ok.TabIndex = 3;
            button_Ok.Text = "Ok";
            button_Ok.UseVisualStyleBackColor = true;
            button_Ok.Click += new EventHandler(button_Ok_Click);
            button_Cancel.Location = new Point(165, 140);
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Size = new Size(75, 23);
            button_Cancel.TabIndex = 4;
            button_Cancel.Text = "Cancel";
            button_Cancel.UseVisualStyleBackColor = true;
            button_Cancel.Click += new EventHandler(button_Cancel_Click);
            label1.AutoSize = true;
            label1.Location = new Point(12, 28);
            label1.Name = "label1";
            label1.Size = new Size(77, 12);
            label1.TabIndex = 5;
            label1.Text = "Audio Format";
            label2.AutoSize = true;
            label2.Location = new Point(12, 60);
            label2.Name = "label2";
            label2.Size = new Size(59, 12);
            label2.TabIndex = 6;
            label2.Text = "Audio PID";
            label3.AutoSize = true;
            label3.Location = new Point(12, 92);
            label3.Name = "label3";
            label3.Size = new Size(59, 12);
            label3.TabIndex = 7;
            label3.Text = "Audio Lan";
            comboBox_AudioFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_AudioFormat.FormattingEnabled = true;
            comboBox_AudioFormat.Location = new Point(107, 28);
            comboBox_AudioFormat.Name = "comboBox_AudioFormat";
            comboBox_AudioFormat.Size = new Size(121, 20);
            comboBox_AudioFormat.TabIndex = 8;
            label_error.AutoSize = true;
            label_error.ForeColor = Color.Red;
            label_error.Location = new Point(59, 122);
            label_error.Name = "label_error";
            label_error.Size = new Size(0, 12);
            label_error.TabIndex = 9;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(284, 187);
            base.Controls.Add(label_error);
            base.Controls.Add(comboBox_AudioFormat);
            base.Controls.Add(label3);
            base.Controls.Add(label2);
            base.Controls.Add(label1);
            base.Controls.Add(button_Cancel);
            base.Controls.Add(button_Ok);
            base.Controls.Add(textBox_AudioLan);
            base.Controls.Add(textBox_AudioPid);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormAudioInfoEdit";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Audio Info Edit";
            base.Load += new EventHandler(FormAudioInfoEdit_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public FormAudioInfoEdit()
        {
            mAudioInfoList = new List<AudioInfo>();
            InitializeComponent();
        }

        private void button_Ok_Click(object sender, EventArgs e)
        {
            if (judgeAudioIsValid())
            {
                // The Owner must be a FormServiceEdit, or this cast throws; a null Owner fails on
                // the next line.
                FormServiceEdit frmServiceEdit = (FormServiceEdit)this.Owner;
                frmServiceEdit.mEditAudioInfo.mFormat = comboBox_AudioFormat.Text;
                frmServiceEdit.mEditAudioInfo.mPid = textBox_AudioPid.Text;
                frmServiceEdit.mEditAudioInfo.mLan = textBox_AudioLan.Text;
                Close();
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormAudioInfoEdit_Load(object sender, EventArgs e)
        {
            // The combo is filled first so the stored format below has an item it can match.
            initAudioFormatComboBox();
            if (this.mIsModify)
            {
                // An index outside mAudioInfoList throws here while the form loads.
                AudioInfo audioInfo = this.mAudioInfoList[this.mModifyAudioIndex];
                this.textBox_AudioPid.Text = audioInfo.mPid.ToString();
                this.textBox_AudioLan.Text = audioInfo.mLan;
                this.comboBox_AudioFormat.Text = audioInfo.mFormat;
            }
        }

        private void initAudioFormatComboBox()
        {
            for (int i = 0; i < DvbUtils.GetAudioFormatCount(); i++)
            {
                // Adds one item per format id from 0 up to the count.
                comboBox_AudioFormat.Items.Add(DvbUtils.GetAudioFormatByAudioFormatId(i));
            }
        }

        /// <summary>
        /// Checks fields in the order format, PID, language, shows only the first failure in
        /// label_error, then rejects a PID already in the list.
        /// </summary>
        private bool judgeAudioIsValid()
        {
            string audioFormat = comboBox_AudioFormat.Text;
            string pid = textBox_AudioPid.Text;
            string audioLan = textBox_AudioLan.Text;
            if (audioFormat == "" || audioFormat == null)
            {
                label_error.Text = "Audio Format is empty";
                return false;
            }
            if (pid == "" || pid == null)
            {
                label_error.Text = "Audio PID is empty";
                return false;
            }
            if (audioLan == "" || audioLan == null)
            {
                label_error.Text = "Audio Language is empty";
                return false;
            }
            int index = 0;
            if (mIsModify)
            {
                for (index = 0; index < mAudioInfoList.Count; index++)
                {
                    // PIDs are compared as exact strings, so "256" and "0x100" count as different;
                    // the edited entry is skipped, so keeping its own PID passes. With PIDs
                    // "101","102" and index 0 being edited, "101" passes and "102" fails.
                    if ((mAudioInfoList[index].mPid == pid) && (index != this.mModifyAudioIndex))
                    {
                        this.label_error.Text = "PID: " + pid + " is exist";
                        return false;
                    }
                }
                return true;
            }
            for (index = 0; index < mAudioInfoList.Count; index++)
            {
                if (mAudioInfoList[index].mPid == pid)
                {
                    label_error.Text = "PID: " + pid + " is exist";
                    return false;
                }
            }
            return true;
        }
    }
}
