/*
 * Holds one meter's configuration block, decoded from a window of 16-bit register values, and
 * serves its fields back as text by tag name. Parse maps each register's offset within the block
 * to a field, joining register pairs into floats and storing single registers raw, and records the
 * firmware version it is given. Bit flags and bytes are split out later, in the getters. That
 * version, kept in _Vrsn, is shared by Parse and many getters: it decides which field some offsets
 * fill and whether a getter returns the stored value or null. GetValue reads only through the
 * properties, and apart from the MaDs and MaDf setters Parse is the only writer of the decoded
 * fields.
 */
using System;
using System.Linq;
using System.Text;


namespace OBRITO
{
    public class Scfg
    {
        /// <summary>
        /// Offset of the block inside a meter's register range. Parse adds it to 8000 plus 1000 for
        /// each meter after the first to get the block's first address.
        /// </summary>
        public const int ScfgStartAddress = 600;
        /// <summary>
        /// Register count of the block. Parse rejects a startAddress at or beyond iStart + 100, but
        /// it does not limit how far the slice runs past that point.
        /// </summary>
        public const int ScfgSize = 100;

        /// <summary>
        /// Register count of the Pdsc text, passed to Util.GetString as its length and used to
        /// check that the whole field is present.
        /// </summary>
        public const int PdscSize = 10;

        long _siteID;
        /// <summary>
        /// Selects the meter's register range in Parse. Meter 1 puts the block at 8600 and meter 2
        /// at 9600; the default of 0 gives (0 - 1) * 1000 + 8000 + 600 = 7600.
        /// </summary>
        long _meterID;
        /// <summary>
        /// Set to the UTC time at construction. Parse does not touch it; GetValue formats it for
        /// the four date and time tags.
        /// </summary>
        DateTime _ScfgDateTime;
        private ConfigurationEnumerations.eQuality _Quality;

        /// <summary>
        /// Firmware version passed to the last Parse call, or 1024 until then. It chooses the field
        /// for offsets 36, 38 and 40 in Parse and gates many getters.
        /// </summary>
        ushort _Vrsn;
        /// <summary>
        /// Raw registers are held as nullable, so a register that no Parse has covered reads as
        /// null rather than zero. GetValue turns that null into an empty string.
        /// </summary>
        ushort? _CkAS;
        ushort? _Sopt;
        ushort? _ClRH;
        byte? _HvBs;
        ushort? _CaSl;
        /// <summary>
        /// Text decoded from the ten registers at offset 10. It starts as an empty string, so it
        /// reads empty until a Parse call has covered the whole field.
        /// </summary>
        string _Pdsc;

        /// <summary>
        /// Float parameters, each built by Util.GetSingle from two consecutive registers. BrnD and
        /// Saln share offset 36, DfCt and MaDs share 38, and DfCp and MaDf share 40; which one of
        /// each pair is written depends on the version at parse time.
        /// </summary>
        float? _PrmS_DfRd;
        float? _PrmS_Visc;
        float? _PrmS_IsXp;
        float? _PrmS_DfFv;
        float? _PrmS_KMfc;
        float? _PrmS_DfEg;
        float? _PrmS_DfDn;
        float? _PrmS_DfVp;
        float? _PrmS_BrnD;
        float? _PrmS_Saln;
        float? _PrmS_DfCt;
        float? _PrmS_DfCp;
        float? _PrmS_MaDs;
        float? _PrmS_MaDf;
        float? _PrmS_Shrk;
        float? _PrmS_Alfa;

        /// <summary>
        /// Five factor and rate pairs, read as floats from offsets 60 through 78 in steps of two.
        /// </summary>
        float? _Mfia_Mfip0_Fctr;
        float? _Mfia_Mfip0_Rate;
        float? _Mfia_Mfip1_Fctr;
        float? _Mfia_Mfip1_Rate;
        float? _Mfia_Mfip2_Fctr;
        float? _Mfia_Mfip2_Rate;
        float? _Mfia_Mfip3_Fctr;
        float? _Mfia_Mfip3_Rate;
        float? _Mfia_Mfip4_Fctr;
        float? _Mfia_Mfip4_Rate;

