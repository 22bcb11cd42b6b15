/*
 * Exposes a block of read-only, nullable values on MasR, each behind the same version check: a
 * getter returns its backing field when _Vrsn is at least 1030 and null otherwise. The members
 * follow a grid. In the DyPv, MoCu and MoPv groups, each tag (NHcM, OilM, WtrM and so on) gets a
 * uint? Totl and two float? values, Rsdu and FpAc. Single values follow, such as the Frat_* set,
 * CvMs and CvGr, and a few byte?, ushort? and uint? members. No getter changes state or reads
 * another getter, so they can be read in any order, and the only input they share is _Vrsn, read
 * afresh on each call.
 */
using WELBERIA;


using GallaTia;

namespace OBRITO {
    public partial class MasR {
        #region Properties MaAM_DyPv_EmGr_Rsdu to SfGS, from version 1.030
        /// <summary>
        /// The DyPv group opens at EmGr_Rsdu. Unlike MoCu and MoPv below, it has no EmMs triple and
        /// no EmGr_Totl, so code that walks the three groups in parallel must allow for the
        /// two-member start here.
        /// </summary>
        public float? MaAM_DyPv_EmGr_Rsdu {
            // With _Vrsn at 1029 this returns null. At 1030 or 1045 it returns
            // _MaAM_DyPv_EmGr_Rsdu unchanged. The test is >=, so exactly 1030 already passes, and
            // the comparison, not the field, decides whether a value is present.
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_EmGr_Rsdu : (float?)null); }
        }
        /// <summary>
        /// Callers get null for any _Vrsn below 1030, so they should test HasValue first. Reading
        /// .Value on that null throws InvalidOperationException.
        /// </summary>
        public float? MaAM_DyPv_EmGr_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_EmGr_FpAc : (float?)null); }
        }
        /// <summary>
        /// First full triple: Totl is uint?, while Rsdu and FpAc are float?. The same three
        /// suffixes with the same types repeat for NHcM, OilM, NglM, FGsM, WtrM, UnOV, OilV, NglV,
        /// FGsV, MWtV and SWtV in each of the three groups. A stored Totl of 0 passes through as 0
        /// when the gate holds, and the gate never turns 0 into null.
        /// </summary>
        public uint? MaAM_DyPv_NHcM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_NHcM_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_NHcM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_NHcM_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_NHcM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_NHcM_FpAc : (float?)null); }
        }
        public uint? MaAM_DyPv_OilM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_OilM_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_OilM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_OilM_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_OilM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_OilM_FpAc : (float?)null); }
        }
        /// <summary>
        /// Each getter repeats its own copy of the version test rather than calling a shared
        /// helper. A value read here and one read from a neighbouring property can disagree only if
        /// _Vrsn changes between the two reads.
        /// </summary>
        public uint? MaAM_DyPv_NglM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_NglM_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_NglM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_NglM_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_NglM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_NglM_FpAc : (float?)null); }
        }
        public uint? MaAM_DyPv_FGsM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_FGsM_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_FGsM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_FGsM_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_FGsM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_FGsM_FpAc : (float?)null); }
        }
        public uint? MaAM_DyPv_WtrM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_WtrM_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_WtrM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_WtrM_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_WtrM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_WtrM_FpAc : (float?)null); }
        }
        /// <summary>
        /// From UnOV on, the tags end in V rather than M, but the getters are built the same way,
        /// with the same types and the same 1030 threshold.
        /// </summary>
        public uint? MaAM_DyPv_UnOV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_UnOV_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_UnOV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_UnOV_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_UnOV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_UnOV_FpAc : (float?)null); }
        }
        public uint? MaAM_DyPv_OilV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_OilV_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_OilV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_OilV_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_OilV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_OilV_FpAc : (float?)null); }
        }
        public uint? MaAM_DyPv_NglV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_NglV_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_NglV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_NglV_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_NglV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_NglV_FpAc : (float?)null); }
        }
        public uint? MaAM_DyPv_FGsV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_FGsV_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_FGsV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_FGsV_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_FGsV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_FGsV_FpAc : (float?)null); }
        }

        /// <summary>
        /// MWtV and SWtV close the DyPv group after a blank line, but they are gated and typed
        /// exactly like the triples above them. That makes eleven full triples plus the two EmGr
        /// values, 35 getters for DyPv.
        /// </summary>
        public uint? MaAM_DyPv_MWtV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_MWtV_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_MWtV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_MWtV_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_MWtV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_MWtV_FpAc : (float?)null); }
        }
        /// <summary>
        /// Totl here is again uint?, so a present value lies between 0 and 4294967295. Only the
        /// version test produces null.
        /// </summary>
        public uint? MaAM_DyPv_SWtV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_SWtV_Totl : (uint?)null); }
        }
        public float? MaAM_DyPv_SWtV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_SWtV_Rsdu : (float?)null); }
        }
        public float? MaAM_DyPv_SWtV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_DyPv_SWtV_FpAc : (float?)null); }
        }

        /// <summary>
        /// The MoCu group starts with full EmMs and EmGr triples and then repeats the same eleven
        /// tag triples in the same order as DyPv. That gives 39 getters in all.
        /// </summary>
        public uint? MaAM_MoCu_EmMs_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_EmMs_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_EmMs_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_EmMs_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_EmMs_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_EmMs_FpAc : (float?)null); }
        }
        /// <summary>
        /// EmGr in MoCu has a Totl member, which DyPv lacks, so an EmGr Totl is only offered for
        /// MoCu and MoPv.
        /// </summary>
        public uint? MaAM_MoCu_EmGr_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_EmGr_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_EmGr_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_EmGr_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_EmGr_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_EmGr_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_NHcM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_NHcM_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_NHcM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_NHcM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_NHcM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_NHcM_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_OilM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_OilM_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_OilM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_OilM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_OilM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_OilM_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_NglM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_NglM_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_NglM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_NglM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_NglM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_NglM_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_FGsM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_FGsM_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_FGsM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_FGsM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_FGsM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_FGsM_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_WtrM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_WtrM_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_WtrM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_WtrM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_WtrM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_WtrM_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_UnOV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_UnOV_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_UnOV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_UnOV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_UnOV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_UnOV_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_OilV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_OilV_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_OilV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_OilV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_OilV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_OilV_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_NglV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_NglV_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_NglV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_NglV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_NglV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_NglV_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_FGsV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_FGsV_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_FGsV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_FGsV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_FGsV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_FGsV_FpAc : (float?)null); }
        }

        /// <summary>
        /// As in DyPv, MWtV and SWtV end the MoCu group after a blank line, with the same
        /// uint?/float?/float? layout.
        /// </summary>
        public uint? MaAM_MoCu_MWtV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_MWtV_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_MWtV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_MWtV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_MWtV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_MWtV_FpAc : (float?)null); }
        }
        public uint? MaAM_MoCu_SWtV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_SWtV_Totl : (uint?)null); }
        }
        public float? MaAM_MoCu_SWtV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_SWtV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoCu_SWtV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoCu_SWtV_FpAc : (float?)null); }
        }

        /// <summary>
        /// MoPv mirrors MoCu member for member: same tags, same order, same types and the same 1030
        /// threshold. Keeping the two groups in step means editing both.
        /// </summary>
        public uint? MaAM_MoPv_EmMs_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_EmMs_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_EmMs_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_EmMs_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_EmMs_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_EmMs_FpAc : (float?)null); }
        }
        public uint? MaAM_MoPv_EmGr_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_EmGr_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_EmGr_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_EmGr_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_EmGr_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_EmGr_FpAc : (float?)null); }
        }
        public uint? MaAM_MoPv_NHcM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_NHcM_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_NHcM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_NHcM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_NHcM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_NHcM_FpAc : (float?)null); }
        }
        public uint? MaAM_MoPv_OilM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_OilM_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_OilM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_OilM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_OilM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_OilM_FpAc : (float?)null); }
        }
        public uint? MaAM_MoPv_NglM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_NglM_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_NglM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_NglM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_NglM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_NglM_FpAc : (float?)null); }
        }
        public uint? MaAM_MoPv_FGsM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_FGsM_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_FGsM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_FGsM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_FGsM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_FGsM_FpAc : (float?)null); }
        }
        /// <summary>
        /// WtrM here follows the same rule as in the other groups: null below 1030, otherwise the
        /// stored value exactly as held.
        /// </summary>
        public uint? MaAM_MoPv_WtrM_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_WtrM_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_WtrM_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_WtrM_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_WtrM_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_WtrM_FpAc : (float?)null); }
        }
        public uint? MaAM_MoPv_UnOV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_UnOV_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_UnOV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_UnOV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_UnOV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_UnOV_FpAc : (float?)null); }
        }
        public uint? MaAM_MoPv_OilV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_OilV_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_OilV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_OilV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_OilV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_OilV_FpAc : (float?)null); }
        }
        public uint? MaAM_MoPv_NglV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_NglV_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_NglV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_NglV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_NglV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_NglV_FpAc : (float?)null); }
        }
        public uint? MaAM_MoPv_FGsV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_FGsV_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_FGsV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_FGsV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_FGsV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_FGsV_FpAc : (float?)null); }
        }

        public uint? MaAM_MoPv_MWtV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_MWtV_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_MWtV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_MWtV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_MWtV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_MWtV_FpAc : (float?)null); }
        }
        /// <summary>
        /// SWtV ends MoPv, closing the third 39-getter group. After this the members are single
        /// values rather than triples.
        /// </summary>
        public uint? MaAM_MoPv_SWtV_Totl {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_SWtV_Totl : (uint?)null); }
        }
        public float? MaAM_MoPv_SWtV_Rsdu {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_SWtV_Rsdu : (float?)null); }
        }
        public float? MaAM_MoPv_SWtV_FpAc {
            get { return ((_Vrsn >= 1030) ? _MaAM_MoPv_SWtV_FpAc : (float?)null); }
        }

        /// <summary>
        /// CvMs and CvGr are single float? values with no Totl, Rsdu or FpAc split. Like every
        /// getter in this file, they return null below 1030.
        /// </summary>
        public float? CvMs { get { return ((_Vrsn >= 1030) ? _CvMs : (float?)null); } }
        public float? CvGr { get { return ((_Vrsn >= 1030) ? _CvGr : (float?)null); } }

        /// <summary>
        /// The Frat_* set uses the same eleven tags as the triples, NHcM through SWtV and in the
        /// same order, but holds one float? per tag.
        /// </summary>
        public float? Frat_NHcM { get { return ((_Vrsn >= 1030) ? _Frat_NHcM : (float?)null); } }
        public float? Frat_OilM { get { return ((_Vrsn >= 1030) ? _Frat_OilM : (float?)null); } }
        public float? Frat_NglM { get { return ((_Vrsn >= 1030) ? _Frat_NglM : (float?)null); } }
        public float? Frat_FGsM { get { return ((_Vrsn >= 1030) ? _Frat_FGsM : (float?)null); } }
        public float? Frat_WtrM { get { return ((_Vrsn >= 1030) ? _Frat_WtrM : (float?)null); } }
        public float? Frat_UnOV { get { return ((_Vrsn >= 1030) ? _Frat_UnOV : (float?)null); } }
        public float? Frat_OilV { get { return ((_Vrsn >= 1030) ? _Frat_OilV : (float?)null); } }
        public float? Frat_NglV { get { return ((_Vrsn >= 1030) ? _Frat_NglV : (float?)null); } }
        public float? Frat_FGsV { get { return ((_Vrsn >= 1030) ? _Frat_FGsV : (float?)null); } }
        public float? Frat_MWtV { get { return ((_Vrsn >= 1030) ? _Frat_MWtV : (float?)null); } }
        /// <summary>
        /// Frat_SWtV ends that set. A new tag added to the triples has no matching Frat_* member
        /// unless one is added here by hand, since nothing ties the two lists together.
        /// </summary>
        public float? Frat_SWtV { get { return ((_Vrsn >= 1030) ? _Frat_SWtV : (float?)null); } }

        /// <summary>
        /// DimT, DimP and IpSC are byte?, so a present value lies between 0 and 255. The gate only
        /// adds null on top of that range.
        /// </summary>
        public byte? DimT { get { return ((_Vrsn >= 1030) ? _DimT : (byte?)null); } }
        public byte? DimP { get { return ((_Vrsn >= 1030) ? _DimP : (byte?)null); } }
        public byte? IpSC { get { return ((_Vrsn >= 1030) ? _IpSC : (byte?)null); } }
        /// <summary>
        /// InEr is uint?, so a present value lies between 0 and 4294967295. A zero passes through
        /// as 0, not null, so zero and absence stay distinct for callers.
        /// </summary>
        public uint? InEr { get { return ((_Vrsn >= 1030) ? _InEr : (uint?)null); } }
        /// <summary>
        /// AlmI and AlmL are ushort?, which limits a present value to 0 through 65535. Any
        /// arithmetic a caller does on them after .Value is ordinary ushort arithmetic, which
        /// promotes to int.
        /// </summary>
        public ushort? AlmI { get { return ((_Vrsn >= 1030) ? _AlmI : (ushort?)null); } }
        public ushort? AlmL { get { return ((_Vrsn >= 1030) ? _AlmL : (ushort?)null); } }
        /// <summary>
        /// DnNS, DnOS and DnOM, like SfGS below, are plain float? values behind the same gate. Any
        /// float the field holds, NaN or infinity included, is returned as is once _Vrsn is 1030 or
        /// more.
        /// </summary>
        public float? DnNS { get { return ((_Vrsn >= 1030) ? _DnNS : (float?)null); } }
        public float? DnOS { get { return ((_Vrsn >= 1030) ? _DnOS : (float?)null); } }
        public float? DnOM { get { return ((_Vrsn >= 1030) ? _DnOM : (float?)null); } }
        /// <summary>
        /// SfGS ends the region. Moving the threshold for this block means changing the 1030
        /// literal in every getter, since each one repeats it rather than sharing a constant.
        /// </summary>
        public float? SfGS { get { return ((_Vrsn >= 1030) ? _SfGS : (float?)null); } }
        #endregion
    }
}
