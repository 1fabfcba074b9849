/*
 * Holds one satellite and LNB/DiSEqC setup as public fields and saves it through an attached
 * DataOperate. Callers fill the fields, set mDataOp, then call Add or Modify; both derive
 * mLofThreshold from mlof_lo, ask IsSateExist and only then hand the object to AddSate or
 * ModifySate. Results are strings: a local message for a missing mDataOp or a duplicate, otherwise
 * whatever DataOperate returns.
 */
namespace DtvPcEdit
{
    public class SateInfo
    {
        /// <summary>
        /// Add, Modify and IsExist delegate to this; left null, they return "mDataOp is null" or
        /// false.
        /// </summary>
        public DataOperate mDataOp;

        /// <summary>
        /// Add sets this to -1 on entry, even on its early returns; nothing in this class sets
        /// another value.
        /// </summary>
        public int mDbId;
        public string mSatelliteName;
        public int mLNBNumber;   
	    public int mlof_hi;
    	public int mlof_lo;
    	/// <summary>
    	/// Derived rather than entered: Add and Modify overwrite it from mlof_lo before any
    	/// duplicate check or save.
    	/// </summary>
    	public int mLofThreshold;
    	public int m22KHZ;		/* DISABLE(0), ENABLE(1) */
        public int mLNBPower;    /* OFF(0), 13V(1), 18V(2) */
        public int mLocalLongitudeDirection; /* East(0), West(1) */
        public int mLocalLatitudeDirection;  /* North(0), South(1) */
        public int mLongitude;
        public int mLatitude;
        public int mSatelliteLongitude;

        public int mDiSEqCMode;                      /* None(0), V1.0(1), V1.1(2) */
        public int mToneBurst;                       /* Unavailable(0), A(1), B(2) */
        public int mCommittedCommand;               /* Disable(0), A/A(1), A/B(2), B/A(3), B/B(4) */
        public int mUncommittedCommand;             /* Disable(0), Uncommitted1(1), Uncommitted2(2), Uncommitted3(3), Uncommitted4(4), Committed4(5) */
        public int mSelected;
        public int mUserBand;                        /* Unavailable(0), Lower(1), Higher(2) */
        public int mUserBandFrequency;                /* 0 ~ 2150(MHz) */
        public int mOrderNum;
        
        /// <summary>
        /// Zeroes every numeric setting and leaves the name null, so each coded field starts at its
        /// value-0 choice.
        /// </summary>
        public SateInfo()
        {
            mDbId = 0;
            mSatelliteName = null;
            mLNBNumber = 0;            
            mlof_hi = 0;
    		mlof_lo = 0;
    		mLofThreshold = 0;
    		m22KHZ = 0;		/* DISABLE(0), ENABLE(1) */
            mLNBPower = 0;    /* OFF(0), 13V(1), 18V(2) */
            mLocalLongitudeDirection = 0; /* East(0), West(1) */
            mLocalLatitudeDirection = 0;  /* North(0), South(1) */
            mLongitude = 0;
            mLatitude = 0;
            mSatelliteLongitude = 0;

            mDiSEqCMode = 0;                      /* None(0), V1.0(1), V1.1(2) */
            mToneBurst = 0;                       /* Unavailable(0), A(1), B(2) */
            mCommittedCommand = 0;                /* Disable(0), A/A(1), A/B(2), B/A(3), B/B(4) */
            mUncommittedCommand = 0;              /* Disable(0), Uncommitted1(1), Uncommitted2(2), Uncommitted3(3), Uncommitted4(4), Committed4(5) */
            mSelected = 0;
            mUserBand = 0;                        /* Unavailable(0), Lower(1), Higher(2) */
            mUserBandFrequency = 0;                /* 0 ~ 2150(MHz) */
            mOrderNum = 0;
        }

        /// <summary>
        /// Runs no checks and always returns null, the value ServiceInfo.VerifyService uses for
        /// success.
        /// </summary>
        public string VerifySate()
        {
            return null;
        }

        /// <summary>
        /// Order matters: the order number and threshold are set before IsSateExist, so the
        /// duplicate check sees the object as it would be saved.
        /// </summary>
        public string Add() 
        {
            mDbId = -1;

            if (mDataOp == null)
            {
                return ("mDataOp is null");
            }

            // Appends after the current last satellite, e.g. a highest order of 4 gives 5.
            this.mOrderNum = mDataOp.GetMaxSateOrder() + 1;

            // Only an exact 5150 keeps 5150; any other low LOF, such as 9750, gives 11700.
            if(this.mlof_lo == 5150)
            {
                this.mLofThreshold = 5150;
            }else
            {
                this.mLofThreshold = 11700;
            }
            
            if (mDataOp.IsSateExist(this))
            {
                return ("This satellite is exist");
            }
            
            if (mDataOp != null)
            {
                return (mDataOp.AddSate(this));
            }

            return ("mDataOp is null");
        }

        /// <summary>
        /// The threshold is rewritten before the null check, so it changes even when nothing is
        /// saved.
        /// </summary>
        public string Modify()
        {  
            if (this.mlof_lo == 5150)
            {
                this.mLofThreshold = 5150;
            }
            else
            {
                this.mLofThreshold = 11700;
            }          

            if (mDataOp == null)
            {
                return ("mDataOp is null");
            }

            // Modify also stops here when IsSateExist reports a match, so ModifySate runs only
            // when no match is found.
            if (mDataOp.IsSateExist(this))
            {
                return ("This satellite is exist");
            }

            if (mDataOp != null)
            {
                return (mDataOp.ModifySate(this));
            }

            return ("mDataOp is null");
        }

        /// <summary>
        /// Reports false, not an error, when no mDataOp is attached.
        /// </summary>
        public bool IsExist()
        {
            if (mDataOp != null)
            {
                return (mDataOp.IsSateExist(this));
            }
            return false;
        }
    }
}