        #region Init
        /// <summary>
        /// Starts with no decoded data: every nullable field is null, Pdsc is empty, both ids are
        /// zero and Quality is None_No_Value.
        /// </summary>
        public Scfg()
        {
            _siteID = 0;
            _meterID = 0;
            _ScfgDateTime = DateTime.UtcNow;
            _Quality = ConfigurationEnumerations.eQuality.None_No_Value;

            // 1024 is below every version threshold the getters test except 517. Until Parse
            // supplies a version, ClRH, HvBs, CaSl, Saln, MaDs, MaDf and the windowed Sopt flags
            // read as null, and the MaDs and MaDf setters ignore writes.
            _Vrsn = 1024;
            _CkAS = null; _Sopt = null;
            _CaSl = null;
            _Pdsc = string.Empty;

            _PrmS_DfRd = null;
            _PrmS_Visc = null;
            _PrmS_IsXp = null;
            _PrmS_DfFv = null;
            _PrmS_KMfc = null;
            _PrmS_DfEg = null;
            _PrmS_DfDn = null;
            _PrmS_DfVp = null;
            _PrmS_BrnD = null;
            _PrmS_Saln = null;
            _PrmS_DfCt = null;
            _PrmS_DfCp = null;
            _PrmS_MaDs = null;
            _PrmS_MaDf = null;
            _PrmS_Shrk = null;
            _PrmS_Alfa = null;

            _Mfia_Mfip0_Fctr = null;
            _Mfia_Mfip0_Rate = null;
            _Mfia_Mfip1_Fctr = null;
            _Mfia_Mfip1_Rate = null;
            _Mfia_Mfip2_Fctr = null;
            _Mfia_Mfip2_Rate = null;
            _Mfia_Mfip3_Fctr = null;
            _Mfia_Mfip3_Rate = null;
            _Mfia_Mfip4_Fctr = null;
            _Mfia_Mfip4_Rate = null;
        }
        #endregion

        /// <summary>
        /// Register offsets within the block, counted from iStart in Parse. Floats take two
        /// registers, so their offsets step by two and the odd offset after each has no case of its
        /// own.
        /// </summary>
        public enum eScfg
        {
            aCkAS = 3,
            aSopt = 4,
            aClRH = 5,
            aHvBs = 6,
            aCaSl = 7,
            /// <summary>
            /// Start of the ten-register Pdsc text at offsets 10 through 19. Only offset 10 starts
            /// the decode; offsets 11 to 19 match no case.
            /// </summary>
            aPdsc = 10,

            aPrmS_DfRd = 20,
            aPrmS_Visc = 22,
            aPrmS_IsXp = 24,
            aPrmS_DfFv = 26,
            aPrmS_KMfc = 28,
            aPrmS_DfEg = 30,
            aPrmS_DfDn = 32,
            aPrmS_DfVp = 34,
            aPrmS_BrnD = 36,
            aPrmS_DfCt = 38,
            aPrmS_DfCp = 40,
            /// <summary>
            /// These two names carry the same values as aPrmS_DfCt and aPrmS_DfCp. Parse switches
            /// on the DfCt and DfCp names and picks the field to write by version.
            /// </summary>
            aPrmM_MaDs = 38,
            aPrmM_MaDf = 40,
            aPrmS_Shrk = 42,
            aPrmS_Alfa = 44,

            /// <summary>
            /// Each pair is factor then rate, at offsets 60, 62 and so on up to 78.
            /// </summary>
            aMfia_Mfip0_Fctr = 60,
            aMfia_Mfip0_Rate = 62,
            aMfia_Mfip1_Fctr = 64,
            aMfia_Mfip1_Rate = 66,
            aMfia_Mfip2_Fctr = 68,
            aMfia_Mfip2_Rate = 70,
            aMfia_Mfip3_Fctr = 72,
            aMfia_Mfip3_Rate = 74,
            aMfia_Mfip4_Fctr = 76,
            aMfia_Mfip4_Rate = 78,
        }

        public long siteID { get { return _siteID; } set { _siteID = value; } }

        public long meterID { get { return _meterID; } set { _meterID = value; } }
        
        public DateTime ScfgDateTime { get { return _ScfgDateTime; } set { _ScfgDateTime = value; } }

        /// <summary>
        /// Returned as set. Nothing else in this class changes it after construction.
        /// </summary>
        public ConfigurationEnumerations.eQuality Quality { get { return (_Quality); } set { _Quality = value; } }

        #region CkAS

        /// <summary>
        /// Raw register at offset 3. It has no version check.
        /// </summary>
        public ushort? CkAS
        {
            get
            {
                return (_CkAS);
            }
        }

        /// <summary>
        /// Each CkAS flag is null until CkAS has been parsed. After that it is the result of
        /// Util.GetBIT at index 0, 1 or 2 of the raw register, whatever the version.
        /// </summary>
        public bool? CkAS_Scfg
        {
            get
            {
                if (!(_CkAS.HasValue)) 
                    return (null);
                return Util.GetBIT((ushort)_CkAS, 0); 
            }
        }

        public bool? CkAS_Scaz
        {
            get
            {
                if (!(_CkAS.HasValue))
                    return (null);
                return Util.GetBIT((ushort)_CkAS, 1); 
            }
        }

        public bool? CkAS_Sacm
        {
            get
            {
                if (!(_CkAS.HasValue))
                    return (null);
                return Util.GetBIT((ushort)_CkAS, 2);
            }
        }
        #endregion

