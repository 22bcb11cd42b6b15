/*
 * Holds one MasR record. It carries constants for a start address and a size, a site and meter
 * identity, a time stamp, a quality value and a file version. It also keeps many nullable private
 * fields for totals, residuals, fractions, alarm words and scalar readings. Identity, time and
 * quality are plain read-write properties. The NoFlow group is exposed through read-only getters
 * that return the stored value only when _Vrsn is at least 1030, and null otherwise. These getters
 * have no setters, so their backing fields, and _Vrsn itself, can only be filled from inside the
 * class, and the gated values stay unreadable until _Vrsn is set high enough.
 */
using System;

namespace OBRITO
{
    public partial class MasR
    {
        //Start of consts

        public const int MasRStartAddress = 1300;
        /// <summary>
        /// Code that cuts or checks a record by this length has to agree with it. Changing it moves
        /// the end point of the block computed from MasRStartAddress.
        /// </summary>
        public const int MasRSize = 640; //hex 0x280

        /// <summary>
        /// Six more public consts follow, with the same rule as above: users see the value fixed
        /// when they were built. nIbas (40000) is forty times nMofs and nMbas, which are both 1000.
        /// nStrm is 1, while nSbas and nSofs are 0.
        /// </summary>
        public const int nMofs = 1000;
        public const int nMbas = 1000;
        public const int nIbas = 40000;
        public const int nStrm = 1;
        public const int nSbas = 0;
        public const int nSofs = 0;

        //End of consts


        //Start of private members
        private Util _fn;
        /// <summary>
        /// Both identity fields are plain longs with no check in their setters. A new instance
        /// holds 0 until one is assigned, and 0 or negative ids are accepted.
        /// </summary>
        private long _siteID;
        private long _meterID; 
        /// <summary>
        /// Until assigned, this holds default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private DateTime _MasRDateTime;
        /// <summary>
        /// As an enum field it starts at the value 0 of ConfigurationEnumerations.eQuality, whether
        /// or not that value has a name.
        /// </summary>
        private ConfigurationEnumerations.eQuality _Quality;


        /// <summary>
        /// Gate for every NoFlow property below: each getter returns its field only when this is
        /// 1030 or more. For example, 1029 gives null, while 1030 or 1100 gives the stored value.
        /// As an int field it starts at 0, and while it stays there every gated getter returns
        /// null.
        /// </summary>
        private int _Vrsn;//File version

