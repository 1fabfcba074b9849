using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DtvPcEdit.Tests
{
    /// <summary>
    /// A fresh database made from src/schema.sql in a temporary folder, with the program's own
    /// DataOperate connected to it, plus ways to reach the forms' private controls and handlers.
    /// </summary>
    public static class TestDb
    {
        public static DataOperate Create()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dtvpcedit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string connect = "Data Source=" + Path.Combine(dir, "dtv.db");
            new SQLiteHelper(connect).Execute(File.ReadAllText("schema.sql"));
            DataOperate dataOp = new DataOperate();
            dataOp.ConnectDB(connect);
            return dataOp;
        }

        /// <summary>
        /// Adds a satellite through SateInfo, as FormSateEdit does, and returns its db_id.
        /// </summary>
        public static int AddSate(DataOperate aDataOp, string aName, int aLow, int aHigh)
        {
            SateInfo sate = new SateInfo();
            sate.mDataOp = aDataOp;
            sate.mSatelliteName = aName;
            sate.mlof_lo = aLow;
            sate.mlof_hi = aHigh;
            Assert(sate.Add());
            return LastId(aDataOp.GetTotalSate());
        }

        /// <summary>
        /// Adds a transponder through TpInfo, frequency and symbol rate in the grid's unit.
        /// </summary>
        public static int AddTp(DataOperate aDataOp, int aSateId, int aFrequency, int aSymbolRate)
        {
            TpInfo tp = new TpInfo();
            tp.mDataOp = aDataOp;
            tp.mDbId = -1;
            tp.mSateDbId = aSateId;
            tp.mFrequency = aFrequency * 1000;
            tp.mSymbolRate = aSymbolRate * 1000;
            Assert(tp.Add());
            return LastId(aDataOp.GetTpBySateId(aSateId, 1));
        }

        /// <summary>
        /// A service that passes VerifyService: one audio track, not scrambled.
        /// </summary>
        public static ServiceInfo NewService(DataOperate aDataOp, int aSateId, int aTpId, string aName, int aType)
        {
            ServiceInfo service = new ServiceInfo();
            service.mDataOp = aDataOp;
            service.mSateDbId = aSateId;
            service.mTsDbId = aTpId;
            service.mServiceName = aName;
            service.mServiceType = aType;
            service.mProviderName = "prov";
            service.mCaSystem = "";
            service.mVideoPid = 100;
            service.mVideoFormat = 2;
            service.mAudioFormat = "3";
            service.mAudioPid = "101";
            service.mAudioLan = "eng";
            service.mChannelOrder = aDataOp.GetMaxChannelOrder() + 1;
            return service;
        }

        public static int AddService(DataOperate aDataOp, int aSateId, int aTpId, string aName, int aType)
        {
            ServiceInfo service = NewService(aDataOp, aSateId, aTpId, aName, aType);
            Assert(service.VerifyService(false));
            Assert(service.Add());
            return LastId(aDataOp.QueryServiceByName(aName, 2, 3));
        }

        public static int LastId(DataSet aDS)
        {
            DataRowCollection rows = aDS.Tables[0].Rows;
            return Convert.ToInt32(rows[rows.Count - 1]["db_id"]);
        }

        static void Assert(string aResult)
        {
            if (aResult != null)
            {
                throw new InvalidOperationException(aResult);
            }
        }

        public static T Get<T>(object aForm, string aName)
        {
            return (T)aForm.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(aForm);
        }

        public static object Call(object aForm, string aName, EventArgs aArgs = null)
        {
            MethodInfo method = aForm.GetType().GetMethod(aName, BindingFlags.Instance | BindingFlags.NonPublic);
            object[] args = method.GetParameters().Length == 0 ? new object[0] : new object[] { null, aArgs };
            try
            {
                return method.Invoke(aForm, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void SetText(object aForm, string aName, string aText)
        {
            Get<Control>(aForm, aName).Text = aText;
        }

        /// <summary>
        /// Shows the main window on aDataOp, as Program.Main does with Application.Run.
        /// </summary>
        public static MainForm ShowMainForm(DataOperate aDataOp)
        {
            MainForm mainForm = new MainForm();
            mainForm.mDataOp = aDataOp;
            mainForm.Show();
            return mainForm;
        }

        /// <summary>
        /// Makes row aRow of the named grid the current one, as a click on it does.
        /// </summary>
        public static void SelectRow(Form aForm, string aGrid, int aRow)
        {
            DataGridView grid = Get<DataGridView>(aForm, aGrid);
            grid.CurrentCell = grid.Rows[aRow].Cells[1];
        }

        /// <summary>
        /// Answers the next modal dialog of type T (not a form that a test shows itself) once its
        /// modal loop runs: aAnswer runs on the loop's first Idle (Mono pumps messages while it
        /// maps a window but raises no Idle there), then the dialog is closed if the answer left
        /// it open. An exception of the answer is thrown again by aOpen's caller, so a failing
        /// test never leaves a dialog up.
        /// </summary>
        public static void Answer<T>(Action aOpen, Action<T> aAnswer) where T : Form
        {
            Exception failure = null;
            EventHandler idle = null;
            idle = delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null)
                {
                    return;
                }
                Application.Idle -= idle;
                try
                {
                    aAnswer(dialog);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                if (dialog.Visible)
                {
                    dialog.Close();
                }
            };
            Application.Idle += idle;
            aOpen();
            Application.Idle -= idle;
            if (failure != null)
            {
                throw failure;
            }
        }
    }
}
