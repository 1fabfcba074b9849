/*
 * Tests group editing through MainForm and its dialogs against a new database for each test. The
 * constructor seeds one satellite and transponder, the services BBC and CNN, and the groups News
 * and Sport, with only BBC linked to News. Each test runs form handlers by name through TestDb
 * helpers. It then checks both the controls and the rows that DataOperate reads back.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DtvPcEdit.Tests
{
    public class GroupTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this initializer and the constructor give
        /// each test its own seeded database.
        /// </summary>
        DataOperate mDataOp = TestDb.Create();
        int mBbcId;
        int mCnnId;
        int mNewsId;
        int mSportId;

        public GroupTests()
        {
            int sate = TestDb.AddSate(mDataOp, "Astra", 9750, 10600);
            int tp = TestDb.AddTp(mDataOp, sate, 11720, 27500);
            mBbcId = TestDb.AddService(mDataOp, sate, tp, "BBC", 1);
            mCnnId = TestDb.AddService(mDataOp, sate, tp, "CNN", 1);
            mDataOp.AddGroup("News");
            // Passing -1 lists every group, as the row count after the delete test shows, so the
            // id of the group just added is read from that list.
            mNewsId = TestDb.LastId(mDataOp.GetGroupById(-1));
            mDataOp.AddGroup("Sport");
            mSportId = TestDb.LastId(mDataOp.GetGroupById(-1));
            mDataOp.AddServiceIntoGroup(mBbcId, mNewsId);
        }

        [Fact]
        public void RenameOpensWithTheGroupsNameAndADuplicateNameIsRefused()
        {
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);
            // Row 1 is Sport, the second group added, as the name in the rename dialog confirms.
            TestDb.SelectRow(mainForm, "dataGridView_Group", 1);
            TestDb.Answer<FormFavEdit>(() => TestDb.Call(mainForm, "button_GroupRename_Click"), f =>
            {
                Assert.Equal("Sport", TestDb.Get<TextBox>(f, "textBox_FavName").Text);
                Assert.Equal(mSportId, TestDb.Get<int>(f, "mGroupId"));
            });
            mainForm.Close();

            // The second argument is a group left out of the check: Sport does not clash with
            // itself, while News is found whether -1 or Sport's id is excluded.
            Assert.True(mDataOp.GroupNameIsExist("News", -1));
            Assert.True(mDataOp.GroupNameIsExist("News", mSportId));
            Assert.False(mDataOp.GroupNameIsExist("Sport", mSportId));
            mDataOp.ModifyGroupName(mSportId, "Sports");
            Assert.Equal("Sports", mDataOp.GetGroupById(mSportId).Tables[0].Rows[0]["name"]);
        }

        [Fact]
        public void DeleteGroupRemovesItAndItsLinks()
        {
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);
            // With no row chosen, the first group, News, is current, and its only channel is BBC.
            Assert.Equal("BBC", TestDb.Get<DataGridView>(mainForm, "dataGridView_GroupService").Rows[0].Cells["name"].Value);

            TestDb.Call(mainForm, "button_GroupDel_Click");

            // Only Sport is left, and no service at all (-1) is still linked to News.
            Assert.Equal(mSportId, TestDb.LastId(mDataOp.GetGroupById(-1)));
            Assert.Equal(1, mDataOp.GetGroupById(-1).Tables[0].Rows.Count);
            Assert.False(mDataOp.IsServiceInGroup(-1, mNewsId));
            mainForm.Close();
        }

        [Fact]
        public void ChannelsAreAddedThroughChannelSelectAndRemoved()
        {
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);
            DataGridView channels = TestDb.Get<DataGridView>(mainForm, "dataGridView_GroupService");

            TestDb.Answer<FormChannelSelect>(() => TestDb.Call(mainForm, "button_GroupServiceAdd_Click"), c =>
            {
                DataGridView list = TestDb.Get<DataGridView>(c, "dataGridView_ChannelList");
                // BBC is green because it is already in News; CNN in row 1 is the one picked by
                // the double click.
                Assert.Equal(Color.Green, list.Rows[0].DefaultCellStyle.BackColor);
                TestDb.SelectRow(c, "dataGridView_ChannelList", 1);
                TestDb.Call(c, "dataGridView_ChannelList_CellDoubleClick", new DataGridViewCellEventArgs(1, 1));
            });
            // RowCount minus one counts the group's channels, so the grid holds one row beyond
            // them.
            Assert.Equal(2, channels.RowCount - 1);
            Assert.True(mDataOp.IsServiceInGroup(mCnnId, mNewsId));

            TestDb.SelectRow(mainForm, "dataGridView_GroupService", 0);
            TestDb.Call(mainForm, "button_GroupServiceDel_Click");
            // Removing BBC from row 0 moves CNN to the top.
            Assert.Equal("CNN", channels.Rows[0].Cells["name"].Value);
            Assert.Equal(1, channels.RowCount - 1);
            Assert.False(mDataOp.IsServiceInGroup(mBbcId, mNewsId));
            mainForm.Close();
        }

        [Fact]
        public void GroupListMarksTheGroupsThatHoldTheService()
        {
            MainForm mainForm = TestDb.ShowMainForm(mDataOp);

            TestDb.Answer<FormGroupList>(() => TestDb.Call(mainForm, "button_ServiceFav_Click"), g =>
            {
                DataGridView groups = TestDb.Get<DataGridView>(g, "dataGridView_Group");
                // The list opens for the current service, BBC, so only News, which holds it, is
                // marked green.
                Assert.Equal(Color.Green, groups.Rows[0].DefaultCellStyle.BackColor);
                Assert.NotEqual(Color.Green, groups.Rows[1].DefaultCellStyle.BackColor);
            });
            mainForm.Close();
        }
    }
}