        // Current Actual NoFlow Volumes
        private uint? _MaAM_NRst_EmMs_Totl;// NoFlow Actual Hr Mass Am Empty Total
        private float? _MaAM_NRst_EmMs_Rsdu;// NoFlow Actual Hr Mass Am Empty Residual
        private float? _MaAM_NRst_EmMs_FpAc;// NoFlow Actual Hr Mass Am Empty Fraction_Actual
        /// <summary>
        /// From here the NoFlow group continues as triples with the same shape as EmMs above: a
        /// uint? total, then a float? residual and a float? fraction. Thirteen such triples give 39
        /// fields, and the six groups after this repeat the same thirteen names in the same order.
        /// </summary>
        private uint? _MaAM_NRst_EmGr_Totl;
        private float? _MaAM_NRst_EmGr_Rsdu;
        private float? _MaAM_NRst_EmGr_FpAc;
        private uint? _MaAM_NRst_NHcM_Totl;
        private float? _MaAM_NRst_NHcM_Rsdu;
        private float? _MaAM_NRst_NHcM_FpAc;
        private uint? _MaAM_NRst_OilM_Totl;
        private float? _MaAM_NRst_OilM_Rsdu;
        private float? _MaAM_NRst_OilM_FpAc;
        private uint? _MaAM_NRst_NglM_Totl;
        private float? _MaAM_NRst_NglM_Rsdu;
        private float? _MaAM_NRst_NglM_FpAc;
        private uint? _MaAM_NRst_FGsM_Totl;
        private float? _MaAM_NRst_FGsM_Rsdu;
        private float? _MaAM_NRst_FGsM_FpAc;
        private uint? _MaAM_NRst_WtrM_Totl;
        private float? _MaAM_NRst_WtrM_Rsdu;
        private float? _MaAM_NRst_WtrM_FpAc;
        private uint? _MaAM_NRst_UnOV_Totl;
        private float? _MaAM_NRst_UnOV_Rsdu;
        private float? _MaAM_NRst_UnOV_FpAc;
        private uint? _MaAM_NRst_OilV_Totl;
        private float? _MaAM_NRst_OilV_Rsdu;
        private float? _MaAM_NRst_OilV_FpAc;
        private uint? _MaAM_NRst_NglV_Totl;
        private float? _MaAM_NRst_NglV_Rsdu;
        private float? _MaAM_NRst_NglV_FpAc;
        private uint? _MaAM_NRst_FGsV_Totl;
        private float? _MaAM_NRst_FGsV_Rsdu;
        private float? _MaAM_NRst_FGsV_FpAc;
        private uint? _MaAM_NRst_MWtV_Totl;
        private float? _MaAM_NRst_MWtV_Rsdu;
        private float? _MaAM_NRst_MWtV_FpAc;
        private uint? _MaAM_NRst_SWtV_Totl;
        private float? _MaAM_NRst_SWtV_Rsdu;
        private float? _MaAM_NRst_SWtV_FpAc;

        // Hourly Actual Volumes
        private uint? _MaAM_HrCu_EmMs_Totl;
        /// <summary>
        /// Every field in these groups is nullable. It stays null until assigned, so an unset value
        /// can be told apart from a stored 0.
        /// </summary>
        private float? _MaAM_HrCu_EmMs_Rsdu;
        private float? _MaAM_HrCu_EmMs_FpAc;
        /// <summary>
        /// A uint? total holds 0 to 4,294,967,295 and cannot be negative. A difference of two
        /// totals taken as uint wraps in unchecked code: 5 - 7 gives 4,294,967,294. Cast to long
        /// first when the result may fall below zero.
        /// </summary>
        private uint? _MaAM_HrCu_EmGr_Totl;
        private float? _MaAM_HrCu_EmGr_Rsdu;
        private float? _MaAM_HrCu_EmGr_FpAc;
        private uint? _MaAM_HrCu_NHcM_Totl;
        private float? _MaAM_HrCu_NHcM_Rsdu;
        private float? _MaAM_HrCu_NHcM_FpAc;
        private uint? _MaAM_HrCu_OilM_Totl;
        private float? _MaAM_HrCu_OilM_Rsdu;
        private float? _MaAM_HrCu_OilM_FpAc;
        private uint? _MaAM_HrCu_NglM_Totl;
        private float? _MaAM_HrCu_NglM_Rsdu;
        private float? _MaAM_HrCu_NglM_FpAc;
        private uint? _MaAM_HrCu_FGsM_Totl;
        private float? _MaAM_HrCu_FGsM_Rsdu;
        private float? _MaAM_HrCu_FGsM_FpAc;
        private uint? _MaAM_HrCu_WtrM_Totl;
        private float? _MaAM_HrCu_WtrM_Rsdu;
        private float? _MaAM_HrCu_WtrM_FpAc;
        private uint? _MaAM_HrCu_UnOV_Totl;
        private float? _MaAM_HrCu_UnOV_Rsdu;
        private float? _MaAM_HrCu_UnOV_FpAc;
        private uint? _MaAM_HrCu_OilV_Totl;
        private float? _MaAM_HrCu_OilV_Rsdu;
        private float? _MaAM_HrCu_OilV_FpAc;
        private uint? _MaAM_HrCu_NglV_Totl;
        private float? _MaAM_HrCu_NglV_Rsdu;
        private float? _MaAM_HrCu_NglV_FpAc;
        private uint? _MaAM_HrCu_FGsV_Totl;
        private float? _MaAM_HrCu_FGsV_Rsdu;
        private float? _MaAM_HrCu_FGsV_FpAc;
        private uint? _MaAM_HrCu_MWtV_Totl;
        private float? _MaAM_HrCu_MWtV_Rsdu;
        private float? _MaAM_HrCu_MWtV_FpAc;
        private uint? _MaAM_HrCu_SWtV_Totl;
        private float? _MaAM_HrCu_SWtV_Rsdu;
        private float? _MaAM_HrCu_SWtV_FpAc;

