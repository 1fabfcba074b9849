/*
 * Shared helpers and data holders for a Windows Forms editor. Utils holds static helpers: it finds
 * or removes a grid row while never treating the grid's last row as a data row, counts rows in a
 * DataSet's first table, checks input strings with regular expressions and shows error boxes.
 * TpInfo gathers transponder fields, checks frequency and symbol rate, and only if both pass hands
 * itself to mDataOp to add or modify. AudioInfo only stores three strings.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;

namespace DtvPcEdit
{
    static public class Utils
    {
        #region DataGridView database Operation
        /// <summary>
        /// Returns -1 when there is no grid, no current row, or the current row is the last one.
        /// For example, with RowCount 5, index 4 gives -1 and index 3 gives 3.
        /// </summary>
        static public int GetDataGridViewCurrentValidRow(DataGridView aDGV)
        {
            if (null == aDGV)
            {
                return -1;
            }

            if (null == aDGV.CurrentRow)
            {
                return -1;
            }

            int currRowNo = aDGV.CurrentRow.Index;
            if (aDGV.Rows.Count < 1 || currRowNo >= (aDGV.RowCount - 1))
            {
                return -1;
            }

            return currRowNo;
        }

        /// <summary>
        /// Follows the same rule as GetDataGridViewCurrentValidRow, so the last row is never
        /// removed and false is returned instead.
        /// </summary>
        static public bool RemoveDataGridViewRow(DataGridView aDGV, int aRowNo)
        {
            if (null == aDGV)
            {
                return false;
            }

            if (aDGV.Rows.Count < 1 || aRowNo >= (aDGV.RowCount - 1))
            {
                return false;
            }

            aDGV.Rows.RemoveAt(aRowNo);

            //bug:remove to last row, focus the last row
            if (aRowNo == aDGV.RowCount - 1 && aRowNo >= 1)
            {
                // After removal, RowCount has dropped by one. If the removed index now equals
                // RowCount - 1, focus moves to the row just above it. For example, with 5 rows,
                // removing index 3 leaves 4 rows, so row 2 is selected at column index 1, which
                // needs at least two columns.
                aDGV.CurrentCell = aDGV.Rows[aDGV.RowCount - 2].Cells[1];
                aDGV.Rows[aDGV.RowCount - 2].Selected = true;
            }
            
            return true;
        }
        #endregion


        #region DataBase DataSet database Operation
        /// <summary>
        /// Only the first table is counted, and a null DataSet counts as 0 rows.
        /// </summary>
        static public int GetRowCountOfDataSet(DataSet aDS)
        {
            if (null == aDS)
            {
                return 0;
            }

            if (aDS.Tables[0] == null)
            {
                return 0;
            }

            return aDS.Tables[0].Rows.Count;
        }
        #endregion


        #region Determine whether the input is valid
        /// <summary>
        /// "-3.5", "7." and ".5" match, but exponent forms such as "1e3" do not.
        /// </summary>
        static public bool IsNumeric(string value)
        {
            if (null == value || "" == value)
            {
                return false;
            }

            // At least one digit is required, so "+", "." and "-." do not pass as numeric.
            return Regex.IsMatch(value, @"^[+-]?(\d+[.]?\d*|[.]\d+)$"); //Whether an integer or a decimal
        }

        static public bool IsInt(string value)
        {
            if (null == value || "" == value)
            {
                return false;
            }

            return Regex.IsMatch(value, @"^[+-]?\d+$"); //Whether an integer
        }

        /// <summary>
        /// Uses the IsNumeric pattern without the sign, so "+1" fails.
        /// </summary>
        static public bool IsUnsign(string value)
        {
            if (null == value || "" == value)
            {
                return false;
            }

            return Regex.IsMatch(value, @"^(\d+[.]?\d*|[.]\d+)$"); //Whether an unsigned integer or decimal
        }

        /// <summary>
        /// Accepts three digits, a hyphen and eight digits, or four digits, a hyphen and seven
        /// digits, with nothing else around them.
        /// </summary>
        static public bool isTel(string value)
        {
            if (null == value || "" == value)
            {
                return false;
            }

            return Regex.IsMatch(value, @"^(\d{3}-\d{8}|\d{4}-\d{7})$"); // Whether a telephone number
        }

        /// <summary>
        /// Returns the same result as string.IsNullOrEmpty.
        /// </summary>
        static public bool isStringEmpty(string aStr)
        {
            if (null == aStr)
            {
                return true;
            }

            if ("" == aStr)
            {
                return true;
            }

            return false;
        }
        #endregion



        #region Error Display Function
        static public void ShowErrorDialog(string aError)
        {
            MessageBox.Show(aError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
        #endregion

    }




    public class TpInfo
    {
        /// <summary>
        /// Must be set before Add or Modify, because both the checks and the save go through it.
        /// </summary>
        public DataOperate mDataOp;

        public int mDbId;
        public int mSateDbId;
        public int mNetworkDbId;
        public int mSrc;
        public int mTsId;

        public int mFrequency;
        public int mSymbolRate;
        public int mPolarity;

        public int mDVBTFlag;

        /// <summary>
        /// Returns the first validation message if a check fails, otherwise whatever AddTp returns.
        /// </summary>
        public string Add()
        {
            string strRet = CheckParam();
            if (null != strRet)
            {
                return strRet;
            }

            return mDataOp.AddTp(this);
        }

        public string Modify()
        {
            string strRet = CheckParam();
            if (null != strRet)
            {
                return strRet;
            }

            return mDataOp.ModifyTp(this);
        }

        /// <summary>
        /// Checks frequency before symbol rate and stops at the first failure. A null result means
        /// both checks passed.
        /// </summary>
        string CheckParam()
        {
            string strRet = null;

            strRet = CheckFrequency();
            if (null != strRet)
            {
                return strRet;
            }


            strRet = CheckSymbolRate();
            if (null != strRet)
            {
                return strRet;
            }

            return null;
        }

        string CheckFrequency()
        {
            bool bRet = true;
            // Integer division brings mFrequency to the scale of the LNB values it is compared
            // with.
            int frequency = mFrequency / 1000;
            int nMax = 0;
            int nMin = 0;

            // Reads only the first row of the satellite found by mSateDbId, so that lookup must
            // return at least one row.
            DataSet ds = mDataOp.GetSateById(mSateDbId);
            int nHigh = Convert.ToInt32(ds.Tables[0].Rows[0]["High LNB Frequency"]);
            int nLow = Convert.ToInt32(ds.Tables[0].Rows[0]["Low LNB Frequency"]);

            // A high LNB value below 8000 selects the C rule, range (Low - 2150) to (High - 950);
            // e.g. 5150 for both gives 3000 to 4200. Otherwise the Ku rule applies: with Low 9750
            // and High 10600 the range is 10700 to 12750, so an mFrequency of 11000000 (11000)
            // passes.
            if (8000 > nHigh)  //C
            {
                bRet = (frequency >= (nLow - 2150)) && (frequency <= (nHigh - 950));

                nMax = nHigh - 950;
                nMin = nLow - 2150;
            }
            else               //Ku
            {
                bRet = (frequency >= (nLow + 950)) && (frequency <= (nHigh + 2150));

                nMax = nHigh + 2150;
                nMin = nLow + 950;
            }


            if (!bRet)
            {
                return "Frequency is invalid, must between(" + nMin.ToString() + "--" + nMax.ToString() + ")";
            }

            return null;
        }

        string CheckSymbolRate()
        {
            // The divided value must lie within 1000 to 45000 inclusive; e.g. 27500000 becomes
            // 27500 and passes.
            int symbolRate = mSymbolRate / 1000;

            if (1000 > symbolRate || 45000 < symbolRate)
            {
                return "Symbol Rate is invalid, must between(1000--45000)";
            }
            else
            {
                return null;
            }
        }

    }

    /// <summary>
    /// Holds an audio PID, format and language as strings, with no checks on them.
    /// </summary>
    public class AudioInfo
    {
        public string mPid;
        public string mFormat;
        public string mLan;

        public AudioInfo(string aPid, string aFormat, string aLan)
        {
            mPid = aPid;
            mFormat = aFormat;
            mLan = aLan;
        }
    }
}