        #region Sopt
        /// <summary>
        /// Widens the stored register to int. The flag getters cast it back to ushort before
        /// reading bits, and no data is lost because the value came from a ushort.
        /// </summary>
        public int? Sopt
        {
            get
            {
                if (!(_Sopt.HasValue))
                    return null;
                return (_Sopt.Value);
            }
        }

        /// <summary>
        /// I6Rd and I6Eg are reported only for versions 1027 and 1028. Outside that window they are
        /// null even when Sopt holds a value: version 1028 gives bit 0 here, while 1029 gives null.
        /// </summary>
        public bool? Sopt_I6Rd
        {
            get
            {
                if (!(Sopt.HasValue))
                    return null;
                if (_Vrsn < 1027)
                    return null;
                if (_Vrsn >= 1029)
                    return null;
                return (Util.GetBIT((ushort)Sopt.Value, 0));
            }
        }

        public bool? Sopt_I6Eg
        {
            get
            {
                if (!(Sopt.HasValue))
                    return null;
                if (_Vrsn < 1027)
                    return null;
                if (_Vrsn >= 1029)
                    return null;
                return (Util.GetBIT((ushort)Sopt.Value, 1));
            }
        }

        /// <summary>
        /// OvRd and OvEg use a wider window, versions 1026 through 1028, and read bits 2 and 3.
        /// </summary>
        public bool? Sopt_OvRd
        {
            get
            {
                if (!(Sopt.HasValue))
                    return null;
                if (_Vrsn < 1026)
                    return null;
                if (_Vrsn >= 1029)
                    return null;
                return (Util.GetBIT((ushort)Sopt.Value, 2));
            }
        }

        public bool? Sopt_OvEg
        {
            get
            {
                if (!(Sopt.HasValue))
                    return null;
                if (_Vrsn < 1026)
                    return null;
                if (_Vrsn >= 1029)
                    return null;
                return (Util.GetBIT((ushort)Sopt.Value, 3));
            }
        }

        /// <summary>
        /// EgVl has only a lower bound. Any version from 1026 on returns bit 5, so at 1029 it stays
        /// readable while the I6 and Ov flags turn null.
        /// </summary>
        public bool? Sopt_EgVl
        {
            get
            {
                if (!(Sopt.HasValue))
                    return null;
                if (_Vrsn < 1026)
                    return null;
                return (Util.GetBIT((ushort)Sopt.Value, 5));
            }
        }

        /// <summary>
        /// MfFP, NtpK, Lgrg and Senb read bits 7, 8, 9 and 15 for any version once Sopt is set.
        /// </summary>
        public bool? Sopt_MfFP
        {
            get
            {
                if (!(Sopt.HasValue))
                    return null;
                return (Util.GetBIT((ushort)Sopt.Value, 7));
            }
        }

        public bool? Sopt_NtpK
        {
            get
            {
                if (!(Sopt.HasValue))
                    return null;
                return (Util.GetBIT((ushort)Sopt.Value, 8));
            }
        }

        public bool? Sopt_Lgrg
        {
            get
            {
                if (!(Sopt.HasValue))
                    return null;
                return (Util.GetBIT((ushort)Sopt.Value, 9));
            }
        }

        public bool? Sopt_Senb
        {
            get
            {
                if (!(Sopt.HasValue))
                    return null;
                return (Util.GetBIT((ushort)Sopt.Value, 15));
            }
        }
        #endregion


        #region ClRH
        /// <summary>
        /// Hidden below version 1029, and Parse also skips offset 5 below 1029. A value stored by
        /// an earlier parse at 1029 or later is kept after a parse at a lower version, but it is
        /// not shown.
        /// </summary>
        public ushort? ClRH
        {
            get
            {
                if (_Vrsn < 1029)
                    return (null);
                return (_ClRH);
            }
        }

        /// <summary>
        /// Low and high bytes of ClRH as Util.GetLoByte and Util.GetHiByte split them. Both inherit
        /// the 1029 gate because they read through the ClRH property.
        /// </summary>
        public byte? ClRH_ClRd
        {
            get
            {
                if (!(ClRH.HasValue))
                    return null;
                return (Util.GetLoByte(ClRH.Value));
            }
        }

        public byte? ClRH_ClHv
        {
            get
            {
                if (!(ClRH.HasValue))
                    return null;
                return (Util.GetHiByte(ClRH.Value));
            }
        }
        #endregion

        /// <summary>
        /// Low byte of offset 6, gated at 1029 like ClRH. Its numbers line up with eScfg_HvBs
        /// below, but the getter returns the byte unconverted, so other values pass through as they
        /// are.
        /// </summary>
        public byte? HvBs
        {
            get
            {
                if (_Vrsn < 1029)
                    return null;
                return (_HvBs);
            }
        }
        /// <summary>
        /// Names for HvBs values 0 to 2. Nothing in this class converts HvBs to this type.
        /// </summary>
        public enum eScfg_HvBs
        {
            AsDelivered = 0,
            Dry = 1,
            Wet = 2,
        }

