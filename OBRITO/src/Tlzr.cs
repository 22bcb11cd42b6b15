/*
 * Holds a set of values under the VELDANIA standard: fixed constants, four plain read-write
 * properties, and a large block of nullable readings exposed through read-only getters. Every
 * reading getter compares the private _Vrsn against 0x405 and returns its backing field only when
 * _Vrsn is at least that value, otherwise null. _Vrsn is therefore state shared by all those
 * getters and must be assigned before any reading can be seen. No member here writes _Vrsn or the
 * reading fields, and a fresh instance has _Vrsn 0, so each gated getter returns null until they
 * are assigned.
 */
using System;

using GallaTia;

namespace OBRITO
{
    public partial class Tlzr
    {
        #region VELDANIA Standard

        /// <summary>
        /// 0x3e8 is 1000 decimal, the same value as nMofs, and TlzrSize 0x12c is 300, so start plus
        /// size is 0x514, or 1300. Because these are public const, C# copies their values into any
        /// assembly that reads them when it compiles, so changing one here needs those callers
        /// rebuilt before they see it.
        /// </summary>
        public const int TlzrStartAddress = 0x3e8;
        public const int TlzrSize = 0x12c;

        /// <summary>
        /// The nXxxx values are kept exactly as the VELDANIA standard lists them. Other code may
        /// look them up by these names, so renaming them is not local to this file.
        /// </summary>
        public const int nMofs = 1000;
        /// <summary>
        /// nMbas holds the same 1000 as nMofs, but they are separate constants, so changing one
        /// leaves the other as it is.
        /// </summary>
        public const int nMbas = 1000;
        public const int nIbas = 40000;
        /// <summary>
        /// nStrm is 1 while nSbas and nSofs are 0. Like the other constants, they are fixed at
        /// compile time and cannot be changed per instance.
        /// </summary>
        public const int nStrm = 1;
        public const int nSbas = 0;
        public const int nSofs = 0;

        #endregion

        #region Private Fields

        private Util _fn;

        #endregion

        #region Public Properties

        /// <summary>
        /// Backing field for siteID. The property adds no checks, so any long, including zero or a
        /// negative number, is stored and returned as given.
        /// </summary>
        private long _siteID;
        public long siteID
        {
            get { return _siteID; }
            set { _siteID = value; }
        }

        /// <summary>
        /// Backing field for meterID. It works like siteID, with no range check and a default of 0
        /// until assigned.
        /// </summary>
        private long _meterID;
        public long meterID
        {
            get { return _meterID; }
            set { _meterID = value; }
        }

        /// <summary>
        /// Until assigned, TlzrDateTime holds default(DateTime), which is DateTime.MinValue. The
        /// setter stores the value as given, with no change to its Kind or time zone.
        /// </summary>
        private DateTime _TlzrDateTime;
        public DateTime TlzrDateTime
        {
            get { return _TlzrDateTime; }
            set { _TlzrDateTime = value; }
        }

        /// <summary>
        /// Until assigned, Quality holds the eQuality value whose underlying number is 0, whether
        /// or not the enum names a member with that number.
        /// </summary>
        private ConfigurationEnumerations.eQuality _Quality;
        public ConfigurationEnumerations.eQuality Quality
        {
            get { return _Quality; }
            set { _Quality = value; }
        }

