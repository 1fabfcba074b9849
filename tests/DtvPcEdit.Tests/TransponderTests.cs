/*
 * Tests transponder handling on two seeded satellites with different LNB values. FormTsEdit is
 * used for adding and editing, and DataOperate.IsTpExist for the duplicate check. TpInfo's
 * frequency and symbol rate ranges are checked, along with deletion from the main window with and
 * without services. Values are typed and shown in thousandths of what is stored, so 3840 is stored
 * as 3840000.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace DtvPcEdit.Tests
{
    public class TransponderTests
    {
        DataOperate mDataOp = TestDb.Create();
        int mKuSateId;
        int mCSateId;

        public TransponderTests()
        {
            // Astra is added first, so it is row 0 of the satellite grids and Asia is row 1.
            mKuSateId = TestDb.AddSate(mDataOp, "Astra", 9750, 10600);
            mCSateId = TestDb.AddSate(mDataOp, "Asia", 5150, 5750);
        }

        DataRow Tp(int aTpId)
        {
            return mDataOp.GetTPByID(aTpId).Tables[0].Rows[0];
        }

        [Fact]
        public void AddTransponderStartsOnTheSelectedSatelliteAndStoresThousandTimesTheTypedValues()
        {
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);
            // Selecting row 1 makes Asia current, and the add dialog starts on it.
            TestDb.SelectRow(mainForm, "dataGridView_Sate", 1);

            TestDb.Answer<FormTsEdit>(() => TestDb.Call(mainForm, "button_TpAdd_Click"), f =>
            {
                Assert.Equal("Asia", TestDb.Get<TextBox>(f, "textBox_Satellite").Text);
                TestDb.SetText(f, "textBox_Frequency", "3840");
                TestDb.SetText(f, "textBox_SymbolRate", "27500");
                TestDb.SetText(f, "comboBox_Polarity", "H");
                TestDb.Call(f, "button_Ok_Click");
                Assert.False(f.Visible);
            });

            // The typed 3840 and 27500 are stored as 3840000 and 27500000, and the main
            // transponder grid then lists the new entry.
            DataTable tps = mDataOp.GetTpBySateId(mCSateId, 2).Tables[0];
            Assert.Equal(new object[] { 3840000L, 27500000L, "H" }, new[] { tps.Rows[0]["freq"], tps.Rows[0]["symb"], tps.Rows[0]["Polarity"] });
            Assert.Equal(1, TestDb.Get<DataGridView>(mainForm, "dataGridView_TP").RowCount - 1);
            mainForm.Close();
        }

        [Fact]
        public void EditTransponderLoadsItsRowAndMovesToTheSatellitePickedInFormSateSelect()
        {
            int tp = TestDb.AddTp(mDataOp, mCSateId, 3840, 27500);
            FormTsEdit form = new FormTsEdit();
            form.mDataOp = mDataOp;
            form.mIsModify = true;
            form.mTsDbId = tp;
            form.Show();
            // AddTp sets no polarity, and the form shows V for the stored row.
            Assert.Equal(new[] { "3840", "27500", "V", "Asia" }, new[] { TestDb.Get<TextBox>(form, "textBox_Frequency").Text,
                TestDb.Get<TextBox>(form, "textBox_SymbolRate").Text, TestDb.Get<ComboBox>(form, "comboBox_Polarity").Text,
                TestDb.Get<TextBox>(form, "textBox_Satellite").Text });

            // Row 0 of FormSateSelect is Astra. Double-clicking picks it and writes its name into
            // the edit form, and 11720 is then in range for the new satellite.
            TestDb.Answer<FormSateSelect>(() => TestDb.Call(form, "button_SateSelect_Click"), s =>
            {
                TestDb.SelectRow(s, "dataGridView_Sate", 0);
                TestDb.Call(s, "dataGridView_Sate_CellDoubleClick");
            });
            Assert.Equal("Astra", TestDb.Get<TextBox>(form, "textBox_Satellite").Text);
            TestDb.SetText(form, "textBox_Frequency", "11720");
            TestDb.Call(form, "button_Ok_Click");

            Assert.False(form.Visible);
            // Frequency(MHz) reports the stored frequency divided by a thousand.
            Assert.Equal(new object[] { 11720L, (long)mKuSateId }, new[] { Tp(tp)["Frequency(MHz)"], Tp(tp)["Satellite db id"] });
        }

        [Fact]
        public void OnlyAnotherTransponderWithTheSameFrequencyAndPolarityOnTheSatelliteExists()
        {
            int tp = TestDb.AddTp(mDataOp, mKuSateId, 11720, 27500);
            // IsTpExist is called on DataOperate itself, so this TpInfo has no mDataOp. mDbId of
            // -1 is what AddTp uses for a new transponder.
            TpInfo info = new TpInfo();
            info.mDbId = -1;
            info.mSateDbId = mKuSateId;
            info.mFrequency = 12000000;
            Assert.False(mDataOp.IsTpExist(info));
            info.mFrequency = 11720000;
            // The same satellite and frequency as the stored transponder counts as existing, with
            // polarity unset in both. Once mDbId names that transponder itself, it no longer
            // counts.
            Assert.True(mDataOp.IsTpExist(info));
            info.mDbId = tp;
            Assert.False(mDataOp.IsTpExist(info));
        }

        [Fact]
        public void TransponderOutsideTheLnbRangeOrSymbolRateRangeIsRefused()
        {
            int tp = TestDb.AddTp(mDataOp, mCSateId, 3840, 27500);
            TpInfo info = new TpInfo();
            info.mDataOp = mDataOp;
            info.mDbId = tp;
            info.mSateDbId = mCSateId;
            info.mSymbolRate = 27500000;

            // The allowed frequency range depends on the satellite. 4801 MHz exceeds Asia's
            // 3000–4800, and after switching to Astra, 10699 falls below 10700–12750.
            info.mFrequency = 4801000;
            Assert.Equal("Frequency is invalid, must between(3000--4800)", info.Modify());
            info.mSateDbId = mKuSateId;
            info.mFrequency = 10699000;
            Assert.Equal("Frequency is invalid, must between(10700--12750)", info.Modify());
            // 12750 is the inclusive upper bound and passes, so the symbol rate is checked next.
            // Both 999 and 45001 fall outside 1000–45000, refused by Modify and Add alike.
            info.mFrequency = 12750000;
            info.mSymbolRate = 999000;
            Assert.Equal("Symbol Rate is invalid, must between(1000--45000)", info.Modify());
            info.mSymbolRate = 45001000;
            Assert.Equal("Symbol Rate is invalid, must between(1000--45000)", info.Add());
            // None of the refused calls changed the stored row.
            Assert.Equal(3840L, Tp(tp)["Frequency(MHz)"]);

            // 45000 is inclusive too, so this Modify succeeds and writes 12750 MHz.
            info.mSymbolRate = 45000000;
            Assert.Null(info.Modify());
            Assert.Equal(12750L, Tp(tp)["Frequency(MHz)"]);
        }

        [Fact]
        public void DeleteTransponderWithServicesAsksThenRemovesThemAndTheirLinks()
        {
            int tp = TestDb.AddTp(mDataOp, mKuSateId, 11720, 27500);
            int keep = TestDb.AddTp(mDataOp, mKuSateId, 12000, 27500);
            int service = TestDb.AddService(mDataOp, mKuSateId, tp, "BBC", 1);
            TestDb.AddService(mDataOp, mKuSateId, keep, "CNN", 1);
            mDataOp.AddGroup("News");
            int group = TestDb.LastId(mDataOp.GetGroupById(-1));
            mDataOp.AddServiceIntoGroup(service, group);
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);

            // The first transponder, carrying BBC, is the current row. Because it has a service,
            // deleting it opens FormDeleteTp, and button_Del_Click confirms.
            TestDb.Answer<FormDeleteTp>(() => TestDb.Call(mainForm, "button_TpDel_Click"), d => TestDb.Call(d, "button_Del_Click"));

            // The other transponder and its CNN service survive, while BBC and its group link are
            // gone.
            Assert.Equal(keep, TestDb.LastId(mDataOp.GetTPByID(-1)));
            Assert.Equal(1, mDataOp.GetTPByID(-1).Tables[0].Rows.Count);
            Assert.Equal("CNN", mDataOp.QueryServiceById(-1, 2, 3).Tables[0].Rows[0]["name"]);
            Assert.Equal(1, mDataOp.QueryServiceById(-1, 2, 3).Tables[0].Rows.Count);
            Assert.False(mDataOp.IsServiceInGroup(-1, group));
            mainForm.Close();
        }

        [Fact]
        public void TransponderWithoutServicesIsDeletedAtOnce()
        {
            TestDb.AddTp(mDataOp, mKuSateId, 11720, 27500);
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);

            // No dialog is arranged, so a transponder without services must be deleted without
            // asking.
            TestDb.Call(mainForm, "button_TpDel_Click");

            Assert.Equal(0, mDataOp.GetTPByID(-1).Tables[0].Rows.Count);
            mainForm.Close();
        }
    }
}