        // Prior Hour Actual Volumes
        private uint? _MaAM_HrPv_EmMs_Totl;
        /// <summary>
        /// A float keeps about seven significant digits. Once a total passes 16,777,216, adding a
        /// residual to it in float arithmetic rounds to steps of 2 or more, so sums that need exact
        /// units should be done in double or decimal.
        /// </summary>
        private float? _MaAM_HrPv_EmMs_Rsdu;
        private float? _MaAM_HrPv_EmMs_FpAc;
        private uint? _MaAM_HrPv_EmGr_Totl;
        private float? _MaAM_HrPv_EmGr_Rsdu;
        private float? _MaAM_HrPv_EmGr_FpAc;
        private uint? _MaAM_HrPv_NHcM_Totl;
        private float? _MaAM_HrPv_NHcM_Rsdu;
        private float? _MaAM_HrPv_NHcM_FpAc;
        private uint? _MaAM_HrPv_OilM_Totl;
        private float? _MaAM_HrPv_OilM_Rsdu;
        private float? _MaAM_HrPv_OilM_FpAc;
        private uint? _MaAM_HrPv_NglM_Totl;
        private float? _MaAM_HrPv_NglM_Rsdu;
        private float? _MaAM_HrPv_NglM_FpAc;
        private uint? _MaAM_HrPv_FGsM_Totl;
        private float? _MaAM_HrPv_FGsM_Rsdu;
        private float? _MaAM_HrPv_FGsM_FpAc;
        private uint? _MaAM_HrPv_WtrM_Totl;
        private float? _MaAM_HrPv_WtrM_Rsdu;
        private float? _MaAM_HrPv_WtrM_FpAc;
        private uint? _MaAM_HrPv_UnOV_Totl;
        private float? _MaAM_HrPv_UnOV_Rsdu;
        private float? _MaAM_HrPv_UnOV_FpAc;
        private uint? _MaAM_HrPv_OilV_Totl;
        private float? _MaAM_HrPv_OilV_Rsdu;
        private float? _MaAM_HrPv_OilV_FpAc;
        private uint? _MaAM_HrPv_NglV_Totl;
        private float? _MaAM_HrPv_NglV_Rsdu;
        private float? _MaAM_HrPv_NglV_FpAc;
        private uint? _MaAM_HrPv_FGsV_Totl;
        private float? _MaAM_HrPv_FGsV_Rsdu;
        private float? _MaAM_HrPv_FGsV_FpAc;
        private uint? _MaAM_HrPv_MWtV_Totl;
        private float? _MaAM_HrPv_MWtV_Rsdu;
        private float? _MaAM_HrPv_MWtV_FpAc;
        private uint? _MaAM_HrPv_SWtV_Totl;
        private float? _MaAM_HrPv_SWtV_Rsdu;
        private float? _MaAM_HrPv_SWtV_FpAc;

