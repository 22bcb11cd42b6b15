/*
 * Holds one meter's accumulated totals, residues and pulse settings as nullable values, with null
 * meaning no data. A Get overload loads them from the first row the data layer returns, Parse
 * decodes them from 16-bit registers by each register's offset inside the meter's block, and Merge
 * sends every field back to the data layer. GetValue turns one item into text by tag, and the
 * combined properties add each total to its residue when read. A stored firmware version, set by
 * Get or Parse, decides whether PlsQ and PlsZ are visible. Parse needs meterID set first and does
 * not fill the site ID, timestamp or quality.
 */
using System;
using System.Data;
using System.Linq;
using WELBERIA;

namespace OBRITO
{
    /// <summary>
    /// Holds one record of a meter's accumulated totals and pulse settings. It is filled either
    /// from the database by Get or from raw registers by Parse, and it is written back with Merge.
    /// </summary>
    public class Macm
    {
        /// <summary>
        /// Each member is the register offset of an item, measured from the meter's block base.
        /// Floats take two registers, so most offsets step by 2. PlsQ is one register and leaves
        /// offset 5 unused.
        /// </summary>
        public enum eMacm : int
        {
            /// <summary>
            /// Parse switches on startAddress minus the block base plus the array index, so these
            /// values must stay equal to the register offsets on the device. Changing one member
            /// changes which registers feed that field, and two members with the same value would
            /// not compile as separate switch cases.
            /// </summary>
            aPlsK_Dy         = 0,

            aPlsK_Hr         = 2,

            aPlsQ            = 4,

            aPlsO            = 6,

            aPlsM            = 8,

            /// <summary>
            /// From offset 10 on, totals and residues alternate, with each total two registers
            /// before its own residue. A read that ends between them fills the total and leaves the
            /// residue as it was.
            /// </summary>
            aAcma_Ms_Totl    = 10,

            aAcma_Ms_Rsdu    = 12,

            aAcma_Eg_Totl    = 14,

            aAcma_Eg_Rsdu    = 16,

            aAcma_Nt_Totl    = 18,

            aAcma_Nt_Rsdu    = 20,

            aAcma_Gr_Totl    = 22,

            aAcma_Gr_Rsdu    = 24,

            aAcma_St_Totl    = 26,

            aAcma_St_Rsdu    = 28,

            aAcma_Wt_Totl    = 30,

            aAcma_Wt_Rsdu    = 32,

            aAcma_Rsac0_Totl = 34,

            aAcma_Rsac0_Rsdu = 36,

            aAcma_Rsac1_Totl = 38,

            aAcma_Rsac1_Rsdu = 40,

            aAcma_Rsac2_Totl = 42,

            aAcma_Rsac2_Rsdu = 44,

            aAcma_Rsac3_Totl = 46,

            aAcma_Rsac3_Rsdu = 48,

            aAcmK_Dy_Totl    = 50,

            aAcmK_Dy_Rsdu    = 52,

            aAcmK_Hr_Totl    = 54,

            aAcmK_Hr_Rsdu    = 56,

            /// <summary>
            /// PlsZ is the last item, and as a float it also uses offset 59, so the items cover
            /// offsets 0 through 59. That is where the block length of 60 comes from.
            /// </summary>
            aPlsZ            = 58
        }

        /// <summary>
        /// The first register of meter 1's block.
        /// </summary>
        public const int MacmStartAddress = 300;

        /// <summary>
        /// The block length used by the range check in Parse.
        /// </summary>
        public const int MacmSize = 60;

        /// <summary>
        /// The register distance between the blocks of consecutive meters.
        /// </summary>
        public const int nMofs = 1000;

        public const int nMbas = 300;

        public const int nIbas = 0;

        public const int nStrm = 1;

        public const int nSbas = 0;

        public const int nSofs = 0;

        /// <summary>
        /// The helper whose _FLOAT builds a float from two registers. Parse is its only user in
        /// this class, and the constructor creates it for each instance.
        /// </summary>
        private Util _fn;

        /* metering attributes */
        private long     _siteID;

        /// <summary>
        /// Parse derives the register block base from this value, with meter 1 owning the first
        /// block. Get overwrites it with its MeterID argument, and the public setter is the only
        /// other way to change it.
        /// </summary>
        private long     _meterID;

        /// <summary>
        /// Parse leaves this untouched, so a Merge that follows Parse stores the creation time
        /// unless the caller assigns MacmDateTime first.
        /// </summary>
        private DateTime _MacmDateTime;

        /// <summary>
        /// Parse never sets this, so after Parse it stays None_No_Value unless the caller assigns
        /// Quality. Merge sends it as its integer value.
        /// </summary>
        private ConfigurationEnumerations.eQuality _Quality;

        /// <summary>
        /// This is the firmware version that the PlsQ and PlsZ getters and Parse compare with
        /// 0x401. Get copies it from the site and Parse copies it from its Vrsn argument, and no
        /// other member assigns it.
        /// </summary>
        private int _Vrsn;

        /// <summary>
        /// Stays null until Get or Parse supplies a value. Parse assigns only the fields whose
        /// first register falls inside the read, so every other field keeps what it held before the
        /// call.
        /// </summary>
        private float?  _PlsK_Dy;

        private float?  _PlsK_Hr;

        /// <summary>
        /// This is the only integer item. Parse takes it from one raw 16-bit register, and Get
        /// converts it from text to UInt16.
        /// </summary>
        private ushort? _PlsQ;

        private float?  _PlsO;

        private float?  _PlsM;

        /// <summary>
        /// Each measured quantity is kept as a total and residue pair. The matching double?
        /// property adds the two on every read, and Merge stores them as separate values.
        /// </summary>
        private float?  _Acma_Ms_Totl;

        private float?  _Acma_Ms_Rsdu;

        private float?  _Acma_Eg_Totl;

        private float?  _Acma_Eg_Rsdu;

        private float?  _Acma_Nt_Totl;

        private float?  _Acma_Nt_Rsdu;

        private float?  _Acma_Gr_Totl;

        private float?  _Acma_Gr_Rsdu;

        private float?  _Acma_St_Totl;

        private float?  _Acma_St_Rsdu;

        private float?  _Acma_Wt_Totl;

        private float?  _Acma_Wt_Rsdu;

        private float?  _Acma_Rsac0_Totl;

        private float?  _Acma_Rsac0_Rsdu;

        private float?  _Acma_Rsac1_Totl;

        private float?  _Acma_Rsac1_Rsdu;

        private float?  _Acma_Rsac2_Totl;

        private float?  _Acma_Rsac2_Rsdu;

        private float?  _Acma_Rsac3_Totl;

        private float?  _Acma_Rsac3_Rsdu;

        private float?  _AcmK_Dy_Totl;

        private float?  _AcmK_Dy_Rsdu;

        private float?  _AcmK_Hr_Totl;

        private float?  _AcmK_Hr_Rsdu;

        private float?  _PlsZ;

        /// <summary>
        /// Get sets this from the row's SiteID column. Parse does not touch it, so a caller that
        /// fills the object from registers must assign it before Merge.
        /// </summary>
        public long siteID
        {
            get
            {
                return _siteID;
            }
            set
            {
                _siteID = value;
            }
        }

        /// <summary>
        /// Assign this before Parse. For meterID 2 the block base is (1 * 1000) + 300 = 1300, and
        /// Parse then accepts only startAddress values from 1300 to 1360.
        /// </summary>
        public long meterID
        {
            get
            {
                return _meterID;
            }
            set
            {
                _meterID = value;
            }
        }

        public DateTime MacmDateTime
        {
            get
            {
                return _MacmDateTime;
            }
            set
            {
                _MacmDateTime = value;
            }
        }

        public ConfigurationEnumerations.eQuality Quality
        {
            get
            {
                return _Quality;
            }
            set
            {
                _Quality = value;
            }
        }

