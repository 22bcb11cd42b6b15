/*
 * Exposes read-only values of a MasR record, each gated on the record's _Vrsn. The values form the
 * groups NRst, HrCu, HrPv, DyCu and DyPv. Within a group each quantity comes as a uint? Totl with
 * a float? Rsdu and a float? FpAc. Each is read from the field of the same name with a leading
 * underscore. No getter writes anything, and the only state they share is _Vrsn.
 */
using WELBERIA;

using System.DirectoryServices;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using GallaTia;

namespace OBRITO
{
    public partial class MasR
    {
        /// <summary>
        /// Every property in this part of MasR follows one rule. It returns its backing field only
        /// when _Vrsn is at least 1030, and null otherwise, whatever the field holds. A record with
        /// _Vrsn 1029 gives null here, and one with 1030 gives the stored value.
        /// </summary>
        public uint? MaAM_NRst_FGsV_Totl
        {
            // _Vrsn is read on every access and nothing is cached. The result follows the version
            // value at the time of the call, not at the time the field was filled.
            get
            {
                // Null here means the record's format version is below the cut-off, not that
                // nothing was measured. A caller that turns null into 0 would report an old record
                // as a real zero total.
                return _Vrsn >= 1030 ? _MaAM_NRst_FGsV_Totl : null;
            }
        }
        /// <summary>
        /// Rsdu is a float, so it holds only about seven significant digits. Near 1,000,000,
        /// neighbouring float values are 0.0625 apart, so finer parts of a large value are lost.
        /// </summary>
        public float? MaAM_NRst_FGsV_Rsdu
        {
            // Converting Rsdu to double, as happens in arithmetic with a double, widens the stored
            // float exactly. So 0.1f becomes 0.100000001490116 and not 0.1, and equality against a
            // double literal fails.
            get
            {
                // The 1030 literal is repeated in every getter rather than shared. If it changed
                // in some getters and not others, one record could expose part of a Totl, Rsdu,
                // FpAc triplet while the rest read as null.
                return _Vrsn >= 1030 ? _MaAM_NRst_FGsV_Rsdu : null;
            }
        }
        /// <summary>
        /// A float can hold NaN or infinity, and this getter returns either unchanged. NaN compares
        /// unequal even to itself, so an equality check on FpAc fails for such a value.
        /// </summary>
        public float? MaAM_NRst_FGsV_FpAc
        {
            get
            {
                // Totl, Rsdu and FpAc of one quantity share the same gate. For a given record the
                // three are either all null or all read from their fields.
                return _Vrsn >= 1030 ? _MaAM_NRst_FGsV_FpAc : null;
            }
        }
        /// <summary>
        /// Totl is a uint, covering 0 to 4294967295, so it cannot hold a negative total. The float
        /// type used by Rsdu and FpAc does allow negatives.
        /// </summary>
        public uint? MaAM_NRst_MWtV_Totl
        {
            // These properties have no setters. A returned value changes only when its backing
            // field or _Vrsn changes.
            get
            {
                // Null here can come from the gate, or from the field itself if its type allows
                // null. Only reading _Vrsn tells the two apart.
                return _Vrsn >= 1030 ? _MaAM_NRst_MWtV_Totl : null;
            }
        }
        /// <summary>
        /// Adding a Totl to an Rsdu converts the uint to float, which is exact only up to
        /// 16,777,216. For example, 16,777,217 becomes 16,777,216 before the addition, so large
        /// totals lose their last units.
        /// </summary>
        public float? MaAM_NRst_MWtV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_NRst_MWtV_Rsdu : null;
            }
        }
        public float? MaAM_NRst_MWtV_FpAc
        {
            get
            {
                // If either operand of an arithmetic operator is a null float?, the result is
                // null. So FpAc times anything gives null for a record below 1030 rather than
                // throwing.
                return _Vrsn >= 1030 ? _MaAM_NRst_MWtV_FpAc : null;
            }
        }
        /// <summary>
        /// Subtracting two Totl values works in uint, which wraps instead of going negative in an
        /// unchecked context. For example, 5 minus 7 gives 4294967294.
        /// </summary>
        public uint? MaAM_NRst_SWtV_Totl
        {
            get
            {
                // Property and field names match part for part: MaAM_NRst_SWtV_Totl returns
                // _MaAM_NRst_SWtV_Totl. A getter that returned a neighbouring field would still
                // compile, so the pairs are kept only by their names.
                return _Vrsn >= 1030 ? _MaAM_NRst_SWtV_Totl : null;
            }
        }
        public float? MaAM_NRst_SWtV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_NRst_SWtV_Rsdu : null;
            }
        }
        /// <summary>
        /// Ordering comparisons on a null float? are false, so FpAc &gt; 0 and FpAc &lt; 0 are both
        /// false for an old record. Only == null or HasValue detects it.
        /// </summary>
        public float? MaAM_NRst_SWtV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_NRst_SWtV_FpAc : null;
            }
        }
        /// <summary>
        /// The HrCu group lists the quantities in a fixed order: EmMs, EmGr, NHcM, OilM, NglM,
        /// FGsM, WtrM, UnOV, OilV, NglV, FGsV, MWtV, SWtV, each as Totl, Rsdu, FpAc. HrPv and DyCu
        /// repeat the same order, which keeps a quantity at the same position in every group.
        /// </summary>
        public uint? MaAM_HrCu_EmMs_Totl
        {
            get
            {
                // The total is a whole number, but the return is uint? so that null can stand for
                // a record in the older format.
                return _Vrsn >= 1030 ? _MaAM_HrCu_EmMs_Totl : null;
            }
        }
        public float? MaAM_HrCu_EmMs_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_EmMs_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_EmMs_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_EmMs_FpAc : null;
            }
        }
        /// <summary>
        /// Sums of Totl values also wrap in an unchecked context, because uint arithmetic is taken
        /// modulo 4294967296. For example, 4,000,000,000 plus 500,000,000 gives 205,032,704.
        /// </summary>
        public uint? MaAM_HrCu_EmGr_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_EmGr_Totl : null;
            }
        }
        public float? MaAM_HrCu_EmGr_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_EmGr_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_EmGr_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_EmGr_FpAc : null;
            }
        }
        /// <summary>
        /// Dividing one Totl by another uses integer division and drops the remainder, so 7 divided
        /// by 2 gives 3. Cast to double first to get a ratio.
        /// </summary>
        public uint? MaAM_HrCu_NHcM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_NHcM_Totl : null;
            }
        }
        public float? MaAM_HrCu_NHcM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_NHcM_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_NHcM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_NHcM_FpAc : null;
            }
        }
        public uint? MaAM_HrCu_OilM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_OilM_Totl : null;
            }
        }
        /// <summary>
        /// Float spacing grows with size. At 16,777,216 neighbouring floats are 2 apart, so adding
        /// 1 to an Rsdu of that size leaves it unchanged.
        /// </summary>
        public float? MaAM_HrCu_OilM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_OilM_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_OilM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_OilM_FpAc : null;
            }
        }
        public uint? MaAM_HrCu_NglM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_NglM_Totl : null;
            }
        }
        public float? MaAM_HrCu_NglM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_NglM_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_NglM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_NglM_FpAc : null;
            }
        }
        /// <summary>
        /// The getters treat every quantity the same way. None scales, rounds or checks its field,
        /// so units and ranges are whatever was stored in the fields.
        /// </summary>
        public uint? MaAM_HrCu_FGsM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_FGsM_Totl : null;
            }
        }
        public float? MaAM_HrCu_FGsM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_FGsM_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_FGsM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_FGsM_FpAc : null;
            }
        }
        public uint? MaAM_HrCu_WtrM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_WtrM_Totl : null;
            }
        }
        public float? MaAM_HrCu_WtrM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_WtrM_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_WtrM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_WtrM_FpAc : null;
            }
        }
        /// <summary>
        /// Each call performs one comparison and one field read, with no work beyond wrapping the
        /// value in a nullable. Reading all properties of a record repeats the same _Vrsn test each
        /// time.
        /// </summary>
        public uint? MaAM_HrCu_UnOV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_UnOV_Totl : null;
            }
        }
        public float? MaAM_HrCu_UnOV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_UnOV_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_UnOV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_UnOV_FpAc : null;
            }
        }
        public uint? MaAM_HrCu_OilV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_OilV_Totl : null;
            }
        }
        public float? MaAM_HrCu_OilV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_OilV_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_OilV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_OilV_FpAc : null;
            }
        }
        /// <summary>
        /// For one record, every getter here gives the same gate answer as long as _Vrsn does not
        /// change between calls. A caller can therefore test _Vrsn &gt;= 1030 once for a block of
        /// reads.
        /// </summary>
        public uint? MaAM_HrCu_NglV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_NglV_Totl : null;
            }
        }
        public float? MaAM_HrCu_NglV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_NglV_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_NglV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_NglV_FpAc : null;
            }
        }
        public uint? MaAM_HrCu_FGsV_Totl
        {
            get
            {
                // Reading this property through PropertyInfo.GetValue runs the getter, so the
                // version gate applies there too. Only reading the field itself skips it.
                return _Vrsn >= 1030 ? _MaAM_HrCu_FGsV_Totl : null;
            }
        }
        public float? MaAM_HrCu_FGsV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_FGsV_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_FGsV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_FGsV_FpAc : null;
            }
        }
        /// <summary>
        /// Taking .Value of a null Totl throws InvalidOperationException. A record below 1030
        /// therefore fails at that point unless HasValue is checked first.
        /// </summary>
        public uint? MaAM_HrCu_MWtV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_MWtV_Totl : null;
            }
        }
        public float? MaAM_HrCu_MWtV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_MWtV_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_MWtV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_MWtV_FpAc : null;
            }
        }
        public uint? MaAM_HrCu_SWtV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_SWtV_Totl : null;
            }
        }
        public float? MaAM_HrCu_SWtV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_SWtV_Rsdu : null;
            }
        }
        public float? MaAM_HrCu_SWtV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrCu_SWtV_FpAc : null;
            }
        }
        /// <summary>
        /// The gate does not depend on the group. A record below 1030 returns null for HrPv just as
        /// for HrCu, and a record at 1030 or above returns values for both.
        /// </summary>
        public uint? MaAM_HrPv_EmMs_Totl
        {
            get
            {
                // Equality between two uint? values treats null as equal to null. Comparing the
                // HrCu and HrPv totals of an old record therefore reports them equal, although
                // neither was read from its field.
                return _Vrsn >= 1030 ? _MaAM_HrPv_EmMs_Totl : null;
            }
        }
        public float? MaAM_HrPv_EmMs_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_EmMs_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_EmMs_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_EmMs_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_EmGr_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_EmGr_Totl : null;
            }
        }
        public float? MaAM_HrPv_EmGr_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_EmGr_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_EmGr_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_EmGr_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_NHcM_Totl
        {
            get
            {
                // Boxing a null uint? gives a null object reference, not a boxed uint. Code that
                // stores these values as object sees null for old records and a boxed uint
                // otherwise.
                return _Vrsn >= 1030 ? _MaAM_HrPv_NHcM_Totl : null;
            }
        }
        public float? MaAM_HrPv_NHcM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_NHcM_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_NHcM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_NHcM_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_OilM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_OilM_Totl : null;
            }
        }
        public float? MaAM_HrPv_OilM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_OilM_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_OilM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_OilM_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_NglM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_NglM_Totl : null;
            }
        }
        public float? MaAM_HrPv_NglM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_NglM_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_NglM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_NglM_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_FGsM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_FGsM_Totl : null;
            }
        }
        public float? MaAM_HrPv_FGsM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_FGsM_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_FGsM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_FGsM_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_WtrM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_WtrM_Totl : null;
            }
        }
        public float? MaAM_HrPv_WtrM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_WtrM_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_WtrM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_WtrM_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_UnOV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_UnOV_Totl : null;
            }
        }
        public float? MaAM_HrPv_UnOV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_UnOV_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_UnOV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_UnOV_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_OilV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_OilV_Totl : null;
            }
        }
        public float? MaAM_HrPv_OilV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_OilV_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_OilV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_OilV_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_NglV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_NglV_Totl : null;
            }
        }
        public float? MaAM_HrPv_NglV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_NglV_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_NglV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_NglV_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_FGsV_Totl
        {
            get
            {
                // uint? widens implicitly to long?, which allows a signed difference of two
                // totals. (long?)a - b stays negative when b is larger and is null when either is
                // null.
                return _Vrsn >= 1030 ? _MaAM_HrPv_FGsV_Totl : null;
            }
        }
        public float? MaAM_HrPv_FGsV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_FGsV_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_FGsV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_FGsV_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_MWtV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_MWtV_Totl : null;
            }
        }
        public float? MaAM_HrPv_MWtV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_MWtV_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_MWtV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_MWtV_FpAc : null;
            }
        }
        public uint? MaAM_HrPv_SWtV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_SWtV_Totl : null;
            }
        }
        public float? MaAM_HrPv_SWtV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_SWtV_Rsdu : null;
            }
        }
        public float? MaAM_HrPv_SWtV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_HrPv_SWtV_FpAc : null;
            }
        }
        /// <summary>
        /// DyCu uses the same quantity order and the same version gate as the HrCu and HrPv groups
        /// above.
        /// </summary>
        public uint? MaAM_DyCu_EmMs_Totl
        {
            get
            {
                // A float Rsdu holding -0.0 is returned as is. It equals 0.0 under ==, so a test
                // for zero does not tell the two apart.
                return _Vrsn >= 1030 ? _MaAM_DyCu_EmMs_Totl : null;
            }
        }
        public float? MaAM_DyCu_EmMs_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_EmMs_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_EmMs_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_EmMs_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_EmGr_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_EmGr_Totl : null;
            }
        }
        public float? MaAM_DyCu_EmGr_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_EmGr_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_EmGr_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_EmGr_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_NHcM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_NHcM_Totl : null;
            }
        }
        public float? MaAM_DyCu_NHcM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_NHcM_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_NHcM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_NHcM_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_OilM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_OilM_Totl : null;
            }
        }
        public float? MaAM_DyCu_OilM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_OilM_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_OilM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_OilM_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_NglM_Totl
        {
            get
            {
                // Sorting records by a Totl with the default comparer for uint? puts nulls before
                // every number, so old records come first in ascending order.
                return _Vrsn >= 1030 ? _MaAM_DyCu_NglM_Totl : null;
            }
        }
        public float? MaAM_DyCu_NglM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_NglM_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_NglM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_NglM_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_FGsM_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_FGsM_Totl : null;
            }
        }
        public float? MaAM_DyCu_FGsM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_FGsM_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_FGsM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_FGsM_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_WtrM_Totl
        {
            get
            {
                // Casting an FpAc to uint truncates toward zero, so 2.9f becomes 2.
                return _Vrsn >= 1030 ? _MaAM_DyCu_WtrM_Totl : null;
            }
        }
        public float? MaAM_DyCu_WtrM_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_WtrM_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_WtrM_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_WtrM_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_UnOV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_UnOV_Totl : null;
            }
        }
        public float? MaAM_DyCu_UnOV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_UnOV_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_UnOV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_UnOV_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_OilV_Totl
        {
            get
            {
                // GetHashCode on a null uint? returns 0, the same as for a stored Totl of 0.
                // Hashing by a Totl alone therefore puts old records and zero totals in the same
                // bucket.
                return _Vrsn >= 1030 ? _MaAM_DyCu_OilV_Totl : null;
            }
        }
        public float? MaAM_DyCu_OilV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_OilV_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_OilV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_OilV_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_NglV_Totl
        {
            get
            {
                // Converting a Totl above 2147483647 to int with an unchecked cast gives a
                // negative number. For example, 3000000000 becomes -1294967296.
                return _Vrsn >= 1030 ? _MaAM_DyCu_NglV_Totl : null;
            }
        }
        public float? MaAM_DyCu_NglV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_NglV_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_NglV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_NglV_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_FGsV_Totl
        {
            get
            {
                // Summing FpAc values in float builds up rounding error: adding 0.1f ten times
                // gives about 1.0000001 rather than 1. Summing in double keeps the error smaller.
                return _Vrsn >= 1030 ? _MaAM_DyCu_FGsV_Totl : null;
            }
        }
        public float? MaAM_DyCu_FGsV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_FGsV_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_FGsV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_FGsV_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_MWtV_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_MWtV_Totl : null;
            }
        }
        public float? MaAM_DyCu_MWtV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_MWtV_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_MWtV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_MWtV_FpAc : null;
            }
        }
        public uint? MaAM_DyCu_SWtV_Totl
        {
            get
            {
                // Inside a checked block, a Totl sum or difference that falls outside 0 to
                // 4294967295 throws OverflowException instead of wrapping.
                return _Vrsn >= 1030 ? _MaAM_DyCu_SWtV_Totl : null;
            }
        }
        public float? MaAM_DyCu_SWtV_Rsdu
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_SWtV_Rsdu : null;
            }
        }
        public float? MaAM_DyCu_SWtV_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyCu_SWtV_FpAc : null;
            }
        }
        /// <summary>
        /// DyPv starts with the same EmMs, EmGr order as the other groups and is gated on the same
        /// version.
        /// </summary>
        public uint? MaAM_DyPv_EmMs_Totl
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyPv_EmMs_Totl : null;
            }
        }
        public float? MaAM_DyPv_EmMs_Rsdu
        {
            get
            {
                // float? converts implicitly to double? without loss, so DyPv Rsdu can be passed
                // where a double? is expected. The reverse needs an explicit cast that may round.
                return _Vrsn >= 1030 ? _MaAM_DyPv_EmMs_Rsdu : null;
            }
        }
        public float? MaAM_DyPv_EmMs_FpAc
        {
            get
            {
                return _Vrsn >= 1030 ? _MaAM_DyPv_EmMs_FpAc : null;
            }
        }
        public uint? MaAM_DyPv_EmGr_Totl
        {
            get
            {
                // The lifted > operator is false whenever either side is null. For an old record,
                // neither this total > its DyCu counterpart nor the reverse holds.
                return _Vrsn >= 1030 ? _MaAM_DyPv_EmGr_Totl : null;
            }
        }
    }
}
