/*
 * Exercises service handling in several ways. Services are added through FormServiceEdit and its
 * CA system, audio and transponder-select dialogs. Other tests check the rules VerifyService
 * enforces, and deleting, reordering and querying from the main window. The constructor seeds one
 * satellite with one transponder, and TestDb.AddService numbers each new service after the highest
 * channel order. Outcomes are read from the service grid through GridNames or straight from
 * DataOperate queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DtvPcEdit.Tests
{
    public class ServiceTests
    {
        DataOperate mDataOp = TestDb.Create();
        int mSateId;
        int mTpId;

        public ServiceTests()
        {
            mSateId = TestDb.AddSate(mDataOp, "Astra", 9750, 10600);
            mTpId = TestDb.AddTp(mDataOp, mSateId, 11720, 27500);
        }

        /// <summary>
        /// Collects the name cell of each listed row, leaving out the grid's last row as the
        /// RowCount - 1 counts do.
        /// </summary>
        static List<string> GridNames(Form aForm, string aGrid)
        {
            DataGridView grid = TestDb.Get<DataGridView>(aForm, aGrid);
            return grid.Rows.Cast<DataGridViewRow>().Take(grid.RowCount - 1).Select(r => r.Cells["name"].Value.ToString()).ToList();
        }

        [Fact]
        public void AddServiceThroughTsSelectAudioAndCaDialogs()
        {
            // A second satellite shows that picking a transponder in FormTsSelect moves the new
            // service off the satellite and transponder the form was opened with.
            int asia = TestDb.AddSate(mDataOp, "Asia", 5150, 5750);
            int asiaTp = TestDb.AddTp(mDataOp, asia, 3840, 27500);
            FormServiceEdit form = new FormServiceEdit();
            form.mDataOp = mDataOp;
            form.mSateDbId = mSateId;
            form.mTsDbId = mTpId;
            form.Show();
            TestDb.SetText(form, "textBox_TsId", "7");
            TestDb.SetText(form, "textBox_ServiceId", "10");
            TestDb.SetText(form, "textBox_ServiceName", "Phoenix");
            TestDb.SetText(form, "comboBox_ServiceType", "Radio");
            TestDb.SetText(form, "textBox_ProviderName", "HK");
            TestDb.SetText(form, "comboBox_VideoFormat", "MPEG12");
            TestDb.SetText(form, "textBox_VideoPid", "100");
            TestDb.SetText(form, "textBox_PmtPid", "200");
            TestDb.SetText(form, "textBox_PcrPid", "100");
            // Marking the service scrambled makes the CA system entered below acceptable to
            // VerifyService.
            TestDb.Get<CheckBox>(form, "checkBox_Scrambled").Checked = true;
            TestDb.Answer<FormCaSystemEdit>(() => TestDb.Call(form, "AddCaSystem"), c =>
            {
                TestDb.SetText(c, "textBox_CaSystem", "Irdeto");
                TestDb.Call(c, "button_Ok_Click");
            });
            TestDb.Answer<FormAudioInfoEdit>(() => TestDb.Call(form, "AddAudio"), a =>
            {
                TestDb.SetText(a, "comboBox_AudioFormat", "AC3");
                TestDb.SetText(a, "textBox_AudioPid", "101");
                TestDb.SetText(a, "textBox_AudioLan", "chi");
                TestDb.Call(a, "button_Ok_Click");
            });
            // Row 1 of the satellite grid is Asia, and row 0 of the transponder grid is its only
            // transponder. Double-clicking picks that transponder and writes Asia into the edit
            // form.
            TestDb.Answer<FormTsSelect>(() => TestDb.Call(form, "button_TpSelect_Click"), t =>
            {
                TestDb.SelectRow(t, "dataGridView_Sate", 1);
                TestDb.SelectRow(t, "dataGridView_TS", 0);
                TestDb.Call(t, "dataGridView_TS_CellDoubleClick");
            });
            Assert.Equal("Asia", TestDb.Get<TextBox>(form, "textBox_Satellite").Text);

            Assert.True((bool)TestDb.Call(form, "SaveService"));
            form.Close();

            // The CA system is stored with a leading space and AC3 as the code "3". The typed 7
            // becomes the TS id, and the picked transponder becomes the TS db id.
            DataRow row = mDataOp.GetServiceBySateId(asia, 1, 2).Tables[0].Rows[0];
            Assert.Equal(new object[] { "Phoenix", "Radio", "YES", " Irdeto", "MPEG12", "3", "101", "chi", (long)asiaTp, 7L },
                new[] { row["Name"], row["Service Type"], row["Scrambled"], row["CA Systems"], row["Video Format"],
                    row["Audio Format"], row["Audio Pid"], row["Audio Language"], row["TS db id"], row["TS id"] });
        }

        [Fact]
        public void CaSystemDialogRefusesEmptyAndDuplicateEntries()
        {
            // Only the CA system list is exercised, so no satellite or transponder is set.
            FormServiceEdit form = new FormServiceEdit();
            form.mDataOp = mDataOp;
            form.Show();
            ListBox caList = TestDb.Get<ListBox>(form, "listBox_CaSystem");
            caList.Items.AddRange(new object[] { "Irdeto", "Nagra" });

            // Both refusals keep the dialog open with the message in label_error. An empty entry
            // is rejected before the duplicate check runs.
            TestDb.Answer<FormCaSystemEdit>(() => TestDb.Call(form, "AddCaSystem"), c =>
            {
                TestDb.Call(c, "button_Ok_Click");
                Assert.Equal("CA System is empty", TestDb.Get<Label>(c, "label_error").Text);
                TestDb.SetText(c, "textBox_CaSystem", "Nagra");
                TestDb.Call(c, "button_Ok_Click");
                Assert.Equal("CA System: Nagra is exist", TestDb.Get<Label>(c, "label_error").Text);
                Assert.True(c.Visible);
            });
            // The test sets no index, and the dialog opens on Irdeto, the first entry. Confirming
            // it unchanged is accepted, so an entry is not a duplicate of itself.
            TestDb.Answer<FormCaSystemEdit>(() => TestDb.Call(form, "ModifyCaSystem"), c =>
            {
                Assert.Equal("Irdeto", TestDb.Get<TextBox>(c, "textBox_CaSystem").Text);
                TestDb.Call(c, "button_Ok_Click");
                Assert.False(c.Visible);
            });
            caList.SelectedIndex = 1;
            TestDb.Answer<FormCaSystemEdit>(() => TestDb.Call(form, "ModifyCaSystem"), c =>
            {
                TestDb.SetText(c, "textBox_CaSystem", "Conax");
                TestDb.Call(c, "button_Ok_Click");
            });

            // Nagra is replaced in place by Conax, and the refused adds left nothing behind.
            Assert.Equal(new object[] { "Irdeto", "Conax" }, caList.Items.Cast<object>().ToArray());
            form.Close();
        }

        [Fact]
        public void VerifyServiceRefusesEachWrongField()
        {
            // Each case builds a valid service, applies one change and verifies it without
            // storing, so cases do not affect each other. The bool chooses between the rules for a
            // new service and those for an edit.
            Func<Action<ServiceInfo>, bool, string> verify = (change, isModify) =>
            {
                ServiceInfo service = TestDb.NewService(mDataOp, mSateId, mTpId, "BBC", 1);
                change(service);
                return service.VerifyService(isModify);
            };

            Assert.Null(verify(s => { }, false));
            Assert.Equal("service name is null", verify(s => s.mServiceName = "", false));
            // The tests store service types 1 and 2; type 3 is refused.
            Assert.Equal("service type is not correct", verify(s => s.mServiceType = 3, false));
            Assert.Equal("TS is not exist", verify(s => s.mTsDbId = 999, false));
            Assert.Equal("satellite is not exist", verify(s => s.mSateDbId = 999, false));
            // NewService gives the order right after the current highest. An order of 5 is refused
            // for a new service but accepted when modifying.
            Assert.Equal("channel order is not correct", verify(s => s.mChannelOrder = 5, false));
            Assert.Null(verify(s => s.mChannelOrder = 5, true));
            // A CA system on an unscrambled service is refused, while the same value with
            // mScrambled set to 1 passes.
            Assert.Equal("ca system is not correct", verify(s => s.mCaSystem = " Irdeto", false));
            Assert.Null(verify(s => { s.mCaSystem = " Irdeto"; s.mScrambled = 1; }, false));
            Assert.Equal("video pid is not correct", verify(s => s.mVideoPid = 0, false));
            Assert.Equal("video format is not correct", verify(s => s.mVideoFormat = 11, false));
            // Two audio PIDs against NewService's single format and language are refused.
            Assert.Equal("audio info is not correct", verify(s => s.mAudioPid = "101 102", false));
        }

        [Fact]
        public void DeleteServiceRemovesItAndItsGroupLinks()
        {
            int bbc = TestDb.AddService(mDataOp, mSateId, mTpId, "BBC", 1);
            TestDb.AddService(mDataOp, mSateId, mTpId, "CNN", 1);
            mDataOp.AddGroup("News");
            int group = TestDb.LastId(mDataOp.GetGroupById(-1));
            mDataOp.AddServiceIntoGroup(bbc, group);
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);

            // The test selects no row, so BBC in the first row is deleted along with its group
            // link. No dialog is arranged, so the handler must not ask.
            TestDb.Call(mainForm, "button_ServiceDel_Click");

            Assert.Equal(new[] { "CNN" }, GridNames(mainForm, "dataGridView_Service"));
            Assert.False(mDataOp.IsServiceInGroup(-1, group));
            mainForm.Close();
        }

        [Fact]
        public void UpAndDownMoveTheServiceAndKeepItSelected()
        {
            foreach (string name in new[] { "A", "B", "C" })
            {
                TestDb.AddService(mDataOp, mSateId, mTpId, name, 1);
            }
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);
            DataGridView grid = TestDb.Get<DataGridView>(mainForm, "dataGridView_Service");
            // C, the last row, becomes current.
            TestDb.SelectRow(mainForm, "dataGridView_Service", 2);

            // A B C becomes A C B with C current at index 1, then C A B. A third Up at the top
            // changes nothing, so two Downs give A C B and then A B C.
            TestDb.Call(mainForm, "button_ServiceUp_Click");
            Assert.Equal(new[] { "A", "C", "B" }, GridNames(mainForm, "dataGridView_Service"));
            Assert.Equal(1, grid.CurrentRow.Index);
            TestDb.Call(mainForm, "button_ServiceUp_Click");
            Assert.Equal(new[] { "C", "A", "B" }, GridNames(mainForm, "dataGridView_Service"));
            TestDb.Call(mainForm, "button_ServiceUp_Click");
            TestDb.Call(mainForm, "button_ServiceDown_Click");
            TestDb.Call(mainForm, "button_ServiceDown_Click");
            Assert.Equal(new[] { "A", "B", "C" }, GridNames(mainForm, "dataGridView_Service"));
            // A Down at the bottom changes nothing. Afterwards the stored orders are 1, 2 and 3,
            // with no gaps or repeats.
            TestDb.Call(mainForm, "button_ServiceDown_Click");
            Assert.Equal(new object[] { 1L, 2L, 3L }, mDataOp.QueryServiceById(-1, 1, 3).Tables[0].Rows.Cast<DataRow>().Select(r => r["Chan Order"]).ToArray());
            mainForm.Close();
        }

        [Fact]
        public void QueryFillsTheServiceGridAndCancelLeavesIt()
        {
            TestDb.AddService(mDataOp, mSateId, mTpId, "BBC", 1);
            TestDb.AddService(mDataOp, mSateId, mTpId, "CNN", 1);
            TestDb.AddService(mDataOp, mSateId, mTpId, "BBC Radio", 2);
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);

            // Before any query the grid lists BBC and CNN but not the type 2 BBC Radio, and
            // cancelling the query dialog keeps that list.
            TestDb.Answer<FormServiceQuerySet>(() => TestDb.Call(mainForm, "button_ServiceQuery_Click"), q => TestDb.Call(q, "button_Cancel_Click"));
            Assert.Equal(new[] { "BBC", "CNN" }, GridNames(mainForm, "dataGridView_Service"));

            // Querying "BB" lists both BBC services, the radio one included, so the name match is
            // partial and spans service types.
            TestDb.Answer<FormServiceQuerySet>(() => TestDb.Call(mainForm, "button_ServiceQuery_Click"), q =>
            {
                TestDb.SetText(q, "textBox_ServiceName", "BB");
                TestDb.Call(q, "button_Ok_Click");
            });
            Assert.Equal(new[] { "BBC", "BBC Radio" }, GridNames(mainForm, "dataGridView_Service"));
            mainForm.Close();
        }
    }
}
