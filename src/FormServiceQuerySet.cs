/*
 * Builds a SQL condition fragment from six service criteria and hands it to the owning MainForm
 * through mServiceQuerySQL. Each criterion except the name has a connector combo offering OR, AND
 * or a blank item. When the connector is empty, that criterion is left out. Every piece begins
 * with its connector, so the result is meant to be appended after an existing condition. Cancel
 * closes the form without touching the owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DtvPcEdit
{
    public class FormServiceQuerySet : Form
    {
        private IContainer components = null;
        private Label label1;
        private TextBox textBox_ServiceName;
        private ComboBox comboBox_Select_ServiceType;
        private Label label2;
        private ComboBox comboBox_ServiceType;
        private ComboBox comboBox_Select_ProviderName;
        private Label label3;
        private TextBox textBox_ProviderName;
        private ComboBox comboBox_Select_Scrambed;
        private ComboBox comboBox_Select_HDSD;
        private ComboBox comboBox_Select_Lock;
        private ComboBox comboBox_Select_Skip;
        private ComboBox comboBox_Scrambed;
        private ComboBox comboBox_HDSD;
        private ComboBox comboBox_Lock;
        private ComboBox comboBox_Skip;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Button button_Ok;
        private Button button_Cancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No connector combo is given a selected item, so their Text starts empty, and only the
        /// name criterion applies until the user picks OR or AND.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormServiceQuerySet));
            this.label1 = new Label();
            this.textBox_ServiceName = new TextBox();
            this.comboBox_Select_ServiceType = new ComboBox();
            this.label2 = new Label();
            this.comboBox_ServiceType = new ComboBox();
            this.comboBox_Select_ProviderName = new ComboBox();
            this.label3 = new Label();
            this.textBox_ProviderName = new TextBox();
            this.comboBox_Select_Scrambed = new ComboBox();
            this.comboBox_Select_HDSD = new ComboBox();
            this.comboBox_Select_Lock = new ComboBox();
            this.comboBox_Select_Skip = new ComboBox();
            this.comboBox_Scrambed = new ComboBox();
            this.comboBox_HDSD = new ComboBox();
            this.comboBox_Lock = new ComboBox();
            this.comboBox_Skip = new ComboBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.button_Ok = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(65, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Service Name";
            // 
            // textBox_ServiceName
            // 
            this.textBox_ServiceName.Location = new Point(67, 24);
            this.textBox_ServiceName.Name = "textBox_ServiceName";
            this.textBox_ServiceName.Size = new Size(190, 21);
            this.textBox_ServiceName.TabIndex = 1;
            // 
            // comboBox_Select_ServiceType
            // 
            this.comboBox_Select_ServiceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Select_ServiceType.FormattingEnabled = true;
            this.comboBox_Select_ServiceType.Items.AddRange(new object[] {
            "OR",
            "AND",
            " "});
            this.comboBox_Select_ServiceType.Location = new Point(17, 63);
            this.comboBox_Select_ServiceType.Name = "comboBox_Select_ServiceType";
            this.comboBox_Select_ServiceType.Size = new Size(44, 20);
            this.comboBox_Select_ServiceType.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(65, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Service Type";
            // 
            // comboBox_ServiceType
            // 
            this.comboBox_ServiceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ServiceType.FormattingEnabled = true;
            this.comboBox_ServiceType.Items.AddRange(new object[] {
            "TV",
            "RADIO"});
            this.comboBox_ServiceType.Location = new Point(67, 63);
            this.comboBox_ServiceType.Name = "comboBox_ServiceType";
            this.comboBox_ServiceType.Size = new Size(190, 20);
            this.comboBox_ServiceType.TabIndex = 4;
            // 
            // comboBox_Select_ProviderName
            // 
            this.comboBox_Select_ProviderName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Select_ProviderName.FormattingEnabled = true;
            this.comboBox_Select_ProviderName.Items.AddRange(new object[] {
            "OR",
            "AND",
            " "});
            this.comboBox_Select_ProviderName.Location = new Point(17, 102);
            this.comboBox_Select_ProviderName.Name = "comboBox_Select_ProviderName";
            this.comboBox_Select_ProviderName.Size = new Size(44, 20);
            this.comboBox_Select_ProviderName.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(65, 86);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "Provider Name";
            // 
            // textBox_ProviderName
            // 
            this.textBox_ProviderName.Location = new Point(67, 101);
            this.textBox_ProviderName.Name = "textBox_ProviderName";
            this.textBox_ProviderName.Size = new Size(190, 21);
            this.textBox_ProviderName.TabIndex = 8;
            // 
            // comboBox_Select_Scrambed
            // 
            this.comboBox_Select_Scrambed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Select_Scrambed.FormattingEnabled = true;
            this.comboBox_Select_Scrambed.Items.AddRange(new object[] {
            "OR",
            "AND",
            " "});
            this.comboBox_Select_Scrambed.Location = new Point(17, 141);
            this.comboBox_Select_Scrambed.Name = "comboBox_Select_Scrambed";
            this.comboBox_Select_Scrambed.Size = new Size(44, 20);
            this.comboBox_Select_Scrambed.TabIndex = 9;
            // 
            // comboBox_Select_HDSD
            // 
            this.comboBox_Select_HDSD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Select_HDSD.FormattingEnabled = true;
            this.comboBox_Select_HDSD.Items.AddRange(new object[] {
            "OR",
            "AND",
            " "});
            this.comboBox_Select_HDSD.Location = new Point(17, 179);
            this.comboBox_Select_HDSD.Name = "comboBox_Select_HDSD";
            this.comboBox_Select_HDSD.Size = new Size(44, 20);
            this.comboBox_Select_HDSD.TabIndex = 15;
            // 
            // comboBox_Select_Lock
            // 
            this.comboBox_Select_Lock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Select_Lock.FormattingEnabled = true;
            this.comboBox_Select_Lock.Items.AddRange(new object[] {
            "OR",
            "AND",
            " "});
            this.comboBox_Select_Lock.Location = new Point(17, 217);
            this.comboBox_Select_Lock.Name = "comboBox_Select_Lock";
            this.comboBox_Select_Lock.Size = new Size(44, 20);
            this.comboBox_Select_Lock.TabIndex = 16;
            // 
            // comboBox_Select_Skip
            // 
            this.comboBox_Select_Skip.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Select_Skip.FormattingEnabled = true;
            this.comboBox_Select_Skip.Items.AddRange(new object[] {
            "OR",
            "AND",
            " "});
            this.comboBox_Select_Skip.Location = new Point(15, 255);
            this.comboBox_Select_Skip.Name = "comboBox_Select_Skip";
            this.comboBox_Select_Skip.Size = new Size(44, 20);
            this.comboBox_Select_Skip.TabIndex = 17;
            // 
            // comboBox_Scrambed
            // 
            this.comboBox_Scrambed.AutoCompleteCustomSource.AddRange(new string[] {
            "Free",
            "Scrambed"});
            this.comboBox_Scrambed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Scrambed.FormattingEnabled = true;
            this.comboBox_Scrambed.Items.AddRange(new object[] {
            "Free",
            "Scrambled"});
            this.comboBox_Scrambed.Location = new Point(67, 140);
            this.comboBox_Scrambed.Name = "comboBox_Scrambed";
            this.comboBox_Scrambed.Size = new Size(190, 20);
            this.comboBox_Scrambed.TabIndex = 18;
            // 
            // comboBox_HDSD
            // 
            this.comboBox_HDSD.AutoCompleteCustomSource.AddRange(new string[] {
            "Free",
            "Scrambed"});
            this.comboBox_HDSD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_HDSD.FormattingEnabled = true;
            this.comboBox_HDSD.Items.AddRange(new object[] {
            "HD",
            "SD"});
            this.comboBox_HDSD.Location = new Point(67, 179);
            this.comboBox_HDSD.Name = "comboBox_HDSD";
            this.comboBox_HDSD.Size = new Size(190, 20);
            this.comboBox_HDSD.TabIndex = 19;
            // 
            // comboBox_Lock
            // 
            this.comboBox_Lock.AutoCompleteCustomSource.AddRange(new string[] {
            "Free",
            "Scrambed"});
            this.comboBox_Lock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Lock.FormattingEnabled = true;
            this.comboBox_Lock.Items.AddRange(new object[] {
            "Lock",
            "Unlock"});
            this.comboBox_Lock.Location = new Point(67, 217);
            this.comboBox_Lock.Name = "comboBox_Lock";
            this.comboBox_Lock.Size = new Size(190, 20);
            this.comboBox_Lock.TabIndex = 20;
            // 
            // comboBox_Skip
            // 
            this.comboBox_Skip.AutoCompleteCustomSource.AddRange(new string[] {
            "Free",
            "Scrambed"});
            this.comboBox_Skip.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Skip.FormattingEnabled = true;
            this.comboBox_Skip.Items.AddRange(new object[] {
            "Skip",
            "Not Skip"});
            this.comboBox_Skip.Location = new Point(67, 255);
            this.comboBox_Skip.Name = "comboBox_Skip";
            this.comboBox_Skip.Size = new Size(190, 20);
            this.comboBox_Skip.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(68, 125);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "Scrambled";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(65, 164);
            this.label5.Name = "label5";
            this.label5.Size = new Size(35, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "HD|SD";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(66, 202);
            this.label6.Name = "label6";
            this.label6.Size = new Size(29, 12);
            this.label6.TabIndex = 24;
            this.label6.Text = "Lock";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(65, 240);
            this.label7.Name = "label7";
            this.label7.Size = new Size(29, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "Skip";
            // 
            // button_Ok
            // 
            this.button_Ok.Location = new Point(46, 291);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new Size(75, 23);
            this.button_Ok.TabIndex = 26;
            this.button_Ok.Text = "Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new EventHandler(this.button_Ok_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new Point(143, 291);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.TabIndex = 27;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // FormServiceQuerySet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(272, 325);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_Skip);
            this.Controls.Add(this.comboBox_Lock);
            this.Controls.Add(this.comboBox_HDSD);
            this.Controls.Add(this.comboBox_Scrambed);
            this.Controls.Add(this.comboBox_Select_Skip);
            this.Controls.Add(this.comboBox_Select_Lock);
            this.Controls.Add(this.comboBox_Select_HDSD);
            this.Controls.Add(this.comboBox_Select_Scrambed);
            this.Controls.Add(this.textBox_ProviderName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_Select_ProviderName);
            this.Controls.Add(this.comboBox_ServiceType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_Select_ServiceType);
            this.Controls.Add(this.textBox_ServiceName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormServiceQuerySet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Service Query";
            this.Load += new EventHandler(this.FormServiceQuerySet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormServiceQuerySet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitShow only presets the value combos; the connectors stay blank.
        /// </summary>
        private void FormServiceQuerySet_Load(object sender, EventArgs e)
        {
            this.InitShow();
        }

        /// <summary>
        /// Owner must be a MainForm: a null Owner fails when mServiceQuerySQL is set, and any other
        /// owner type fails the cast.
        /// </summary>
        private void button_Ok_Click(object sender, EventArgs e)
        {
            MainForm mf = (MainForm)this.Owner;
            mf.mServiceQuerySQL = CreateQuerySQL();
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns an empty string when nothing is chosen. Example: name "abc" with Service Type
        /// connector OR and TV gives " AND name LIKE 'abc%' OR service_type = 1". The name clause
        /// always uses AND.
        /// </summary>
        private string CreateQuerySQL()
        {
            string strSql = "";
            int iScrambled, iHd, iLock, iSkip;

            if(!Utils.isStringEmpty(textBox_ServiceName.Text.Trim()))
            {
                // Matches names by prefix through the trailing %, and doubles single quotes so the
                // quote marks in the SQL stay balanced.
                strSql = strSql + " AND name LIKE '" + textBox_ServiceName.Text.Trim().Replace("'", "''") + "%'";
            }

            string selText = comboBox_Select_ServiceType.Text.Trim();
            if (!Utils.isStringEmpty(selText))
            {
                int iServiceType;
                // Any text other than "TV" maps to 2.
                if (comboBox_ServiceType.Text == "TV")
                {
                    iServiceType = 1;
                }
                else
                {
                    iServiceType = 2;
                }
                strSql = strSql + " " + selText + " service_type" +" = "+ iServiceType;
            }

             selText = comboBox_Select_ProviderName.Text.Trim();
             // The provider clause needs both a connector and non-empty provider text.
             if (!Utils.isStringEmpty(selText) && !Utils.isStringEmpty(textBox_ProviderName.Text.Trim()))
             {
                 strSql = strSql + " " + selText + " provider_name LIKE '" + textBox_ProviderName.Text.Trim().Replace("'", "''") + "%'";
             }

            selText = comboBox_Select_Scrambed.Text.Trim();
            if (!Utils.isStringEmpty(selText))
            {
                // Any text other than "Free" maps to 1. Flag values are written as quoted strings
                // such as '0'.
                if (comboBox_Scrambed.Text == "Free")
                {
                    iScrambled = 0;
                }
                else
                {
                    iScrambled = 1;
                }

                strSql = strSql + " " + selText + " scrambled_flag = '" + iScrambled + "'";
            }

            selText = comboBox_Select_HDSD.Text.Trim();
            if (!Utils.isStringEmpty(selText))
            {
                // Any text other than "HD" maps to 0; the lock and skip clauses below map their
                // first item to 1 in the same way.
                if (comboBox_HDSD.Text == "HD")
                {
                    iHd = 1;
                }
                else
                {
                    iHd = 0;
                }

                strSql = strSql + " " + selText + " hd = '" + iHd + "'";
            }

            selText = comboBox_Select_Lock.Text.Trim();
            if (!Utils.isStringEmpty(selText))
            {
                if (comboBox_Lock.Text == "Lock")
                {
                    iLock = 1;
                }
                else
                {
                    iLock = 0;
                }

                strSql = strSql + " " + selText + " lock = '" + iLock + "'";
            }

            selText = comboBox_Select_Skip.Text.Trim();
            if (!Utils.isStringEmpty(selText))
            {
                if (comboBox_Skip.Text == "Skip")
                {
                    iSkip = 1;
                }
                else
                {
                    iSkip = 0;
                }

                strSql = strSql + " " + selText + " skip = '" + iSkip + "'";
            }

            return strSql;
        }

        /// <summary>
        /// Setting Text on these drop-down lists selects the matching item, so each value combo
        /// starts on its first entry rather than empty.
        /// </summary>
        private void InitShow()
        {
            comboBox_Scrambed.Text = "Free";
            comboBox_HDSD.Text = "HD";
            comboBox_Lock.Text = "Lock";
            comboBox_Skip.Text = "Skip";
        }
    }
}