        // Current Day Actual Volumes
        private uint? _MaAM_DyCu_EmMs_Totl;
        private float? _MaAM_DyCu_EmMs_Rsdu;
        private float? _MaAM_DyCu_EmMs_FpAc;
        private uint? _MaAM_DyCu_EmGr_Totl;
        private float? _MaAM_DyCu_EmGr_Rsdu;
        private float? _MaAM_DyCu_EmGr_FpAc;
        private uint? _MaAM_DyCu_NHcM_Totl;
        private float? _MaAM_DyCu_NHcM_Rsdu;
        private float? _MaAM_DyCu_NHcM_FpAc;
        private uint? _MaAM_DyCu_OilM_Totl;
        private float? _MaAM_DyCu_OilM_Rsdu;
        private float? _MaAM_DyCu_OilM_FpAc;
        private uint? _MaAM_DyCu_NglM_Totl;
        private float? _MaAM_DyCu_NglM_Rsdu;
        private float? _MaAM_DyCu_NglM_FpAc;
        private uint? _MaAM_DyCu_FGsM_Totl;
        private float? _MaAM_DyCu_FGsM_Rsdu;
        private float? _MaAM_DyCu_FGsM_FpAc;
        private uint? _MaAM_DyCu_WtrM_Totl;
        private float? _MaAM_DyCu_WtrM_Rsdu;
        private float? _MaAM_DyCu_WtrM_FpAc;
        private uint? _MaAM_DyCu_UnOV_Totl;
        private float? _MaAM_DyCu_UnOV_Rsdu;
        private float? _MaAM_DyCu_UnOV_FpAc;
        private uint? _MaAM_DyCu_OilV_Totl;
        private float? _MaAM_DyCu_OilV_Rsdu;
        private float? _MaAM_DyCu_OilV_FpAc;
        private uint? _MaAM_DyCu_NglV_Totl;
        private float? _MaAM_DyCu_NglV_Rsdu;
        private float? _MaAM_DyCu_NglV_FpAc;
        private uint? _MaAM_DyCu_FGsV_Totl;
        private float? _MaAM_DyCu_FGsV_Rsdu;
        private float? _MaAM_DyCu_FGsV_FpAc;
        private uint? _MaAM_DyCu_MWtV_Totl;
        private float? _MaAM_DyCu_MWtV_Rsdu;
        private float? _MaAM_DyCu_MWtV_FpAc;
        private uint? _MaAM_DyCu_SWtV_Totl;
        private float? _MaAM_DyCu_SWtV_Rsdu;
        private float? _MaAM_DyCu_SWtV_FpAc;

        // Prior Day Actual Volumes
        private uint? _MaAM_DyPv_EmMs_Totl;
        private float? _MaAM_DyPv_EmMs_Rsdu;
        private float? _MaAM_DyPv_EmMs_FpAc;
        private uint? _MaAM_DyPv_EmGr_Totl;
        private float? _MaAM_DyPv_EmGr_Rsdu;
        private float? _MaAM_DyPv_EmGr_FpAc;
        private uint? _MaAM_DyPv_NHcM_Totl;
        private float? _MaAM_DyPv_NHcM_Rsdu;
        private float? _MaAM_DyPv_NHcM_FpAc;
        private uint? _MaAM_DyPv_OilM_Totl;
        private float? _MaAM_DyPv_OilM_Rsdu;
        private float? _MaAM_DyPv_OilM_FpAc;
        private uint? _MaAM_DyPv_NglM_Totl;
        private float? _MaAM_DyPv_NglM_Rsdu;
        private float? _MaAM_DyPv_NglM_FpAc;
        private uint? _MaAM_DyPv_FGsM_Totl;
        private float? _MaAM_DyPv_FGsM_Rsdu;
        private float? _MaAM_DyPv_FGsM_FpAc;
        private uint? _MaAM_DyPv_WtrM_Totl;
        private float? _MaAM_DyPv_WtrM_Rsdu;
        private float? _MaAM_DyPv_WtrM_FpAc;
        private uint? _MaAM_DyPv_UnOV_Totl;
        private float? _MaAM_DyPv_UnOV_Rsdu;
        private float? _MaAM_DyPv_UnOV_FpAc;
        private uint? _MaAM_DyPv_OilV_Totl;
        private float? _MaAM_DyPv_OilV_Rsdu;
        private float? _MaAM_DyPv_OilV_FpAc;
        private uint? _MaAM_DyPv_NglV_Totl;
        private float? _MaAM_DyPv_NglV_Rsdu;
        private float? _MaAM_DyPv_NglV_FpAc;
        private uint? _MaAM_DyPv_FGsV_Totl;
        private float? _MaAM_DyPv_FGsV_Rsdu;
        private float? _MaAM_DyPv_FGsV_FpAc;
        private uint? _MaAM_DyPv_MWtV_Totl;
        private float? _MaAM_DyPv_MWtV_Rsdu;
        private float? _MaAM_DyPv_MWtV_FpAc;
        private uint? _MaAM_DyPv_SWtV_Totl;
        private float? _MaAM_DyPv_SWtV_Rsdu;
        private float? _MaAM_DyPv_SWtV_FpAc;

