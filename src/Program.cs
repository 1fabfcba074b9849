/*
 * Starts the editor: it takes a database path from the command line or a file dialog, connects a
 * DataOperate to that SQLite file, gives it to the main form and runs the form's message loop.
 */
using System;
using System.Windows.Forms;

namespace DtvPcEdit
{
    static class Program
    {
        /// <summary>
        /// The database path is the first argument; without one, a file dialog asks for it.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string strDbPath;
            if (args.Length > 0)
            {
                strDbPath = args[0];
            }
            else
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Database (*.db)|*.db|All files (*.*)|*.*";
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    // Cancelling the dialog ends the program before any database is opened.
                    return;
                }
                strDbPath = ofd.FileName;
            }

            DataOperate dataOp = new DataOperate();
            dataOp.ConnectDB("Data Source=" + strDbPath);
            MainForm mainForm = new MainForm();
            // The data layer is set before Application.Run, which shows the form and blocks until
            // it closes.
            mainForm.mDataOp = dataOp;
            Application.Run(mainForm);
        }
    }
}
