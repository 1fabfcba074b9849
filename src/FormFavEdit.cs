/*
 * Shows a small dialog that takes a favourite-group name and either adds a new group or renames an
 * existing one through the DataOperate object in mDataOperate. The caller sets mDataOperate and
 * calls SetParam before showing the form. Ok checks the trimmed name against the existing names,
 * then adds or renames, and closes only if that succeeds.
 */
namespace DtvPcEdit
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormFavEdit : Form
    {
        private IContainer components = null;
        public DataOperate mDataOperate;
        /// <summary>
        /// Set to -1 in add mode, and passed with the name to GroupNameIsExist.
        /// </summary>
        private int mGroupId;
        private string mGroupName;
        private bool mIsModify;

        public FormFavEdit()
        {
            this.InitializeComponent();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void button_Sava_Click(object sender, EventArgs e)
        {
            string strFavName = this.textBox_FavName.Text.Trim();
            // Trim turns a name made only of spaces into an empty string, so that name is rejected
            // here too.
            if ((strFavName == null) || (strFavName == ""))
            {
                Utils.ShowErrorDialog("Pls inpurt fav name");
            }
            else if (this.mDataOperate.GroupNameIsExist(strFavName, this.mGroupId))
            {
                Utils.ShowErrorDialog("this fav name is exist,pls change it, mGroupId = " + this.mGroupId.ToString());
            }
            else if (this.mIsModify)
            {
                // If the rename fails, the dialog stays open so the user can try again.
                if (this.mDataOperate.ModifyGroupName(this.mGroupId, strFavName))
                {
                    MessageBox.Show("Modify fav success", "info");
                    base.Close();
                }
                else
                {
                    Utils.ShowErrorDialog("Modify fav error");
                }
            }
            else if (this.mDataOperate.AddGroup(strFavName))
            {
                MessageBox.Show("Add fav success", "info");
                base.Close();
            }
            else
            {
                Utils.ShowErrorDialog("Add fav error");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFavEdit));
            this.label1 = new Label();
            this.textBox_FavName = new TextBox();
            this.button_Sava = new Button();
            this.button_Cancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fav Name";
            this.textBox_FavName.Location = new System.Drawing.Point(71, 24);
            this.textBox_FavName.MaxLength = 10;
            this.textBox_FavName.Name = "textBox_FavName";
            this.textBox_FavName.Size = new System.Drawing.Size(229, 21);
            this.textBox_FavName.TabIndex = 1;
            this.button_Sava.Location = new System.Drawing.Point(71, 65);
            this.button_Sava.Name = "button_Sava";
            this.button_Sava.Size = new System.Drawing.Size(75, 23);
            this.button_Sava.TabIndex = 2;
            this.button_Sava.Text = "Ok";
            this.button_Sava.UseVisualStyleBackColor = true;
            this.button_Sava.Click += new EventHandler(this.button_Sava_Click);
            this.button_Cancel.Location = new System.Drawing.Point(185, 65);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(316, 115);
            base.Controls.Add(this.button_Cancel);
            base.Controls.Add(this.button_Sava);
            base.Controls.Add(this.textBox_FavName);
            base.Controls.Add(this.label1);
            base.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormFavEdit";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Fav Add";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Modify mode fills the text box with the current name, while add mode leaves mGroupName
        /// unset. Either way, the title set in InitializeComponent is replaced.
        /// </summary>
        public void SetParam(bool aIsModify, int aGroupId, string aGroupName)
        {
            this.mIsModify = aIsModify;
            if (!this.mIsModify)
            {
                this.mGroupId = -1;
                this.Text = "Fav add";
            }
            else
            {
                this.Text = "Fav modify";
                this.mGroupId = aGroupId;
                this.mGroupName = aGroupName;
                this.textBox_FavName.Text = this.mGroupName;
            }
        }

        private Label label1;
        private TextBox textBox_FavName;
        private Button button_Sava;
        private Button button_Cancel;
    }
}