        // Current Month Actual Volumes
        private uint? _MaAM_MoCu_EmMs_Totl;
        private float? _MaAM_MoCu_EmMs_Rsdu;
        private float? _MaAM_MoCu_EmMs_FpAc;
        private uint? _MaAM_MoCu_EmGr_Totl;
        private float? _MaAM_MoCu_EmGr_Rsdu;
        private float? _MaAM_MoCu_EmGr_FpAc;
        private uint? _MaAM_MoCu_NHcM_Totl;
        private float? _MaAM_MoCu_NHcM_Rsdu;
        private float? _MaAM_MoCu_NHcM_FpAc;
        private uint? _MaAM_MoCu_OilM_Totl;
        private float? _MaAM_MoCu_OilM_Rsdu;
        private float? _MaAM_MoCu_OilM_FpAc;
        private uint? _MaAM_MoCu_NglM_Totl;
        private float? _MaAM_MoCu_NglM_Rsdu;
        private float? _MaAM_MoCu_NglM_FpAc;
        private uint? _MaAM_MoCu_FGsM_Totl;
        private float? _MaAM_MoCu_FGsM_Rsdu;
        private float? _MaAM_MoCu_FGsM_FpAc;
        private uint? _MaAM_MoCu_WtrM_Totl;
        private float? _MaAM_MoCu_WtrM_Rsdu;
        private float? _MaAM_MoCu_WtrM_FpAc;
        private uint? _MaAM_MoCu_UnOV_Totl;
        private float? _MaAM_MoCu_UnOV_Rsdu;
        private float? _MaAM_MoCu_UnOV_FpAc;
        private uint? _MaAM_MoCu_OilV_Totl;
        private float? _MaAM_MoCu_OilV_Rsdu;
        private float? _MaAM_MoCu_OilV_FpAc;
        private uint? _MaAM_MoCu_NglV_Totl;
        private float? _MaAM_MoCu_NglV_Rsdu;
        private float? _MaAM_MoCu_NglV_FpAc;
        private uint? _MaAM_MoCu_FGsV_Totl;
        private float? _MaAM_MoCu_FGsV_Rsdu;
        private float? _MaAM_MoCu_FGsV_FpAc;
        private uint? _MaAM_MoCu_MWtV_Totl;
        private float? _MaAM_MoCu_MWtV_Rsdu;
        private float? _MaAM_MoCu_MWtV_FpAc;
        private uint? _MaAM_MoCu_SWtV_Totl;
        private float? _MaAM_MoCu_SWtV_Rsdu;
        private float? _MaAM_MoCu_SWtV_FpAc;