        /// <summary>
        /// The item properties have getters only, so only Get and Parse can change the backing
        /// fields. A caller cannot change a single value before Merge.
        /// </summary>
        public float? PlsK_Dy
        {
            get
            {
                return _PlsK_Dy;
            }
        }

        public float? PlsK_Hr
        {
            get
            {
                return _PlsK_Hr;
            }
        }

        public ushort? PlsQ
        {
            get
            {
                // _Vrsn is set only by Get or by a successful range check in Parse. On a fresh
                // instance it is 0, so this getter returns null even if a value is stored.
                if (_Vrsn >= 0x00000401) // From firmware R04.00
                {
                    return _PlsQ;
                }
                else
                {
                    return null;
                }
            }
        }

        public float? PlsO
        {
            get
            {
                return _PlsO;
            }
        }

        public float? PlsM
        {
            get
            {
                return _PlsM;
            }
        }

        public float? Acma_Ms_Totl
        {
            get
            {
                return _Acma_Ms_Totl;
            }
        }

        public float? Acma_Ms_Rsdu
        {
            get
            {
                return _Acma_Ms_Rsdu;
            }
        }

        /// <summary>
        /// The combined value is the total plus the residue, and it is null if either part is null.
        /// The sum is computed in float and only then widened to double, so float precision
        /// applies. For example, 1000000 + 0.25 gives 1000000.25, while 100000000 + 0.25 rounds
        /// back to 100000000.
        /// </summary>
        public double? Acma_Ms
        {
            get
            {
                if (_Acma_Ms_Totl == null || _Acma_Ms_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_Ms_Totl = _Acma_Ms_Totl;
                    float? Acma_Ms_Rsdu = _Acma_Ms_Rsdu;

                    if (Acma_Ms_Totl.HasValue && Acma_Ms_Rsdu.HasValue)
                    {
                        return (Acma_Ms_Totl + Acma_Ms_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? Acma_Eg_Totl
        {
            get
            {
                return _Acma_Eg_Totl;
            }
        }

        public float? Acma_Eg_Rsdu
        {
            get
            {
                return _Acma_Eg_Rsdu;
            }
        }

        /// <summary>
        /// The rule is the same as for Acma_Ms: null unless both parts are present, otherwise their
        /// float sum. For a total of 16777216 and a residue of 1, the exact sum 16777217 needs more
        /// than the 24-bit float significand. It rounds to 16777216, so the residue is lost before
        /// widening.
        /// </summary>
        public double? Acma_Eg
        {
            get
            {
                if (_Acma_Eg_Totl == null || _Acma_Eg_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_Eg_Totl = _Acma_Eg_Totl;
                    float? Acma_Eg_Rsdu = _Acma_Eg_Rsdu;

                    if (Acma_Eg_Totl.HasValue && Acma_Eg_Rsdu.HasValue)
                    {
                        return (Acma_Eg_Totl + Acma_Eg_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? Acma_Nt_Totl
        {
            get
            {
                return _Acma_Nt_Totl;
            }
        }

        public float? Acma_Nt_Rsdu
        {
            get
            {
                return _Acma_Nt_Rsdu;
            }
        }

        /// <summary>
        /// This is null unless both parts are present. If Parse has read offset 18 but not offset
        /// 20, the total is set and the residue is still null, so this property returns null even
        /// though Acma_Nt_Totl has a value.
        /// </summary>
        public double? Acma_Nt
        {
            get
            {
                if (_Acma_Nt_Totl == null || _Acma_Nt_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_Nt_Totl = _Acma_Nt_Totl;
                    float? Acma_Nt_Rsdu = _Acma_Nt_Rsdu;

                    if (Acma_Nt_Totl.HasValue && Acma_Nt_Rsdu.HasValue)
                    {
                        return (Acma_Nt_Totl + Acma_Nt_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? Acma_Gr_Totl
        {
            get
            {
                return _Acma_Gr_Totl;
            }
        }

        public float? Acma_Gr_Rsdu
        {
            get
            {
                return _Acma_Gr_Rsdu;
            }
        }

        /// <summary>
        /// A total of 250.5 and a residue of 0.125 give exactly 250.625, because both parts and the
        /// sum are exact binary fractions that fit in a float. Parts such as 0.1 are not exact, and
        /// widening to double keeps the float's rounding.
        /// </summary>
        public double? Acma_Gr
        {
            get
            {
                if (_Acma_Gr_Totl == null || _Acma_Gr_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_Gr_Totl = _Acma_Gr_Totl;
                    float? Acma_Gr_Rsdu = _Acma_Gr_Rsdu;

                    if (Acma_Gr_Totl.HasValue && Acma_Gr_Rsdu.HasValue)
                    {
                        return (Acma_Gr_Totl + Acma_Gr_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? Acma_St_Totl
        {
            get
            {
                return _Acma_St_Totl;
            }
        }

        public float? Acma_St_Rsdu
        {
            get
            {
                return _Acma_St_Rsdu;
            }
        }

        /// <summary>
        /// Values loaded by Get have already gone through float parsing. A database value with more
        /// than about seven significant digits is rounded before it reaches this sum.
        /// </summary>
        public double? Acma_St
        {
            get
            {
                if (_Acma_St_Totl == null || _Acma_St_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_St_Totl = _Acma_St_Totl;
                    float? Acma_St_Rsdu = _Acma_St_Rsdu;

                    if (Acma_St_Totl.HasValue && Acma_St_Rsdu.HasValue)
                    {
                        return (Acma_St_Totl + Acma_St_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? Acma_Wt_Totl
        {
            get
            {
                return _Acma_Wt_Totl;
            }
        }

        public float? Acma_Wt_Rsdu
        {
            get
            {
                return _Acma_Wt_Rsdu;
            }
        }

        /// <summary>
        /// If either part holds NaN or an infinity, the float addition carries it through, so the
        /// result is NaN or infinite rather than null. Null comes only from a missing part.
        /// </summary>
        public double? Acma_Wt
        {
            get
            {
                if (_Acma_Wt_Totl == null || _Acma_Wt_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_Wt_Totl = _Acma_Wt_Totl;
                    float? Acma_Wt_Rsdu = _Acma_Wt_Rsdu;

                    if (Acma_Wt_Totl.HasValue && Acma_Wt_Rsdu.HasValue)
                    {
                        return (Acma_Wt_Totl + Acma_Wt_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? Acma_Rsac0_Totl
        {
            get
            {
                return _Acma_Rsac0_Totl;
            }
        }

        public float? Acma_Rsac0_Rsdu
        {
            get
            {
                return _Acma_Rsac0_Rsdu;
            }
        }

        /// <summary>
        /// The four Rsac pairs follow the same pattern. For meter 1, Rsac0's total comes from
        /// registers 334 and 335, and its residue comes from 336 and 337.
        /// </summary>
        public double? Acma_Rsac0
        {
            get
            {
                if (_Acma_Rsac0_Totl == null || _Acma_Rsac0_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_Rsac0_Totl = _Acma_Rsac0_Totl;
                    float? Acma_Rsac0_Rsdu = _Acma_Rsac0_Rsdu;

                    if (Acma_Rsac0_Totl.HasValue && Acma_Rsac0_Rsdu.HasValue)
                    {
                        return (Acma_Rsac0_Totl + Acma_Rsac0_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? Acma_Rsac1_Totl
        {
            get
            {
                return _Acma_Rsac1_Totl;
            }
        }

        public float? Acma_Rsac1_Rsdu
        {
            get
            {
                return _Acma_Rsac1_Rsdu;
            }
        }

        /// <summary>
        /// For meter 2, Rsac1's total starts at register 1338 and its residue at 1340. A read must
        /// cover both of those registers and the word after each one before this property becomes
        /// non-null.
        /// </summary>
        public double? Acma_Rsac1
        {
            get
            {
                if (_Acma_Rsac1_Totl == null || _Acma_Rsac1_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_Rsac1_Totl = _Acma_Rsac1_Totl;
                    float? Acma_Rsac1_Rsdu = _Acma_Rsac1_Rsdu;

                    if (Acma_Rsac1_Totl.HasValue && Acma_Rsac1_Rsdu.HasValue)
                    {
                        return (Acma_Rsac1_Totl + Acma_Rsac1_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? Acma_Rsac2_Totl
        {
            get
            {
                return _Acma_Rsac2_Totl;
            }
        }

        public float? Acma_Rsac2_Rsdu
        {
            get
            {
                return _Acma_Rsac2_Rsdu;
            }
        }

        /// <summary>
        /// A float sum can overflow. A total of 3e38 plus a residue of 1e38 exceeds the float
        /// maximum of about 3.4e38, so the widened result is positive infinity.
        /// </summary>
        public double? Acma_Rsac2
        {
            get
            {
                if (_Acma_Rsac2_Totl == null || _Acma_Rsac2_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_Rsac2_Totl = _Acma_Rsac2_Totl;
                    float? Acma_Rsac2_Rsdu = _Acma_Rsac2_Rsdu;

                    if (Acma_Rsac2_Totl.HasValue && Acma_Rsac2_Rsdu.HasValue)
                    {
                        return (Acma_Rsac2_Totl + Acma_Rsac2_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? Acma_Rsac3_Totl
        {
            get
            {
                return _Acma_Rsac3_Totl;
            }
        }

        public float? Acma_Rsac3_Rsdu
        {
            get
            {
                return _Acma_Rsac3_Rsdu;
            }
        }

        public double? Acma_Rsac3
        {
            get
            {
                if (_Acma_Rsac3_Totl == null || _Acma_Rsac3_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? Acma_Rsac3_Totl = _Acma_Rsac3_Totl;
                    float? Acma_Rsac3_Rsdu = _Acma_Rsac3_Rsdu;

                    if (Acma_Rsac3_Totl.HasValue && Acma_Rsac3_Rsdu.HasValue)
                    {
                        return (Acma_Rsac3_Totl + Acma_Rsac3_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? AcmK_Dy_Totl
        {
            get
            {
                return _AcmK_Dy_Totl;
            }
        }

        public float? AcmK_Dy_Rsdu
        {
            get
            {
                return _AcmK_Dy_Rsdu;
            }
        }

        /// <summary>
        /// The AcmK pairs sit at offsets 50 to 56, after all four Rsac pairs. The combining rule is
        /// the same as for the Acma pairs.
        /// </summary>
        public double? AcmK_Dy
        {
            get
            {
                if (_AcmK_Dy_Totl == null || _AcmK_Dy_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? AcmK_Dy_Totl = _AcmK_Dy_Totl;
                    float? AcmK_Dy_Rsdu = _AcmK_Dy_Rsdu;

                    if (AcmK_Dy_Totl.HasValue && AcmK_Dy_Rsdu.HasValue)
                    {
                        return (AcmK_Dy_Totl + AcmK_Dy_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? AcmK_Hr_Totl
        {
            get
            {
                return _AcmK_Hr_Totl;
            }
        }

        public float? AcmK_Hr_Rsdu
        {
            get
            {
                return _AcmK_Hr_Rsdu;
            }
        }

        public double? AcmK_Hr
        {
            get
            {
                if (_AcmK_Hr_Totl == null || _AcmK_Hr_Rsdu == null)
                {
                    return null;
                }
                else
                {
                    float? AcmK_Hr_Totl = _AcmK_Hr_Totl;
                    float? AcmK_Hr_Rsdu = _AcmK_Hr_Rsdu;

                    if (AcmK_Hr_Totl.HasValue && AcmK_Hr_Rsdu.HasValue)
                    {
                        return (AcmK_Hr_Totl + AcmK_Hr_Rsdu);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public float? PlsZ
        {
            get
            {
                // The same version gate as PlsQ. Below 0x401 the getter returns null whatever
                // _PlsZ holds.
                if (_Vrsn >= 0x00000401) // From firmware R04.00
                {
                    return _PlsZ;
                }
                else
                {
                    return null;
                }
            }
        }

        //Constructor
        public Macm()
        {
            // Parse is the only member that needs this helper, and it is created before any other
            // state.
            _fn = new Util();

            // Zero IDs stay until Get or the public setters change them. Merge sends whatever IDs
            // are present when it runs.
            _siteID      = 0;
            _meterID     = 0;

            // The default timestamp is the creation time in UTC. Get replaces it with the stored
            // timestamp.
            _MacmDateTime  = DateTime.UtcNow;

            // Every value starts as null, meaning no data, until Get or Parse fills it.
            _Quality     = ConfigurationEnumerations.eQuality.None_No_Value;
            _PlsK_Dy     = null;
            _PlsK_Hr     = null;
            _PlsQ        = null;
            _PlsO        = null;
            _PlsM        = null;

            _Acma_Ms_Totl = null;
            _Acma_Ms_Rsdu = null;
            _Acma_Eg_Totl = null;
            _Acma_Eg_Rsdu = null;
            _Acma_Nt_Totl = null;
            _Acma_Nt_Rsdu = null;
            _Acma_Gr_Totl = null;
            _Acma_Gr_Rsdu = null;
            _Acma_St_Totl = null;
            _Acma_St_Rsdu = null;
            _Acma_Wt_Totl = null;
            _Acma_Wt_Rsdu = null;

            _Acma_Rsac0_Totl = null;
            _Acma_Rsac0_Rsdu = null;
            _Acma_Rsac1_Totl = null;
            _Acma_Rsac1_Rsdu = null;
            _Acma_Rsac2_Totl = null;
            _Acma_Rsac2_Rsdu = null;
            _Acma_Rsac3_Totl = null;
            _Acma_Rsac3_Rsdu = null;
            _AcmK_Dy_Totl = null;
            _AcmK_Dy_Rsdu = null;
            _AcmK_Hr_Totl = null;
            _AcmK_Hr_Rsdu = null;
            _PlsZ       = null;
        }

        //Get Macm object from Database
        public bool Get(Site newSite, long MeterID)
        {
            // This becomes true only after every field has been assigned. False therefore covers a
            // null table, null Rows, zero rows, or an exception that was logged.
            bool bSuccess = false;

            try
            {
                // The version is taken from the site before the query, so the version-gated
                // getters follow the site's current version even when no row is found.
                _Vrsn = newSite.nVrsn;

                // A new data-layer object is created on each call. The query is keyed by the
                // site's ID and by the MeterID argument, not by the meterID field.
                WELBERIA.Macm macm = new WELBERIA.Macm();

                // The column names read below must match the returned schema exactly. Indexing a
                // missing column throws, which is logged, and the method returns false.
                DataTable dt = macm.Get(newSite.siteID, MeterID);
                // A null table, null Rows or an empty result skips the load without any log entry.
                // The method then returns false, the same as after an exception.
                if (dt != null)
                {
                    if (dt.Rows != null)
                    {
                        // Only the first row is read. With no rows the method returns false and
                        // leaves every field unchanged.
                        if (dt.Rows.Count > 0)
                        {
                            // The four key columns have no empty check. A DBNull in SiteID,
                            // MeterID, MacmDateTime or QualityID converts to empty text, the
                            // conversion throws, and Get returns false with nothing assigned.
                            Int64  _AFC_SiteID       = Convert.ToInt64(dt.Rows[0]["SiteID"].ToString());
                            Int64  _AFC_MeterID      = Convert.ToInt64(dt.Rows[0]["MeterID"].ToString());
                            // The timestamp passes through text. It is formatted with ToString and
                            // parsed back with Convert.ToDateTime under the current culture, and
                            // the result has an unspecified DateTimeKind. If the column holds a
                            // DateTime, its default text form has no fractional seconds, so they
                            // are dropped.
                            DateTime _AFC_MacmDateTime = Convert.ToDateTime(dt.Rows[0]["MacmDateTime"].ToString());
                            int    _AFC_QualityID    = Convert.ToInt32(dt.Rows[0]["QualityID"].ToString());

                            // An empty column text, which is how DBNull converts to text, maps to
                            // null. Any other text must parse as a float, or the whole load fails
                            // and no field is assigned.
                            float? _AFC_PlsK_Dy = null;
                            if (dt.Rows[0]["PlsK_Dy"].ToString() != String.Empty)
                                _AFC_PlsK_Dy = Convert.ToSingle(dt.Rows[0]["PlsK_Dy"].ToString());

                            float? _AFC_PlsK_Hr = null;
                            // Convert.ToSingle parses with the current culture, the same culture
                            // that produced the text. The decimal separator therefore round-trips,
                            // and a value with more digits than a float can hold is rounded.
                            if (dt.Rows[0]["PlsK_Hr"].ToString() != String.Empty)
                                _AFC_PlsK_Hr = Convert.ToSingle(dt.Rows[0]["PlsK_Hr"].ToString());

                            ushort? _AFC_PlsQ = null;
                            // Text such as 70000 or -1 overflows UInt16, and 2.5 is not an
                            // integer, so each of these throws and the whole row is rejected.
                            if (dt.Rows[0]["PlsQ"].ToString() != String.Empty)
                                _AFC_PlsQ = Convert.ToUInt16(dt.Rows[0]["PlsQ"].ToString());

                            float? _AFC_PlsO = null;
                            if (dt.Rows[0]["PlsO"].ToString() != String.Empty)
                                _AFC_PlsO = Convert.ToSingle(dt.Rows[0]["PlsO"].ToString());

                            float? _AFC_PlsM = null;
                            if (dt.Rows[0]["PlsM"].ToString() != String.Empty)
                                _AFC_PlsM = Convert.ToSingle(dt.Rows[0]["PlsM"].ToString());

                            // Totals and residues come from separate columns. Get does not combine
                            // them. The matching double? property adds them on each read.
                            float? _AFC_Acma_Ms_Totl = null;
                            if (dt.Rows[0]["Acma_Ms_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Ms_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Ms_Totl"].ToString());

                            float? _AFC_Acma_Ms_Rsdu = null;
                            if (dt.Rows[0]["Acma_Ms_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Ms_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Ms_Rsdu"].ToString());

                            float? _AFC_Acma_Eg_Totl = null;
                            if (dt.Rows[0]["Acma_Eg_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Eg_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Eg_Totl"].ToString());

                            float? _AFC_Acma_Eg_Rsdu = null;
                            if (dt.Rows[0]["Acma_Eg_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Eg_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Eg_Rsdu"].ToString());

                            float? _AFC_Acma_Nt_Totl = null;
                            if (dt.Rows[0]["Acma_Nt_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Nt_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Nt_Totl"].ToString());

                            float? _AFC_Acma_Nt_Rsdu = null;
                            if (dt.Rows[0]["Acma_Nt_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Nt_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Nt_Rsdu"].ToString());

                            float? _AFC_Acma_Gr_Totl = null;
                            if (dt.Rows[0]["Acma_Gr_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Gr_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Gr_Totl"].ToString());

                            float? _AFC_Acma_Gr_Rsdu = null;
                            if (dt.Rows[0]["Acma_Gr_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Gr_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Gr_Rsdu"].ToString());

                            float? _AFC_Acma_St_Totl = null;
                            if (dt.Rows[0]["Acma_St_Totl"].ToString() != String.Empty)
                                _AFC_Acma_St_Totl = Convert.ToSingle(dt.Rows[0]["Acma_St_Totl"].ToString());

                            float? _AFC_Acma_St_Rsdu = null;
                            if (dt.Rows[0]["Acma_St_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_St_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_St_Rsdu"].ToString());

                            float? _AFC_Acma_Wt_Totl = null;
                            if (dt.Rows[0]["Acma_Wt_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Wt_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Wt_Totl"].ToString());

                            float? _AFC_Acma_Wt_Rsdu = null;
                            if (dt.Rows[0]["Acma_Wt_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Wt_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Wt_Rsdu"].ToString());

                            float? _AFC_Acma_Rsac0_Totl = null;
                            if (dt.Rows[0]["Acma_Rsac0_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Rsac0_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Rsac0_Totl"].ToString());

                            float? _AFC_Acma_Rsac0_Rsdu = null;
                            if (dt.Rows[0]["Acma_Rsac0_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Rsac0_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Rsac0_Rsdu"].ToString());

                            float? _AFC_Acma_Rsac1_Totl = null;
                            if (dt.Rows[0]["Acma_Rsac1_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Rsac1_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Rsac1_Totl"].ToString());

                            float? _AFC_Acma_Rsac1_Rsdu = null;
                            if (dt.Rows[0]["Acma_Rsac1_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Rsac1_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Rsac1_Rsdu"].ToString());

                            float? _AFC_Acma_Rsac2_Totl = null;
                            if (dt.Rows[0]["Acma_Rsac2_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Rsac2_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Rsac2_Totl"].ToString());

                            float? _AFC_Acma_Rsac2_Rsdu = null;
                            if (dt.Rows[0]["Acma_Rsac2_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Rsac2_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Rsac2_Rsdu"].ToString());

                            float? _AFC_Acma_Rsac3_Totl = null;
                            if (dt.Rows[0]["Acma_Rsac3_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Rsac3_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Rsac3_Totl"].ToString());

                            float? _AFC_Acma_Rsac3_Rsdu = null;
                            if (dt.Rows[0]["Acma_Rsac3_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Rsac3_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Rsac3_Rsdu"].ToString());

                            float? _AFC_AcmK_Dy_Totl = null;
                            if (dt.Rows[0]["AcmK_Dy_Totl"].ToString() != String.Empty)
                                _AFC_AcmK_Dy_Totl = Convert.ToSingle(dt.Rows[0]["AcmK_Dy_Totl"].ToString());

                            float? _AFC_AcmK_Dy_Rsdu = null;
                            if (dt.Rows[0]["AcmK_Dy_Rsdu"].ToString() != String.Empty)
                                _AFC_AcmK_Dy_Rsdu = Convert.ToSingle(dt.Rows[0]["AcmK_Dy_Rsdu"].ToString());

                            float? _AFC_AcmK_Hr_Totl = null;
                            if (dt.Rows[0]["AcmK_Hr_Totl"].ToString() != String.Empty)
                                _AFC_AcmK_Hr_Totl = Convert.ToSingle(dt.Rows[0]["AcmK_Hr_Totl"].ToString());

                            float? _AFC_AcmK_Hr_Rsdu = null;
                            if (dt.Rows[0]["AcmK_Hr_Rsdu"].ToString() != String.Empty)
                                _AFC_AcmK_Hr_Rsdu = Convert.ToSingle(dt.Rows[0]["AcmK_Hr_Rsdu"].ToString());

                            // PlsZ is loaded whatever the site's version. Only the getter hides it
                            // when _Vrsn is below 0x401, so Merge still writes the stored value
                            // back.
                            float? _AFC_PlsZ = null;
                            if (dt.Rows[0]["PlsZ"].ToString() != String.Empty)
                                _AFC_PlsZ = Convert.ToSingle(dt.Rows[0]["PlsZ"].ToString());

                            /* metering attributes */
                            _siteID = _AFC_SiteID;
                            // The meter ID comes from the argument, not the row. _AFC_MeterID is
                            // read but never used.
                            _meterID = MeterID;
                            // These remaining assignments cannot throw, so the fields are replaced
                            // as one set. A column that is null in the row replaces any earlier
                            // value with null.
                            _MacmDateTime = _AFC_MacmDateTime; 
                            // The quality ID is cast to the enum with no range check.
                            _Quality = (ConfigurationEnumerations.eQuality)_AFC_QualityID;
                            _PlsK_Dy = _AFC_PlsK_Dy;
                            _PlsK_Hr = _AFC_PlsK_Hr;
                            _PlsQ = _AFC_PlsQ;
                            _PlsO = _AFC_PlsO;
                            _PlsM = _AFC_PlsM;
                            _Acma_Ms_Totl = _AFC_Acma_Ms_Totl;
                            _Acma_Ms_Rsdu = _AFC_Acma_Ms_Rsdu;
                            _Acma_Eg_Totl = _AFC_Acma_Eg_Totl;
                            _Acma_Eg_Rsdu = _AFC_Acma_Eg_Rsdu;
                            _Acma_Nt_Totl = _AFC_Acma_Nt_Totl;
                            _Acma_Nt_Rsdu = _AFC_Acma_Nt_Rsdu;
                            _Acma_Gr_Totl = _AFC_Acma_Gr_Totl;
                            _Acma_Gr_Rsdu = _AFC_Acma_Gr_Rsdu;
                            _Acma_St_Totl = _AFC_Acma_St_Totl;
                            _Acma_St_Rsdu = _AFC_Acma_St_Rsdu;
                            _Acma_Wt_Totl = _AFC_Acma_Wt_Totl;
                            _Acma_Wt_Rsdu = _AFC_Acma_Wt_Rsdu;
                            _Acma_Rsac0_Totl = _AFC_Acma_Rsac0_Totl;
                            _Acma_Rsac0_Rsdu = _AFC_Acma_Rsac0_Rsdu;
                            _Acma_Rsac1_Totl = _AFC_Acma_Rsac1_Totl;
                            _Acma_Rsac1_Rsdu = _AFC_Acma_Rsac1_Rsdu;
                            _Acma_Rsac2_Totl = _AFC_Acma_Rsac2_Totl;
                            _Acma_Rsac2_Rsdu = _AFC_Acma_Rsac2_Rsdu;
                            _Acma_Rsac3_Totl = _AFC_Acma_Rsac3_Totl;
                            _Acma_Rsac3_Rsdu = _AFC_Acma_Rsac3_Rsdu;
                            _AcmK_Dy_Totl = _AFC_AcmK_Dy_Totl;
                            _AcmK_Dy_Rsdu = _AFC_AcmK_Dy_Rsdu;
                            _AcmK_Hr_Totl = _AFC_AcmK_Hr_Totl;
                            _AcmK_Hr_Rsdu = _AFC_AcmK_Hr_Rsdu;
                            _PlsZ = _AFC_PlsZ;

                            // This is set last, so a true result means the object now holds the
                            // first row's values.
                            bSuccess = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and the caller sees only false. A null
                // newSite throws again here, inside the catch.
                string callInfo = "OBRITO.Macm.Get(" + newSite.siteID.ToString() + ", " + MeterID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, callInfo);
            }

            return bSuccess;
        }

        //Get Macm object from Database
        public bool Get(Site newSite, long MeterID, DateTime MacmDateTime)
        {
            // Returns true only when a row for that site, meter and timestamp came back and every
            // column converted.
            bool bSuccess = false;

            try
            {
                // The same loading rules as the other Get, but the row is chosen by the given
                // MacmDateTime.
                _Vrsn = newSite.nVrsn;

                WELBERIA.Macm macm = new WELBERIA.Macm();

                // The timestamp argument only selects the row. The stored _MacmDateTime is still
                // parsed from the row's own column.
                DataTable dt = macm.Get(newSite.siteID, MeterID, MacmDateTime);
                // The null and empty checks match the other overload. A timestamp with no stored
                // row returns false without any log entry.
                if (dt != null)
                {
                    if (dt.Rows != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            Int64  _AFC_SiteID       = Convert.ToInt64(dt.Rows[0]["SiteID"].ToString());
                            Int64  _AFC_MeterID      = Convert.ToInt64(dt.Rows[0]["MeterID"].ToString());
                            DateTime _AFC_MacmDateTime = Convert.ToDateTime(dt.Rows[0]["MacmDateTime"].ToString());
                            int    _AFC_QualityID    = Convert.ToInt32(dt.Rows[0]["QualityID"].ToString());

                            float? _AFC_PlsK_Dy = null;
                            if (dt.Rows[0]["PlsK_Dy"].ToString() != String.Empty)
                                _AFC_PlsK_Dy = Convert.ToSingle(dt.Rows[0]["PlsK_Dy"].ToString());

                            float? _AFC_PlsK_Hr = null;
                            if (dt.Rows[0]["PlsK_Hr"].ToString() != String.Empty)
                                _AFC_PlsK_Hr = Convert.ToSingle(dt.Rows[0]["PlsK_Hr"].ToString());

                            ushort? _AFC_PlsQ = null;
                            // A PlsQ stored for a site below 0x401 still loads here, but the
                            // getter reports null until _Vrsn reaches 0x401.
                            if (dt.Rows[0]["PlsQ"].ToString() != String.Empty)
                                _AFC_PlsQ = Convert.ToUInt16(dt.Rows[0]["PlsQ"].ToString());

                            float? _AFC_PlsO = null;
                            if (dt.Rows[0]["PlsO"].ToString() != String.Empty)
                                _AFC_PlsO = Convert.ToSingle(dt.Rows[0]["PlsO"].ToString());

                            float? _AFC_PlsM = null;
                            if (dt.Rows[0]["PlsM"].ToString() != String.Empty)
                                _AFC_PlsM = Convert.ToSingle(dt.Rows[0]["PlsM"].ToString());

                            float? _AFC_Acma_Ms_Totl = null;
                            if (dt.Rows[0]["Acma_Ms_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Ms_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Ms_Totl"].ToString());

                            float? _AFC_Acma_Ms_Rsdu = null;
                            if (dt.Rows[0]["Acma_Ms_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Ms_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Ms_Rsdu"].ToString());

                            float? _AFC_Acma_Eg_Totl = null;
                            if (dt.Rows[0]["Acma_Eg_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Eg_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Eg_Totl"].ToString());

                            float? _AFC_Acma_Eg_Rsdu = null;
                            if (dt.Rows[0]["Acma_Eg_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Eg_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Eg_Rsdu"].ToString());

                            float? _AFC_Acma_Nt_Totl = null;
                            if (dt.Rows[0]["Acma_Nt_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Nt_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Nt_Totl"].ToString());

                            float? _AFC_Acma_Nt_Rsdu = null;
                            if (dt.Rows[0]["Acma_Nt_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Nt_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Nt_Rsdu"].ToString());

                            float? _AFC_Acma_Gr_Totl = null;
                            if (dt.Rows[0]["Acma_Gr_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Gr_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Gr_Totl"].ToString());

                            float? _AFC_Acma_Gr_Rsdu = null;
                            if (dt.Rows[0]["Acma_Gr_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Gr_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Gr_Rsdu"].ToString());

                            float? _AFC_Acma_St_Totl = null;
                            if (dt.Rows[0]["Acma_St_Totl"].ToString() != String.Empty)
                                _AFC_Acma_St_Totl = Convert.ToSingle(dt.Rows[0]["Acma_St_Totl"].ToString());

                            float? _AFC_Acma_St_Rsdu = null;
                            if (dt.Rows[0]["Acma_St_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_St_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_St_Rsdu"].ToString());

                            float? _AFC_Acma_Wt_Totl = null;
                            if (dt.Rows[0]["Acma_Wt_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Wt_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Wt_Totl"].ToString());

                            float? _AFC_Acma_Wt_Rsdu = null;
                            if (dt.Rows[0]["Acma_Wt_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Wt_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Wt_Rsdu"].ToString());

                            float? _AFC_Acma_Rsac0_Totl = null;
                            if (dt.Rows[0]["Acma_Rsac0_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Rsac0_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Rsac0_Totl"].ToString());

                            float? _AFC_Acma_Rsac0_Rsdu = null;
                            if (dt.Rows[0]["Acma_Rsac0_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Rsac0_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Rsac0_Rsdu"].ToString());

                            float? _AFC_Acma_Rsac1_Totl = null;
                            if (dt.Rows[0]["Acma_Rsac1_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Rsac1_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Rsac1_Totl"].ToString());

                            float? _AFC_Acma_Rsac1_Rsdu = null;
                            if (dt.Rows[0]["Acma_Rsac1_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Rsac1_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Rsac1_Rsdu"].ToString());

                            float? _AFC_Acma_Rsac2_Totl = null;
                            if (dt.Rows[0]["Acma_Rsac2_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Rsac2_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Rsac2_Totl"].ToString());

                            float? _AFC_Acma_Rsac2_Rsdu = null;
                            if (dt.Rows[0]["Acma_Rsac2_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Rsac2_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Rsac2_Rsdu"].ToString());

                            float? _AFC_Acma_Rsac3_Totl = null;
                            if (dt.Rows[0]["Acma_Rsac3_Totl"].ToString() != String.Empty)
                                _AFC_Acma_Rsac3_Totl = Convert.ToSingle(dt.Rows[0]["Acma_Rsac3_Totl"].ToString());

                            float? _AFC_Acma_Rsac3_Rsdu = null;
                            if (dt.Rows[0]["Acma_Rsac3_Rsdu"].ToString() != String.Empty)
                                _AFC_Acma_Rsac3_Rsdu = Convert.ToSingle(dt.Rows[0]["Acma_Rsac3_Rsdu"].ToString());

                            float? _AFC_AcmK_Dy_Totl = null;
                            if (dt.Rows[0]["AcmK_Dy_Totl"].ToString() != String.Empty)
                                _AFC_AcmK_Dy_Totl = Convert.ToSingle(dt.Rows[0]["AcmK_Dy_Totl"].ToString());

                            float? _AFC_AcmK_Dy_Rsdu = null;
                            if (dt.Rows[0]["AcmK_Dy_Rsdu"].ToString() != String.Empty)
                                _AFC_AcmK_Dy_Rsdu = Convert.ToSingle(dt.Rows[0]["AcmK_Dy_Rsdu"].ToString());

                            float? _AFC_AcmK_Hr_Totl = null;
                            if (dt.Rows[0]["AcmK_Hr_Totl"].ToString() != String.Empty)
                                _AFC_AcmK_Hr_Totl = Convert.ToSingle(dt.Rows[0]["AcmK_Hr_Totl"].ToString());

                            float? _AFC_AcmK_Hr_Rsdu = null;
                            if (dt.Rows[0]["AcmK_Hr_Rsdu"].ToString() != String.Empty)
                                _AFC_AcmK_Hr_Rsdu = Convert.ToSingle(dt.Rows[0]["AcmK_Hr_Rsdu"].ToString());

                            float? _AFC_PlsZ = null;
                            if (dt.Rows[0]["PlsZ"].ToString() != String.Empty)
                                _AFC_PlsZ = Convert.ToSingle(dt.Rows[0]["PlsZ"].ToString());

                            /* metering attributes */
                            _siteID = _AFC_SiteID;
                            // As in the other overload, the meter ID comes from the argument.
                            _meterID = MeterID;
                            _MacmDateTime = _AFC_MacmDateTime; 
                            // The quality ID becomes the enum value directly. An ID with no named
                            // member is kept as that number, and Merge writes it back unchanged.
                            _Quality = (ConfigurationEnumerations.eQuality)_AFC_QualityID;
                            _PlsK_Dy = _AFC_PlsK_Dy;
                            _PlsK_Hr = _AFC_PlsK_Hr;
                            _PlsQ = _AFC_PlsQ;
                            _PlsO = _AFC_PlsO;
                            _PlsM = _AFC_PlsM;
                            _Acma_Ms_Totl = _AFC_Acma_Ms_Totl;
                            _Acma_Ms_Rsdu = _AFC_Acma_Ms_Rsdu;
                            _Acma_Eg_Totl = _AFC_Acma_Eg_Totl;
                            _Acma_Eg_Rsdu = _AFC_Acma_Eg_Rsdu;
                            _Acma_Nt_Totl = _AFC_Acma_Nt_Totl;
                            _Acma_Nt_Rsdu = _AFC_Acma_Nt_Rsdu;
                            _Acma_Gr_Totl = _AFC_Acma_Gr_Totl;
                            _Acma_Gr_Rsdu = _AFC_Acma_Gr_Rsdu;
                            _Acma_St_Totl = _AFC_Acma_St_Totl;
                            _Acma_St_Rsdu = _AFC_Acma_St_Rsdu;
                            _Acma_Wt_Totl = _AFC_Acma_Wt_Totl;
                            _Acma_Wt_Rsdu = _AFC_Acma_Wt_Rsdu;
                            _Acma_Rsac0_Totl = _AFC_Acma_Rsac0_Totl;
                            _Acma_Rsac0_Rsdu = _AFC_Acma_Rsac0_Rsdu;
                            _Acma_Rsac1_Totl = _AFC_Acma_Rsac1_Totl;
                            _Acma_Rsac1_Rsdu = _AFC_Acma_Rsac1_Rsdu;
                            _Acma_Rsac2_Totl = _AFC_Acma_Rsac2_Totl;
                            _Acma_Rsac2_Rsdu = _AFC_Acma_Rsac2_Rsdu;
                            _Acma_Rsac3_Totl = _AFC_Acma_Rsac3_Totl;
                            _Acma_Rsac3_Rsdu = _AFC_Acma_Rsac3_Rsdu;
                            _AcmK_Dy_Totl = _AFC_AcmK_Dy_Totl;
                            _AcmK_Dy_Rsdu = _AFC_AcmK_Dy_Rsdu;
                            _AcmK_Hr_Totl = _AFC_AcmK_Hr_Totl;
                            _AcmK_Hr_Rsdu = _AFC_AcmK_Hr_Rsdu;
                            _PlsZ = _AFC_PlsZ;

                            bSuccess = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The timestamp is logged in a fixed format so the failing call can be identified.
                string callInfo = "OBRITO.Macm.Get(" + newSite.siteID.ToString() + ", " + MeterID.ToString() + ", "
                    + MacmDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
                // In this custom format the slashes become the current culture's date separator
                // and the colons become its time separator. The timestamp in callInfo can
                // therefore look different from one machine to another.
                WELBERIA.ExceptionLog.AddExceptionLog(e, callInfo);
            }

            return bSuccess;
        }


        //Insert or update Macm instance
        public bool Merge()
        {
            // Merge reads the fields directly, not through the getters. PlsQ and PlsZ are
            // therefore sent even when the version gate would hide them.
            bool bSuccess = false;

            try
            {
                // A fresh data-layer object is used on each call. Every value passed to it comes
                // from this instance's fields as they stand at the moment of the call.
                WELBERIA.Macm macm = new WELBERIA.Macm();

                // The argument order must match WELBERIA.Macm.Merge exactly. Every nullable value is
                // passed as it stands, so a null is handed to the data layer unchanged.
                long result = macm.Merge(_siteID, _meterID, _MacmDateTime, (int)_Quality,
                    _PlsK_Dy, _PlsK_Hr, _PlsQ, _PlsO, _PlsM,
                    _Acma_Ms_Totl, _Acma_Ms_Rsdu, _Acma_Eg_Totl, _Acma_Eg_Rsdu, _Acma_Nt_Totl, _Acma_Nt_Rsdu,
                    _Acma_Gr_Totl, _Acma_Gr_Rsdu, _Acma_St_Totl, _Acma_St_Rsdu, _Acma_Wt_Totl, _Acma_Wt_Rsdu,
                    _Acma_Rsac0_Totl, _Acma_Rsac0_Rsdu, _Acma_Rsac1_Totl, _Acma_Rsac1_Rsdu, _Acma_Rsac2_Totl, _Acma_Rsac2_Rsdu,
                    _Acma_Rsac3_Totl, _Acma_Rsac3_Rsdu, _AcmK_Dy_Totl, _AcmK_Dy_Rsdu, _AcmK_Hr_Totl, _AcmK_Hr_Rsdu,
                    _PlsZ);

                // The data layer reports success as 0. Any other result counts as failure.
                bSuccess = ((result != 0) ? false : true);
            }
            catch (Exception e)
            {
                string callInfo = "OBRITO.Macm.Merge()";
                WELBERIA.ExceptionLog.AddExceptionLog(e, callInfo);
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Returns true after the loop finishes. Returns false when startAddress falls outside the
        /// meter's block or when decoding throws. Fields whose first register the read does not
        /// cover keep their previous values, so repeated calls over different ranges can fill one
        /// object piece by piece.
        /// </summary>
        public bool Parse(bool bSwapW, bool bSwapB, int Vrsn, int startAddress, ushort[] regValues)
        {
            bool bSuccess = false;

            try
            {
                // Holds the absolute register number of offset 0 for this meter.
                int nIndex;

                // The register base of this meter's block. Each meter is nMofs registers apart,
                // starting at MacmStartAddress. For example, meter 1 gives (0 * 1000) + 300 = 300
                // and meter 3 gives (2 * 1000) + 300 = 2300. _meterID must be set before Parse,
                // because a meterID of 0 gives a base of -700.
                nIndex = (((int)_meterID - 1) * Macm.nMofs) + Macm.MacmStartAddress;

                // The read must start inside this meter's block, from base through base + MacmSize
                // inclusive, so 300 to 360 for meter 1. Any other start is rejected before _Vrsn
                // or any field is changed.
                if ((startAddress < nIndex) || (startAddress > (nIndex + Macm.MacmSize)))
                {
                    // This early return bypasses the exception log, so an out-of-range start
                    // leaves no log entry.
                    return false;
                }
                else
                {
                    // _Vrsn gates the PlsQ and PlsZ getters, so it is updated only once the
                    // address range check has passed.
                    _Vrsn = Vrsn;
                }

                // Offsets with no matching case, such as the second word of a float, fall through
                // the switch and are skipped. This lets a read that starts mid-block decode only
                // the items whose first register it contains.
                for (int i = 0; i < regValues.Count(); i ++)
                {
                    // Each case is the register offset of this item within the block, measured
                    // from the block base. Reading at offset 10 with startAddress 1300 for meter 2
                    // (base 1300) gives case 10, so the Ms total is decoded from regValues[i] and
                    // regValues[i + 1].
                    switch (startAddress - nIndex + i)
                    {
                        case (int)Macm.eMacm.aPlsK_Dy:
                            // Floats span two consecutive 16-bit registers, and bSwapW chooses the
                            // word order handed to _FLOAT. When the float's first register is the
                            // last element of regValues, reading regValues[i + 1] throws and Parse
                            // returns false, although fields decoded earlier in the loop keep
                            // their new values.
                            _PlsK_Dy = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]);
                            break;

                        // The PlsK pair occupies offsets 0 to 3. A read that starts at the block
                        // base with four registers fills both PlsK_Dy and PlsK_Hr.
                        case (int)Macm.eMacm.aPlsK_Hr:
                            _PlsK_Hr = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aPlsQ:
                            // PlsQ is a single register taken as a raw ushort, not a float. Below
                            // version 0x401 it is left unchanged.
                            if (Vrsn >= 0x00000401) // From firmware R04.00
                            {
                                // The register is stored as it is. bSwapW is passed only to
                                // _FLOAT, so it has no effect on this single register.
                                _PlsQ = regValues[i];
                            }
                            break;

                        // Example for meter 1: startAddress 306 with eight registers maps i from 0
                        // to 7 onto offsets 6 to 13. That fills PlsO, PlsM, the Ms total and the
                        // Ms residue, each from regValues[i] and regValues[i + 1]. Offsets 7, 9,
                        // 11 and 13 match no case.
                        case (int)Macm.eMacm.aPlsO:
                            _PlsO = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aPlsM:
                            _PlsM = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Ms_Totl:
                            _Acma_Ms_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Ms_Rsdu:
                            _Acma_Ms_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        // Values decoded before a throw stay in place. With startAddress 310 for
                        // meter 1 and five registers, the Ms pair is filled from indexes 0 to 3.
                        // Offset 14 then reads regValues[5], which throws, so Parse returns false
                        // while the Ms pair keeps its new values.
                        case (int)Macm.eMacm.aAcma_Eg_Totl:
                            _Acma_Eg_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Eg_Rsdu:
                            _Acma_Eg_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Nt_Totl:
                            _Acma_Nt_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Nt_Rsdu:
                            _Acma_Nt_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Gr_Totl:
                            _Acma_Gr_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Gr_Rsdu:
                            _Acma_Gr_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_St_Totl:
                            _Acma_St_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_St_Rsdu:
                            _Acma_St_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Wt_Totl:
                            _Acma_Wt_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Wt_Rsdu:
                            _Acma_Wt_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        // The Rsac totals and residues are decoded here, at offsets 34 to 48.
                        case (int)Macm.eMacm.aAcma_Rsac0_Totl:
                            _Acma_Rsac0_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Rsac0_Rsdu:
                            _Acma_Rsac0_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Rsac1_Totl:
                            _Acma_Rsac1_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Rsac1_Rsdu:
                            _Acma_Rsac1_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Rsac2_Totl:
                            _Acma_Rsac2_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Rsac2_Rsdu:
                            _Acma_Rsac2_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Rsac3_Totl:
                            _Acma_Rsac3_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcma_Rsac3_Rsdu:
                            _Acma_Rsac3_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        // The AcmK pairs follow at offsets 50 to 56. A read from the block base
                        // therefore needs at least 58 registers to reach the second word of
                        // AcmK_Hr_Rsdu.
                        case (int)Macm.eMacm.aAcmK_Dy_Totl:
                            _AcmK_Dy_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcmK_Dy_Rsdu:
                            _AcmK_Dy_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcmK_Hr_Totl:
                            _AcmK_Hr_Totl = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aAcmK_Hr_Rsdu:
                            _AcmK_Hr_Rsdu = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]); ;
                            break;

                        case (int)Macm.eMacm.aPlsZ:
                            // Below version 0x401 PlsZ is left unchanged. The PlsZ getter also
                            // hides it whenever the stored version is older.
                            if (Vrsn >= 0x00000401) // From firmware R04.00
                            {
                                // Like the other floats, PlsZ reads regValues[i + 1]. The read
                                // must therefore cover offset 59 for PlsZ to decode.
                                _PlsZ = _fn._FLOAT(bSwapW, regValues[i], regValues[i + 1]);
                            }
                            break;
                    }
                }

                // An empty regValues array reaches this point at once. A start at base + 60 also
                // matches no case. In both cases Parse returns true and has changed only _Vrsn.
                bSuccess = true;
            }
            catch (Exception e)
            {
                // Any exception ends here, including the one a null regValues array causes in
                // Count(). By then _Vrsn has already been updated from Vrsn.
                string callInfo = "OBRITO.Macm.Parse()";
                WELBERIA.ExceptionLog.AddExceptionLog(e, callInfo);
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Returns the named item as text. An unknown tag returns false with an empty value. A
        /// known tag with no data returns true with an empty value, so an empty string does not
        /// mean failure.
        /// </summary>
        public bool GetValue(string tag, out string value)
        {
            // This is never set to true. Each known tag returns true from its own branch, so only
            // an unknown tag or an exception reaches the final return with false.
            bool bSuccess = false;
            // The out value is assigned before the try. Every path, including an unknown tag and
            // an exception, therefore returns an empty string unless a branch replaced it.
            value = String.Empty;

            try
            {
                // Tags are compared with ==, which is ordinal and case-sensitive, so "datetime" or
                // "PlsK_Dy" falls through as unknown. Item tags use dots where the properties use
                // underscores.
                if (tag == "DateTime")
                {
                    // HH gives the 24-hour clock. In a custom format the colons are replaced by
                    // the current culture's time separator, while the hyphens stay literal.
                    value = MacmDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    return true;
                }
                else if (tag == "ISO-8601")
                {
                    // The time is stamped with a literal Z suffix. MacmDateTime is not converted
                    // to UTC here, so the suffix is correct only if the stored time is already
                    // UTC.
                    value = MacmDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");
                    return true;
                }
                else if (tag == "Date")
                {
                    value = MacmDateTime.ToString("yyyy-MM-dd");
                    return true;
                }
                else if (tag == "Time")
                {
                    value = MacmDateTime.ToString("HH:mm:ss");
                    return true;
                }
                else if (tag == "PlsK.Dy")
                {
                    // Floats are rendered with their default ToString under the current culture,
                    // so 1.5 prints as 1,5 where a comma is the decimal separator.
                    value = (this.PlsK_Dy == null ? String.Empty : this.PlsK_Dy.ToString());
                    return true;
                }
                else if (tag == "PlsK.Hr")
                {
                    value = (this.PlsK_Hr == null ? String.Empty : this.PlsK_Hr.ToString());
                    return true;
                }
                else if (tag == "PlsQ")
                {
                    // This reads the gated getter, so PlsQ shows as empty when the firmware
                    // version is below 0x401.
                    value = (this.PlsQ == null ? String.Empty : this.PlsQ.ToString());
                    return true;
                }
                else if (tag == "PlsO")
                {
                    value = (this.PlsO == null ? String.Empty : this.PlsO.ToString());
                    return true;
                }
                else if (tag == "PlsM")
                {
                    value = (this.PlsM == null ? String.Empty : this.PlsM.ToString());
                    return true;
                }
                else if (tag == "Acma.Ms.Totl")
                {
                    value = (this.Acma_Ms_Totl == null ? String.Empty : this.Acma_Ms_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.Ms.Rsdu")
                {
                    value = (this.Acma_Ms_Rsdu == null ? String.Empty : this.Acma_Ms_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.Ms")
                {
                    // The combined value is empty unless both the total and the residue are
                    // present.
                    value = (this.Acma_Ms == null ? String.Empty : this.Acma_Ms.ToString());
                    return true;
                }
                else if (tag == "Acma.Eg.Totl")
                {
                    value = (this.Acma_Eg_Totl == null ? String.Empty : this.Acma_Eg_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.Eg.Rsdu")
                {
                    value = (this.Acma_Eg_Rsdu == null ? String.Empty : this.Acma_Eg_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.Eg")
                {
                    // The double sum can show more digits than its float parts. A total of 0.1 and
                    // a residue of 0 read back as about 0.100000001490116, because the float value
                    // is widened before formatting.
                    value = (this.Acma_Eg == null ? String.Empty : this.Acma_Eg.ToString());
                    return true;
                }
                else if (tag == "Acma.Nt.Totl")
                {
                    value = (this.Acma_Nt_Totl == null ? String.Empty : this.Acma_Nt_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.Nt.Rsdu")
                {
                    value = (this.Acma_Nt_Rsdu == null ? String.Empty : this.Acma_Nt_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.Nt")
                {
                    value = (this.Acma_Nt == null ? String.Empty : this.Acma_Nt.ToString());
                    return true;
                }
                else if (tag == "Acma.Gr.Totl")
                {
                    value = (this.Acma_Gr_Totl == null ? String.Empty : this.Acma_Gr_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.Gr.Rsdu")
                {
                    value = (this.Acma_Gr_Rsdu == null ? String.Empty : this.Acma_Gr_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.Gr")
                {
                    value = (this.Acma_Gr == null ? String.Empty : this.Acma_Gr.ToString());
                    return true;
                }
                else if (tag == "Acma.St.Totl")
                {
                    value = (this.Acma_St_Totl == null ? String.Empty : this.Acma_St_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.St.Rsdu")
                {
                    value = (this.Acma_St_Rsdu == null ? String.Empty : this.Acma_St_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.St")
                {
                    value = (this.Acma_St == null ? String.Empty : this.Acma_St.ToString());
                    return true;
                }
                else if (tag == "Acma.Wt.Totl")
                {
                    value = (this.Acma_Wt_Totl == null ? String.Empty : this.Acma_Wt_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.Wt.Rsdu")
                {
                    value = (this.Acma_Wt_Rsdu == null ? String.Empty : this.Acma_Wt_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.Wt")
                {
                    value = (this.Acma_Wt == null ? String.Empty : this.Acma_Wt.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac0.Totl")
                {
                    // The Rsac tags follow the same three-way pattern as the others: the .Totl
                    // tag, the .Rsdu tag, and the combined tag with no suffix.
                    value = (this.Acma_Rsac0_Totl == null ? String.Empty : this.Acma_Rsac0_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac0.Rsdu")
                {
                    value = (this.Acma_Rsac0_Rsdu == null ? String.Empty : this.Acma_Rsac0_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac0")
                {
                    value = (this.Acma_Rsac0 == null ? String.Empty : this.Acma_Rsac0.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac1.Totl")
                {
                    value = (this.Acma_Rsac1_Totl == null ? String.Empty : this.Acma_Rsac1_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac1.Rsdu")
                {
                    value = (this.Acma_Rsac1_Rsdu == null ? String.Empty : this.Acma_Rsac1_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac1")
                {
                    value = (this.Acma_Rsac1 == null ? String.Empty : this.Acma_Rsac1.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac2.Totl")
                {
                    value = (this.Acma_Rsac2_Totl == null ? String.Empty : this.Acma_Rsac2_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac2.Rsdu")
                {
                    value = (this.Acma_Rsac2_Rsdu == null ? String.Empty : this.Acma_Rsac2_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac2")
                {
                    value = (this.Acma_Rsac2 == null ? String.Empty : this.Acma_Rsac2.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac3.Totl")
                {
                    value = (this.Acma_Rsac3_Totl == null ? String.Empty : this.Acma_Rsac3_Totl.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac3.Rsdu")
                {
                    value = (this.Acma_Rsac3_Rsdu == null ? String.Empty : this.Acma_Rsac3_Rsdu.ToString());
                    return true;
                }
                else if (tag == "Acma.Rsac3")
                {
                    value = (this.Acma_Rsac3 == null ? String.Empty : this.Acma_Rsac3.ToString());
                    return true;
                }
                else if (tag == "AcmK.Dy.Totl")
                {
                    value = (this.AcmK_Dy_Totl == null ? String.Empty : this.AcmK_Dy_Totl.ToString());
                    return true;
                }
                else if (tag == "AcmK.Dy.Rsdu")
                {
                    value = (this.AcmK_Dy_Rsdu == null ? String.Empty : this.AcmK_Dy_Rsdu.ToString());
                    return true;
                }
                else if (tag == "AcmK.Dy")
                {
                    value = (this.AcmK_Dy == null ? String.Empty : this.AcmK_Dy.ToString());
                    return true;
                }
                else if (tag == "AcmK.Hr.Totl")
                {
                    value = (this.AcmK_Hr_Totl == null ? String.Empty : this.AcmK_Hr_Totl.ToString());
                    return true;
                }
                else if (tag == "AcmK.Hr.Rsdu")
                {
                    value = (this.AcmK_Hr_Rsdu == null ? String.Empty : this.AcmK_Hr_Rsdu.ToString());
                    return true;
                }
                else if (tag == "AcmK.Hr")
                {
                    value = (this.AcmK_Hr == null ? String.Empty : this.AcmK_Hr.ToString());
                    return true;
                }
                else if (tag == "PlsZ")
                {
                    // This reads the gated getter, so PlsZ shows as empty when the firmware
                    // version is below 0x401.
                    value = (this.PlsZ == null ? String.Empty : this.PlsZ.ToString());
                    return true;
                }

            }
            catch (Exception e)
            {
                // If a ToString call throws in any branch, value stays empty, and the tag is
                // logged as it was given.
                string callInfo = "OBRITO.Macm.GetValue(" + tag + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, callInfo);
                bSuccess = false;
            }

            return bSuccess;
        }
    }
}
