/*
 * Validates and saves one broadcast service record through an attached DataOperate. VerifyService
 * checks the public fields in a fixed order against rules and database lookups and returns the
 * first failing message, or null when all pass. Add and Modify pass the object to DataOperate
 * without running that check, so callers must call VerifyService first.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace DtvPcEdit
{
    public class ServiceInfo
    {
        public DataOperate mDataOp;

        public int mDbId;
        public int mSrc;
        public int mTsDbId;
        public int mNetDbId;
        public int mSateDbId;
        public int mSubDbId;
        public int mTsId;
        public int mServiceId;
        public string mServiceName;
        public int mServiceType;
        public string mProviderName;
        public int mChannelOrder;
        public int mScrambled;        
        public string mCaSystem;
        public int mChanNumber;
        public int mHd;
        public int mSkip;
        public int mLock;

        public int mVideoPid;        
        public int mVideoFormat;
        public int mCurAudio;
        public string mAudioFormat;
        public string mAudioPid;
        public string mAudioLan;
        public int mPmtPid;
        public int mPcrPid;
        public int mLCN; //dvbc
        public int mSdLcn;
        public int mHdLcn;

        public ServiceInfo()
        {
            mDbId = 0;
        }

        /// <summary>
        /// aIsModify skips only the channel order rule; every other check runs for both add and
        /// modify.
        /// </summary>
        public string VerifyService(bool aIsModify)
        {
            DataSet ds = null;
            
            if(mServiceName == null || mServiceName == "") 
            {
                return ("service name is null");
            }
            
            if(mServiceType != 1 && mServiceType != 2)
            {
                return ("service type is not correct");
            }
            // mDataOp is used without a null check, so it must be set before calling.
            ds = mDataOp.GetTPByID(mTsDbId);
            if (Utils.GetRowCountOfDataSet(ds) <= 0)
            {
                return ("TS is not exist");
            }

            ds = mDataOp.GetSateById(mSateDbId);
            if (Utils.GetRowCountOfDataSet(ds) <= 0)
            {
                return ("satellite is not exist");
            }
            
            if(!aIsModify)
            {
                // A new service must take the next free slot, e.g. a highest order of 10 requires
                // exactly 11.
                if(mChannelOrder != mDataOp.GetMaxChannelOrder() + 1)
                {
                    return ("channel order is not correct");
                }
            }

            // A null mCaSystem also fails here when mScrambled is 0, since null is not "".
            if(mScrambled ==0 && mCaSystem != "") 
            {
                return("ca system is not correct");
            }
            
            if(mVideoPid <= 0) 
            {
                return("video pid is not correct");
            }

            if(DvbUtils.GetVideoFormatByVideoFormatId(mVideoFormat) == null)
            {
                return ("video format is not correct");
            }

            // Regex.Split throws on null, so all three audio strings must be non-null; leading
            // whitespace adds an empty first entry to the count.
            string[] strAudioFormats = Regex.Split(mAudioFormat, "\\s+");
            string[] strAudioPids = Regex.Split(mAudioPid, "\\s+");
            string[] strAudioLans = Regex.Split(mAudioLan, "\\s+");
            
            // The lists must pair up one-to-one, e.g. formats "MPEG AC3" with pids "101 102" but
            // languages "eng" gives 2 against 1 and fails.
            if(mAudioFormat.Trim() == "" || strAudioPids.Length != strAudioFormats.Length || strAudioLans.Length != strAudioFormats.Length)
            {
                return("audio info is not correct");
            }

            return null;
        }

        public string Add()
        {
            return mDataOp.AddService(this);
        }

        public string Modify()
        {
            return mDataOp.ModifyService(this);
        }
    }
}
