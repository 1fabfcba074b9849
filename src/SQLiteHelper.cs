using System;
using System.Data;
using System.Data.SQLite;

namespace DtvPcEdit
{
    /// <summary>
    /// Runs SQL text against one SQLite database. Each call opens its own connection and closes
    /// it again, so the file is not held open between calls. SQL errors come out as
    /// SQLiteException.
    /// </summary>
    public class SQLiteHelper
    {
        private String mConnectString;

        public SQLiteHelper(String aConnectString)
        {
            mConnectString = aConnectString;
        }

        public DataSet GetDs(String aSQL)
        {
            DataSet ds = new DataSet();
            using (SQLiteConnection conn = new SQLiteConnection(mConnectString))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(aSQL, conn))
            {
                adapter.Fill(ds);
            }
            return ds;
        }

        public int Execute(String aSQL)
        {
            using (SQLiteConnection conn = new SQLiteConnection(mConnectString))
            using (SQLiteCommand cmd = new SQLiteCommand(aSQL, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
