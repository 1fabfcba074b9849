/*
 * Checks what saving a service through FormServiceEdit, opened from the main window, keeps: the
 * service's transponder, its channel order, edited audio and a YUV video format. A new service
 * lands on the transponder that is current in the main window. Each test seeds services under the
 * constructor's satellite, then answers the dialog inside its modal loop. Results are read back
 * through the service query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace DtvPcEdit.Tests
{
    /// <summary>
    /// Editing a service as a user does: MainForm opens FormServiceEdit for the selected rows.
    /// </summary>
    public class ServiceEditTests
    {
        DataOperate mDataOp = TestDb.Create();
        int mSateId;
        int mTpId;
        int mOtherTpId;

        /// <summary>
        /// Creates one satellite with two transponders, so a service on the first can be edited
        /// while the second is current.
        /// </summary>
        public ServiceEditTests()
        {
            mSateId = TestDb.AddSate(mDataOp, "Astra", 9750, 10600);
            mTpId = TestDb.AddTp(mDataOp, mSateId, 11720, 27500);
            mOtherTpId = TestDb.AddTp(mDataOp, mSateId, 12000, 27500);
        }

        /// <summary>
        /// Selects the satellite, the second transponder and the first service, then answers
        /// FormServiceEdit opened by aButton with aAnswer.
        /// </summary>
        void EditThroughMainForm(string aButton, Action<FormServiceEdit> aAnswer)
        {
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);
            // Row 1 is mOtherTpId. Edited services sit on mTpId, so a save that took the current
            // transponder would show up.
            TestDb.SelectRow(mainForm, "dataGridView_TP", 1);
            TestDb.Answer<FormServiceEdit>(() => TestDb.Call(mainForm, aButton), aAnswer);
            mainForm.Close();
        }

        static void Save(FormServiceEdit aForm)
        {
            // SaveService is private and returns true when the service was stored.
            Assert.True((bool)TestDb.Call(aForm, "SaveService"));
        }

        DataRow OnlyServiceOfSate()
        {
            DataRowCollection rows = mDataOp.GetServiceBySateId(mSateId, 1, 3).Tables[0].Rows;
            // Exactly one row also shows that a save updated the existing service instead of
            // adding another.
            Assert.Equal(1, rows.Count);
            return rows[0];
        }

        [Fact]
        public void EditedServiceKeepsItsTransponderAndSatellite()
        {
            TestDb.AddService(mDataOp, mSateId, mTpId, "BBC", 1);

            EditThroughMainForm("button_ServiceEdit_Click", Save);

            Assert.Equal(mTpId, Convert.ToInt32(OnlyServiceOfSate()["TS db id"]));
        }

        [Fact]
        public void EditedServiceKeepsItsPlaceInTheChannelList()
        {
            foreach (string name in new[] { "A", "B", "C" })
            {
                TestDb.AddService(mDataOp, mSateId, mTpId, name, 1);
            }

            // Editing and saving A, the first service, must leave A, B and C in their order.
            EditThroughMainForm("button_ServiceEdit_Click", Save);

            DataRowCollection rows = mDataOp.GetServiceBySateId(mSateId, 1, 3).Tables[0].Rows;
            Assert.Equal(new[] { "A", "B", "C" }, new[] { rows[0]["Name"], rows[1]["Name"], rows[2]["Name"] });
        }

        [Fact]
        public void NewServiceSavedWithoutSelectGoesToTheSelectedTransponder()
        {
            // No transponder is picked inside the dialog, so the save uses the one current in the
            // main window.
            EditThroughMainForm("button_ServiceAdd_Click", f =>
            {
                TestDb.SetText(f, "textBox_TsId", "1");
                TestDb.SetText(f, "textBox_ServiceId", "10");
                TestDb.SetText(f, "textBox_ServiceName", "CNN");
                TestDb.SetText(f, "comboBox_ServiceType", "TV");
                TestDb.SetText(f, "comboBox_VideoFormat", "H264");
                TestDb.SetText(f, "textBox_VideoPid", "100");
                TestDb.SetText(f, "textBox_PmtPid", "200");
                TestDb.SetText(f, "textBox_PcrPid", "100");
                // The cells after the first hold format, PID and language, the same layout the
                // audio edit test reads back.
                ListViewItem audio = new ListViewItem("YES");
                audio.SubItems.Add("AAC");
                audio.SubItems.Add("101");
                audio.SubItems.Add("eng");
                TestDb.Get<ListView>(f, "listView_AudioInfo").Items.Add(audio);
                Save(f);
            });

            DataRow row = OnlyServiceOfSate();
            Assert.Equal("CNN", row["Name"]);
            Assert.Equal(mOtherTpId, Convert.ToInt32(row["TS db id"]));
        }

        [Fact]
        public void EditAudioChangesTheEditedRow()
        {
            TestDb.AddService(mDataOp, mSateId, mTpId, "BBC", 1);

            EditThroughMainForm("button_ServiceEdit_Click", f =>
            {
                // ModifyAudio opens the audio dialog filled from the service's audio row, here PID
                // 101 from NewService.
                TestDb.Answer<FormAudioInfoEdit>(() => TestDb.Call(f, "ModifyAudio"), a =>
                {
                    Assert.Equal("101", TestDb.Get<TextBox>(a, "textBox_AudioPid").Text);
                    TestDb.SetText(a, "comboBox_AudioFormat", "EAC3");
                    TestDb.SetText(a, "textBox_AudioPid", "201");
                    TestDb.SetText(a, "textBox_AudioLan", "fra");
                    TestDb.Call(a, "button_Ok_Click");
                });
                ListViewItem row = TestDb.Get<ListView>(f, "listView_AudioInfo").Items[0];
                Assert.Equal(new[] { "EAC3", "201", "fra" }, new[] { row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text });
                Save(f);
            });

            // The list shows the format name, while the stored column holds the code "5".
            DataRow service = OnlyServiceOfSate();
            Assert.Equal("5", service["Audio Format"]);
            Assert.Equal("201", service["Audio Pid"]);
        }

        [Fact]
        public void YuvServiceCanBeEditedAndSaved()
        {
            ServiceInfo yuv = TestDb.NewService(mDataOp, mSateId, mTpId, "Raw", 1);
            // The id is looked up from its name so the service starts as YUV. The form must show
            // YUV in its combo box and save it unchanged.
            yuv.mVideoFormat = DvbUtils.GetVideoFormatIdByVideoFormat("YUV");
            yuv.Add();

            EditThroughMainForm("button_ServiceEdit_Click", f =>
            {
                Assert.Equal("YUV", TestDb.Get<ComboBox>(f, "comboBox_VideoFormat").SelectedItem);
                Save(f);
            });

            Assert.Equal("YUV", OnlyServiceOfSate()["Video Format"]);
        }
    }
}