        /// <summary>
        /// _Vrsn gates every reading getter below: each one returns its field only when _Vrsn &gt;=
        /// 0x405, which is 1029. Its default is 0, so a new instance reports null for all of them.
        /// For example, with _Vrsn 0x404 (1028) a getter returns null even if its field holds 5,
        /// and with _Vrsn 0x405 it returns 5.
        /// </summary>
        private int _Vrsn;
        /// <summary>
        /// The Dy fields form six groups, Ms, Eg, Nt, Gr, St and Wt, each with eleven members in
        /// the same order: AcEP Totl, Rsdu, FpAc, then AcEN Totl, Rsdu, FpAc, then DltP, DltC,
        /// DltN, StpS and StpR. The Totl members are uint? and the rest are float?. Because each
        /// one is nullable, it can hold no value, which is kept distinct from a stored zero.
        /// </summary>
        private uint? _TlCp_Dy_TlCv_Ms_AcEP_Totl;
        private float? _TlCp_Dy_TlCv_Ms_AcEP_Rsdu;
        private float? _TlCp_Dy_TlCv_Ms_AcEP_FpAc;
        private uint? _TlCp_Dy_TlCv_Ms_AcEN_Totl;
        private float? _TlCp_Dy_TlCv_Ms_AcEN_Rsdu;
        private float? _TlCp_Dy_TlCv_Ms_AcEN_FpAc;
        private float? _TlCp_Dy_TlCv_Ms_DltP;
        private float? _TlCp_Dy_TlCv_Ms_DltC;
        private float? _TlCp_Dy_TlCv_Ms_DltN;
        private float? _TlCp_Dy_TlCv_Ms_StpS;
        private float? _TlCp_Dy_TlCv_Ms_StpR;
        /// <summary>
        /// The Eg group repeats the Ms layout exactly, field for field and type for type. The same
        /// holds for Nt, Gr, St and Wt below.
        /// </summary>
        private uint? _TlCp_Dy_TlCv_Eg_AcEP_Totl;
        private float? _TlCp_Dy_TlCv_Eg_AcEP_Rsdu;
        private float? _TlCp_Dy_TlCv_Eg_AcEP_FpAc;
        private uint? _TlCp_Dy_TlCv_Eg_AcEN_Totl;
        private float? _TlCp_Dy_TlCv_Eg_AcEN_Rsdu;
        private float? _TlCp_Dy_TlCv_Eg_AcEN_FpAc;
        private float? _TlCp_Dy_TlCv_Eg_DltP;
        private float? _TlCp_Dy_TlCv_Eg_DltC;
        private float? _TlCp_Dy_TlCv_Eg_DltN;
        private float? _TlCp_Dy_TlCv_Eg_StpS;
        private float? _TlCp_Dy_TlCv_Eg_StpR;
        private uint? _TlCp_Dy_TlCv_Nt_AcEP_Totl;
        private float? _TlCp_Dy_TlCv_Nt_AcEP_Rsdu;
        private float? _TlCp_Dy_TlCv_Nt_AcEP_FpAc;
        private uint? _TlCp_Dy_TlCv_Nt_AcEN_Totl;
        private float? _TlCp_Dy_TlCv_Nt_AcEN_Rsdu;
        private float? _TlCp_Dy_TlCv_Nt_AcEN_FpAc;
        private float? _TlCp_Dy_TlCv_Nt_DltP;
        private float? _TlCp_Dy_TlCv_Nt_DltC;
        private float? _TlCp_Dy_TlCv_Nt_DltN;
        private float? _TlCp_Dy_TlCv_Nt_StpS;
        private float? _TlCp_Dy_TlCv_Nt_StpR;
        private uint? _TlCp_Dy_TlCv_Gr_AcEP_Totl;
        private float? _TlCp_Dy_TlCv_Gr_AcEP_Rsdu;
        private float? _TlCp_Dy_TlCv_Gr_AcEP_FpAc;
        private uint? _TlCp_Dy_TlCv_Gr_AcEN_Totl;
        private float? _TlCp_Dy_TlCv_Gr_AcEN_Rsdu;
        private float? _TlCp_Dy_TlCv_Gr_AcEN_FpAc;
        private float? _TlCp_Dy_TlCv_Gr_DltP;
        private float? _TlCp_Dy_TlCv_Gr_DltC;
        private float? _TlCp_Dy_TlCv_Gr_DltN;
        private float? _TlCp_Dy_TlCv_Gr_StpS;
        private float? _TlCp_Dy_TlCv_Gr_StpR;
        private uint? _TlCp_Dy_TlCv_St_AcEP_Totl;
        private float? _TlCp_Dy_TlCv_St_AcEP_Rsdu;
        private float? _TlCp_Dy_TlCv_St_AcEP_FpAc;
        private uint? _TlCp_Dy_TlCv_St_AcEN_Totl;
        private float? _TlCp_Dy_TlCv_St_AcEN_Rsdu;
        private float? _TlCp_Dy_TlCv_St_AcEN_FpAc;
        private float? _TlCp_Dy_TlCv_St_DltP;
        private float? _TlCp_Dy_TlCv_St_DltC;
        private float? _TlCp_Dy_TlCv_St_DltN;
        private float? _TlCp_Dy_TlCv_St_StpS;
        private float? _TlCp_Dy_TlCv_St_StpR;
        private uint? _TlCp_Dy_TlCv_Wt_AcEP_Totl;
        private float? _TlCp_Dy_TlCv_Wt_AcEP_Rsdu;
        private float? _TlCp_Dy_TlCv_Wt_AcEP_FpAc;
        private uint? _TlCp_Dy_TlCv_Wt_AcEN_Totl;
        private float? _TlCp_Dy_TlCv_Wt_AcEN_Rsdu;
        private float? _TlCp_Dy_TlCv_Wt_AcEN_FpAc;
        private float? _TlCp_Dy_TlCv_Wt_DltP;
        private float? _TlCp_Dy_TlCv_Wt_DltC;
        private float? _TlCp_Dy_TlCv_Wt_DltN;
        private float? _TlCp_Dy_TlCv_Wt_StpS;
        private float? _TlCp_Dy_TlCv_Wt_StpR;
        /// <summary>
        /// TstP and TstN follow the six groups as two extra uint? fields, outside the eleven-member
        /// pattern.
        /// </summary>
        private uint? _TlCp_Dy_TstP;
        private uint? _TlCp_Dy_TstN;
        /// <summary>
        /// The Mo fields mirror the Dy fields one for one, with the same groups, order, suffixes
        /// and types, and differ only in the Dy/Mo segment of the name. Each Mo field is stored
        /// separately from its Dy counterpart.
        /// </summary>
        private uint? _TlCp_Mo_TlCv_Ms_AcEP_Totl;
        private float? _TlCp_Mo_TlCv_Ms_AcEP_Rsdu;
        private float? _TlCp_Mo_TlCv_Ms_AcEP_FpAc;
        private uint? _TlCp_Mo_TlCv_Ms_AcEN_Totl;
        private float? _TlCp_Mo_TlCv_Ms_AcEN_Rsdu;
        private float? _TlCp_Mo_TlCv_Ms_AcEN_FpAc;
        private float? _TlCp_Mo_TlCv_Ms_DltP;
        private float? _TlCp_Mo_TlCv_Ms_DltC;
        private float? _TlCp_Mo_TlCv_Ms_DltN;
        private float? _TlCp_Mo_TlCv_Ms_StpS;
        private float? _TlCp_Mo_TlCv_Ms_StpR;
        private uint? _TlCp_Mo_TlCv_Eg_AcEP_Totl;
        private float? _TlCp_Mo_TlCv_Eg_AcEP_Rsdu;
        private float? _TlCp_Mo_TlCv_Eg_AcEP_FpAc;
        private uint? _TlCp_Mo_TlCv_Eg_AcEN_Totl;
        private float? _TlCp_Mo_TlCv_Eg_AcEN_Rsdu;
        private float? _TlCp_Mo_TlCv_Eg_AcEN_FpAc;
        private float? _TlCp_Mo_TlCv_Eg_DltP;
        private float? _TlCp_Mo_TlCv_Eg_DltC;
        private float? _TlCp_Mo_TlCv_Eg_DltN;
        private float? _TlCp_Mo_TlCv_Eg_StpS;
        private float? _TlCp_Mo_TlCv_Eg_StpR;
        private uint? _TlCp_Mo_TlCv_Nt_AcEP_Totl;
        private float? _TlCp_Mo_TlCv_Nt_AcEP_Rsdu;
        private float? _TlCp_Mo_TlCv_Nt_AcEP_FpAc;
        private uint? _TlCp_Mo_TlCv_Nt_AcEN_Totl;
        private float? _TlCp_Mo_TlCv_Nt_AcEN_Rsdu;
        private float? _TlCp_Mo_TlCv_Nt_AcEN_FpAc;
        private float? _TlCp_Mo_TlCv_Nt_DltP;
        private float? _TlCp_Mo_TlCv_Nt_DltC;
        private float? _TlCp_Mo_TlCv_Nt_DltN;
        private float? _TlCp_Mo_TlCv_Nt_StpS;
        private float? _TlCp_Mo_TlCv_Nt_StpR;
        private uint? _TlCp_Mo_TlCv_Gr_AcEP_Totl;
        private float? _TlCp_Mo_TlCv_Gr_AcEP_Rsdu;
        private float? _TlCp_Mo_TlCv_Gr_AcEP_FpAc;
        private uint? _TlCp_Mo_TlCv_Gr_AcEN_Totl;
        private float? _TlCp_Mo_TlCv_Gr_AcEN_Rsdu;
        private float? _TlCp_Mo_TlCv_Gr_AcEN_FpAc;
        private float? _TlCp_Mo_TlCv_Gr_DltP;
        private float? _TlCp_Mo_TlCv_Gr_DltC;
        private float? _TlCp_Mo_TlCv_Gr_DltN;
        private float? _TlCp_Mo_TlCv_Gr_StpS;
        private float? _TlCp_Mo_TlCv_Gr_StpR;
        private uint? _TlCp_Mo_TlCv_St_AcEP_Totl;
        private float? _TlCp_Mo_TlCv_St_AcEP_Rsdu;
        private float? _TlCp_Mo_TlCv_St_AcEP_FpAc;
        private uint? _TlCp_Mo_TlCv_St_AcEN_Totl;
        private float? _TlCp_Mo_TlCv_St_AcEN_Rsdu;
        private float? _TlCp_Mo_TlCv_St_AcEN_FpAc;
        private float? _TlCp_Mo_TlCv_St_DltP;
        private float? _TlCp_Mo_TlCv_St_DltC;
        private float? _TlCp_Mo_TlCv_St_DltN;
        private float? _TlCp_Mo_TlCv_St_StpS;
        private float? _TlCp_Mo_TlCv_St_StpR;
        private uint? _TlCp_Mo_TlCv_Wt_AcEP_Totl;
        private float? _TlCp_Mo_TlCv_Wt_AcEP_Rsdu;
        private float? _TlCp_Mo_TlCv_Wt_AcEP_FpAc;
        private uint? _TlCp_Mo_TlCv_Wt_AcEN_Totl;
        private float? _TlCp_Mo_TlCv_Wt_AcEN_Rsdu;
        private float? _TlCp_Mo_TlCv_Wt_AcEN_FpAc;
        private float? _TlCp_Mo_TlCv_Wt_DltP;
        private float? _TlCp_Mo_TlCv_Wt_DltC;
        private float? _TlCp_Mo_TlCv_Wt_DltN;
        private float? _TlCp_Mo_TlCv_Wt_StpS;
        private float? _TlCp_Mo_TlCv_Wt_StpR;
        private uint? _TlCp_Mo_TstP;
        private uint? _TlCp_Mo_TstN;

