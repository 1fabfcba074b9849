/*
 * Builds or edits one service record in a DataOperate store through a dialog. The caller sets
 * mDataOp, the satellite, TS and service database ids and mIsModify before showing the form. Load
 * copies the satellite and TS ids into the selection fields and, when modifying, fills every
 * control from the stored row. CA systems, audio tracks and the transponder are chosen through
 * child dialogs, and their results are read back from public fields of this form after each child
 * closes. OK gathers the controls into a ServiceInfo in SaveService, checks it, and stores it with
 * Add or Modify.
 */
using System;
using System.Linq;
using System.Data;

using System.Text.RegularExpressions;


using System.Windows;
using System.Windows.Forms;

namespace DtvPcEdit
{
    public partial class FormServiceEdit : Form
    {
        /// <summary>
        /// True loads the row mServiceDbId on Load and saves with Modify. False saves a new service
        /// with Add.
        /// </summary>
        public Boolean mIsModify;
        
        /// <summary>
        /// Set by the caller before the form is shown. Every lookup here goes through it, and
        /// SaveService hands it on to the ServiceInfo that is stored.
        /// </summary>
        public DataOperate mDataOp;
        /// <summary>
        /// These are the satellite and TS ids the form starts from. Load copies them into the
        /// selection fields, and the TS selection dialog is opened with mSateDbId.
        /// </summary>
        public int mSateDbId;
        public int mTsDbId;
        /// <summary>
        /// Database id of the service being edited. It is always copied into the saved ServiceInfo,
        /// but it is only used to load the row and read its channel number when mIsModify is true.
        /// </summary>
        public int mServiceDbId;

        public SateInfo mSateInfo;
        public TpInfo mTpInfo;

        /// <summary>
        /// Load starts these from mSateDbId and mTsDbId, and in modify mode showServiceInfo from
        /// the service's own transponder and satellite. The selection dialog overwrites them, and
        /// SaveService stores them as the TS and satellite links.
        /// </summary>
        public int mSelectSateDbId = -1;
        public int mSelectTsDbId = -1;

        /// <summary>
        /// Result slot for the CA system dialogs. It is set to null before each dialog opens, so a
        /// non-null value afterwards is the entry to add or the replacement for the selected one.
        /// </summary>
        public string mEditCaSystem;
        /// <summary>
        /// Result slot for the audio dialogs, read after FormAudioInfoEdit closes. A null mFormat
        /// means there is nothing to apply.
        /// </summary>
        public AudioInfo mEditAudioInfo;

        public FormServiceEdit()
        {
            InitializeComponent();
        }

        private void FormServiceEdit_Load(object sender, EventArgs e)
        {
            // These are set before showServiceInfo, which overwrites both with the service's own
            // TP and satellite when its TP lookup finds a row.
            mSelectSateDbId = mSateDbId;
            mSelectTsDbId = mTsDbId;
            if (mIsModify)
            {
                showServiceInfo(mServiceDbId);
            }

            // Columns are added only after showServiceInfo may already have added rows.
            ListViewAudioInfoAddTitle();
        }

        private void listView_AudioInfo_DoubleClick(object sender, EventArgs e)
        {
            // Clears every row's mark first, so at most one row reads YES after the toggle below.
            // The toggle reads the row's mark from before the clearing.
            string strOldMark = listView_AudioInfo.SelectedItems[0].Text;
            foreach (ListViewItem lviTemp in listView_AudioInfo.Items)
            {
                lviTemp.SubItems[0].Text = "NO";
            }

            // The mark is the text of column 0, which is separate from the row check box that Edit
            // and Del use. Example: with rows NO, YES, NO, double-clicking the second row leaves
            // all rows NO, so no track is current. Double-clicking the first row instead leaves
            // only that row YES.
            if (strOldMark != "YES")
            {
                listView_AudioInfo.SelectedItems[0].Text = "YES";
                
            }
            else
            {
                listView_AudioInfo.SelectedItems[0].Text = "NO";
            }
        }