        // Prior Month Actual Volumes
        private uint? _MaAM_MoPv_EmMs_Totl;
        private float? _MaAM_MoPv_EmMs_Rsdu;
        private float? _MaAM_MoPv_EmMs_FpAc;
        private uint? _MaAM_MoPv_EmGr_Totl;
        private float? _MaAM_MoPv_EmGr_Rsdu;
        private float? _MaAM_MoPv_EmGr_FpAc;
        private uint? _MaAM_MoPv_NHcM_Totl;
        private float? _MaAM_MoPv_NHcM_Rsdu;
        private float? _MaAM_MoPv_NHcM_FpAc;
        private uint? _MaAM_MoPv_OilM_Totl;
        private float? _MaAM_MoPv_OilM_Rsdu;
        private float? _MaAM_MoPv_OilM_FpAc;
        private uint? _MaAM_MoPv_NglM_Totl;
        private float? _MaAM_MoPv_NglM_Rsdu;
        private float? _MaAM_MoPv_NglM_FpAc;
        private uint? _MaAM_MoPv_FGsM_Totl;
        private float? _MaAM_MoPv_FGsM_Rsdu;
        private float? _MaAM_MoPv_FGsM_FpAc;
        private uint? _MaAM_MoPv_WtrM_Totl;
        private float? _MaAM_MoPv_WtrM_Rsdu;
        private float? _MaAM_MoPv_WtrM_FpAc;
        private uint? _MaAM_MoPv_UnOV_Totl;
        private float? _MaAM_MoPv_UnOV_Rsdu;
        private float? _MaAM_MoPv_UnOV_FpAc;
        private uint? _MaAM_MoPv_OilV_Totl;
        private float? _MaAM_MoPv_OilV_Rsdu;
        private float? _MaAM_MoPv_OilV_FpAc;
        private uint? _MaAM_MoPv_NglV_Totl;
        private float? _MaAM_MoPv_NglV_Rsdu;
        private float? _MaAM_MoPv_NglV_FpAc;
        private uint? _MaAM_MoPv_FGsV_Totl;
        private float? _MaAM_MoPv_FGsV_Rsdu;
        private float? _MaAM_MoPv_FGsV_FpAc;
        private uint? _MaAM_MoPv_MWtV_Totl;
        private float? _MaAM_MoPv_MWtV_Rsdu;
        private float? _MaAM_MoPv_MWtV_FpAc;
        private uint? _MaAM_MoPv_SWtV_Totl;
        private float? _MaAM_MoPv_SWtV_Rsdu;
        private float? _MaAM_MoPv_SWtV_FpAc;

        /// <summary>
        /// These two float? values stand outside the triples. Their suffixes, Ms and Gr, match the
        /// EmMs and EmGr triples, which are the only two triple names missing from the Frat list
        /// that follows.
        /// </summary>
        private float? _CvMs;
        private float? _CvGr;

        // Frac Actual USED
        private float? _Frat_NHcM;
        /// <summary>
        /// Eleven float? values whose suffixes match the triple names from NHcM through SWtV, in
        /// the same order.
        /// </summary>
        private float? _Frat_OilM;
        private float? _Frat_NglM;
        private float? _Frat_FGsM;
        private float? _Frat_WtrM;
        private float? _Frat_UnOV;
        private float? _Frat_OilV;
        private float? _Frat_NglV;
        private float? _Frat_FGsV;
        private float? _Frat_MWtV;
        private float? _Frat_SWtV;

        /// <summary>
        /// byte? holds 0 to 255 or null. _InEr below is a uint? and holds 0 to 4,294,967,295 or
        /// null.
        /// </summary>
        private byte? _DimT;
        private byte? _DimP;
        private byte? _IpSC;
        private uint? _InEr;

        // ** Alarms **
        private ushort? _AlmI;
        /// <summary>
        /// _AlmI and _AlmL are ushort?, each holding 0 to 65,535 or null.
        /// </summary>
        private ushort? _AlmL;