        #region CaSl
        /// <summary>
        /// Needs version 1031 or later, both here and in Parse; this is the highest threshold the
        /// class tests.
        /// </summary>
        public ushort? CaSl
        {
            get
            {
                if (_Vrsn < 1031)
                    return null;
                return (_CaSl);
            }
        }
        #endregion CaSl

        #region Pdsc
        /// <summary>
        /// Returns whatever Util.GetString last produced, or the empty string set by the
        /// constructor.
        /// </summary>
        public string Pdsc
        {
            get
            {
                return (_Pdsc);
            }
        }
        #endregion

        #region DfRd
        /// <summary>
        /// DfRd through DfVp have no version gate. Each returns whatever Parse last stored, or null
        /// if its offset was never covered.
        /// </summary>
        public float? PrmS_DfRd
        {
            get
            {
                return (_PrmS_DfRd);
            }
        }
        #endregion

        #region Visc
        public float? PrmS_Visc
        {
            get
            {
                return (_PrmS_Visc);
            }
        }
        #endregion

        #region IsXp
        public float? PrmS_IsXp
        {
            get
            {
                return (_PrmS_IsXp);
            }
        }
        #endregion

        #region DfFv
        public float? PrmS_DfFv
        {
            get
            {
                return (_PrmS_DfFv);
            }
        }
        #endregion

        #region KMfc
        public float? PrmS_KMfc
        {
            get
            {
                return (_PrmS_KMfc);
            }
        }
        #endregion

        #region DfEg
        public float? PrmS_DfEg
        {
            get
            {
                return (_PrmS_DfEg);
            }
        }
        #endregion

        #region DfDn
        public float? PrmS_DfDn
        {
            get
            {
                return (_PrmS_DfDn);
            }
        }
        #endregion

        #region DfVp
        public float? PrmS_DfVp
        {
            get
            {
                return (_PrmS_DfVp);
            }
        }
        #endregion

        #region BrnD_Saln
        /// <summary>
        /// BrnD and Saln are two readings of offset 36. BrnD shows only below 1027 and Saln only
        /// from 1027, matching the branch Parse takes, so for a given version at most one of them
        /// is non-null.
        /// </summary>
        public float? PrmS_BrnD
        {
            get
            {
                if (_Vrsn >= 1027)
                    return (null);
                return (_PrmS_BrnD);
            }
        }

        public float? PrmS_Saln
        {
            get
            {
                if (_Vrsn < 1027)
                    return (null);
                return (_PrmS_Saln);
            }
        }
        #endregion

        #region DfCt
        /// <summary>
        /// No version gate, unlike MaDs, which shares offset 38. After a parse at 1030 or later,
        /// this still returns any value stored by an earlier parse at a lower version.
        /// </summary>
        public float? PrmS_DfCt
        {
            get
            {
                return (_PrmS_DfCt);
            }
        }
        #endregion
        #region MaDs
        /// <summary>
        /// Hidden below version 1030; Parse fills it from offset 38 only at 1030 or later.
        /// </summary>
        public float? PrmS_MaDs
        {
            get
            {
                if (_Vrsn < 1030)
                    return (null);
                return (_PrmS_MaDs);
            }
            // The value is dropped unless the current version is 1030 or later. Assigning before
            // any Parse, while the version is still 1024, has no effect.
            set
            {
                if (_Vrsn >= 1030)
                    _PrmS_MaDs = value;
            }
        }
        #endregion

        #region DfCp
        /// <summary>
        /// Like DfCt, this has no gate, even though offset 40 fills MaDf instead from version 1030.
        /// </summary>
        public float? PrmS_DfCp
        {
            get
            {
                return (_PrmS_DfCp);
            }
        }
        #endregion

        #region MaDf
        /// <summary>
        /// Mirrors MaDs for offset 40: the getter returns null and the setter ignores writes below
        /// version 1030.
        /// </summary>
        public float? PrmS_MaDf
        {
            get
            {
                if (_Vrsn < 1030)
                    return (null);
                return (_PrmS_MaDf);
            }
            set
            {
                if (_Vrsn >= 1030)
                    _PrmS_MaDf = value;
            }
        }
        #endregion

        #region Shrk
        /// <summary>
        /// No version gate; Parse stores offset 42 for every version.
        /// </summary>
        public float? PrmS_Shrk
        {
            get
            {
                return (_PrmS_Shrk);
            }
        }
        #endregion

        #region Alfa
        /// <summary>
        /// Hidden only below version 517, far under the other thresholds. Parse stores offset 44
        /// whatever the version.
        /// </summary>
        public float? PrmS_Alfa
        {
            get
            {
                if (_Vrsn < 517)
                    return (null);
                return (_PrmS_Alfa);
            }
        }
        #endregion

