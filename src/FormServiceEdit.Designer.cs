namespace DtvPcEdit
{
    partial class FormServiceEdit
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServiceEdit));
            this.label1 = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.textBox_ServiceId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_ServiceName = new System.Windows.Forms.TextBox();
            this.comboBox_ServiceType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_ProviderName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.listBox_CaSystem = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_VideoFormat = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_VideoPid = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_PmtPid = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_PcrPid = new System.Windows.Forms.TextBox();
            this.button_AudioAdd = new System.Windows.Forms.Button();
            this.button_AudioEdit = new System.Windows.Forms.Button();
            this.button_AudioDel = new System.Windows.Forms.Button();
            this.button_CaSystemDel = new System.Windows.Forms.Button();
            this.button_CaSystemEdit = new System.Windows.Forms.Button();
            this.button_CaSystemAdd = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_Lcn = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_SdLcn = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_HdLcn = new System.Windows.Forms.TextBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_TP = new System.Windows.Forms.TextBox();
            this.textBox_Satellite = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBox_HD = new System.Windows.Forms.CheckBox();
            this.checkBox_Skip = new System.Windows.Forms.CheckBox();
            this.checkBox_Lock = new System.Windows.Forms.CheckBox();
            this.checkBox_Scrambled = new System.Windows.Forms.CheckBox();
            this.button_TpSelect = new System.Windows.Forms.Button();
            this.listView_AudioInfo = new System.Windows.Forms.ListView();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_TsId = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Service Id";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(195, 533);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // textBox_ServiceId
            // 
            this.textBox_ServiceId.Location = new System.Drawing.Point(101, 6);
            this.textBox_ServiceId.MaxLength = 10;
            this.textBox_ServiceId.Name = "textBox_ServiceId";
            this.textBox_ServiceId.Size = new System.Drawing.Size(100, 21);
            this.textBox_ServiceId.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(216, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "Service Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(409, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "Service Type";
            // 
            // textBox_ServiceName
            // 
            this.textBox_ServiceName.Location = new System.Drawing.Point(299, 6);
            this.textBox_ServiceName.MaxLength = 20;
            this.textBox_ServiceName.Name = "textBox_ServiceName";
            this.textBox_ServiceName.Size = new System.Drawing.Size(100, 21);
            this.textBox_ServiceName.TabIndex = 6;
            // 
            // comboBox_ServiceType
            // 
            this.comboBox_ServiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ServiceType.FormattingEnabled = true;
            this.comboBox_ServiceType.Items.AddRange(new object[] {
            "TV",
            "Radio"});
            this.comboBox_ServiceType.Location = new System.Drawing.Point(492, 5);
            this.comboBox_ServiceType.Name = "comboBox_ServiceType";
            this.comboBox_ServiceType.Size = new System.Drawing.Size(100, 20);
            this.comboBox_ServiceType.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "Provider Name";
            // 
            // textBox_ProviderName
            // 
            this.textBox_ProviderName.Location = new System.Drawing.Point(101, 36);
            this.textBox_ProviderName.MaxLength = 20;
            this.textBox_ProviderName.Name = "textBox_ProviderName";
            this.textBox_ProviderName.Size = new System.Drawing.Size(100, 21);
            this.textBox_ProviderName.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(109, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "CA Systems";
            // 
            // listBox_CaSystem
            // 
            this.listBox_CaSystem.FormattingEnabled = true;
            this.listBox_CaSystem.HorizontalScrollbar = true;
            this.listBox_CaSystem.ItemHeight = 12;
            this.listBox_CaSystem.Location = new System.Drawing.Point(101, 115);
            this.listBox_CaSystem.Name = "listBox_CaSystem";
            this.listBox_CaSystem.Size = new System.Drawing.Size(212, 88);
            this.listBox_CaSystem.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 212);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "Video Format";
            // 
            // comboBox_VideoFormat
            // 
            this.comboBox_VideoFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VideoFormat.FormattingEnabled = true;
            this.comboBox_VideoFormat.Items.AddRange(new object[] {
            "MPEG12",
            "MPEG4",
            "H264",
            "MJPEG",
            "REAL",
            "JPEG",
            "VC1",
            "AVS",
            "YUV",
            "H264MVC",
            "H264_4K2K"});
            this.comboBox_VideoFormat.Location = new System.Drawing.Point(101, 210);
            this.comboBox_VideoFormat.Name = "comboBox_VideoFormat";
            this.comboBox_VideoFormat.Size = new System.Drawing.Size(100, 20);
            this.comboBox_VideoFormat.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(216, 218);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "Video PID";
            // 
            // textBox_VideoPid
            // 
            this.textBox_VideoPid.Location = new System.Drawing.Point(309, 209);
            this.textBox_VideoPid.MaxLength = 5;
            this.textBox_VideoPid.Name = "textBox_VideoPid";
            this.textBox_VideoPid.Size = new System.Drawing.Size(100, 21);
            this.textBox_VideoPid.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 247);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "Pmt PID";
            // 
            // textBox_PmtPid
            // 
            this.textBox_PmtPid.Location = new System.Drawing.Point(101, 238);
            this.textBox_PmtPid.MaxLength = 5;
            this.textBox_PmtPid.Name = "textBox_PmtPid";
            this.textBox_PmtPid.Size = new System.Drawing.Size(100, 21);
            this.textBox_PmtPid.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(109, 289);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 21;
            this.label9.Text = "Audio";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(216, 242);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 22;
            this.label10.Text = "PCR PID";
            // 
            // textBox_PcrPid
            // 
            this.textBox_PcrPid.Location = new System.Drawing.Point(309, 239);
            this.textBox_PcrPid.MaxLength = 5;
            this.textBox_PcrPid.Name = "textBox_PcrPid";
            this.textBox_PcrPid.Size = new System.Drawing.Size(100, 21);
            this.textBox_PcrPid.TabIndex = 23;
            // 
            // button_AudioAdd
            // 
            this.button_AudioAdd.Location = new System.Drawing.Point(195, 283);
            this.button_AudioAdd.Name = "button_AudioAdd";
            this.button_AudioAdd.Size = new System.Drawing.Size(44, 23);
            this.button_AudioAdd.TabIndex = 25;
            this.button_AudioAdd.Text = "Add";
            this.button_AudioAdd.UseVisualStyleBackColor = true;
            this.button_AudioAdd.Click += new System.EventHandler(this.button_AudioAdd_Click);
            // 
            // button_AudioEdit
            // 
            this.button_AudioEdit.Location = new System.Drawing.Point(240, 283);
            this.button_AudioEdit.Name = "button_AudioEdit";
            this.button_AudioEdit.Size = new System.Drawing.Size(44, 23);
            this.button_AudioEdit.TabIndex = 26;
            this.button_AudioEdit.Text = "Edit";
            this.button_AudioEdit.UseVisualStyleBackColor = true;
            this.button_AudioEdit.Click += new System.EventHandler(this.button_AudioEdit_Click);
            // 
            // button_AudioDel
            // 
            this.button_AudioDel.Location = new System.Drawing.Point(286, 283);
            this.button_AudioDel.Name = "button_AudioDel";
            this.button_AudioDel.Size = new System.Drawing.Size(44, 23);
            this.button_AudioDel.TabIndex = 27;
            this.button_AudioDel.Text = "Del";
            this.button_AudioDel.UseVisualStyleBackColor = true;
            this.button_AudioDel.Click += new System.EventHandler(this.button_AudioDel_Click);
            // 
            // button_CaSystemDel
            // 
            this.button_CaSystemDel.Location = new System.Drawing.Point(267, 80);
            this.button_CaSystemDel.Name = "button_CaSystemDel";
            this.button_CaSystemDel.Size = new System.Drawing.Size(44, 23);
            this.button_CaSystemDel.TabIndex = 30;
            this.button_CaSystemDel.Text = "Del";
            this.button_CaSystemDel.UseVisualStyleBackColor = true;
            this.button_CaSystemDel.Click += new System.EventHandler(this.button_CaSystemDel_Click);
            // 
            // button_CaSystemEdit
            // 
            this.button_CaSystemEdit.Location = new System.Drawing.Point(221, 80);
            this.button_CaSystemEdit.Name = "button_CaSystemEdit";
            this.button_CaSystemEdit.Size = new System.Drawing.Size(44, 23);
            this.button_CaSystemEdit.TabIndex = 29;
            this.button_CaSystemEdit.Text = "Edit";
            this.button_CaSystemEdit.UseVisualStyleBackColor = true;
            this.button_CaSystemEdit.Click += new System.EventHandler(this.button_CaSystemEdit_Click);
            // 
            // button_CaSystemAdd
            // 
            this.button_CaSystemAdd.Location = new System.Drawing.Point(176, 80);
            this.button_CaSystemAdd.Name = "button_CaSystemAdd";
            this.button_CaSystemAdd.Size = new System.Drawing.Size(44, 23);
            this.button_CaSystemAdd.TabIndex = 28;
            this.button_CaSystemAdd.Text = "Add";
            this.button_CaSystemAdd.UseVisualStyleBackColor = true;
            this.button_CaSystemAdd.Click += new System.EventHandler(this.button_CaSystemAdd_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 435);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 12);
            this.label11.TabIndex = 31;
            this.label11.Text = "LCN";
            // 
            // textBox_Lcn
            // 
            this.textBox_Lcn.Location = new System.Drawing.Point(101, 434);
            this.textBox_Lcn.Name = "textBox_Lcn";
            this.textBox_Lcn.ReadOnly = true;
            this.textBox_Lcn.Size = new System.Drawing.Size(100, 21);
            this.textBox_Lcn.TabIndex = 32;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(215, 439);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 33;
            this.label12.Text = "SD LCN";
            // 
            // textBox_SdLcn
            // 
            this.textBox_SdLcn.Location = new System.Drawing.Point(309, 432);
            this.textBox_SdLcn.Name = "textBox_SdLcn";
            this.textBox_SdLcn.ReadOnly = true;
            this.textBox_SdLcn.Size = new System.Drawing.Size(100, 21);
            this.textBox_SdLcn.TabIndex = 34;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(445, 439);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 35;
            this.label13.Text = "HD LCN";
            // 
            // textBox_HdLcn
            // 
            this.textBox_HdLcn.Location = new System.Drawing.Point(492, 434);
            this.textBox_HdLcn.Name = "textBox_HdLcn";
            this.textBox_HdLcn.ReadOnly = true;
            this.textBox_HdLcn.Size = new System.Drawing.Size(100, 21);
            this.textBox_HdLcn.TabIndex = 36;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(324, 533);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 37;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 469);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 38;
            this.label14.Text = "TP";
            // 
            // textBox_TP
            // 
            this.textBox_TP.Location = new System.Drawing.Point(101, 465);
            this.textBox_TP.Name = "textBox_TP";
            this.textBox_TP.ReadOnly = true;
            this.textBox_TP.Size = new System.Drawing.Size(267, 21);
            this.textBox_TP.TabIndex = 39;
            // 
            // textBox_Satellite
            // 
            this.textBox_Satellite.Location = new System.Drawing.Point(101, 497);
            this.textBox_Satellite.Name = "textBox_Satellite";
            this.textBox_Satellite.ReadOnly = true;
            this.textBox_Satellite.Size = new System.Drawing.Size(267, 21);
            this.textBox_Satellite.TabIndex = 40;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 506);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 12);
            this.label15.TabIndex = 41;
            this.label15.Text = "Satellite";
            // 
            // checkBox_HD
            // 
            this.checkBox_HD.AutoSize = true;
            this.checkBox_HD.Location = new System.Drawing.Point(412, 41);
            this.checkBox_HD.Name = "checkBox_HD";
            this.checkBox_HD.Size = new System.Drawing.Size(36, 16);
            this.checkBox_HD.TabIndex = 42;
            this.checkBox_HD.Text = "HD";
            this.checkBox_HD.UseVisualStyleBackColor = true;
            // 
            // checkBox_Skip
            // 
            this.checkBox_Skip.AutoSize = true;
            this.checkBox_Skip.Location = new System.Drawing.Point(457, 41);
            this.checkBox_Skip.Name = "checkBox_Skip";
            this.checkBox_Skip.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Skip.TabIndex = 43;
            this.checkBox_Skip.Text = "Skip";
            this.checkBox_Skip.UseVisualStyleBackColor = true;
            // 
            // checkBox_Lock
            // 
            this.checkBox_Lock.AutoSize = true;
            this.checkBox_Lock.Location = new System.Drawing.Point(508, 41);
            this.checkBox_Lock.Name = "checkBox_Lock";
            this.checkBox_Lock.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Lock.TabIndex = 44;
            this.checkBox_Lock.Text = "Lock";
            this.checkBox_Lock.UseVisualStyleBackColor = true;
            // 
            // checkBox_Scrambled
            // 
            this.checkBox_Scrambled.AutoSize = true;
            this.checkBox_Scrambled.Location = new System.Drawing.Point(14, 83);
            this.checkBox_Scrambled.Name = "checkBox_Scrambled";
            this.checkBox_Scrambled.Size = new System.Drawing.Size(78, 16);
            this.checkBox_Scrambled.TabIndex = 45;
            this.checkBox_Scrambled.Text = "Scrambled";
            this.checkBox_Scrambled.UseVisualStyleBackColor = true;
            // 
            // button_TpSelect
            // 
            this.button_TpSelect.Location = new System.Drawing.Point(374, 464);
            this.button_TpSelect.Name = "button_TpSelect";
            this.button_TpSelect.Size = new System.Drawing.Size(62, 23);
            this.button_TpSelect.TabIndex = 46;
            this.button_TpSelect.Text = "Select";
            this.button_TpSelect.UseVisualStyleBackColor = true;
            this.button_TpSelect.Click += new System.EventHandler(this.button_TpSelect_Click);
            // 
            // listView_AudioInfo
            // 
            this.listView_AudioInfo.CheckBoxes = true;
            this.listView_AudioInfo.FullRowSelect = true;
            this.listView_AudioInfo.Location = new System.Drawing.Point(101, 312);
            this.listView_AudioInfo.Name = "listView_AudioInfo";
            this.listView_AudioInfo.Size = new System.Drawing.Size(308, 97);
            this.listView_AudioInfo.TabIndex = 47;
            this.listView_AudioInfo.UseCompatibleStateImageBehavior = false;
            this.listView_AudioInfo.View = System.Windows.Forms.View.Details;
            this.listView_AudioInfo.DoubleClick += new System.EventHandler(this.listView_AudioInfo_DoubleClick);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(216, 39);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 12);
            this.label16.TabIndex = 48;
            this.label16.Text = "Ts Id";
            // 
            // textBox_TsId
            // 
            this.textBox_TsId.Location = new System.Drawing.Point(299, 36);
            this.textBox_TsId.MaxLength = 10;
            this.textBox_TsId.Name = "textBox_TsId";
            this.textBox_TsId.Size = new System.Drawing.Size(100, 21);
            this.textBox_TsId.TabIndex = 49;
            // 
            // FormServiceEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 580);
            this.Controls.Add(this.textBox_TsId);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.listView_AudioInfo);
            this.Controls.Add(this.button_TpSelect);
            this.Controls.Add(this.checkBox_Scrambled);
            this.Controls.Add(this.checkBox_Lock);
            this.Controls.Add(this.checkBox_Skip);
            this.Controls.Add(this.checkBox_HD);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBox_Satellite);
            this.Controls.Add(this.textBox_TP);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.textBox_HdLcn);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBox_SdLcn);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBox_Lcn);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.button_CaSystemDel);
            this.Controls.Add(this.button_CaSystemEdit);
            this.Controls.Add(this.button_CaSystemAdd);
            this.Controls.Add(this.button_AudioDel);
            this.Controls.Add(this.button_AudioEdit);
            this.Controls.Add(this.button_AudioAdd);
            this.Controls.Add(this.textBox_PcrPid);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox_PmtPid);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox_VideoPid);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBox_VideoFormat);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.listBox_CaSystem);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_ProviderName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_ServiceType);
            this.Controls.Add(this.textBox_ServiceName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_ServiceId);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormServiceEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormServiceEdit";
            this.Load += new System.EventHandler(this.FormServiceEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.TextBox textBox_ServiceId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_ServiceName;
        private System.Windows.Forms.ComboBox comboBox_ServiceType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_ProviderName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox listBox_CaSystem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_VideoFormat;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_VideoPid;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_PmtPid;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_PcrPid;
        private System.Windows.Forms.Button button_AudioAdd;
        private System.Windows.Forms.Button button_AudioEdit;
        private System.Windows.Forms.Button button_AudioDel;
        private System.Windows.Forms.Button button_CaSystemDel;
        private System.Windows.Forms.Button button_CaSystemEdit;
        private System.Windows.Forms.Button button_CaSystemAdd;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_Lcn;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_SdLcn;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_HdLcn;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_TP;
        private System.Windows.Forms.TextBox textBox_Satellite;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBox_HD;
        private System.Windows.Forms.CheckBox checkBox_Skip;
        private System.Windows.Forms.CheckBox checkBox_Lock;
        private System.Windows.Forms.CheckBox checkBox_Scrambled;
        private System.Windows.Forms.Button button_TpSelect;
        private System.Windows.Forms.ListView listView_AudioInfo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox_TsId;
    }
}
