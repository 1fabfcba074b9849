/*
 * Builds SQL text for a satellite receiver's channel database in SQLite and runs it through an
 * SQLiteHelper, covering satellites (sat_para_table), transponders (ts_table), services
 * (srv_table), groups (grp_table) and group memberships (grp_map_table). ConnectDB must be called
 * first, because every other method uses the helper it creates. Reads return a DataSet, often with
 * coded integers turned into labels by SQL CASE expressions. Writes go through Execute. Add and
 * Modify methods return null on success or a short message when their argument is null, and
 * rethrow SQLite errors as plain Exceptions. Deletes clear child tables before parents so that
 * their subqueries can still find the linked rows.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace DtvPcEdit
{
    /// <summary>
    /// Wraps one SQLiteHelper and turns each edit or query on satellites, transponders, services
    /// and groups into a single SQL string built by concatenation.
    /// </summary>
    public class DataOperate
    {
        /// <summary>
        /// Helper created by ConnectDB; it stays null until then, so any query made before
        /// connecting dereferences null.
        /// </summary>
        private SQLiteHelper mDB;
        /// <summary>
        /// Connection string kept from the last ConnectDB call; it is only passed on to the helper.
        /// </summary>
        private String mDBConnectString;

        public DataOperate()
        {
            // Leaves the helper unset; ConnectDB creates it.
            mDBConnectString = null;
        }

        /// <summary>
        /// Replaces any earlier helper with one bound to aDBConnectString.
        /// </summary>
        public bool ConnectDB(String aDBConnectString)
        {
            mDBConnectString = aDBConnectString;
            mDB = new SQLiteHelper(mDBConnectString);
            // A C# constructor never yields null, so this returns true unless the SQLiteHelper
            // constructor throws.
            if (mDB == null)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Doubles each single quote so text can sit inside a '...' SQL literal; for example it's
        /// becomes it''s. Only the text fields pass through here, while numbers are inserted as
        /// they are.
        /// </summary>
        private String EscapeSql(String aValue)
        {
            if (aValue == null)
            {
                // Null stays null; concatenating null into a C# string adds nothing, so a null
                // name ends up as the empty literal ''.
                return null;
            }

            return aValue.Replace("'", "''");
        }

        #region Sate

        /********************************Sate*************************************/
        private String CreateQuerySateSQL()
        {
            // Returns only the SELECT list with no FROM clause; QuerySateByName and GetSateById
            // append the table and filters. Each CASE maps a stored code to a label, and a code
            // not listed shows as 'UNKNOW'.
            String aSQL = "SELECT db_id,";
            aSQL += "sat_name AS 'Satellite Name',";
            aSQL += "lof_hi AS 'High LNB Frequency',";
            aSQL += "lof_lo AS 'Low LNB Frequency',";
            aSQL += "(" +
                    " CASE signal_22khz" +
                    " WHEN 0 THEN 'ON' WHEN 1 THEN 'OFF' WHEN 2 THEN 'AUTO' " +
                    " ELSE 'UNKNOW' END" +
                    " ) AS '22KHZ',";
            aSQL += "(" +
                    " CASE voltage" +
                    " WHEN  0 THEN '13V' WHEN 1 THEN '18V' WHEN 2 THEN 'OFF' WHEN 3 THEN 'H/V'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'LNB Power',";
            aSQL += "(" +
                    " CASE lo_direction" +
                    " WHEN 0 THEN 'EAST' WHEN 1 THEN 'WEST'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Local Longitude Direction',";
            // Longitude and latitude are shown as the stored value divided by 10.
            aSQL += "longitude/10 AS 'Longitude',";
            aSQL += "(" +
                    " CASE la_direction" +
                    " WHEN 0 THEN 'NORTH' WHEN 1 THEN 'SOUTH'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Local Latitude Direction',";
            aSQL += "latitude/10 AS 'Latitude',";
            aSQL += "sat_longitude AS 'Satellite Longitude',";
            aSQL += "(" +
                    " CASE diseqc_mode" +
                    " WHEN 0 THEN 'NULL' WHEN 1 THEN '1.0' WHEN 2 THEN '1.1'" +
                    " WHEN 3 THEN '1.2' WHEN 4 THEN '1.3' " +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'DiSEqC Mode',";
            aSQL += "tone_burst AS 'Tone Burst',";
            // Code 4 is shown as 'NONE', which is the value AddSate stores for every new
            // satellite.
            aSQL += "(" +
                    " CASE committed_cmd" +
                    " WHEN 0 THEN '0' WHEN 1 THEN '1' WHEN 2 THEN '2'" +
                    " WHEN 3 THEN '3' WHEN 4 THEN 'NONE' " +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Committed Command',";
            aSQL += "uncommitted_cmd AS 'Uncommitted Command',";
            aSQL += "(" +
                    " CASE selected" +
                    " WHEN 0 THEN 'NO' WHEN 1 THEN 'YES' " +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Selected'";
            return aSQL;
        }

        /// <summary>
        /// Sorting descending and reading the first row gives the largest sat_reserveInt1, the
        /// satellite order number that AddSate and ModifySate write; an empty table gives 0.
        /// </summary>
        public Int32 GetMaxSateOrder()
        {
            Int32 iIndex = 0;
            String strSQL = "SELECT sat_reserveInt1 FROM "
                    + "[sat_para_table] " + "ORDER BY sat_reserveInt1 DESC";
            DataSet ds = mDB.GetDs(strSQL);
            if (Utils.GetRowCountOfDataSet(ds) > 0)
                iIndex = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            return iIndex;
        }

        /// <summary>
        /// Inserts one satellite row. Only the name, LNB frequencies, threshold, 22 kHz mode, LNB
        /// power, satellite longitude, selected flag and order number come from aSate; every other
        /// column gets a fixed value.
        /// </summary>
        public String AddSate(SateInfo aSate)
        {
            if (null == aSate)
            {
                return "aSate = null";
            }

            String strSQL = "INSERT INTO [sat_para_table]";
            strSQL += "(sat_name,lnb_num,lof_hi,lof_lo,";
            strSQL += "lof_threshold,signal_22khz,voltage,motor_num,";
            strSQL += "pos_num,lo_direction,la_direction,longitude,";
            strSQL += "latitude,sat_longitude,diseqc_mode,tone_burst,";
            strSQL += "committed_cmd,uncommitted_cmd,repeat_count,sequence_repeat,";
            strSQL += "fast_diseqc,cmd_order,selected,sat_reserveInt1 )";
            // Every value, numeric or not, is written as a quoted literal, so each piece ends with
            // "','" and the last one closes with "')". The 24 values must stay in the same order
            // as the 24 columns above.
            strSQL += " VALUES ('";

            strSQL += EscapeSql(aSate.mSatelliteName) + "','";
            strSQL += "0" + "','";
            strSQL += aSate.mlof_hi.ToString() + "','";
            strSQL += aSate.mlof_lo.ToString() + "','";

            strSQL += aSate.mLofThreshold.ToString() + "','";
            strSQL += aSate.m22KHZ.ToString() + "','";
            strSQL += aSate.mLNBPower.ToString() + "','";
            strSQL += "0" + "','";

            strSQL += "0" + "','";
            strSQL += "0" + "','";
            strSQL += "0" + "','";
            strSQL += "0" + "','";

            strSQL += "0" + "','";
            strSQL += aSate.mSatelliteLongitude.ToString() + "','";
            // diseqc_mode 0 and committed_cmd 4 are the values CreateQuerySateSQL shows as 'NULL'
            // and 'NONE'.
            strSQL += "0" + "','";
            strSQL += "0" + "','";
            strSQL += "4" + "','";

            strSQL += "0" + "','";
            strSQL += "3" + "','";
            strSQL += "0" + "','";
            strSQL += "0" + "','";

            strSQL += "0" + "','";
            strSQL += aSate.mSelected.ToString() + "','";
            strSQL += aSate.mOrderNum.ToString() + "')";
            try
            {
                mDB.Execute(strSQL);
            }
            catch (SQLiteException SQLEx)
            {
                // Only the message is kept; callers see a plain Exception rather than an
                // SQLiteException.
                throw new Exception(SQLEx.Message);
            }

            return null;
        }

        /// <summary>
        /// Updates the editable satellite columns of the row whose db_id equals aSate.mDbId; the
        /// columns AddSate fixes are left as they are. A mDbId that matches no row changes nothing
        /// and raises no error.
        /// </summary>
        public String ModifySate(SateInfo aSate)
        {
            if (null == aSate)
            {
                return "aSate = null";
            }

            // Calling ToString on mSatelliteName throws if the name is null, unlike AddSate, which
            // passes null through EscapeSql.
            String strSQL = "UPDATE [sat_para_table] SET sat_name = '" + EscapeSql(aSate.mSatelliteName.ToString()) + "'";
            strSQL += ",lof_hi = '" + aSate.mlof_hi.ToString() + "'";
            strSQL += ",lof_lo = '" + aSate.mlof_lo.ToString() + "'";
            strSQL += ",signal_22khz = '" + aSate.m22KHZ.ToString() + "'";
            strSQL += ",voltage = '" + aSate.mLNBPower.ToString() + "'";
            strSQL += ",lof_threshold = '" + aSate.mLofThreshold.ToString() + "'";
            strSQL += ",sat_longitude = '" + aSate.mSatelliteLongitude.ToString() + "'";
            strSQL += ",selected = '" + aSate.mSelected.ToString() + "'";
            strSQL += ",sat_reserveInt1 = '" + aSate.mOrderNum.ToString() + "'";
            strSQL += " WHERE db_id = '" + aSate.mDbId.ToString() + "'";
            try
            {
                mDB.Execute(strSQL);
            }
            catch (SQLiteException SQLEx)
            {
                throw new Exception(SQLEx.Message);
            }

            return null;
        }

        /// <summary>
        /// Short listing of every satellite with only its id, name and Selected label, with no
        /// filter and no ORDER BY.
        /// </summary>
        public DataSet GetTotalSate()
        {
            String strSQL = "SELECT db_id,sat_name AS 'Satellite Name',";
            strSQL += " ( CASE selected WHEN 0 THEN 'NO' WHEN 1 THEN 'YES' ELSE 'UNKNOW' END ) AS 'Selected' ";
            strSQL += " FROM [sat_para_table]";

            DataSet ds = null;
            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// aSelected 1 or 0 filters on the selected flag, and any other value leaves it out; a
        /// non-empty aSateName adds a prefix match. For example "Astra" and 1 finds selected
        /// satellites whose names start with Astra.
        /// </summary>
        public DataSet QuerySateByName(String aSateName, int aSelected)
        {
            String aSQL = CreateQuerySateSQL();
            // db_id > 0 gives a WHERE clause that is always present, so each optional filter can
            // be appended as " AND ...".
            aSQL += " FROM [sat_para_table] WHERE db_id > 0";
            DataSet ds = null;

            if (1 == aSelected)
            {
                aSQL += " AND selected = 1";
            }

            if (0 == aSelected)
            {
                aSQL += " AND selected = 0";
            }

            if (aSateName != null && aSateName != "")
            {
                aSQL += " AND sat_name LIKE " + "'" + EscapeSql(aSateName) + "%'";
            }

            ds = mDB.GetDs(aSQL);
            return ds;
        }

        /// <summary>
        /// aSateId -1 returns every satellite in full form; any other id returns at most that one
        /// row.
        /// </summary>
        public DataSet GetSateById(int aSateId)
        {
            String strSQL = CreateQuerySateSQL();
            strSQL += " FROM [sat_para_table]";
            DataSet ds = null;

            if (aSateId != -1)
            {
                strSQL += " WHERE db_id = " + "'" + aSateId.ToString() + "'";
            }

            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// Looks up the transponder's satellite id, then reuses GetSateById. Returns null when the
        /// transponder row is missing, so callers must check for null before using the DataSet.
        /// </summary>
        public DataSet GetSateByTpId(int aTpDbId)
        {
            String strSQL = "SELECT db_sat_para_id FROM "
                    + "[ts_table] " + "WHERE db_id = " + aTpDbId.ToString();
            DataSet ds = mDB.GetDs(strSQL);

            if (Utils.GetRowCountOfDataSet(ds) <= 0)
            {
                return null;
            }

            // Uses the first row only; db_id is expected to pick out a single transponder.
            int iSatelliteDbId = Convert.ToInt32(ds.Tables[0].Rows[0]["db_sat_para_id"]);
            return GetSateById(iSatelliteDbId);
        }

        /// <summary>
        /// Deletes a satellite and everything under it in four steps, from the deepest table up:
        /// group mappings of its services, the services, its transponders, and finally the
        /// satellite row.
        /// </summary>
        public void DeleteSateBySateId(int aSateId)
        {
            // This must run first: the nested subqueries reach the services through ts_table and
            // srv_table, so once those rows are gone the mappings could no longer be found and
            // would be left behind.
            String strSQL = "DELETE FROM [grp_map_table]"
                    + " WHERE db_srv_id IN " + "(SELECT db_id FROM [srv_table] "
                    + "WHERE db_ts_id IN "
                    + "(SELECT db_id FROM [ts_table] " +
                    "WHERE db_sat_para_id  = " + "'" + aSateId.ToString()
                    + "'" + ")" + ")";
            mDB.Execute(strSQL);

            // Runs before the ts_table delete for the same reason: the subquery finds services
            // through the transponders that still exist.
            strSQL = "DELETE FROM [srv_table] " + "WHERE db_ts_id IN "
                    + "(SELECT db_id FROM [ts_table] " +
                    "WHERE db_sat_para_id = " + "'" + aSateId.ToString() + "'"
                    + ")";
            mDB.Execute(strSQL);

            strSQL = "DELETE FROM [ts_table] "
                    + "WHERE db_sat_para_id  = " + "'" + aSateId.ToString() + "'";
            mDB.Execute(strSQL);

            strSQL = "DELETE FROM [sat_para_table] "
                    + "WHERE db_id  = " + "'" + aSateId.ToString() + "'";
            mDB.Execute(strSQL);
        }

        /// <summary>
        /// Returns true when another satellite already has this name. For an existing satellite
        /// (mDbId &gt;= 0) its own row is skipped, so saving it unchanged does not count as a
        /// duplicate. aSate must not be null, because its fields are read directly.
        /// </summary>
        public Boolean IsSateExist(SateInfo aSate)
        {
            String strSQL = null;
            if (aSate.mDbId >= 0)
            {
                strSQL = "SELECT db_id FROM "
                    + "[sat_para_table] " + "WHERE db_id != " + aSate.mDbId.ToString()
                    + " AND sat_name = " + "'" + EscapeSql(aSate.mSatelliteName) + "'";
            }
            else
            {
                strSQL = "SELECT db_id FROM "
                    + "[sat_para_table] " + "WHERE sat_name = " + "'" + EscapeSql(aSate.mSatelliteName) + "'";
            }
            DataSet ds = mDB.GetDs(strSQL);
            // Any match means the name is taken; the number of matches does not matter.
            if (Utils.GetRowCountOfDataSet(ds) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /********************************Sate*************************************/

        #endregion Sate

        #region Service

        /*****************************Service**********************************/
        private String CreateQueryServiceSQL()
        {
            // SELECT list for service queries, without FROM; callers add FROM [srv_table] and
            // their own WHERE. service_type 1 and 2 map to 'TV' and 'Radio', the same codes the
            // aServiceType filters below accept.
            String aSQL = "SELECT db_id,";
            aSQL += "name AS 'Name',";
            aSQL += "service_id AS 'Service Id',";
            aSQL += "(" +
                    " CASE service_type" +
                    " WHEN 1 THEN 'TV' WHEN 2 THEN 'Radio'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Service Type',";
            aSQL += "(" +
                    " CASE hd" +
                    " WHEN 1 THEN 'YES' WHEN 0 THEN 'NO'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'HD',";
            aSQL += "provider_name AS 'provider name',";
            aSQL += "(" +
                    " CASE skip" +
                    " WHEN 0 THEN 'NO' WHEN 1 THEN 'YES'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Skip',";

            aSQL += "(" +
                    " CASE lock" +
                    " WHEN 0 THEN 'NO' WHEN 1 THEN 'YES'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Lock',";

            aSQL += "(" +
                    " CASE scrambled_flag" +
                    " WHEN 0 THEN 'NO' WHEN 1 THEN 'YES'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Scrambled',";
            aSQL += "ca_systems AS 'CA Systems',";
            aSQL += "(" +
                    " CASE vid_fmt" +
                    " WHEN 0 THEN 'MPEG12' WHEN 1 THEN 'MPEG4' WHEN 2 THEN 'H264'" +
                    " WHEN 3 THEN 'MJPEG' WHEN 4 THEN 'REAL' WHEN 5 THEN 'JPEG'" +
                    " WHEN 6 THEN 'VC1' WHEN 7 THEN 'AVS' WHEN 8 THEN 'YUV'" +
                    " WHEN 9 THEN 'H264MVC' WHEN 10 THEN 'H264_4K2K'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Video Format',";
            aSQL += "vid_pid AS 'Video Pid',";
            aSQL += "aud_pids AS 'Audio Pid',";
            aSQL += "aud_fmts AS 'Audio Format',";
            aSQL += "aud_langs AS 'Audio Language',";
            aSQL += "current_aud AS 'Current Audio',";
            aSQL += "pmt_pid AS 'PMT Pid',";
            aSQL += "pcr_pid AS 'PCR Pid',";
            aSQL += "lcn AS 'LCN',";
            aSQL += "sd_lcn AS 'SD LCN',";
            aSQL += "hd_lcn AS 'HD LCN',";
            aSQL += "chan_order AS 'Chan Order',";
            aSQL += "db_sub_id AS 'subtitle db id',";
            aSQL += "db_ts_id AS 'TS db id',";
            aSQL += "ts_id AS 'TS id',";
            aSQL += "scan_type AS 'Scan Type'";
            return aSQL;
        }

        /// <summary>
        /// aSQL is appended right after "WHERE db_id &gt; 0", so it must be empty or start with "
        /// AND ..."; the result is always ordered by chan_num.
        /// </summary>
        public DataSet GetServiceBySQL(String aSQL)
        {
            String strSQL = null;
            strSQL = CreateQueryServiceSQL() + " FROM [srv_table] "
                            + " WHERE db_id > 0 " + aSQL;
            strSQL += " ORDER BY chan_num";
            DataSet ds = null;
            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// A negative id returns 0 without a query; otherwise returns the number of services on
        /// that transponder.
        /// </summary>
        public int GetServiceCountByTpId(int aTpId)
        {
            int iCount = 0;
            if (aTpId < 0)
            {
                return 0;
            }

            String strSQL = "SELECT count(*) FROM "
                    + "[srv_table] " + "WHERE db_ts_id = " + aTpId.ToString();
            DataSet ds = mDB.GetDs(strSQL);
            if (Utils.GetRowCountOfDataSet(ds) > 0)
                iCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            return iCount;
        }

        /// <summary>
        /// Counts the services on every transponder of the satellite through the ts_table subquery;
        /// a negative id returns 0.
        /// </summary>
        public int GetServiceCountBySateId(int aSateId)
        {
            int iCount = 0;
            if (aSateId < 0)
            {
                return 0;
            }

            String strSQL = "SELECT count(*) FROM "
                    + "[srv_table] " +
                    "WHERE db_ts_id IN " +
                    "(SELECT db_id FROM " + "[ts_table] " +
                    "WHERE db_sat_para_id = " + aSateId.ToString() + ")";

            DataSet ds = mDB.GetDs(strSQL);
            if (Utils.GetRowCountOfDataSet(ds) > 0)
                iCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            return iCount;
        }

        /// <summary>
        /// Returns the chan_num of the service with this db_id, or -1 when there is no such row;
        /// MoveService relies on that -1.
        /// </summary>
        public int GetChanNumByServiceId(int aServiceId)
        {
            String strSQL = null;
            int iChanNum = -1;
            DataSet dsServiceInfo = null;

            strSQL = "SELECT chan_num FROM " +
                     "[srv_table] " + "WHERE " +
                     "db_id = " + "'" + aServiceId.ToString() + "'";
            dsServiceInfo = mDB.GetDs(strSQL);
            if (dsServiceInfo != null
                && null != dsServiceInfo.Tables[0]
                && dsServiceInfo.Tables[0].Rows.Count > 0)
            {
                iChanNum = Convert.ToInt32(dsServiceInfo.Tables[0].Rows[0][0]);
            }

            return iChanNum;
        }

        /// <summary>
        /// Moves a service to the channel number now held by aMoveToId and shifts the channels in
        /// between by one, within aServiceType only. For example, moving from 5 to 2 first raises
        /// 2, 3 and 4 to 3, 4 and 5, then sets the moved row to 2. Moving from 2 to 5 lowers 3, 4
        /// and 5 to 2, 3 and 4, then sets it to 5.
        /// </summary>
        public void MoveService(int aServiceType, int aServiceId, int aMoveToId)
        {
            String strSQL = null;
            int iChanNum = -1;
            int iMoveToNum = -1;

            iChanNum = GetChanNumByServiceId(aServiceId);
            iMoveToNum = GetChanNumByServiceId(aMoveToId);
            // If either service is missing nothing changes, and equal numbers fall through both
            // branches below as a no-op.
            if (iChanNum == -1 || iMoveToNum == -1)
            {
                return;
            }

            if (iChanNum > iMoveToNum)
            {
                // The range stops below iChanNum, so the moving row itself is not shifted; it gets
                // its new number in the next statement.
                strSQL = "UPDATE " + "[srv_table] " +
                         "SET chan_num = chan_num + 1" +
                         " WHERE chan_num >= " + iMoveToNum.ToString() +
                         " AND chan_num < " + iChanNum.ToString() +
                         " AND service_type = " + aServiceType.ToString();
                mDB.Execute(strSQL);

                strSQL = "UPDATE " + "[srv_table] " +
                         "SET chan_num = "
                         + "'" + iMoveToNum.ToString() + "'" +
                         " WHERE db_id = " + "'" + aServiceId.ToString() + "'";
                mDB.Execute(strSQL);
                return;
            }

            if (iChanNum < iMoveToNum)
            {
                // The range starts above iChanNum, which again keeps the moving row out of the
                // shift before it is set to iMoveToNum.
                strSQL = "UPDATE " + "[srv_table] " +
                         "SET chan_num = chan_num - 1" +
                         " WHERE chan_num > " + "'" + iChanNum.ToString() + "'"
                         + " AND chan_num <= " + iMoveToNum.ToString() +
                         " AND service_type = " + aServiceType.ToString();
                mDB.Execute(strSQL);

                strSQL = "UPDATE " + "[srv_table] " + "SET chan_num = " +
                         iMoveToNum.ToString() +
                         " WHERE db_id = " + aServiceId.ToString();
                mDB.Execute(strSQL);
            }
        }

        /// <summary>
        /// Lists the services on all transponders of one satellite, ordered by chan_num. aType 2
        /// returns only db_id and name; 1 or any other value returns the full column set.
        /// aServiceType 1 or 2 filters by type, and other values do not filter.
        /// </summary>
        public DataSet GetServiceBySateId(int aSateId, int aType, int aServiceType)
        {
            String strSQL = null;
            if (aType == 1)
            {
                strSQL = CreateQueryServiceSQL() + " FROM [srv_table]";
            }
            else if (aType == 2)
            {
                strSQL = "SELECT db_id,name FROM "
                        + "[srv_table] ";
            }
            else
            {
                strSQL = CreateQueryServiceSQL() + " FROM [srv_table]";
            }
            strSQL = strSQL + " WHERE db_ts_id IN "
                    + "( SELECT db_id FROM " + "[ts_table] " + "WHERE db_sat_para_id = " + aSateId.ToString() + ")";

            if (1 == aServiceType || 2 == aServiceType)
            {
                strSQL = strSQL + " AND service_type = " + "'" + aServiceType.ToString() + "'";
            }

            strSQL += " ORDER BY chan_num";

            DataSet ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// Same choice of columns and type filter as GetServiceBySateId, but for services whose
        /// db_ts_id is aTpId.
        /// </summary>
        public DataSet GetServiceByTpId(int aTpId, int aType, int aServiceType)
        {
            String strSQL = null;
            if (aType == 1)
            { //全部
                strSQL = CreateQueryServiceSQL()
                        + " FROM [srv_table] " + "WHERE db_ts_id = " + "'" + aTpId.ToString() + "'";
            }
            else if (aType == 2)
            { //简略
                strSQL = "SELECT db_id,name FROM "
                        + "[srv_table] " + "WHERE db_ts_id = " + "'" + aTpId.ToString() + "'";
            }
            else
            { //默认为全部
                strSQL = CreateQueryServiceSQL()
                        + " FROM [srv_table] " + "WHERE db_ts_id = " + "'" + aTpId.ToString() + "'";
            }

            if (1 == aServiceType || 2 == aServiceType)
            {
                strSQL = strSQL + " AND service_type = " + "'" + aServiceType.ToString() + "'";
            }

            strSQL += " ORDER BY chan_num";

            DataSet ds = null;
            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// Removes every service on one transponder, clearing their group mappings first while the
        /// srv_table rows the subquery needs still exist. The transponder row itself is kept.
        /// </summary>
        public void DeleteServiceByTpId(int aTpId)
        {
            String strSQL = null;

            strSQL = "DELETE FROM [grp_map_table] WHERE db_srv_id IN " +
                    "(SELECT db_id FROM [srv_table] WHERE db_ts_id = "
                    + "'" + aTpId.ToString() + "'" + ")";
            mDB.Execute(strSQL);

            strSQL = "DELETE FROM [srv_table]"
                    + " WHERE db_ts_id = " + "'" + aTpId.ToString() + "'";
            mDB.Execute(strSQL);
        }

        /// <summary>
        /// aServiceId -1 deletes every service and every group mapping; otherwise it deletes one
        /// service and its mappings. Mappings go first so that no grp_map_table row is left
        /// pointing at a removed service.
        /// </summary>
        public void DeleteServiceById(int aServiceId)
        {
            String strSQL = null;
            if (aServiceId == -1)
            {
                DeleteServiceFromGroup(-1, -1);
                strSQL = "DELETE FROM [srv_table]";
            }
            else
            {
                DeleteServiceFromGroup(aServiceId, -1);
                strSQL = "DELETE FROM [srv_table] WHERE db_id = " + "'" + aServiceId.ToString() + "'";
            }

            mDB.Execute(strSQL);
        }

        /// <summary>
        /// Only aType 1 gives the full columns; any other value gives db_id and name, unlike
        /// GetServiceBySateId, where the full set is the default. An empty or null name applies no
        /// name filter.
        /// </summary>
        public DataSet QueryServiceByName(String aServiceName, int aType, int aServiceType)
        {
            String strSQL = null;
            if (aType == 1)
            { // 全部
                strSQL = CreateQueryServiceSQL()
                        + " FROM [srv_table] WHERE db_id > 0 ";
            }
            else
            { //简略
                strSQL = "SELECT db_id,name FROM "
                        + "[srv_table] WHERE db_id > 0 ";
            }

            DataSet ds = null;

            // Prefix match: "BBC" matches BBC One and BBC Two; a quote in the name is doubled by
            // EscapeSql.
            if (aServiceName != null && aServiceName != "")
            {
                strSQL = strSQL + " AND name LIKE " + "'" + EscapeSql(aServiceName) + "%'";
            }

            if (1 == aServiceType || 2 == aServiceType)
            {
                strSQL = strSQL + " AND service_type = " + "'" + aServiceType.ToString() + "'";
            }
            strSQL += " ORDER BY chan_num";

            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// aServiceId -1 leaves out the id filter, so the type filter alone decides which rows are
        /// returned. Column choice follows the same rule as QueryServiceByName.
        /// </summary>
        public DataSet QueryServiceById(int aServiceId, int aType, int aServiceType)
        {
            String strSQL = null;
            if (aType == 1)
            { // 全部
                strSQL = CreateQueryServiceSQL()
                        + " FROM [srv_table] WHERE db_id > 0 ";
            }
            else
            {
                strSQL = "SELECT db_id,name FROM "
                        + "[srv_table] WHERE db_id > 0 ";
            }

            DataSet ds = null;
            if (aServiceId != -1)
            {
                strSQL = strSQL + " AND db_id = " + aServiceId.ToString();
            }

            if (1 == aServiceType || 2 == aServiceType)
            {
                strSQL = strSQL + " AND service_type = " + "'" + aServiceType.ToString() + "'";
            }
            strSQL += " ORDER BY chan_num";

            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// Highest chan_order found by sorting descending and taking the first row; an empty table
        /// gives 0.
        /// </summary>
        public Int32 GetMaxChannelOrder()
        {
            Int32 iIndex = 0;
            String strSQL = "SELECT chan_order FROM "
                    + "[srv_table] " + "ORDER BY chan_order DESC";
            DataSet ds = mDB.GetDs(strSQL);
            if (Utils.GetRowCountOfDataSet(ds) > 0)
                iIndex = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            return iIndex;
        }

        /// <summary>
        /// Inserts a service row. mChannelOrder is written to chan_num, default_chan_num and
        /// chan_order alike, so all three start equal; the other columns not taken from aService
        /// get fixed values.
        /// </summary>
        public String AddService(ServiceInfo aService)
        {
            if (null == aService)
            {
                return "aService = null";
            }

            String strSQL = "INSERT INTO [srv_table]";
            strSQL += "(src,db_net_id,db_ts_id,";
            strSQL += "name,service_id,service_type,eit_schedule_flag,";
            strSQL += "eit_pf_flag,running_status,free_ca_mode,volume,";
            strSQL += "aud_track,vid_pid,vid_fmt,scrambled_flag,";
            strSQL += "current_aud,aud_pids,aud_fmts,aud_langs,";
            strSQL += "db_sub_id,chan_num,skip,lock,";
            strSQL += "favor,lcn,sd_lcn,hd_lcn,";
            strSQL += "default_chan_num,chan_order,db_sat_para_id,dvbt2_plp_id,";
            strSQL += "major_chan_num,minor_chan_num,access_controlled,hidden,";
            strSQL += "hide_guide,source_id,pmt_pid,provider_name,";
            strSQL += "pcr_pid,hd,ca_systems,ts_id,";
            strSQL += "srv_version,nit_version,scan_type)";
            // As in AddSate, every value is quoted and joined with "','"; the values must line up
            // one-to-one with the column list above.
            strSQL += " VALUES ('";

            strSQL += "3" + "','"; //src
            strSQL += "1" + "','"; //db_net_id
            strSQL += aService.mTsDbId.ToString() + "','";

            strSQL += EscapeSql(aService.mServiceName) + "','";
            strSQL += aService.mServiceId.ToString() + "','";
            strSQL += aService.mServiceType.ToString() + "','";
            strSQL += "0" + "','";

            strSQL += "0" + "','"; //eit_pf_flag
            strSQL += "4" + "','"; //running_status
            strSQL += "0" + "','"; //free_ca_mode
            strSQL += "50" + "','"; //volume
            strSQL += "1" + "','"; //aud_track
            strSQL += aService.mVideoPid.ToString() + "','";
            strSQL += aService.mVideoFormat.ToString() + "','";
            strSQL += aService.mScrambled.ToString() + "','";
            strSQL += aService.mCurAudio.ToString() + "','";
            strSQL += aService.mAudioPid.ToString() + "','";
            strSQL += aService.mAudioFormat.ToString() + "','";
            strSQL += aService.mAudioLan.ToString() + "','";
            strSQL += "-1" + "','"; //db_sub_id
            strSQL += aService.mChannelOrder.ToString() + "','"; //chan_num
            strSQL += aService.mSkip + "','";
            strSQL += aService.mLock + "','";
            strSQL += "0" + "','"; //favor
            strSQL += "-1" + "','"; //lcn
            strSQL += "-1" + "','"; //sd_lcn
            strSQL += "-1" + "','"; //hd_lcn

            strSQL += aService.mChannelOrder.ToString() + "','"; //default_chan_num
            strSQL += aService.mChannelOrder.ToString() + "','"; //chan_order
            strSQL += aService.mSateDbId.ToString() + "','";
            // This is the value written to dvbt2_plp_id.
            strSQL += "-1" + "','";
            strSQL += "0" + "','"; //major_chan_num
            strSQL += "0" + "','"; //minor_chan_num
            strSQL += "0" + "','"; //access_controlled
            strSQL += "0" + "','"; //hidden

            strSQL += "0" + "','"; //hide_guide
            strSQL += "0" + "','"; //source_id
            strSQL += aService.mPmtPid.ToString() + "','";
            // mProviderName must not be null, because ToString is called on it before escaping.
            strSQL += EscapeSql(aService.mProviderName.ToString()) + "','";
            strSQL += aService.mPcrPid.ToString() + "','";
            strSQL += aService.mHd.ToString() + "','";
            strSQL += aService.mCaSystem.ToString() + "','";
            strSQL += aService.mTsId.ToString() + "','";
            strSQL += "0" + "','"; //srv_version
            strSQL += "0" + "','"; //nit_version
            strSQL += "0" + "')"; //scan_type
            try
            {
                mDB.Execute(strSQL);
            }
            catch (SQLiteException SQLEx)
            {
                throw new Exception(SQLEx.Message);
            }

            return null;
        }

        /// <summary>
        /// Updates the service row whose db_id is aService.mDbId and keeps chan_num,
        /// default_chan_num and chan_order equal, as AddService does. Columns such as favor, lcn
        /// and the version fields are not touched.
        /// </summary>
        public String ModifyService(ServiceInfo aService)
        {
            if (null == aService)
            {
                return "aService = null";
            }

            String strSQL = "UPDATE [srv_table] SET db_ts_id = " + "'" + aService.mTsDbId + "'";
            strSQL = strSQL + ",name = " + "'" + EscapeSql(aService.mServiceName) + "'";
            strSQL = strSQL + ",service_id = " + "'" + aService.mServiceId.ToString() + "'";
            strSQL = strSQL + ",service_type = " + "'" + aService.mServiceType.ToString() + "'";

            strSQL = strSQL + ",vid_pid = " + "'" + aService.mVideoPid.ToString() + "'";
            strSQL = strSQL + ",vid_fmt = " + "'" + aService.mVideoFormat.ToString() + "'";
            strSQL = strSQL + ",scrambled_flag = " + "'" + aService.mScrambled.ToString() + "'";
            strSQL = strSQL + ",current_aud = " + "'" + aService.mCurAudio.ToString() + "'";

            // Audio pids, formats, languages and CA systems are inserted through their own string
            // conversion, without EscapeSql.
            strSQL = strSQL + ",aud_pids = " + "'" + aService.mAudioPid + "'";
            strSQL = strSQL + ",aud_fmts = " + "'" + aService.mAudioFormat + "'";
            strSQL = strSQL + ",aud_langs = " + "'" + aService.mAudioLan + "'";
            strSQL = strSQL + ",chan_num = " + "'" + aService.mChannelOrder.ToString() + "'";

            strSQL = strSQL + ",skip = " + "'" + aService.mSkip + "'";
            strSQL = strSQL + ",lock = " + "'" + aService.mLock + "'";
            strSQL = strSQL + ",default_chan_num = " + "'" + aService.mChannelOrder.ToString() + "'";
            strSQL = strSQL + ",chan_order = " + "'" + aService.mChannelOrder.ToString() + "'";

            strSQL = strSQL + ",db_sat_para_id = " + "'" + aService.mSateDbId.ToString() + "'";
            strSQL = strSQL + ",pmt_pid = " + "'" + aService.mPmtPid.ToString() + "'";
            strSQL = strSQL + ",provider_name = " + "'" + EscapeSql(aService.mProviderName) + "'";
            strSQL = strSQL + ",pcr_pid = " + "'" + aService.mPcrPid.ToString() + "'";

            strSQL = strSQL + ",hd = " + "'" + aService.mHd.ToString() + "'";
            strSQL = strSQL + ",ca_systems = " + "'" + aService.mCaSystem + "'";
            strSQL = strSQL + ",ts_id = " + "'" + aService.mTsId.ToString() + "'";

            strSQL = strSQL + " WHERE db_id = " + "'" + aService.mDbId.ToString() + "'";
            try
            {
                mDB.Execute(strSQL);
            }
            catch (SQLiteException SQLEx)
            {
                throw new Exception(SQLEx.Message);
            }
            return null;
        }
        /*****************************Service*************************************/

        #endregion Service

        #region TP

        /********************************TP***************************************/
        private String CreateQueryTPSQL()
        {
            // SELECT list for transponders. freq and symb are divided by 1000 for display;
            // GetTPByFre multiplies by 1000 to match the stored freq.
            String aSQL = "SELECT db_id,";
            aSQL += "freq /1000 AS 'Frequency(MHz)',";
            aSQL += "symb /1000 AS 'Symbol Rate(Mbps)',";
            aSQL += "(" +
                    " CASE polar" +
                    " WHEN 0 THEN 'V' WHEN 1 THEN 'H'" +
                    " ELSE 'UNKNOW' END" +
                    " ) AS 'Polarity',";
            aSQL += "db_sat_para_id AS 'Satellite db id'";
            return aSQL;
        }

        /// <summary>
        /// aFre is in the display unit; 11778 becomes freq = 11778000. The multiplication is
        /// unchecked Int32, so values above 2147483 wrap around.
        /// </summary>
        public DataSet GetTPByFre(int aFre)
        {
            String strSQL = CreateQueryTPSQL();
            strSQL += " FROM [ts_table]";

            int iFre = aFre;
            iFre *= 1000;
            strSQL = strSQL + " WHERE freq = " + iFre.ToString();

            DataSet ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// aTpId -1 returns every transponder; otherwise at most the one with that db_id.
        /// </summary>
        public DataSet GetTPByID(int aTpId)
        {
            String strSQL = CreateQueryTPSQL();
            strSQL += " FROM [ts_table]";
            if (aTpId != -1)
            {
                strSQL = strSQL + " WHERE db_id = " + "'" + aTpId.ToString() + "'";
            }

            DataSet ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// Deletes only from ts_table; services on the transponder are removed separately by
        /// DeleteServiceByTpId. aTpId -1 empties the table.
        /// </summary>
        public void DeleteTpByTpId(int aTpId)
        {
            String strSQL = null;
            if (aTpId == -1)
            {
                strSQL = "DELETE FROM [ts_table]";
            }
            else
            {
                strSQL = "DELETE FROM [ts_table] "
                        + "WHERE db_id = " + "'" + aTpId.ToString() + "'";
            }

            mDB.Execute(strSQL);
        }

        /// <summary>
        /// aType 1 gives the scaled columns of CreateQueryTPSQL, and aType 2 gives raw freq and
        /// symb with the polarity label. Only these two values build a query; any other aType
        /// passes a null string to GetDs.
        /// </summary>
        public DataSet GetTpBySateId(int aSateId, int aType)
        {
            String strSQL = null;

            if (aType == 1)
            { //全部
                strSQL = CreateQueryTPSQL();
                strSQL = strSQL + " FROM [ts_table] "
                    + "WHERE db_sat_para_id = "
                    + "'" + aSateId.ToString() + "'";
            }
            else if (aType == 2)
            { //简略
                strSQL = "SELECT db_id,freq,symb,"
                        + "( CASE polar WHEN 0 THEN "
                        + "'V' WHEN 1 THEN 'H' ELSE 'UNKNOW' END ) AS 'Polarity'"
                        + " FROM" + " [ts_table] " + "WHERE db_sat_para_id = "
                        + "'" + aSateId.ToString() + "'";
            }

            DataSet ds = null;
            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// Inserts a transponder with all eight listed columns taken from aTp, each as a quoted
        /// literal. Returns null on success.
        /// </summary>
        public String AddTp(TpInfo aTp)
        {
            if (null == aTp)
            {
                return "aTp = null";
            }

            String strSQL = "INSERT INTO [ts_table]"
                    + " (src,db_net_id,ts_id,freq,symb,db_sat_para_id,polar,dvbt_flag) VALUES (";

            strSQL += "'";
            strSQL += aTp.mSrc.ToString() + "','";
            strSQL += aTp.mNetworkDbId.ToString() + "','";
            strSQL += aTp.mTsId.ToString() + "','";

            strSQL += aTp.mFrequency.ToString() + "','";
            strSQL += aTp.mSymbolRate.ToString() + "','";
            strSQL += aTp.mSateDbId.ToString() + "','";
            strSQL += aTp.mPolarity.ToString() + "','";
            strSQL += aTp.mDVBTFlag.ToString() + "')";

            try
            {
                mDB.Execute(strSQL);
            }
            catch (SQLiteException SQLEx)
            {
                throw new Exception(SQLEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Updates only frequency, symbol rate, polarity and owning satellite for the row with
        /// db_id = aTp.mDbId.
        /// </summary>
        public String ModifyTp(TpInfo aTp)
        {
            if (null == aTp)
            {
                return "aTp = null";
            }

            String strSQL = "UPDATE [ts_table] SET freq = " + "'" + aTp.mFrequency + "'";
            strSQL = strSQL + ",symb = " + "'" + aTp.mSymbolRate + "'";
            strSQL = strSQL + ",polar = " + "'" + aTp.mPolarity + "'";
            strSQL = strSQL + ",db_sat_para_id = " + "'" + aTp.mSateDbId + "'";
            strSQL = strSQL + " WHERE db_id = " + "'" + aTp.mDbId.ToString() + "'";
            try
            {
                mDB.Execute(strSQL);
            }
            catch (SQLiteException SQLEx)
            {
                throw new Exception(SQLEx.Message);
            }
            return null;
        }

        /// <summary>
        /// A match is another transponder on the same satellite with the same frequency and
        /// polarity. mDbId == -1 means a new transponder, so no row is left out.
        /// </summary>
        public Boolean IsTpExist(TpInfo aTp)
        {
            // Both branches end with a WHERE clause, so the frequency and polarity test on the
            // last line can always start with AND.
            String strSQL = null;
            if (aTp.mDbId == -1)
            {
                strSQL = "SELECT db_id FROM [ts_table] "
                        + "WHERE db_sat_para_id = " + "'" + aTp.mSateDbId.ToString() + "'";
            }
            else
            {
                // SQLite treats == as the same comparison as =.
                strSQL = "SELECT db_id FROM [ts_table] "
                        + "WHERE db_sat_para_id == "
                        + "'" + aTp.mSateDbId.ToString() + "'"
                        + " AND db_id != " + "'" + aTp.mDbId.ToString() + "'";
            }
            // freq is compared with mFrequency as stored, without the scaling GetTPByFre applies.
            strSQL += " AND freq = " + aTp.mFrequency.ToString() + " AND polar = " + aTp.mPolarity.ToString();

            DataSet ds = mDB.GetDs(strSQL);
            if (null != ds && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /********************************TP***************************************/

        #endregion TP

        #region Group

        /********************************Group***************************************/
        private String CreateQueryGroupSQL()
        {
            // Group rows expose only db_id and name; GetGroupById adds the FROM clause.
            String aSQL = "SELECT db_id,name";
            return aSQL;
        }

        /// <summary>
        /// aDbId -1 returns every group; otherwise at most the one with that id.
        /// </summary>
        public DataSet GetGroupById(int aDbId)
        {
            String strSQL = CreateQueryGroupSQL();
            if (aDbId == -1)
            {
                strSQL += " FROM [grp_table]";
            }
            else
            {
                strSQL = strSQL + " FROM [grp_table] WHERE db_id = " + "'" + aDbId.ToString() + "'";
            }

            DataSet ds = null;
            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// A null name returns all groups. Otherwise it is a prefix match, so an empty string also
        /// matches every non-null name.
        /// </summary>
        public DataSet GetGroupByName(String aGroupName)
        {
            String strSQL = null;
            if (aGroupName == null)
            {
                strSQL = "SELECT db_id,name FROM [grp_table]";
            }
            else
            {
                strSQL = "SELECT db_id,name FROM "
                + "[grp_table] WHERE name LIKE " + "'" + EscapeSql(aGroupName) + "%'";
            }

            DataSet ds = null;
            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// Returns the services mapped to a group through grp_map_table. aType 1 gives the full
        /// column set; anything else gives id, name and the TV/Radio label.
        /// </summary>
        public DataSet GetServiceByGroupId(int aGroupId, int aType)
        {
            String strSQL = null;
            if (aType == 1)
            {//全部
                strSQL = CreateQueryServiceSQL();
                strSQL = strSQL + " FROM [srv_table] "
                        + "WHERE db_id IN (SELECT db_srv_id FROM [grp_map_table] WHERE db_grp_id = "
                        + "'" + aGroupId.ToString() + "')";
            }
            else
            { //简略
                strSQL = "SELECT db_id,name,"
                        + "( CASE service_type WHEN 1 THEN 'TV' WHEN 2 THEN 'Radio' ELSE 'UNKNOW' END ) "
                        + "AS 'service_type'";
                strSQL = strSQL + " FROM [srv_table] WHERE db_id IN "
                        + "(SELECT db_srv_id FROM [grp_map_table] WHERE db_grp_id = " +
                        "'" + aGroupId.ToString() + "')";
            }

            DataSet ds = null;
            ds = mDB.GetDs(strSQL);
            return ds;
        }

        /// <summary>
        /// aServiceId -1 asks whether the group has any member at all; otherwise it asks whether
        /// this exact pair is mapped.
        /// </summary>
        public Boolean IsServiceInGroup(int aServiceId, int aGroupId)
        {
            String strSQL;

            if (aServiceId == -1)
            {
                strSQL = "SELECT db_id FROM [grp_map_table] WHERE db_grp_id = " + aGroupId.ToString();
            }
            else
            {
                strSQL = "SELECT db_id FROM [grp_map_table] WHERE db_srv_id = " + aServiceId.ToString()
                + " AND db_grp_id = " + aGroupId.ToString();
            }
            DataSet ds = null;
            ds = mDB.GetDs(strSQL);
            if (null != ds && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Always returns true; a failed insert shows up only as whatever Execute throws. Duplicate
        /// names are not checked here; GroupNameIsExist does that.
        /// </summary>
        public Boolean AddGroup(String GroupName)
        {
            String strSQL;
            strSQL = "INSERT INTO [grp_table]" +
                " (name)" +
                " VALUES (" +
                "'" + EscapeSql(GroupName) + "'" + ")";
            mDB.Execute(strSQL);
            return true;
        }

        /// <summary>
        /// Renames the group with this id; true is returned even when no row matches.
        /// </summary>
        public Boolean ModifyGroupName(int GroupId, String GroupName)
        {
            String strSQL;
            strSQL = "UPDATE [grp_table] SET name = "
                    + "'" + EscapeSql(GroupName) + "'" +
                    " WHERE db_id = " + "'" + GroupId.ToString() + "'";
            mDB.Execute(strSQL);
            return true;
        }

        /*Group id*/
        public Boolean DeleteGroupById(int GroupId)
        {
            // Removes only the grp_table row; membership rows in grp_map_table are handled by
            // DeleteServiceFromGroup.
            String strSQL;
            strSQL = "DELETE FROM [grp_table] " +
                     "WHERE db_id = " + "'" + GroupId.ToString() + "'";
            mDB.Execute(strSQL);
            return true;
        }

        /// <summary>
        /// True when some other group already uses this name. DbId is excluded so a group can keep
        /// its own name; an id no row has checks against every group.
        /// </summary>
        public Boolean GroupNameIsExist(String GroupName, int DbId)
        {
            String strSQL;
            strSQL = "SELECT db_id FROM [grp_table] "
                    + "WHERE name = " + "'"
                    + EscapeSql(GroupName) + "'"
                    + " AND db_id != "
                    + "'" + DbId.ToString() + "'";
            DataSet ds = null;
            ds = mDB.GetDs(strSQL);
            if (null != ds && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adding a pair that already exists inserts nothing, so grp_map_table gets no duplicate
        /// mappings. Because IsServiceInGroup treats -1 as any service, ChannelId -1 inserts
        /// nothing whenever the group already has members.
        /// </summary>
        public Boolean AddServiceIntoGroup(int ChannelId, int GroupId)
        {
            if (IsServiceInGroup(ChannelId, GroupId))
            {
                return true;
            }

            String strSQL;
            strSQL = "INSERT INTO [grp_map_table] " +
            "(db_srv_id,db_grp_id) VALUES ('"
            + ChannelId.ToString() + "','"
            + GroupId.ToString() + "')";
            mDB.Execute(strSQL);
            return true;
        }

        /// <summary>
        /// -1 acts as a wildcard: both -1 empties grp_map_table, ServiceId -1 clears one group, and
        /// GroupId -1 removes one service from every group. An exact pair is deleted only when it
        /// exists; each path returns true.
        /// </summary>
        public bool DeleteServiceFromGroup(int ServiceId, int GroupId)
        {
            String strSQL = null;
            if (ServiceId == -1 && GroupId == -1)
            {
                strSQL = "DELETE FROM [grp_map_table]";
            }
            else if (ServiceId == -1)
            {
                strSQL = "DELETE FROM [grp_map_table] WHERE db_grp_id = "
                    + "'" + GroupId.ToString() + "'";
            }
            else if (GroupId == -1)
            {
                strSQL = "DELETE FROM [grp_map_table] WHERE db_srv_id = "
                    + "'" + ServiceId.ToString() + "'";
            }
            else
            {
                // A pair that is not mapped returns early without running a DELETE.
                if (!IsServiceInGroup(ServiceId, GroupId))
                {
                    return true;
                }

                strSQL = "DELETE FROM [grp_map_table] " + "WHERE db_srv_id = "
                        + "'" + ServiceId.ToString() + "'" + " AND db_grp_id = "
                        + "'" + GroupId.ToString() + "'";
            }
            mDB.Execute(strSQL);
            return true;
        }
        /********************************Group***************************************/

        #endregion Group
    };
};