        #region Mfia
        /// <summary>
        /// The ten Mfia getters have no version gate and return null until their offset has been
        /// parsed.
        /// </summary>
        public float? Mfia_Mfip0_Fctr
        {
            get
            {
                return (_Mfia_Mfip0_Fctr);
            }
        }

        public float? Mfia_Mfip0_Rate
        {
            get
            {
                return (_Mfia_Mfip0_Rate);
            }
        }

        public float? Mfia_Mfip1_Fctr
        {
            get
            {
                return (_Mfia_Mfip1_Fctr);
            }
        }

        public float? Mfia_Mfip1_Rate
        {
            get
            {
                return (_Mfia_Mfip1_Rate);
            }
        }

        public float? Mfia_Mfip2_Fctr
        {
            get
            {
                return (_Mfia_Mfip2_Fctr);
            }
        }

        public float? Mfia_Mfip2_Rate
        {
            get
            {
                return (_Mfia_Mfip2_Rate);
            }
        }

        public float? Mfia_Mfip3_Fctr
        {
            get
            {
                return (_Mfia_Mfip3_Fctr);
            }
        }

        public float? Mfia_Mfip3_Rate
        {
            get
            {
                return (_Mfia_Mfip3_Rate);
            }
        }

        public float? Mfia_Mfip4_Fctr
        {
            get
            {
                return (_Mfia_Mfip4_Fctr);
            }
        }

        public float? Mfia_Mfip4_Rate
        {
            get
            {
                return (_Mfia_Mfip4_Rate);
            }
        }

        #endregion


        #region Parse
        /// <summary>
        /// Decodes a slice of the configuration block into the fields and returns true, or logs and
        /// returns false if any step throws. regValues[0] is the register at startAddress. Fields that
        /// no case writes keep their earlier values, so parsing the block in several calls builds
        /// it up piece by piece. A later call only overwrites the fields it covers. bSwapW and
        /// bSwapB are passed through unchanged to the Util decoders.
        /// </summary>
        public bool Parse(bool bSwapW, bool bSwapB, ushort Vrsn, ushort startAddress, ushort[] regValues)
        {
            // Stays false unless the loop runs to its end.
            bool bRes = false;
            try
            {
                // Address of this meter's first block register. For example, meterID 3 gives (3 -
                // 1) * 1000 + 8000 + 600 = 10600; the sum is computed in int and then cast to
                // ushort.
                ushort iStart = (ushort)(((ushort)_meterID - 1) * 1000 + 8000 + Scfg.ScfgStartAddress);
                // Only the start is checked, and it must lie in iStart to iStart + 99. A slice
                // that starts before the block returns false here even if it overlaps the block,
                // and a slice may run past offset 99, where no case matches.
                if (!(startAddress >= iStart && startAddress < iStart + Scfg.ScfgSize))
                    return (false);
                // Stored before decoding so that the checks below and the getters see it. It stays
                // in place even if a later step throws.
                _Vrsn = Vrsn;

                // Visits every value given. A null array makes Count() throw, and the catch turns
                // that into false.
                for (int i = 0; i < regValues.Count(); i++)
                {
                    // Turns the array index into a block offset. With meterID 1, startAddress 8620
                    // and four values, offsets 20 to 23 result: 20 decodes regValues[0] and [1] as
                    // DfRd, 22 decodes [2] and [3] as Visc, and 21 and 23 match nothing.
                    switch (startAddress - iStart + i)
                    {
                        case (int)Scfg.eScfg.aCkAS:
                            _CkAS = regValues[i];
                            break;
                        case (int)Scfg.eScfg.aSopt:
                            _Sopt = regValues[i];
                            break;
                        // Below version 1029 the register is skipped, so any earlier _ClRH stays
                        // in place.
                        case (int)Scfg.eScfg.aClRH:
                            if (_Vrsn < 1029)
                                break;
                            _ClRH = regValues[i];
                            break;
                        // Only the low byte of the register is kept.
                        case (int)Scfg.eScfg.aHvBs:
                            if (_Vrsn < 1029)
                                break;
                            _HvBs = (byte)Util.GetLoByte(regValues[i]);
                            break;
                        // Skipped below version 1031, leaving any earlier value in place.
                        case (int)Scfg.eScfg.aCaSl:
                            if (_Vrsn < 1031)
                                break;
                            _CaSl = regValues[i];
                            break;
                        case (int)Scfg.eScfg.aPdsc:
                            // The text field spans PdscSize (10) registers from offset 10. It is
                            // decoded only when all 10 remain from i, e.g. a slice starting at
                            // offset 10 needs 10 or more values. Otherwise _Pdsc keeps its last
                            // value.
                            const int pdscSl = Scfg.PdscSize;
                            if ((i + pdscSl) > regValues.Count())
                                break;
                            _Pdsc = Util.GetString(_Vrsn, bSwapB, pdscSl, i, regValues);
                            break;
                        // Each float case also reads regValues[i + 1]. A slice ending on the first
                        // register of a float throws IndexOutOfRangeException: three values from
                        // offset 20 fill DfRd, then fail on Visc, so Parse returns false but keeps
                        // DfRd. A slice starting on an odd offset skips the float it lands in.
                        case (int)Scfg.eScfg.aPrmS_DfRd:
                            _PrmS_DfRd = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aPrmS_Visc:
                            _PrmS_Visc = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aPrmS_IsXp:
                            _PrmS_IsXp = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aPrmS_DfFv:
                            _PrmS_DfFv = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aPrmS_KMfc:
                            _PrmS_KMfc = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aPrmS_DfEg:
                            _PrmS_DfEg = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aPrmS_DfDn:
                            _PrmS_DfDn = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aPrmS_DfVp:
                            _PrmS_DfVp = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        // The same two registers go to BrnD below version 1027 and to Saln from
                        // 1027. The field not chosen is left as it was.
                        case (int)Scfg.eScfg.aPrmS_BrnD:
                            if (_Vrsn < 1027)
                                _PrmS_BrnD = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            else
                                _PrmS_Saln = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        // Offset 38 fills DfCt below version 1030 and MaDs from 1030, writing the
                        // field directly rather than through the MaDs setter.
                        case (int)Scfg.eScfg.aPrmS_DfCt:
                            if (_Vrsn < 1030)
                                _PrmS_DfCt = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            else
                                _PrmS_MaDs = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        // Offset 40 follows the same split as offset 38, filling DfCp below 1030
                        // and MaDf from 1030.
                        case (int)Scfg.eScfg.aPrmS_DfCp:
                            if (_Vrsn < 1030)
                                _PrmS_DfCp = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            else
                                _PrmS_MaDf = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aPrmS_Shrk:
                            _PrmS_Shrk = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aPrmS_Alfa:
                            _PrmS_Alfa = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip0_Fctr:
                            _Mfia_Mfip0_Fctr = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip0_Rate:
                            _Mfia_Mfip0_Rate = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip1_Fctr:
                            _Mfia_Mfip1_Fctr = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip1_Rate:
                            _Mfia_Mfip1_Rate = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip2_Fctr:
                            _Mfia_Mfip2_Fctr = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip2_Rate:
                            _Mfia_Mfip2_Rate = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip3_Fctr:
                            _Mfia_Mfip3_Fctr = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip3_Rate:
                            _Mfia_Mfip3_Rate = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip4_Fctr:
                            _Mfia_Mfip4_Fctr = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                        case (int)Scfg.eScfg.aMfia_Mfip4_Rate:
                            _Mfia_Mfip4_Rate = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            break;
                    }
                }
                // Offsets that matched no case still count toward success.
                bRes = true;
            }
            catch (Exception ex)
            {
                // The exception is logged under this name and then swallowed, so the caller only
                // sees false.
                string strModuleFunction = "OBRITO.Scfg.Parse()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strModuleFunction);
                bRes = false;
            }
            return (bRes);
        }
        #endregion

