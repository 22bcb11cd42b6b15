/*
 * Sets up a fresh MasR record and exposes a set of nullable float readings that are visible only
 * when the record's _Vrsn is at least 1030. The parameterless constructor puts the object into an
 * empty state: site and meter IDs at zero, a UTC timestamp, quality None_No_Value, and every
 * nullable reading field null. The gated getters read their backing fields but return null
 * whenever _Vrsn is below 1030. A caller therefore cannot tell a below-1030 record from one whose
 * value was never filled. The constructor does not assign _Vrsn, so the gate depends on whatever
 * _Vrsn holds when a getter is called.
 */
using System;
using GallaTia;

namespace OBRITO
{
    public partial class MasR
    {
        #region Additional Properties inlcuded in version 1.030

        /// <summary>
        /// Each getter in this region compares _Vrsn with 1030 and returns the backing field when
        /// _Vrsn is equal or greater, otherwise null. For example, with _Vrsn at 1029 and _SfNS
        /// holding 2.5 the result is null, while _Vrsn at 1030 yields 2.5. At 1030 or above the
        /// result can still be null if the field was never set. No setter is declared, so values
        /// reach these properties only through code that writes the backing fields directly.
        /// </summary>
        public float? SfNS { get { if (_Vrsn >= 1030) { return _SfNS; } else { return null; } } }
        /// <summary>
        /// The 1030 threshold is written out in each of the 23 getters rather than shared, so
        /// changing it means editing every one of them.
        /// </summary>
        public float? SfOc { get { if (_Vrsn >= 1030) { return _SfOc; } else { return null; } } }
        public float? RgoS { get { if (_Vrsn >= 1030) { return _RgoS; } else { return null; } } }
        public float? MwGs { get { if (_Vrsn >= 1030) { return _MwGs; } else { return null; } } }
        public float? CtOM { get { if (_Vrsn >= 1030) { return _CtOM; } else { return null; } } }
        public float? CtWM { get { if (_Vrsn >= 1030) { return _CtWM; } else { return null; } } }
        public float? CpWM { get { if (_Vrsn >= 1030) { return _CpWM; } else { return null; } } }
        public float? DnSS { get { if (_Vrsn >= 1030) { return _DnSS; } else { return null; } } }
        public float? CfDO { get { if (_Vrsn >= 1030) { return _CfDO; } else { return null; } } }
        public float? CDOS { get { if (_Vrsn >= 1030) { return _CDOS; } else { return null; } } }
        public float? CDNS { get { if (_Vrsn >= 1030) { return _CDNS; } else { return null; } } }
        public float? CDOM { get { if (_Vrsn >= 1030) { return _CDOM; } else { return null; } } }
        public float? DnWS { get { if (_Vrsn >= 1030) { return _DnWS; } else { return null; } } }
        public float? DnWM { get { if (_Vrsn >= 1030) { return _DnWM; } else { return null; } } }
        public float? MdGS { get { if (_Vrsn >= 1030) { return _MdGS; } else { return null; } } }
        public float? XWvM { get { if (_Vrsn >= 1030) { return _XWvM; } else { return null; } } }
        public float? XWmM { get { if (_Vrsn >= 1030) { return _XWmM; } else { return null; } } }
        public float? GsEr { get { if (_Vrsn >= 1030) { return _GsEr; } else { return null; } } }
        public float? FrGs { get { if (_Vrsn >= 1030) { return _FrGs; } else { return null; } } }
        public float? IGaM { get { if (_Vrsn >= 1030) { return _IGaM; } else { return null; } } }
        public float? RaGM { get { if (_Vrsn >= 1030) { return _RaGM; } else { return null; } } }
        public float? IGaS { get { if (_Vrsn >= 1030) { return _IGaS; } else { return null; } } }
        /// <summary>
        /// The getters are listed in the same order as the constructor nulls their backing fields
        /// at its end, which keeps the two lists easy to check against each other when one is
        /// added.
        /// </summary>
        public float? RaGS { get { if (_Vrsn >= 1030) { return _RaGS; } else { return null; } } }
        #endregion 