        /// <summary>
        /// Twenty-seven float? scalars run from here to _RaGS. Like the other measurement fields,
        /// each stays null until assigned.
        /// </summary>
        private float? _DnNS;
        private float? _DnOS;
        private float? _DnOM;
        private float? _SfGS;
        private float? _SfNS;
        private float? _SfOc;
        private float? _RgoS;
        private float? _MwGs;
        private float? _CtOM;
        private float? _CtWM;
        private float? _CpWM;
        private float? _DnSS;
        private float? _CfDO;
        private float? _CDOS;
        private float? _CDNS;
        private float? _CDOM;
        private float? _DnWS;
        private float? _DnWM;
        private float? _MdGS;
        private float? _XWvM;
        private float? _XWmM;
        private float? _GsEr;
        private float? _FrGs;
        private float? _IGaM;
        private float? _RaGM;
        private float? _IGaS;
        private float? _RaGS;
                
        //End of private members

        //Start of Properties

        public long siteID
        {
            // Plain field-backed accessors with no validation or side effects: any long value is
            // stored and returned unchanged.
            get { return _siteID; }
            set { _siteID = value; }
        }
        public long meterID
        {
            get { return _meterID; }
            set { _meterID = value; }
        }
        public DateTime MasRDateTime
        {
            // Returned exactly as stored. No time-zone or DateTimeKind conversion is applied, so
            // the value keeps whatever Kind the caller gave it.
            get { return _MasRDateTime; }
            set { _MasRDateTime = value; }
        }

        public ConfigurationEnumerations.eQuality Quality
        {
            get { return _Quality; }
            // The setter accepts any value of the enum type, including an integer cast to it that
            // matches no named member, because C# does not range-check enums.
            set { _Quality = value; }
        }


