/*
 * Drives satellite handling end to end against a real database. Satellites, transponders, services
 * and group links are seeded through TestDb. The main window and its dialogs are then worked by
 * calling their private handlers, and the outcome is read back from the grids or through
 * DataOperate queries. Modal dialogs are answered with TestDb.Answer, which runs the answer inside
 * the dialog's own modal loop. Each test that shows a MainForm closes it at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace DtvPcEdit.Tests
{
    public class SatelliteTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own freshly created
        /// database file.
        /// </summary>
        DataOperate mDataOp = TestDb.Create();

        /// <summary>
        /// Reads the stored row for a satellite id; an id with no row makes Rows[0] throw.
        /// </summary>
        DataRow Sate(int aSateId)
        {
            return mDataOp.GetSateById(aSateId).Tables[0].Rows[0];
        }

        [Fact]
        public void OpeningADatabaseListsSatellitesAndTheSelectedOnesTransponders()
        {
            int astra = TestDb.AddSate(mDataOp, "Astra", 9750, 10600);
            int asia = TestDb.AddSate(mDataOp, "Asia", 5150, 5750);
            TestDb.AddTp(mDataOp, astra, 11720, 27500);
            TestDb.AddTp(mDataOp, asia, 3840, 27500);
            TestDb.AddTp(mDataOp, asia, 4000, 27500);

            // When the window opens, Astra, the first satellite, is current, so the transponder
            // grid starts with its one transponder; these tests count listed rows as RowCount - 1.
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);
            DataGridView sateGrid = TestDb.Get<DataGridView>(mainForm, "dataGridView_Sate");
            DataGridView tpGrid = TestDb.Get<DataGridView>(mainForm, "dataGridView_TP");
            Assert.Equal(new object[] { "Astra", "Asia" }, new[] { sateGrid.Rows[0].Cells[1].Value, sateGrid.Rows[1].Cells[1].Value });
            Assert.False(sateGrid.Columns[0].Visible);
            Assert.Equal(1, tpGrid.RowCount - 1);

            // Making Asia current reloads the transponder grid with its two entries. AddTp stored
            // 3840 as 3840000, but the column reports 3840 as a long.
            TestDb.SelectRow(mainForm, "dataGridView_Sate", 1);
            Assert.Equal(2, tpGrid.RowCount - 1);
            Assert.Equal(3840L, tpGrid.Rows[0].Cells["Frequency(MHz)"].Value);
            mainForm.Close();
        }

        [Fact]
        public void AddSatelliteStoresTheDialogFieldsAsCodes()
        {
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);
            // The dialog hides itself once button_Ok_Click accepts the input, and the Visible
            // check inside the answer confirms it.
            TestDb.Answer<FormSateEdit>(() => TestDb.Call(mainForm, "button_SateAdd_Click"), f =>
            {
                TestDb.SetText(f, "textBox_SateName", "Hotbird");
                TestDb.SetText(f, "textBox_LowLNB", "9750");
                TestDb.SetText(f, "textBox_HighLNB", "10600");
                TestDb.SetText(f, "comboBox_22KHZ", "AUTO");
                TestDb.SetText(f, "comboBox_LNBPower", "H/V");
                TestDb.SetText(f, "textBox_SateLongitude", "130");
                TestDb.Get<CheckBox>(f, "checkBox_Selected").Checked = true;
                TestDb.Call(f, "button_Ok_Click");
                Assert.False(f.Visible);
            });

            DataGridView sateGrid = TestDb.Get<DataGridView>(mainForm, "dataGridView_Sate");
            // Hotbird is the only satellite, so it is row 0. Its db_id cell is used to read the
            // stored row back.
            Assert.Equal("Hotbird", sateGrid.Rows[0].Cells["Satellite Name"].Value);
            DataRow row = Sate(Convert.ToInt32(sateGrid.Rows[0].Cells["db_id"].Value));
            // Integer columns come back as long, and the checked box is stored as "YES".
            Assert.Equal(new object[] { 10600L, 9750L, "AUTO", "H/V", 130L, "YES" },
                new[] { row["High LNB Frequency"], row["Low LNB Frequency"], row["22KHZ"], row["LNB Power"], row["Satellite Longitude"], row["Selected"] });
            mainForm.Close();
        }

        [Fact]
        public void EditSatelliteLoadsItsRowAndSavesTheChange()
        {
            int asia = TestDb.AddSate(mDataOp, "Asia", 5150, 5750);
            // SateInfo.Modify returns null on success. It stores the combo values 1 and 2 and the
            // longitude 1055, so the form has non-default values to load.
            SateInfo stored = new SateInfo();
            stored.mDataOp = mDataOp;
            stored.mDbId = asia;
            stored.mSatelliteName = "Asia";
            stored.mlof_lo = 5150;
            stored.mlof_hi = 5750;
            stored.m22KHZ = 1;
            stored.mLNBPower = 2;
            stored.mSatelliteLongitude = 1055;
            Assert.Null(stored.Modify());

            FormSateEdit form = new FormSateEdit();
            form.mDataOp = mDataOp;
            form.mIsModify = true;
            form.mSateDbId = asia;
            form.Show();
            // With mIsModify and the id set, Show fills the form from the stored row: numbers as
            // text and both combo boxes by index.
            Assert.Equal(new object[] { "Asia", "5150", "5750", 1, 2, "1055" }, new object[] {
                TestDb.Get<TextBox>(form, "textBox_SateName").Text, TestDb.Get<TextBox>(form, "textBox_LowLNB").Text,
                TestDb.Get<TextBox>(form, "textBox_HighLNB").Text, TestDb.Get<ComboBox>(form, "comboBox_22KHZ").SelectedIndex,
                TestDb.Get<ComboBox>(form, "comboBox_LNBPower").SelectedIndex, TestDb.Get<TextBox>(form, "textBox_SateLongitude").Text });
            // Only the name changes. The check on the low LNB, 5150, shows untouched fields are
            // written back as loaded.
            TestDb.SetText(form, "textBox_SateName", "AsiaSat");
            TestDb.Call(form, "button_Ok_Click");

            Assert.False(form.Visible);
            Assert.Equal(new object[] { "AsiaSat", "OFF", "OFF", 5150L }, new[] { Sate(asia)["Satellite Name"], Sate(asia)["22KHZ"], Sate(asia)["LNB Power"], Sate(asia)["Low LNB Frequency"] });
        }

        [Fact]
        public void DuplicateSatelliteNameIsRefusedButAnEditedSatelliteMayKeepItsOwn()
        {
            TestDb.AddSate(mDataOp, "Astra", 9750, 10600);
            int asia = TestDb.AddSate(mDataOp, "Asia", 5150, 5750);
            SateInfo sate = new SateInfo();
            sate.mDataOp = mDataOp;
            sate.mSatelliteName = "Astra";

            // Add refuses a name that another satellite already holds, returning this message
            // instead of inserting.
            Assert.Equal("This satellite is exist", sate.Add());
            // Pointing the same SateInfo at Asia's id turns the call into an edit. Renaming Asia
            // to Astra is refused, while keeping Asia's own name passes.
            sate.mDbId = asia;
            Assert.Equal("This satellite is exist", sate.Modify());
            sate.mSatelliteName = "Asia";
            Assert.Null(sate.Modify());
            // Two rows remain, so neither refused call inserted anything and the accepted Modify
            // updated in place.
            Assert.Equal(2, mDataOp.GetTotalSate().Tables[0].Rows.Count);
        }

        /// <summary>
        /// Gives the satellite one of each kind of dependent row: a transponder, a service and a
        /// group holding that service.
        /// </summary>
        void SeedSatelliteWithChildren(out int aSateId, out int aGroupId)
        {
            aSateId = TestDb.AddSate(mDataOp, "Astra", 9750, 10600);
            int tp = TestDb.AddTp(mDataOp, aSateId, 11720, 27500);
            int service = TestDb.AddService(mDataOp, aSateId, tp, "BBC", 1);
            mDataOp.AddGroup("News");
            // The last row of GetGroupById(-1) is the group just added.
            aGroupId = TestDb.LastId(mDataOp.GetGroupById(-1));
            mDataOp.AddServiceIntoGroup(service, aGroupId);
        }

        [Fact]
        public void DeleteSatelliteAsksThenRemovesItsTranspondersServicesAndLinks()
        {
            int sate, group;
            SeedSatelliteWithChildren(out sate, out group);
            // Asia is added after Astra, so Astra stays the current row and is the one deleted.
            int keep = TestDb.AddSate(mDataOp, "Asia", 5150, 5750);
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);

            // Because Astra has a transponder, deleting it opens FormDeleteSate listing that
            // transponder, and button_Del_Click confirms.
            TestDb.Answer<FormDeleteSate>(() => TestDb.Call(mainForm, "button_SateDel_Click"), d =>
            {
                Assert.Equal(1, TestDb.Get<DataGridView>(d, "dataGridView_TP").RowCount - 1);
                TestDb.Call(d, "button_Del_Click");
            });

            // Only Asia remains; no transponder, service or group link survives.
            Assert.Equal(keep, TestDb.LastId(mDataOp.GetTotalSate()));
            Assert.Equal(1, mDataOp.GetTotalSate().Tables[0].Rows.Count);
            Assert.Equal(0, mDataOp.GetTPByID(-1).Tables[0].Rows.Count);
            Assert.Equal(0, mDataOp.QueryServiceById(-1, 2, 3).Tables[0].Rows.Count);
            Assert.False(mDataOp.IsServiceInGroup(-1, group));
            mainForm.Close();
        }

        [Fact]
        public void CancelledSatelliteDeleteKeepsEverything()
        {
            int sate, group;
            SeedSatelliteWithChildren(out sate, out group);
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);

            TestDb.Answer<FormDeleteSate>(() => TestDb.Call(mainForm, "button_SateDel_Click"), d => TestDb.Call(d, "button_Cancel_Click"));

            Assert.Equal(1, mDataOp.GetTotalSate().Tables[0].Rows.Count);
            Assert.Equal(1, mDataOp.GetServiceCountBySateId(sate));
            Assert.True(mDataOp.IsServiceInGroup(-1, group));
            mainForm.Close();
        }

        [Fact]
        public void SatelliteWithoutTranspondersIsDeletedAtOnce()
        {
            TestDb.AddSate(mDataOp, "Astra", 9750, 10600);
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);

            // No Answer is arranged, so the handler must finish without a modal dialog: a
            // satellite with no transponders is deleted straight away and the grid is refreshed.
            TestDb.Call(mainForm, "button_SateDel_Click");

            Assert.Equal(0, mDataOp.GetTotalSate().Tables[0].Rows.Count);
            Assert.Equal(0, TestDb.Get<DataGridView>(mainForm, "dataGridView_Sate").RowCount - 1);
            mainForm.Close();
        }
    }
}
