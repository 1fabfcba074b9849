using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DtvPcEdit.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Opens()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string db = Path.Combine(dir, "dtv.db");
            new SQLiteHelper("Data Source=" + db).Execute(File.ReadAllText("schema.sql"));
            DataOperate op = new DataOperate();
            op.ConnectDB("Data Source=" + db);
            MainForm mf = new MainForm();
            mf.mDataOp = op;
            mf.Show();
            Assert.Equal(0, op.GetTotalSate().Tables[0].Rows.Count);
            mf.Close();
        }
    }
}