        /// <summary>
        /// NoFlow Actual Hr Mass Am Empty Total
        /// </summary>
        public uint? MaAM_NRst_EmMs_Totl // NoFlow Actual Hr Mass Am Empty Total 
        {
            // Read-only: with no setter, only code inside the class can change the backing field.
            get
            {
                // The version test runs on every read, so a later change to _Vrsn changes what
                // this returns without touching the stored field. A null result means either _Vrsn
                // is below 1030 or the field itself is null, and the caller cannot tell which from
                // the value alone.
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_EmMs_Totl;
                else
                    return null;
            }
        }
        /// <summary>
        /// NoFlow Actual Hr Mass Am Empty Residual
        /// </summary>
        public float? MaAM_NRst_EmMs_Rsdu // NoFlow Actual Hr Mass Am Empty Residual 
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_EmMs_Rsdu;
                else
                    return null;
            }
        }
        /// <summary>
        /// NoFlow Actual Hr Mass Am Empty Fraction_Actual
        /// </summary>
        public float? MaAM_NRst_EmMs_FpAc // NoFlow Actual Hr Mass Am Empty Fraction_Actual 
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_EmMs_FpAc;
                else
                    return null;
            }
        }
        /// <summary>
        /// Same gate and shape as the three EmMs getters above: the total comes back as uint?, and
        /// the residual and fraction as float?, each null below version 1030.
        /// </summary>
        public uint? MaAM_NRst_EmGr_Totl
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_EmGr_Totl;
                else
                    return null;
            }
        }
        /// <summary>
        /// The residual is passed through as stored, with no rounding or sign check applied here.
        /// </summary>
        public float? MaAM_NRst_EmGr_Rsdu
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_EmGr_Rsdu;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_EmGr_FpAc
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_EmGr_FpAc;
                else
                    return null;
            }
        }
        /// <summary>
        /// Example: with _Vrsn at 1030 and the field holding 250, this returns 250. With _Vrsn at
        /// 1020 it returns null, though 250 is still held in the field.
        /// </summary>
        public uint? MaAM_NRst_NHcM_Totl
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_NHcM_Totl;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_NHcM_Rsdu
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_NHcM_Rsdu;
                else
                    return null;
            }
        }
        /// <summary>
        /// The fraction comes back as stored. Nothing here clamps it to the range 0 through 1 or
        /// rejects NaN or infinity, so callers that need such limits must check for themselves.
        /// </summary>
        public float? MaAM_NRst_NHcM_FpAc
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_NHcM_FpAc;
                else
                    return null;
            }
        }
        /// <summary>
        /// Because the result is nullable, arithmetic on it is lifted: adding anything to it gives
        /// null whenever this getter returns null. A caller summing totals across records needs
        /// HasValue or ?? to keep one null from blanking the whole sum.
        /// </summary>
        public uint? MaAM_NRst_OilM_Totl
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_OilM_Totl;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_OilM_Rsdu
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_OilM_Rsdu;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_OilM_FpAc
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_OilM_FpAc;
                else
                    return null;
            }
        }
        /// <summary>
        /// Each getter reads _Vrsn afresh and does nothing else, so calling it repeatedly or in any
        /// order gives the same result as long as the field and _Vrsn are unchanged.
        /// </summary>
        public uint? MaAM_NRst_NglM_Totl
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_NglM_Totl;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_NglM_Rsdu
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_NglM_Rsdu;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_NglM_FpAc
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_NglM_FpAc;
                else
                    return null;
            }
        }
        /// <summary>
        /// The threshold 1030 is written out in each getter rather than held in one named constant.
        /// Moving the gate means changing every getter in this group to the same new number, or
        /// some values will appear at versions where others still read as null.
        /// </summary>
        public uint? MaAM_NRst_FGsM_Totl
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_FGsM_Totl;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_FGsM_Rsdu
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_FGsM_Rsdu;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_FGsM_FpAc
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_FGsM_FpAc;
                else
                    return null;
            }
        }
        /// <summary>
        /// Totals from different periods are separate fields. Reading this one says nothing about
        /// the HrCu, DyCu or MoCu totals of the same name, which have their own fields in the
        /// groups above.
        /// </summary>
        public uint? MaAM_NRst_WtrM_Totl
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_WtrM_Totl;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_WtrM_Rsdu
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_WtrM_Rsdu;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_WtrM_FpAc
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_WtrM_FpAc;
                else
                    return null;
            }
        }
        /// <summary>
        /// With lifted equality, null == null is true and null == 0 is false. Two records that are
        /// both below version 1030 therefore compare equal on this total, while a record holding 0
        /// at version 1030 or later does not match one below it.
        /// </summary>
        public uint? MaAM_NRst_UnOV_Totl
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_UnOV_Totl;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_UnOV_Rsdu
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_UnOV_Rsdu;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_UnOV_FpAc
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_UnOV_FpAc;
                else
                    return null;
            }
        }
        /// <summary>
        /// Same gate and pattern as the earlier triples. A caller that formats these values must
        /// handle null for every record whose version is below 1030, not only for fields that were
        /// never set.
        /// </summary>
        public uint? MaAM_NRst_OilV_Totl
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_OilV_Totl;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_OilV_Rsdu
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_OilV_Rsdu;
                else
                    return null;
            }
        }
        /// <summary>
        /// Comparing float fractions with == treats NaN as unequal even to itself, so a stored NaN
        /// will never match in an equality test. Use float.IsNaN on the Value when that case
        /// matters.
        /// </summary>
        public float? MaAM_NRst_OilV_FpAc
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_OilV_FpAc;
                else
                    return null;
            }
        }
        public uint? MaAM_NRst_NglV_Totl
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_NglV_Totl;
                else
                    return null;
            }
        }
        public float? MaAM_NRst_NglV_Rsdu
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_NglV_Rsdu;
                else
                    return null;
            }
        }
        /// <summary>
        /// Like its neighbours, this getter returns the field untouched at version 1030 or above
        /// and null below it, with no fallback to a default number.
        /// </summary>
        public float? MaAM_NRst_NglV_FpAc
        {
            get
            {
                if (_Vrsn >= 1030)
                    return this._MaAM_NRst_NglV_FpAc;
                else
                    return null;
            }
        }

    }
}