        /// <summary>
        /// Opens the TS selection dialog, then redisplays the satellite and TP named by the
        /// selection fields, whether or not the dialog changed them.
        /// </summary>
        private void button_TpSelect_Click(object sender, EventArgs e)
        {
            FormTsSelect frmTsSelect = new FormTsSelect();

            frmTsSelect.mDataOp = mDataOp;
            // The dialog is given the satellite id the form was opened with, not mSelectSateDbId.
            frmTsSelect.mSateDbId = mSateDbId;
            frmTsSelect.Owner = this;

            frmTsSelect.ShowDialog();

            DataSet setTemp;
            // Each lookup updates its text box only when it returns at least one row; otherwise
            // the box keeps its old text.
            setTemp = mDataOp.GetSateById(mSelectSateDbId);
            if ((setTemp != null) && (setTemp.Tables[0] != null) && (setTemp.Tables[0].Rows.Count > 0))
            {
                textBox_Satellite.Text = setTemp.Tables[0].Rows[0]["Satellite Name"].ToString();
            }
            setTemp = mDataOp.GetTPByID(mSelectTsDbId);
            if ((setTemp != null) && (setTemp.Tables[0] != null) && (setTemp.Tables[0].Rows.Count > 0))
            {
                // The TP text is frequency, symbol rate and polarity joined by slashes. For
                // example, 12000, 27.5 and polarity P give 12000/27.5/P.
                textBox_TP.Text = setTemp.Tables[0].Rows[0]["Frequency(MHz)"].ToString() + "/" +
                    setTemp.Tables[0].Rows[0]["Symbol Rate(Mbps)"].ToString() + "/" +
                    setTemp.Tables[0].Rows[0]["Polarity"].ToString();
                
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_CaSystemAdd_Click(object sender, EventArgs e)
        {
            AddCaSystem();
        }

        private void button_CaSystemEdit_Click(object sender, EventArgs e)
        {
            ModifyCaSystem();
        }

        private void button_CaSystemDel_Click(object sender, EventArgs e)
        {
            DelCaSystem();
        }

        private void button_AudioAdd_Click(object sender, EventArgs e)
        {
            AddAudio();
        }

        private void button_AudioEdit_Click(object sender, EventArgs e)
        {
            ModifyAudio();
        }

        private void button_AudioDel_Click(object sender, EventArgs e)
        {
            DelAudio();
        }



        /// <summary>
        /// The form closes only when SaveService succeeds. On failure an error has already been
        /// shown, and the entered values stay in place for correction.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (SaveService())
            {
                if (mIsModify)
                {
                    MessageBox.Show("Modify service success", "info");
                }
                else
                {
                    MessageBox.Show("Add service success", "info");
                }
                this.Close();
            }
            
        }

        private Boolean VerifyService()
        {
            return true;
        }


        /// <summary>
        /// Builds a ServiceInfo from the controls and stores it. Checks run in a fixed order: TS
        /// id, service id, video PID, audio rows, PMT PID, PCR PID, then ServiceInfo.VerifyService.
        /// The first failure shows its message and returns false before anything is written.
        /// </summary>
        private Boolean SaveService()
        {
            ServiceInfo serviceTemp = new ServiceInfo();
            serviceTemp.mDataOp = mDataOp;
            serviceTemp.mDbId = mServiceDbId;

            serviceTemp.mSrc = 3;
            // The TS and satellite links come from the selection fields, so a transponder picked
            // in this dialog replaces the one the caller passed in.
            serviceTemp.mTsDbId = mSelectTsDbId;
            serviceTemp.mNetDbId = 0;
            serviceTemp.mSateDbId = mSelectSateDbId;
            serviceTemp.mSubDbId = 0;

            // Each numeric field is tested with Utils.IsInt before Convert.ToInt32, so non-numeric
            // text is reported in a dialog instead of reaching the conversion.
            if (!Utils.IsInt(textBox_TsId.Text.Trim()))
            {
                Utils.ShowErrorDialog("TS Id should be numerical");
                return false;
            }
            serviceTemp.mTsId = Convert.ToInt32(textBox_TsId.Text.Trim());
            if (!Utils.IsInt(textBox_ServiceId.Text.Trim()))
            {
                Utils.ShowErrorDialog("Service Id should be numerical");
                return false;
            }
            serviceTemp.mServiceId = Convert.ToInt32(textBox_ServiceId.Text.Trim());
            serviceTemp.mServiceName = textBox_ServiceName.Text.Trim();
            // Only the exact text TV maps to 1. Radio, and an empty selection, both map to 2.
            if (comboBox_ServiceType.Text.Trim() == "TV")
            {
                serviceTemp.mServiceType = 1;
            }
            else
            {
                serviceTemp.mServiceType = 2;
            }
            serviceTemp.mProviderName = textBox_ProviderName.Text.Trim();

            if (checkBox_Scrambled.Checked)
            {
                serviceTemp.mScrambled = 1;
            }
            else
            {
                serviceTemp.mScrambled = 0;
            }
            serviceTemp.mCaSystem = "";
            // CA systems are stored only for a scrambled service, as one string with a space
            // before each entry, so entries A and B give " A B". When Scrambled is unchecked the
            // list box entries are ignored but stay in the list box.
            if (checkBox_Scrambled.Checked)
            {
                for (int i = 0; i < listBox_CaSystem.Items.Count; i++)
                {
                    serviceTemp.mCaSystem += " " + listBox_CaSystem.Items[i].ToString();
                }
            }
            else
            {
                serviceTemp.mCaSystem = "";
            }

            serviceTemp.mChanNumber = 0;
            
            if (checkBox_HD.Checked)
            {
                serviceTemp.mHd = 1;
            }
            else
            {
                serviceTemp.mHd = 0;
            }
            if (checkBox_Skip.Checked)
            {
                serviceTemp.mSkip = 1;
            }
            else
            {
                serviceTemp.mSkip = 0;
            }
            if (checkBox_Lock.Checked)
            {
                serviceTemp.mLock = 1;
            }
            else
            {
                serviceTemp.mLock = 0;
            }
            comboBox_VideoFormat.Text.Trim();
            textBox_VideoPid.Text.Trim();
            textBox_PmtPid.Text.Trim();
            textBox_PcrPid.Text.Trim();


            //Video
            if (!Utils.IsInt(textBox_VideoPid.Text.Trim()))
            {
                Utils.ShowErrorDialog("video PID should be numerical");
                return false;
            }
            serviceTemp.mVideoPid = Convert.ToInt32(textBox_VideoPid.Text.Trim());
            // DvbUtils turns the video format name from the combo box into its numeric id.
            serviceTemp.mVideoFormat = DvbUtils.GetVideoFormatIdByVideoFormat(comboBox_VideoFormat.Text.Trim());

            //Audio
            int tempIndex = 0;
            int curAudio = -1;
            
            // Each row adds its format id, PID and language to three space-joined strings kept in
            // the same order. Example: rows with format ids 1 and 3, PIDs 101 and 102 and
            // languages eng and fre give "1 3", "101 102" and "eng fre". curAudio ends as the
            // index of the last row whose column 0 reads YES, or stays -1 if none does.
            foreach (ListViewItem lviTemp in listView_AudioInfo.Items)
            {
                if (lviTemp.SubItems[0].Text.Trim() == "YES")
                {
                    curAudio = tempIndex;
                }
                string strAudioFormat = lviTemp.SubItems[1].Text.Trim();
                int iAudioFormatId = DvbUtils.GetAudioFormatIdByAudioFormat(strAudioFormat);
                // A format name that DvbUtils does not recognize yields -1 and aborts the save.
                if (iAudioFormatId == -1)
                {
                    Utils.ShowErrorDialog("audio format is error");
                    return false;
                }
                if (tempIndex == 0)
                {
                    serviceTemp.mAudioFormat = iAudioFormatId.ToString();
                    serviceTemp.mAudioPid = lviTemp.SubItems[2].Text.Trim();
                    serviceTemp.mAudioLan = lviTemp.SubItems[3].Text.Trim();
                }
                else
                {
                    serviceTemp.mAudioFormat = serviceTemp.mAudioFormat + " " + iAudioFormatId.ToString();
                    serviceTemp.mAudioPid = serviceTemp.mAudioPid + " " + lviTemp.SubItems[2].Text.Trim();
                    serviceTemp.mAudioLan = serviceTemp.mAudioLan + " " + lviTemp.SubItems[3].Text.Trim();
                }
                tempIndex = tempIndex + 1;
            }
            // At least one audio row is required.
            if (tempIndex == 0)
            {
                Utils.ShowErrorDialog("audio info is empty");
                return false;
            }

            serviceTemp.mCurAudio = curAudio;
            if (!Utils.IsInt(textBox_PmtPid.Text.Trim()))
            {
                Utils.ShowErrorDialog("PMT PID should be numerical");
                return false;
            }
            serviceTemp.mPmtPid = Convert.ToInt32(textBox_PmtPid.Text.Trim());
            if (!Utils.IsInt(textBox_PcrPid.Text.Trim()))
            {
                Utils.ShowErrorDialog("PCR PID should be numerical");
                return false;
            }
            serviceTemp.mPcrPid = Convert.ToInt32(textBox_PcrPid.Text.Trim());

            // A new service is placed one after the highest channel order currently in the database;
            // an edited one keeps its current channel number.
            serviceTemp.mChannelOrder = mIsModify ? mDataOp.GetChanNumByServiceId(mServiceDbId) : mDataOp.GetMaxChannelOrder() + 1;

            string strTemp;
            // A null result from VerifyService counts as success; any other value is shown as the
            // error, and the same rule applies to Add and Modify below.
            strTemp = serviceTemp.VerifyService(mIsModify);
            if (strTemp != null)
            {
                Utils.ShowErrorDialog(strTemp);
                return false;
            }

            if (mIsModify)
            {
                strTemp = serviceTemp.Modify();
            }
            else
            {
                strTemp = serviceTemp.Add();
            }
            if (strTemp != null)
            {
                Utils.ShowErrorDialog(strTemp);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Passes every current row to FormAudioInfoEdit in list order, then appends a row if the
        /// dialog leaves a format in mEditAudioInfo.
        /// </summary>
        private void AddAudio()
        {
            FormAudioInfoEdit frmTemp = new FormAudioInfoEdit();
            frmTemp.mIsModify = false;
            frmTemp.Owner = this;
            
            int tempIndex = 0;
            int curAudio = -1;
            if (listView_AudioInfo.Items.Count > 0)
            {
                foreach (ListViewItem lviTemp in listView_AudioInfo.Items)
                {
                    if (lviTemp.Checked)
                    {
                        curAudio = tempIndex;
                    }
                    string strAudioFormat;
                    string strAudioPid;
                    string strAudioLanguage;
                    AudioInfo audioInfoTemp;
                    if (tempIndex < listView_AudioInfo.Items.Count)
                    {
                        strAudioFormat = lviTemp.SubItems[1].Text;
                        strAudioPid = lviTemp.SubItems[2].Text;
                        strAudioLanguage = lviTemp.SubItems[3].Text;
                        // The AudioInfo constructor takes the PID first and the format second,
                        // which differs from the column order.
                        audioInfoTemp = new AudioInfo(strAudioPid, strAudioFormat, strAudioLanguage);
                        frmTemp.mAudioInfoList.Add(audioInfoTemp);
                    }
                    tempIndex++;
                }
            }
            if (curAudio == -1)
            {
                curAudio = 0;
            }

            // The existing result object is reused with all three fields set to null, so a
            // non-null mFormat after the dialog can only have been set during this run.
            if (mEditAudioInfo == null)
            {
                mEditAudioInfo = new AudioInfo(null, null, null);
            }
            mEditAudioInfo.mFormat = null;
            mEditAudioInfo.mPid = null;
            mEditAudioInfo.mLan = null;

            frmTemp.ShowDialog();

            if (mEditAudioInfo.mFormat != null)
            {
                ListViewItem lviTemp = new ListViewItem();
                // The new row's mark is empty, neither YES nor NO, so SaveService does not treat
                // it as the current audio until the row is double-clicked.
                lviTemp.Text = "";
                lviTemp.SubItems.Add(mEditAudioInfo.mFormat);
                lviTemp.SubItems.Add(mEditAudioInfo.mPid);
                lviTemp.SubItems.Add(mEditAudioInfo.mLan);
                listView_AudioInfo.Items.Add(lviTemp);
            }
        }

        /// <summary>
        /// Edits the last row whose check box is ticked, or the first row when none is ticked. The
        /// choice uses the check box, not the YES mark. The dialog receives all rows plus that
        /// index. Example: with three rows and rows 0 and 1 ticked, row 1 is edited. An empty list
        /// does nothing.
        /// </summary>
        private void ModifyAudio()
        {
            FormAudioInfoEdit frmTemp = new FormAudioInfoEdit();
            frmTemp.mIsModify = true;
            frmTemp.Owner = this;

            int tempIndex = 0;
            int curAudio = -1;

            if (listView_AudioInfo.Items.Count <= 0)
            {
                return;
            }

            foreach (ListViewItem lviTemp in listView_AudioInfo.Items)
            {
                if (lviTemp.Checked)
                {
                    curAudio = tempIndex;
                }
                string strAudioFormat;
                string strAudioPid;
                string strAudioLanguage;
                AudioInfo audioInfoTemp;
                if (tempIndex < listView_AudioInfo.Items.Count)
                {
                    strAudioFormat = lviTemp.SubItems[1].Text;
                    strAudioPid = lviTemp.SubItems[2].Text;
                    strAudioLanguage = lviTemp.SubItems[3].Text;
                    audioInfoTemp = new AudioInfo(strAudioPid, strAudioFormat, strAudioLanguage);
                    frmTemp.mAudioInfoList.Add(audioInfoTemp);                    
                }
                tempIndex++;
            }
            if (curAudio == -1)
            {
                curAudio = 0;
            }
            frmTemp.mModifyAudioIndex = curAudio;
            // Cleared before the dialog opens, so a null format afterwards leaves the row as it is.
            mEditAudioInfo = new AudioInfo(null, null, null);
            frmTemp.ShowDialog();
            // Only format, PID and language are replaced; the row's mark in column 0 is kept.
            if (mEditAudioInfo.mFormat != null)
            {
                ListViewItem lviEdit = listView_AudioInfo.Items[curAudio];
                lviEdit.SubItems[1].Text = mEditAudioInfo.mFormat;
                lviEdit.SubItems[2].Text = mEditAudioInfo.mPid;
                lviEdit.SubItems[3].Text = mEditAudioInfo.mLan;
            }
        }
        
        /// <summary>
        /// Removes the last ticked row, or the last row when none is ticked. Example: with three
        /// rows and none ticked, index 2 is removed; with only row 0 ticked, index 0 is removed.
        /// </summary>
        private void DelAudio()
        {
            if (listView_AudioInfo.Items.Count <= 0)
            {
                return;
            }

            int curAudio = -1;
            
            int tempIndex = 0;
            foreach (ListViewItem lviTemp in listView_AudioInfo.Items)
            {
                if (lviTemp.Checked)
                {
                    curAudio = tempIndex;
                }                
                tempIndex = tempIndex + 1;
            }            
            if (curAudio == -1)
            {
                curAudio = listView_AudioInfo.Items.Count - 1;
            }
            listView_AudioInfo.Items.RemoveAt(curAudio);
        }


        /// <summary>
        /// An empty list is left alone. With no selection, the first entry is selected and then
        /// removed.
        /// </summary>
        private void DelCaSystem()
        {
            if (listBox_CaSystem.Items.Count <= 0)
            {
                return;
            }
            if (listBox_CaSystem.SelectedIndex < 0)
            {
                listBox_CaSystem.SelectedIndex = 0;
            }
            listBox_CaSystem.Items.RemoveAt(listBox_CaSystem.SelectedIndex);
        }

        /// <summary>
        /// Passes the current entries to the dialog in order and appends whatever string the dialog
        /// leaves in mEditCaSystem.
        /// </summary>
        private void AddCaSystem()
        {
            FormCaSystemEdit frmTemp = new FormCaSystemEdit();
            frmTemp.mIsModify = false;
            frmTemp.Owner = this;
            for (int i = 0; i < listBox_CaSystem.Items.Count; i++)
            {
                string strTemp = listBox_CaSystem.Items[i].ToString();
                frmTemp.mCaSystemList.Add(strTemp);
            }

            mEditCaSystem = null;
            frmTemp.ShowDialog();
            if (mEditCaSystem != null)
            {
                listBox_CaSystem.Items.Add(mEditCaSystem);
            }
            
        }

        /// <summary>
        /// If nothing is selected, selects the first entry. That index is passed as mCaSystemIndex,
        /// and the entry is replaced in place when a result comes back.
        /// </summary>
        private void ModifyCaSystem()
        {
            if (listBox_CaSystem.Items.Count <= 0)
            {
                return;
            }
            FormCaSystemEdit frmTemp = new FormCaSystemEdit();
            frmTemp.Owner = this;
            frmTemp.mIsModify = true;
            for (int i = 0; i < listBox_CaSystem.Items.Count; i++)
            {
                string strTemp = listBox_CaSystem.Items[i].ToString();
                frmTemp.mCaSystemList.Add(strTemp);
            }
            if (listBox_CaSystem.SelectedIndex < 0)
            {
                listBox_CaSystem.SelectedIndex = 0;
            }

            mEditCaSystem = null;
            frmTemp.mCaSystemIndex = listBox_CaSystem.SelectedIndex;
            frmTemp.ShowDialog();
            if (mEditCaSystem != null)
            {
                listBox_CaSystem.Items[listBox_CaSystem.SelectedIndex] = mEditCaSystem;
            }
        }

        /// <summary>
        /// Fills the controls from the first row that QueryServiceById returns; with no row the
        /// form stays blank. The HD, Skip, Lock and Scrambled boxes are ticked only for the exact
        /// text YES.
        /// </summary>
        private void showServiceInfo(int aServiceId)
        {
            DataSet setTemp;
            setTemp = mDataOp.QueryServiceById(aServiceId, 1, 3);
            if (Utils.GetRowCountOfDataSet(setTemp) > 0)
            {
                textBox_ServiceId.Text = setTemp.Tables[0].Rows[0]["Service Id"].ToString();
                textBox_ServiceName.Text = setTemp.Tables[0].Rows[0]["Name"].ToString();
                // Service Type and Video Format are set through the combo box text rather than an
                // index.
                comboBox_ServiceType.Text = setTemp.Tables[0].Rows[0]["Service Type"].ToString();
                textBox_ProviderName.Text = setTemp.Tables[0].Rows[0]["Provider Name"].ToString();
                textBox_TsId.Text = setTemp.Tables[0].Rows[0]["TS id"].ToString();
                if (setTemp.Tables[0].Rows[0]["HD"].ToString() == "YES")
                {
                    checkBox_HD.Checked = true;
                }
                else
                {
                    checkBox_HD.Checked = false;
                }
                if (setTemp.Tables[0].Rows[0]["Skip"].ToString() == "YES")
                {
                    checkBox_Skip.Checked = true;
                }
                else
                {
                    checkBox_Skip.Checked = false;
                }
                if (setTemp.Tables[0].Rows[0]["Lock"].ToString() == "YES")
                {
                    checkBox_Lock.Checked = true;
                }
                else
                {
                    checkBox_Lock.Checked = false;
                }
                if (setTemp.Tables[0].Rows[0]["Scrambled"].ToString() == "YES")
                {
                    checkBox_Scrambled.Checked = true;
                }
                else
                {
                    checkBox_Scrambled.Checked = false;
                }
                comboBox_VideoFormat.Text = setTemp.Tables[0].Rows[0]["Video Format"].ToString();
                textBox_VideoPid.Text = setTemp.Tables[0].Rows[0]["Video Pid"].ToString();
                textBox_PmtPid.Text = setTemp.Tables[0].Rows[0]["PMT Pid"].ToString();
                textBox_PcrPid.Text = setTemp.Tables[0].Rows[0]["PCR Pid"].ToString();
                textBox_Lcn.Text = setTemp.Tables[0].Rows[0]["LCN"].ToString();
                textBox_SdLcn.Text = setTemp.Tables[0].Rows[0]["SD LCN"].ToString();
                textBox_HdLcn.Text = setTemp.Tables[0].Rows[0]["HD LCN"].ToString();

                int tempIndex = 0;
                string strTemp = setTemp.Tables[0].Rows[0]["CA Systems"].ToString().Trim();
                string[] strCaSystems;
                // An empty CA Systems value adds nothing. Otherwise the value is split on runs of
                // whitespace, so "A  B" gives the entries A and B.
                if (strTemp != "")
                {
                    strCaSystems = System.Text.RegularExpressions.Regex.Split(strTemp, @"\s+");
                    tempIndex = 0;
                    for (; tempIndex < strCaSystems.Length; tempIndex++)
                    {
                        listBox_CaSystem.Items.Add(strCaSystems[tempIndex]);
                    }
                }

                strTemp = setTemp.Tables[0].Rows[0]["Audio Format"].ToString().Trim();
                // The three audio columns are space-separated lists read in parallel by index, and
                // the PID list sets how many rows are built. Example: format ids "1 3", PIDs "101
                // 102", languages "eng fre" and Current Audio 1 give a NO row for PID 101 and a
                // YES row for PID 102.
                string[] strAudioFormat = System.Text.RegularExpressions.Regex.Split(strTemp, @"\s+");
                strTemp = setTemp.Tables[0].Rows[0]["Audio Pid"].ToString();
                string[] strAudioPid = System.Text.RegularExpressions.Regex.Split(strTemp, @"\s+");
                strTemp = setTemp.Tables[0].Rows[0]["Audio Language"].ToString();
                string[] strAudioLan = System.Text.RegularExpressions.Regex.Split(strTemp, @"\s+");
                int curAudio = Convert.ToInt32(setTemp.Tables[0].Rows[0]["Current Audio"]);

                // BeginUpdate holds redrawing until EndUpdate, after all rows have been added.
                listView_AudioInfo.BeginUpdate();

                ListViewItem lviTemp1 = null;
                tempIndex = 0;
                for (; tempIndex < strAudioPid.Length; tempIndex++)
                {
                    lviTemp1 = new ListViewItem();
                    if ((curAudio >= 0) && (curAudio == tempIndex))
                    {
                        lviTemp1.Text = "YES";
                    }
                    else
                    {
                        lviTemp1.Text = "NO";
                    }
                    // Stored format ids are turned back into names, the reverse of the lookup that
                    // SaveService uses.
                    int tempAudioFormatId = Convert.ToInt32(strAudioFormat[tempIndex]);
                    string strAudioFormatTemp = DvbUtils.GetAudioFormatByAudioFormatId(tempAudioFormatId);
                    lviTemp1.SubItems.Add(strAudioFormatTemp);
                    lviTemp1.SubItems.Add(strAudioPid[tempIndex]);
                    lviTemp1.SubItems.Add(strAudioLan[tempIndex]);
                    listView_AudioInfo.Items.Add(lviTemp1);                    
                }
                listView_AudioInfo.EndUpdate();

                // The satellite comes from the service's transponder row. If the TP lookup finds
                // nothing, db_SateId stays 0, the selection fields keep the values Load set, and
                // the TP box stays unchanged.
                int db_TsId = Convert.ToInt32(setTemp.Tables[0].Rows[0]["TS db id"]);
                int db_SateId = 0;
                DataSet setTempTP;
                setTempTP = mDataOp.GetTPByID(db_TsId);
                if ((setTempTP != null) && (setTempTP.Tables[0] != null) && (setTempTP.Tables[0].Rows.Count > 0))
                {
                    db_SateId = Convert.ToInt32(setTempTP.Tables[0].Rows[0]["Satellite db id"]);
                    mSelectTsDbId = db_TsId;
                    mSelectSateDbId = db_SateId;
                    textBox_TP.Text = setTempTP.Tables[0].Rows[0]["Frequency(MHz)"].ToString() + "/" +
                        setTempTP.Tables[0].Rows[0]["Symbol Rate(Mbps)"].ToString() + "/" +
                        setTempTP.Tables[0].Rows[0]["Polarity"].ToString();
                }

                DataSet setTempSate;
                setTempSate = mDataOp.GetSateById(db_SateId);
                if ((setTempSate != null) && (setTempSate.Tables[0] != null) && (setTempSate.Tables[0].Rows.Count > 0))
                {
                    textBox_Satellite.Text = setTempSate.Tables[0].Rows[0]["Satellite Name"].ToString();
                }
            }
        }

        /// <summary>
        /// Column order fixes the subitem indexes used throughout the form: 0 holds the YES or NO
        /// mark, 1 the format, 2 the PID and 3 the language.
        /// </summary>
        private void ListViewAudioInfoAddTitle()
        {
            listView_AudioInfo.Columns.Add("CurAudio", 60, HorizontalAlignment.Left);
            listView_AudioInfo.Columns.Add("Format", 60, HorizontalAlignment.Left);
            listView_AudioInfo.Columns.Add("PID", 60, HorizontalAlignment.Left);
            listView_AudioInfo.Columns.Add("Language", 60, HorizontalAlignment.Left);
        }

        private void ListViewAudioInfoAddData()
        {

        }

    }
}