        /// <summary>
        /// Every assignment here is unconditional and uses no input, so two instances made this way
        /// differ only in _MasRDateTime and in the separate Util object each holds.
        /// </summary>
        public MasR()
        {
            // Each instance gets its own Util object in _fn rather than sharing one across
            // records.
            _fn = new Util();
            // Zero is the starting site and meter number; the constructor accepts no IDs, so any
            // other value has to be assigned after construction.
            _siteID = 0;
            _meterID = 0;
            // UtcNow, not local time, so the stamp carries DateTimeKind.Utc and marks the moment
            // of construction rather than of any reading; comparing it with local times needs a
            // conversion first.
            _MasRDateTime = DateTime.UtcNow;
            // Quality starts at None_No_Value, in step with the all-null readings that follow.
            _Quality = ConfigurationEnumerations.eQuality.None_No_Value;
            // The _MaAM fields form a grid named by three segments: a period (NRst, HrCu, HrPv,
            // DyCu, DyPv, MoCu, MoPv), a stream (EmMs, EmGr, NHcM, OilM, NglM, FGsM, WtrM, UnOV,
            // OilV, NglV, FGsV, MWtV, SWtV) and a kind (Totl, Rsdu, FpAc). That gives 7 × 13 × 3 =
            // 273 fields, all nulled here in period, then stream, then kind order.
            _MaAM_NRst_EmMs_Totl = null;
            _MaAM_NRst_EmMs_Rsdu = null;
            _MaAM_NRst_EmMs_FpAc = null;
            _MaAM_NRst_EmGr_Totl = null;
            _MaAM_NRst_EmGr_Rsdu = null;
            _MaAM_NRst_EmGr_FpAc = null;
            _MaAM_NRst_NHcM_Totl = null;
            _MaAM_NRst_NHcM_Rsdu = null;
            _MaAM_NRst_NHcM_FpAc = null;
            _MaAM_NRst_OilM_Totl = null;
            _MaAM_NRst_OilM_Rsdu = null;
            _MaAM_NRst_OilM_FpAc = null;
            _MaAM_NRst_NglM_Totl = null;
            _MaAM_NRst_NglM_Rsdu = null;
            _MaAM_NRst_NglM_FpAc = null;
            _MaAM_NRst_FGsM_Totl = null;
            _MaAM_NRst_FGsM_Rsdu = null;
            _MaAM_NRst_FGsM_FpAc = null;
            _MaAM_NRst_WtrM_Totl = null;
            _MaAM_NRst_WtrM_Rsdu = null;
            _MaAM_NRst_WtrM_FpAc = null;
            _MaAM_NRst_UnOV_Totl = null;
            _MaAM_NRst_UnOV_Rsdu = null;
            _MaAM_NRst_UnOV_FpAc = null;
            _MaAM_NRst_OilV_Totl = null;
            _MaAM_NRst_OilV_Rsdu = null;
            _MaAM_NRst_OilV_FpAc = null;
            _MaAM_NRst_NglV_Totl = null;
            _MaAM_NRst_NglV_Rsdu = null;
            _MaAM_NRst_NglV_FpAc = null;
            _MaAM_NRst_FGsV_Totl = null;
            _MaAM_NRst_FGsV_Rsdu = null;
            _MaAM_NRst_FGsV_FpAc = null;
            _MaAM_NRst_MWtV_Totl = null;
            _MaAM_NRst_MWtV_Rsdu = null;
            _MaAM_NRst_MWtV_FpAc = null;
            _MaAM_NRst_SWtV_Totl = null;
            _MaAM_NRst_SWtV_Rsdu = null;
            _MaAM_NRst_SWtV_FpAc = null;
            // The HrCu block begins here. Each period block repeats the same 13 streams and 3
            // kinds, 39 assignments per block, so a new stream must be added to all seven blocks
            // to keep the grid complete.
            _MaAM_HrCu_EmMs_Totl = null;
            _MaAM_HrCu_EmMs_Rsdu = null;
            _MaAM_HrCu_EmMs_FpAc = null;
            _MaAM_HrCu_EmGr_Totl = null;
            _MaAM_HrCu_EmGr_Rsdu = null;
            _MaAM_HrCu_EmGr_FpAc = null;
            _MaAM_HrCu_NHcM_Totl = null;
            _MaAM_HrCu_NHcM_Rsdu = null;
            _MaAM_HrCu_NHcM_FpAc = null;
            _MaAM_HrCu_OilM_Totl = null;
            _MaAM_HrCu_OilM_Rsdu = null;
            _MaAM_HrCu_OilM_FpAc = null;
            _MaAM_HrCu_NglM_Totl = null;
            _MaAM_HrCu_NglM_Rsdu = null;
            _MaAM_HrCu_NglM_FpAc = null;
            _MaAM_HrCu_FGsM_Totl = null;
            _MaAM_HrCu_FGsM_Rsdu = null;
            _MaAM_HrCu_FGsM_FpAc = null;
            _MaAM_HrCu_WtrM_Totl = null;
            _MaAM_HrCu_WtrM_Rsdu = null;
            _MaAM_HrCu_WtrM_FpAc = null;
            _MaAM_HrCu_UnOV_Totl = null;
            _MaAM_HrCu_UnOV_Rsdu = null;
            _MaAM_HrCu_UnOV_FpAc = null;
            _MaAM_HrCu_OilV_Totl = null;
            _MaAM_HrCu_OilV_Rsdu = null;
            _MaAM_HrCu_OilV_FpAc = null;
            _MaAM_HrCu_NglV_Totl = null;
            _MaAM_HrCu_NglV_Rsdu = null;
            _MaAM_HrCu_NglV_FpAc = null;
            _MaAM_HrCu_FGsV_Totl = null;
            _MaAM_HrCu_FGsV_Rsdu = null;
            _MaAM_HrCu_FGsV_FpAc = null;
            _MaAM_HrCu_MWtV_Totl = null;
            _MaAM_HrCu_MWtV_Rsdu = null;
            _MaAM_HrCu_MWtV_FpAc = null;
            _MaAM_HrCu_SWtV_Totl = null;
            _MaAM_HrCu_SWtV_Rsdu = null;
            _MaAM_HrCu_SWtV_FpAc = null;
            // HrPv holds the same 39 fields as HrCu; each Cu block is followed by a Pv block for
            // the same period.
            _MaAM_HrPv_EmMs_Totl = null;
            _MaAM_HrPv_EmMs_Rsdu = null;
            _MaAM_HrPv_EmMs_FpAc = null;
            _MaAM_HrPv_EmGr_Totl = null;
            _MaAM_HrPv_EmGr_Rsdu = null;
            _MaAM_HrPv_EmGr_FpAc = null;
            _MaAM_HrPv_NHcM_Totl = null;
            _MaAM_HrPv_NHcM_Rsdu = null;
            _MaAM_HrPv_NHcM_FpAc = null;
            _MaAM_HrPv_OilM_Totl = null;
            _MaAM_HrPv_OilM_Rsdu = null;
            _MaAM_HrPv_OilM_FpAc = null;
            _MaAM_HrPv_NglM_Totl = null;
            _MaAM_HrPv_NglM_Rsdu = null;
            _MaAM_HrPv_NglM_FpAc = null;
            _MaAM_HrPv_FGsM_Totl = null;
            _MaAM_HrPv_FGsM_Rsdu = null;
            _MaAM_HrPv_FGsM_FpAc = null;
            _MaAM_HrPv_WtrM_Totl = null;
            _MaAM_HrPv_WtrM_Rsdu = null;
            _MaAM_HrPv_WtrM_FpAc = null;
            _MaAM_HrPv_UnOV_Totl = null;
            _MaAM_HrPv_UnOV_Rsdu = null;
            _MaAM_HrPv_UnOV_FpAc = null;
            _MaAM_HrPv_OilV_Totl = null;
            _MaAM_HrPv_OilV_Rsdu = null;
            _MaAM_HrPv_OilV_FpAc = null;
            _MaAM_HrPv_NglV_Totl = null;
            _MaAM_HrPv_NglV_Rsdu = null;
            _MaAM_HrPv_NglV_FpAc = null;
            _MaAM_HrPv_FGsV_Totl = null;
            _MaAM_HrPv_FGsV_Rsdu = null;
            _MaAM_HrPv_FGsV_FpAc = null;
            _MaAM_HrPv_MWtV_Totl = null;
            _MaAM_HrPv_MWtV_Rsdu = null;
            _MaAM_HrPv_MWtV_FpAc = null;
            _MaAM_HrPv_SWtV_Totl = null;
            _MaAM_HrPv_SWtV_Rsdu = null;
            _MaAM_HrPv_SWtV_FpAc = null;
            // Day blocks follow the hour blocks, again with the Cu block ahead of its Pv partner.
            _MaAM_DyCu_EmMs_Totl = null;
            _MaAM_DyCu_EmMs_Rsdu = null;
            _MaAM_DyCu_EmMs_FpAc = null;
            _MaAM_DyCu_EmGr_Totl = null;
            _MaAM_DyCu_EmGr_Rsdu = null;
            _MaAM_DyCu_EmGr_FpAc = null;
            _MaAM_DyCu_NHcM_Totl = null;
            _MaAM_DyCu_NHcM_Rsdu = null;
            _MaAM_DyCu_NHcM_FpAc = null;
            _MaAM_DyCu_OilM_Totl = null;
            _MaAM_DyCu_OilM_Rsdu = null;
            _MaAM_DyCu_OilM_FpAc = null;
            _MaAM_DyCu_NglM_Totl = null;
            _MaAM_DyCu_NglM_Rsdu = null;
            _MaAM_DyCu_NglM_FpAc = null;
            _MaAM_DyCu_FGsM_Totl = null;
            _MaAM_DyCu_FGsM_Rsdu = null;
            _MaAM_DyCu_FGsM_FpAc = null;
            _MaAM_DyCu_WtrM_Totl = null;
            _MaAM_DyCu_WtrM_Rsdu = null;
            _MaAM_DyCu_WtrM_FpAc = null;
            _MaAM_DyCu_UnOV_Totl = null;
            _MaAM_DyCu_UnOV_Rsdu = null;
            _MaAM_DyCu_UnOV_FpAc = null;
            _MaAM_DyCu_OilV_Totl = null;
            _MaAM_DyCu_OilV_Rsdu = null;
            _MaAM_DyCu_OilV_FpAc = null;
            _MaAM_DyCu_NglV_Totl = null;
            _MaAM_DyCu_NglV_Rsdu = null;
            _MaAM_DyCu_NglV_FpAc = null;
            _MaAM_DyCu_FGsV_Totl = null;
            _MaAM_DyCu_FGsV_Rsdu = null;
            _MaAM_DyCu_FGsV_FpAc = null;
            _MaAM_DyCu_MWtV_Totl = null;
            _MaAM_DyCu_MWtV_Rsdu = null;
            _MaAM_DyCu_MWtV_FpAc = null;
            _MaAM_DyCu_SWtV_Totl = null;
            _MaAM_DyCu_SWtV_Rsdu = null;
            _MaAM_DyCu_SWtV_FpAc = null;
            // DyPv mirrors DyCu field for field.
            _MaAM_DyPv_EmMs_Totl = null;
            _MaAM_DyPv_EmMs_Rsdu = null;
            _MaAM_DyPv_EmMs_FpAc = null;
            _MaAM_DyPv_EmGr_Totl = null;
            _MaAM_DyPv_EmGr_Rsdu = null;
            _MaAM_DyPv_EmGr_FpAc = null;
            _MaAM_DyPv_NHcM_Totl = null;
            _MaAM_DyPv_NHcM_Rsdu = null;
            _MaAM_DyPv_NHcM_FpAc = null;
            _MaAM_DyPv_OilM_Totl = null;
            _MaAM_DyPv_OilM_Rsdu = null;
            _MaAM_DyPv_OilM_FpAc = null;
            _MaAM_DyPv_NglM_Totl = null;
            _MaAM_DyPv_NglM_Rsdu = null;
            _MaAM_DyPv_NglM_FpAc = null;
            _MaAM_DyPv_FGsM_Totl = null;
            _MaAM_DyPv_FGsM_Rsdu = null;
            _MaAM_DyPv_FGsM_FpAc = null;
            _MaAM_DyPv_WtrM_Totl = null;
            _MaAM_DyPv_WtrM_Rsdu = null;
            _MaAM_DyPv_WtrM_FpAc = null;
            _MaAM_DyPv_UnOV_Totl = null;
            _MaAM_DyPv_UnOV_Rsdu = null;
            _MaAM_DyPv_UnOV_FpAc = null;
            _MaAM_DyPv_OilV_Totl = null;
            _MaAM_DyPv_OilV_Rsdu = null;
            _MaAM_DyPv_OilV_FpAc = null;
            _MaAM_DyPv_NglV_Totl = null;
            _MaAM_DyPv_NglV_Rsdu = null;
            _MaAM_DyPv_NglV_FpAc = null;
            _MaAM_DyPv_FGsV_Totl = null;
            _MaAM_DyPv_FGsV_Rsdu = null;
            _MaAM_DyPv_FGsV_FpAc = null;
            _MaAM_DyPv_MWtV_Totl = null;
            _MaAM_DyPv_MWtV_Rsdu = null;
            _MaAM_DyPv_MWtV_FpAc = null;
            _MaAM_DyPv_SWtV_Totl = null;
            _MaAM_DyPv_SWtV_Rsdu = null;
            _MaAM_DyPv_SWtV_FpAc = null;
            // Month blocks close the grid; MoPv_SWtV_FpAc at the end is the 273rd field.
            _MaAM_MoCu_EmMs_Totl = null;
            _MaAM_MoCu_EmMs_Rsdu = null;
            _MaAM_MoCu_EmMs_FpAc = null;
            _MaAM_MoCu_EmGr_Totl = null;
            _MaAM_MoCu_EmGr_Rsdu = null;
            _MaAM_MoCu_EmGr_FpAc = null;
            _MaAM_MoCu_NHcM_Totl = null;
            _MaAM_MoCu_NHcM_Rsdu = null;
            _MaAM_MoCu_NHcM_FpAc = null;
            _MaAM_MoCu_OilM_Totl = null;
            _MaAM_MoCu_OilM_Rsdu = null;
            _MaAM_MoCu_OilM_FpAc = null;
            _MaAM_MoCu_NglM_Totl = null;
            _MaAM_MoCu_NglM_Rsdu = null;
            _MaAM_MoCu_NglM_FpAc = null;
            _MaAM_MoCu_FGsM_Totl = null;
            _MaAM_MoCu_FGsM_Rsdu = null;
            _MaAM_MoCu_FGsM_FpAc = null;
            _MaAM_MoCu_WtrM_Totl = null;
            _MaAM_MoCu_WtrM_Rsdu = null;
            _MaAM_MoCu_WtrM_FpAc = null;
            _MaAM_MoCu_UnOV_Totl = null;
            _MaAM_MoCu_UnOV_Rsdu = null;
            _MaAM_MoCu_UnOV_FpAc = null;
            _MaAM_MoCu_OilV_Totl = null;
            _MaAM_MoCu_OilV_Rsdu = null;
            _MaAM_MoCu_OilV_FpAc = null;
            _MaAM_MoCu_NglV_Totl = null;
            _MaAM_MoCu_NglV_Rsdu = null;
            _MaAM_MoCu_NglV_FpAc = null;
            _MaAM_MoCu_FGsV_Totl = null;
            _MaAM_MoCu_FGsV_Rsdu = null;
            _MaAM_MoCu_FGsV_FpAc = null;
            _MaAM_MoCu_MWtV_Totl = null;
            _MaAM_MoCu_MWtV_Rsdu = null;
            _MaAM_MoCu_MWtV_FpAc = null;
            _MaAM_MoCu_SWtV_Totl = null;
            _MaAM_MoCu_SWtV_Rsdu = null;
            _MaAM_MoCu_SWtV_FpAc = null;
            _MaAM_MoPv_EmMs_Totl = null;
            _MaAM_MoPv_EmMs_Rsdu = null;
            _MaAM_MoPv_EmMs_FpAc = null;
            _MaAM_MoPv_EmGr_Totl = null;
            _MaAM_MoPv_EmGr_Rsdu = null;
            _MaAM_MoPv_EmGr_FpAc = null;
            _MaAM_MoPv_NHcM_Totl = null;
            _MaAM_MoPv_NHcM_Rsdu = null;
            _MaAM_MoPv_NHcM_FpAc = null;
            _MaAM_MoPv_OilM_Totl = null;
            _MaAM_MoPv_OilM_Rsdu = null;
            _MaAM_MoPv_OilM_FpAc = null;
            _MaAM_MoPv_NglM_Totl = null;
            _MaAM_MoPv_NglM_Rsdu = null;
            _MaAM_MoPv_NglM_FpAc = null;
            _MaAM_MoPv_FGsM_Totl = null;
            _MaAM_MoPv_FGsM_Rsdu = null;
            _MaAM_MoPv_FGsM_FpAc = null;
            _MaAM_MoPv_WtrM_Totl = null;
            _MaAM_MoPv_WtrM_Rsdu = null;
            _MaAM_MoPv_WtrM_FpAc = null;
            _MaAM_MoPv_UnOV_Totl = null;
            _MaAM_MoPv_UnOV_Rsdu = null;
            _MaAM_MoPv_UnOV_FpAc = null;
            _MaAM_MoPv_OilV_Totl = null;
            _MaAM_MoPv_OilV_Rsdu = null;
            _MaAM_MoPv_OilV_FpAc = null;
            _MaAM_MoPv_NglV_Totl = null;
            _MaAM_MoPv_NglV_Rsdu = null;
            _MaAM_MoPv_NglV_FpAc = null;
            _MaAM_MoPv_FGsV_Totl = null;
            _MaAM_MoPv_FGsV_Rsdu = null;
            _MaAM_MoPv_FGsV_FpAc = null;
            _MaAM_MoPv_MWtV_Totl = null;
            _MaAM_MoPv_MWtV_Rsdu = null;
            _MaAM_MoPv_MWtV_FpAc = null;
            _MaAM_MoPv_SWtV_Totl = null;
            _MaAM_MoPv_SWtV_Rsdu = null;
            _MaAM_MoPv_SWtV_FpAc = null;
            // Beyond the grid, the remaining nullable fields are single values rather than
            // per-period triples, and each is nulled individually.
            _CvMs = null;
            _CvGr = null;
            // The _Frat fields cover 11 of the 13 grid streams. EmMs and EmGr have no _Frat
            // counterpart, while _CvMs and _CvGr just above carry those two names.
            _Frat_NHcM = null;
            _Frat_OilM = null;
            _Frat_NglM = null;
            _Frat_FGsM = null;
            _Frat_WtrM = null;
            _Frat_UnOV = null;
            _Frat_OilV = null;
            _Frat_NglV = null;
            _Frat_FGsV = null;
            _Frat_MWtV = null;
            _Frat_SWtV = null;
            // _DimT through _DnOM, together with _SfGS, are nulled like the rest, but none of them
            // is wrapped by the 1030 check in the getters above, so their values are not hidden by
            // _Vrsn there.
            _DimT = null;
            _DimP = null;
            _IpSC = null;
            _InEr = null;
            _AlmI = null;
            _AlmL = null;
            _DnNS = null;
            _DnOS = null;
            _DnOM = null;
            _SfGS = null;
            // From here to the end the assignments reset the 23 backing fields of the gated
            // getters. With them nulled, a below-1030 record and an unfilled one read the same,
            // since either way the getter returns null.
            _SfNS = null;
            _SfOc = null;
            _RgoS = null;
            _MwGs = null;
            _CtOM = null;
            _CtWM = null;
            _CpWM = null;
            _DnSS = null;
            _CfDO = null;
            _CDOS = null;
            _CDNS = null;
            _CDOM = null;
            _DnWS = null;
            _DnWM = null;
            _MdGS = null;
            _XWvM = null;
            _XWmM = null;
            _GsEr = null;
            _FrGs = null;
            _IGaM = null;
            _RaGM = null;
            _IGaS = null;
            // This is the last of the gated fields. A new gated property needs both its getter in
            // the region above and a matching reset here. The field's type must be nullable, since
            // null is assigned to it.
            _RaGS = null;
        }


    }
}