        /// <summary>
        /// Read-only, with no setter, so callers cannot change the value through this property. The
        /// result is null both when _Vrsn &lt; 0x405 and when the field itself is null, and the
        /// caller cannot tell those two cases apart.
        /// </summary>
        public uint? TlCp_Dy_TlCv_Ms_AcEP_Totl
        {
            get 
            {
                // `null as uint?` gives the false branch the type uint?, so the conditional has
                // one type under C# versions without target-typed conditionals. The comparison is
                // on a signed int, so a negative _Vrsn also falls below 0x405 and yields null.
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_AcEP_Totl : null as uint?;
            }
        }
        /// <summary>
        /// Same gate as the Totl getter. Here the type is float?, so the typed null is `null as
        /// float?`. Only _Vrsn is checked, so a stored NaN or infinity is returned as it is.
        /// </summary>
        public float? TlCp_Dy_TlCv_Ms_AcEP_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_AcEP_Rsdu : null as float?;
            }
        }
        /// <summary>
        /// The FpAc value is returned without rounding or scaling. The gate and return type match
        /// Rsdu, while Totl above is the one uint? of the trio.
        /// </summary>
        public float? TlCp_Dy_TlCv_Ms_AcEP_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_AcEP_FpAc : null as float?;
            }
        }
        /// <summary>
        /// The AcEN getters repeat the AcEP trio for the _AcEN_ fields. Each reads its own field,
        /// so when a getter is copied, the property name and the field it returns must both be
        /// changed together.
        /// </summary>
        public uint? TlCp_Dy_TlCv_Ms_AcEN_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_AcEN_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_Ms_AcEN_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_AcEN_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Ms_AcEN_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_AcEN_FpAc : null as float?;
            }
        }
        /// <summary>
        /// The DltP, DltC and DltN getters return the stored float unchanged, with no rounding,
        /// scaling or change of sign.
        /// </summary>
        public float? TlCp_Dy_TlCv_Ms_DltP
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_DltP : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Ms_DltC
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_DltC : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Ms_DltN
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_DltN : null as float?;
            }
        }
        /// <summary>
        /// StpS and StpR close each eleven-member group and use the same 0x405 gate as the getters
        /// before them.
        /// </summary>
        public float? TlCp_Dy_TlCv_Ms_StpS
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_StpS : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Ms_StpR
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Ms_StpR : null as float?;
            }
        }
        /// <summary>
        /// The Eg getters start here in the same order and with the same gate as the Ms getters.
        /// The 0x405 threshold is written out in each getter rather than shared, so changing the
        /// gate means editing every occurrence.
        /// </summary>
        public uint? TlCp_Dy_TlCv_Eg_AcEP_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_AcEP_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_Eg_AcEP_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_AcEP_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Eg_AcEP_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_AcEP_FpAc : null as float?;
            }
        }
        /// <summary>
        /// The Eg AcEN Totl is uint?, like every Totl getter, so a caller that needs a float must
        /// convert it, and the conversion can lose precision for large totals.
        /// </summary>
        public uint? TlCp_Dy_TlCv_Eg_AcEN_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_AcEN_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_Eg_AcEN_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_AcEN_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Eg_AcEN_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_AcEN_FpAc : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Eg_DltP
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_DltP : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Eg_DltC
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_DltC : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Eg_DltN
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_DltN : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Eg_StpS
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_StpS : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Eg_StpR
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Eg_StpR : null as float?;
            }
        }
        /// <summary>
        /// The Nt getters follow the same eleven-member pattern. A value set on an Nt field stays
        /// hidden until _Vrsn reaches 0x405, just as in the other groups.
        /// </summary>
        public uint? TlCp_Dy_TlCv_Nt_AcEP_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_AcEP_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_Nt_AcEP_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_AcEP_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Nt_AcEP_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_AcEP_FpAc : null as float?;
            }
        }
        public uint? TlCp_Dy_TlCv_Nt_AcEN_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_AcEN_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_Nt_AcEN_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_AcEN_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Nt_AcEN_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_AcEN_FpAc : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Nt_DltP
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_DltP : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Nt_DltC
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_DltC : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Nt_DltN
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_DltN : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Nt_StpS
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_StpS : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Nt_StpR
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Nt_StpR : null as float?;
            }
        }
        /// <summary>
        /// The Gr getters start here. As with every group, there is one uint? Totl for AcEP and one
        /// for AcEN, and float? for the other nine.
        /// </summary>
        public uint? TlCp_Dy_TlCv_Gr_AcEP_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_AcEP_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_Gr_AcEP_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_AcEP_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Gr_AcEP_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_AcEP_FpAc : null as float?;
            }
        }
        public uint? TlCp_Dy_TlCv_Gr_AcEN_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_AcEN_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_Gr_AcEN_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_AcEN_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Gr_AcEN_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_AcEN_FpAc : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Gr_DltP
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_DltP : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Gr_DltC
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_DltC : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Gr_DltN
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_DltN : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Gr_StpS
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_StpS : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Gr_StpR
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Gr_StpR : null as float?;
            }
        }
        /// <summary>
        /// The St getters follow the same layout and gate. Reading one has no side effect, so the
        /// getters can be called in any order and any number of times.
        /// </summary>
        public uint? TlCp_Dy_TlCv_St_AcEP_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_AcEP_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_St_AcEP_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_AcEP_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_St_AcEP_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_AcEP_FpAc : null as float?;
            }
        }
        public uint? TlCp_Dy_TlCv_St_AcEN_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_AcEN_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_St_AcEN_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_AcEN_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_St_AcEN_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_AcEN_FpAc : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_St_DltP
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_DltP : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_St_DltC
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_DltC : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_St_DltN
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_DltN : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_St_StpS
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_StpS : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_St_StpR
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_St_StpR : null as float?;
            }
        }
        /// <summary>
        /// The Wt getters are the last of the six Dy groups and are built the same way as Ms.
        /// </summary>
        public uint? TlCp_Dy_TlCv_Wt_AcEP_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_AcEP_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_Wt_AcEP_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_AcEP_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Wt_AcEP_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_AcEP_FpAc : null as float?;
            }
        }
        public uint? TlCp_Dy_TlCv_Wt_AcEN_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_AcEN_Totl : null as uint?;
            }
        }
        public float? TlCp_Dy_TlCv_Wt_AcEN_Rsdu
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_AcEN_Rsdu : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Wt_AcEN_FpAc
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_AcEN_FpAc : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Wt_DltP
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_DltP : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Wt_DltC
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_DltC : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Wt_DltN
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_DltN : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Wt_StpS
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_StpS : null as float?;
            }
        }
        public float? TlCp_Dy_TlCv_Wt_StpR
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TlCv_Wt_StpR : null as float?;
            }
        }
        /// <summary>
        /// TstP and TstN use the same gate as the group getters, so below 0x405 they also read as
        /// null even when their fields are set.
        /// </summary>
        public uint? TlCp_Dy_TstP
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TstP : null as uint?;
            }
        }
        public uint? TlCp_Dy_TstN
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Dy_TstN : null as uint?;
            }
        }

        /// <summary>
        /// Reads the Mo counterpart of TlCp_Dy_TlCv_Ms_AcEP_Totl through the same 0x405 gate. The
        /// two are stored in separate fields, so a value in one tells nothing about the other.
        /// </summary>
        public uint? TlCp_Mo_TlCv_Ms_AcEP_Totl
        {
            get
            {
                return _Vrsn >= 0x405 ? _TlCp_Mo_TlCv_Ms_AcEP_Totl : null as uint?;
            }
        }

        #endregion
    }
}