        #region GetValue
        /// <summary>
        /// Looks up one value by exact, case-sensitive tag and writes it as text. Every recognized
        /// tag returns true, even when its value is null, which comes back as an empty string; an
        /// unknown tag returns false. Numbers and booleans use ToString with the current culture,
        /// so a float may carry a comma decimal separator and a flag reads True or False.
        /// </summary>
        public bool GetValue(string tag, out string value)
        {
            bool bRes = false;
            // Set first so that the out value is empty on every false return, including after an
            // exception.
            value = string.Empty;
            try
            {
                // The four date tags format ScfgDateTime with custom patterns, in which ':' is the
                // culture's time separator.
                if (tag == "DateTime")
                {
                    value = ScfgDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    return (true);
                }
                // T and Z are written as literal text. The Z appears whatever the DateTime's Kind,
                // so the string is UTC only when the stored time is, as the constructor's default
                // is.
                if (tag == "ISO-8601")
                {
                    value = ScfgDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");
                    return (true);
                }
                if (tag == "Date")
                {
                    value = ScfgDateTime.ToString("yyyy-MM-dd");
                    return (true);
                }
                if (tag == "Time")
                {
                    value = ScfgDateTime.ToString("HH:mm:ss");
                    return (true);
                }

                #region CkAS

                // A CkAS flag tag gives empty text until offset 3 has been parsed.
                if (tag == "CkAS")
                {
                    if (CkAS == null)
                        value = string.Empty;
                    else
                        value = CkAS.ToString();
                    return (true);
                }

                if (tag == "CkAS.Scfg")
                {
                    if (CkAS_Scfg == null)
                        value = string.Empty;
                    else
                        value = CkAS_Scfg.ToString();
                    return (true);
                }

                if (tag == "CkAS.Scaz")
                {
                    if (CkAS_Scaz == null)
                        value = string.Empty;
                    else
                        value = CkAS_Scaz.ToString();
                    return (true);
                }

                if (tag == "CkAS.Sacm")
                {
                    if (CkAS_Sacm == null)
                        value = string.Empty;
                    else
                        value = CkAS_Sacm.ToString();
                    return (true);
                }
                #endregion

                #region Sopt
                // Sopt tags give empty text when the register is unparsed or when the flag's
                // version window excludes the current version, yet they still return true.
                if (tag == "Sopt")
                {
                    if (Sopt == null)
                        value = string.Empty;
                    else
                        value = Sopt.ToString();
                    return (true);
                }
                if (tag == "Sopt.I6Rd")
                {
                    if (Sopt_I6Rd == null)
                        value = string.Empty;
                    else
                        value = Sopt_I6Rd.ToString();
                    return (true);
                }
                if (tag == "Sopt.OvRd")
                {
                    if (Sopt_OvRd == null)
                        value = string.Empty;
                    else
                        value = Sopt_OvRd.ToString();
                    return (true);
                }
                if (tag == "Sopt.OvEg")
                {
                    if (Sopt_OvEg == null)
                        value = string.Empty;
                    else
                        value = Sopt_OvEg.ToString();
                    return (true);
                }
                if (tag == "Sopt.EgVl")
                {
                    if (Sopt_EgVl == null)
                        value = string.Empty;
                    else
                        value = Sopt_EgVl.ToString();
                    return (true);
                }
                if (tag == "Sopt.MfFP")
                {
                    if (Sopt_MfFP == null)
                        value = string.Empty;
                    else
                        value = Sopt_MfFP.ToString();
                    return (true);
                }
                if (tag == "Sopt.NtpK")
                {
                    if (Sopt_NtpK == null)
                        value = string.Empty;
                    else
                        value = Sopt_NtpK.ToString();
                    return (true);
                }
                if (tag == "Sopt.Lgrg")
                {
                    if (Sopt_Lgrg == null)
                        value = string.Empty;
                    else
                        value = Sopt_Lgrg.ToString();
                    return (true);
                }
                if (tag == "Sopt.Senb")
                {
                    if (Sopt_Senb == null)
                        value = string.Empty;
                    else
                        value = Sopt_Senb.ToString();
                    return (true);
                }
                #endregion

                #region ClRH
                // Empty below version 1029 even if a value was stored earlier, because the getter
                // applies the gate.
                if (tag == "ClRH")
                {
                    if (ClRH == null)
                        value = string.Empty;
                    else
                        value = ClRH.ToString();
                    return (true);
                }
                // Tags are matched literally, so these two ClRH tags use an underscore where the
                // other sub-tags use a dot.
                if (tag == "ClRH_ClRd")
                {
                    if (ClRH_ClRd == null)
                        value = string.Empty;
                    else
                        value = ClRH_ClRd.ToString();
                    return (true);
                }
                if (tag == "ClRH_ClHv")
                {
                    if (ClRH_ClHv == null)
                        value = string.Empty;
                    else
                        value = ClRH_ClHv.ToString();
                    return (true);
                }
                #endregion
                // Written as a decimal number, not as an eScfg_HvBs name.
                if (tag == "HvBs")
                {
                    if (HvBs == null)
                        value = string.Empty;
                    else
                        value = HvBs.ToString();
                    return (true);
                }
                #region CaSl
                if (tag == "CaSl")
                {
                    if (CaSl == null)
                        value = string.Empty;
                    else
                        value = CaSl.ToString();
                    return (true);
                }
                #endregion

                #region Pdsc
                // Pdsc is passed through as text, with no ToString.
                if (tag == "Pdsc")
                {
                    if (Pdsc == null)
                        value = string.Empty;
                    else
                        value = Pdsc;
                    return (true);
                }
                #endregion

                #region PrmS.DfRd
                // Float tags share one pattern: empty text when the getter is null, otherwise
                // float.ToString in the current culture.
                if (tag == "PrmS.DfRd")
                {
                    if (PrmS_DfRd == null)
                        value = string.Empty;
                    else
                        value = PrmS_DfRd.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.Visc
                if (tag == "PrmS.Visc")
                {
                    if (PrmS_Visc == null)
                        value = string.Empty;
                    else
                        value = PrmS_Visc.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.IsXp
                if (tag == "PrmS.IsXp")
                {
                    if (PrmS_IsXp == null)
                        value = string.Empty;
                    else
                        value = PrmS_IsXp.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.DfFv
                if (tag == "PrmS.DfFv")
                {
                    if (PrmS_DfFv == null)
                        value = string.Empty;
                    else
                        value = PrmS_DfFv.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.KMfc
                if (tag == "PrmS.KMfc")
                {
                    if (PrmS_KMfc == null)
                        value = string.Empty;
                    else
                        value = PrmS_KMfc.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.DfEg
                if (tag == "PrmS.DfEg")
                {
                    if (PrmS_DfEg == null)
                        value = string.Empty;
                    else
                        value = PrmS_DfEg.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.DfDn
                if (tag == "PrmS.DfDn")
                {
                    if (PrmS_DfDn == null)
                        value = string.Empty;
                    else
                        value = PrmS_DfDn.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.DfVp
                if (tag == "PrmS.DfVp")
                {
                    if (PrmS_DfVp == null)
                        value = string.Empty;
                    else
                        value = PrmS_DfVp.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.BrnD/Saln
                // For a given version at most one of these two tags yields text, because their
                // getters split at 1027.
                if (tag == "PrmS.BrnD")
                {
                    if (PrmS_BrnD == null)
                        value = string.Empty;
                    else
                        value = PrmS_BrnD.ToString();
                    return (true);
                }
                if (tag == "PrmS.Saln")
                {
                    if (PrmS_Saln == null)
                        value = string.Empty;
                    else
                        value = PrmS_Saln.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.DfCt
                if (tag == "PrmS.DfCt")
                {
                    if (PrmS_DfCt == null)
                        value = string.Empty;
                    else
                        value = PrmS_DfCt.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.MaDs
                // Empty below version 1030 whatever was stored, because this goes through the
                // gated getter.
                if (tag == "PrmS.MaDs")
                {
                    if (PrmS_MaDs == null)
                        value = string.Empty;
                    else
                        value = PrmS_MaDs.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.DfCp
                if (tag == "PrmS.DfCp")
                {
                    if (PrmS_DfCp == null)
                        value = string.Empty;
                    else
                        value = PrmS_DfCp.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.MaDf
                if (tag == "PrmS.MaDf")
                {
                    if (PrmS_MaDf == null)
                        value = string.Empty;
                    else
                        value = PrmS_MaDf.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.Shrk
                if (tag == "PrmS.Shrk")
                {
                    if (PrmS_Shrk == null)
                        value = string.Empty;
                    else
                        value = PrmS_Shrk.ToString();
                    return (true);
                }
                #endregion

                #region PrmS.Alfa
                if (tag == "PrmS.Alfa")
                {
                    if (PrmS_Alfa == null)
                        value = string.Empty;
                    else
                        value = PrmS_Alfa.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[0].Fctr
                // The bracketed index in the tag selects the matching numbered Mfia property.
                if (tag == "Mfia.Mfip[0].Fctr")
                {
                    if (Mfia_Mfip0_Fctr == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip0_Fctr.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[0].Rate
                if (tag == "Mfia.Mfip[0].Rate")
                {
                    if (Mfia_Mfip0_Rate == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip0_Rate.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[1].Fctr
                if (tag == "Mfia.Mfip[1].Fctr")
                {
                    if (Mfia_Mfip1_Fctr == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip1_Fctr.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[1].Rate
                if (tag == "Mfia.Mfip[1].Rate")
                {
                    if (Mfia_Mfip1_Rate == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip1_Rate.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[2].Fctr
                if (tag == "Mfia.Mfip[2].Fctr")
                {
                    if (Mfia_Mfip2_Fctr == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip2_Fctr.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[2].Rate
                if (tag == "Mfia.Mfip[2].Rate")
                {
                    if (Mfia_Mfip2_Rate == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip2_Rate.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[3].Fctr
                if (tag == "Mfia.Mfip[3].Fctr")
                {
                    if (Mfia_Mfip3_Fctr == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip3_Fctr.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[3].Rate
                if (tag == "Mfia.Mfip[3].Rate")
                {
                    if (Mfia_Mfip3_Rate == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip3_Rate.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[4].Fctr
                if (tag == "Mfia.Mfip[4].Fctr")
                {
                    if (Mfia_Mfip4_Fctr == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip4_Fctr.ToString();
                    return (true);
                }
                #endregion

                #region Mfia.Mfip[4].Rate
                if (tag == "Mfia.Mfip[4].Rate")
                {
                    if (Mfia_Mfip4_Rate == null)
                        value = string.Empty;
                    else
                        value = Mfia_Mfip4_Rate.ToString();
                    return (true);
                }
                #endregion

            }
            catch (Exception ex)
            {
                // The log entry includes the requested tag. bRes is still false, so an exception
                // and an unknown tag both give false with an empty value.
                string strModuleFunction = "OBRITO.Scfg.GetValue(" + tag + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strModuleFunction);
                bRes = false;
            }
            // Reached only for an unknown tag or after an exception.
            return (bRes);
        }
        #endregion
}
}
