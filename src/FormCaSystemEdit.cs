/*
 * Collects one CA system name, checks it against the caller's list and hands it to the owning
 * FormServiceEdit. The caller fills mCaSystemList, mIsModify and mCaSystemIndex before showing the
 * dialog. Load reads them to prefill the box. Ok trims the text, reports an empty or duplicate
 * name in label_error, and otherwise writes the name to the owner's mEditCaSystem and closes. The
 * list itself is not changed here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DtvPcEdit
{
    /// <summary>
    /// Dialog that adds or edits one CA system entry. The caller sets mCaSystemList, mIsModify and
    /// mCaSystemIndex before showing it. The result goes to the owner's (FormServiceEdit)
    /// mEditCaSystem, not into the list.
    /// </summary>
    public class FormCaSystemEdit : Form
    {
        public List<string> mCaSystemList;
        public bool mIsModify;
        public int mCaSystemIndex;
        private IContainer components = null;
        private Label label1;
        private TextBox textBox_CaSystem;
        private Button button_Ok;
        private Button button_Cancel;
        private Label label_error;

        public FormCaSystemEdit()
        {
            // Starts empty, so the duplicate check in button_Ok_Click still runs when the caller
            // assigns no list.
            mCaSystemList = new List<string>();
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
            this.textBox_CaSystem = new TextBox();
            this.button_Ok = new Button();
            this.button_Cancel = new Button();
            this.label_error = new Label();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "CA System";
            this.textBox_CaSystem.Location = new Point(107, 25);
            this.textBox_CaSystem.MaxLength = 20;
            this.textBox_CaSystem.Name = "textBox_CaSystem";
            this.textBox_CaSystem.Size = new Size(121, 21);
            this.textBox_CaSystem.TabIndex = 1;
            this.button_Ok.Location = new Point(59, 80);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new Size(75, 23);
            this.button_Ok.TabIndex = 2;
            this.button_Ok.Text = "Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new EventHandler(this.button_Ok_Click);
            this.button_Cancel.Location = new Point(153, 80);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            this.label_error.AutoSize = true;
            this.label_error.ForeColor = Color.Red;
            this.label_error.Location = new Point(59, 58);
            this.label_error.Name = "label_error";
            this.label_error.Size = new Size(0, 12);
            this.label_error.TabIndex = 4;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 120);
            this.Controls.Add(this.label_error);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.textBox_CaSystem);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCaSystemEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CA System Edit";
            this.Load += new EventHandler(this.FormCaSystemEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormCaSystemEdit_Load(object sender, EventArgs e)
        {
            if (mIsModify)
            {
                // mCaSystemIndex must be a valid index into mCaSystemList.
                textBox_CaSystem.Text = mCaSystemList[mCaSystemIndex];
            }
        }

        private void button_Ok_Click(object sender, EventArgs e)
        {
            string caSystem = textBox_CaSystem.Text.Trim();
            if (caSystem == "")
            {
                label_error.Text = "CA System is empty";
                return;
            }
            // When editing, the entry's own index is skipped, so it may keep its text.
            for (int index = 0; index < mCaSystemList.Count; index++)
            {
                // The comparison is exact and case-sensitive. With the list {"A","B"} and
                // mCaSystemIndex 1 while editing, "B" passes because its own index is skipped,
                // while "A" is reported as existing.
                if ((mCaSystemList[index] == caSystem) && !(mIsModify && index == mCaSystemIndex))
                {
                    label_error.Text = "CA System: " + caSystem + " is exist";
                    return;
                }
            }
            // The Owner must be a FormServiceEdit: another form type makes this cast throw, and a
            // null Owner makes the next line throw.
            FormServiceEdit frmServiceEdit = (FormServiceEdit)this.Owner;
            frmServiceEdit.mEditCaSystem = caSystem;
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
