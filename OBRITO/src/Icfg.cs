/*
 * Holds one configuration block of a device as nullable fields, each tagged in its comment with a
 * register number, plus a site key, a timestamp and a quality mark. Plain properties store and
 * return the raw values. Derived read-only properties take a packed word apart with Util.GetBIT
 * and Util.GetBITS and return null when that word is null. Many accessors compare _Vrsn with a
 * JALNORIA_AFC_Version threshold: on the wrong side the getter returns null and the setter drops
 * the value without error. The comparison runs on every call, so _Vrsn must hold the device
 * version before gated values are assigned, and changing it later can hide or expose values
 * already stored.
 */
using System;
using WELBERIA;
using System.Diagnostics;
using static OBRITO.ConfigurationEnumerations;

namespace OBRITO
{
    public partial class Icfg
    {
        /// <summary>
        /// Register number of the first entry of the block; the field comments count upward from
        /// this value, starting at 100 for _Vrsn.
        /// </summary>
        public const int IcfgStartAddress = 100;
        /// <summary>
        /// Counted from IcfgStartAddress, 200 entries run from 100 to 299, which covers every
        /// register number in the field comments, the highest being 263.
        /// </summary>
        public const int IcfgSize = 200;
        /// <summary>
        /// Site key kept with the block; it has no register number, and siteID reads and writes it
        /// without checks.
        /// </summary>
        long _siteID;

        /// <summary>
        /// Timestamp kept apart from the register fields; as a non-nullable DateTime it reads as
        /// DateTime.MinValue until assigned.
        /// </summary>
        System.DateTime _IcfgDateTime;

        /// <summary>
        /// Quality mark of the block; it has no version gate and holds the enum's zero value until
        /// set.
        /// </summary>
        eQuality _Quality;

        //100	Version
        ushort _Vrsn;
        //101	Address
        byte? _SlvP;
        //102	Slave Number
        byte? _SlvV;
        //104	Port 0 UART Settings
        ushort? _Port0_Uart;
        //105	Port 0 Inter Character Timeouts
        byte? _Port0_TmoC;
        //106	Port 0 Inter Response Timeouts
        byte? _Port0_ToIR;
        //109	Port 0 Hardware DA01 Delay Time
        byte? _Port0_Dly1;
        //110	Port 0 Hardware DA01 Release Time
        byte? _Port0_Dly0;
        //111	Port 0 Password Authorization table
        ushort? _Port0_PwAu;
        //116	Port 1 UART Settings
        ushort? _Port1_Uart;
        //117	Port 1 Inter Character Timeouts
        byte? _Port1_TmoC;
        //118	Port 1 Inter Response Timeouts
        byte? _Port1_ToIR;
        //121	Port 1 Hardware DA01 Delay Time
        byte? _Port1_Dly1;
        //122	Port 1 Hardware DA01 Release Time
        byte? _Port1_Dly0;
        //123	Port 1 Password Authorization table
        ushort? _Port1_PwAu;
        //128	Wi-SUN Options
        ushort? _Iopt;
        //130	EOPD Days
        ushort? _Eopd_Dy;
        //131	EOPD Hours
        ushort? _Eopd_Hr;
        //132	Timestamp Calendar Seconds
        uint? _TsCs;
        //134	Primary unchecked input Design Backrun
        float? _PrmI_Brps;
        //136	Period Time Period Widths
        ushort? _PtPW;
        //137	Period Time Widths Alarm
        ushort? _PtWA;
        //138	Period Time Widths Status
        ushort? _PtWS;
        //139	Period Time Battery Status Alarm
        ushort? _PtBA;
        //140	Period Time Battery Status Status
        ushort? _PtBS;
        //141	Switch Config Diff Epwr/Epwp Time
        ushort? _SwCf_Eldw_Tmot;
        //142	Switch Config Diff Epwr/Epwp Threshold
        ushort? _SwCf_Eldw_LocV;
        //143	Switch Config Alarm Low Power
        ushort? _SwCf_Aldw_Tmot;
        //144	Switch Config Alarm Low Power
        ushort? _SwCf_Aldw_LocV;
        //145	Switch Config Power Magnitude
        ushort? _SwCf_OpMg_Tmot;
        //146	Switch Config Power Magnitude
        ushort? _SwCf_OpMg_LocV;
        //147	Switch Config Crossmatch related bits
        ushort? _SwCf_XmCb_Tmot;
        //148	Switch Config Crossmatch related bits
        ushort? _SwCf_XmCb_LocV;
        //149	Switch Config Normal imbalance
        ushort? _SwCf_Nron_Tmot;
        //150	Switch Config Normal imbalance
        ushort? _SwCf_Nron_LocV;
        //151	Switch Config Mass leak alarm related bits
        ushort? _SwCf_Masc_Tmot;
        //152	Switch Config Mass leak alarm related bits
        ushort? _SwCf_Masc_LocV;
        //153	Target Profile - Used with Target Profile Templates
        string _TgPf;
        //156	Site Name
        string _Snam;
        //176	Project Name
        string _Pjct;
        //180	IndeX gloabal Status
        ushort? _ISgl;
        //181	Conditional Alarms I
        ushort? _CkAI;
        //182	Meter Config Provers
        ushort? _MsCf_Prvr;
        //183	Meter Config Site
        ushort? _MsCf_Site;
        //184	Meter Config Meter 0
        ushort? _MsCf_Metr00;
        //185	Meter Config Meter 1
        ushort? _MsCf_Metr01;
        //186	Meter Config Meter 2
        ushort? _MsCf_Metr02;
        //187	Meter Config Meter 3
        ushort? _MsCf_Metr03;
        //188	Meter Config Meter 4
        ushort? _MsCf_Metr04;
        //189	Meter Config Meter 5
        ushort? _MsCf_Metr05;
        //190	Meter Config Meter 6
        ushort? _MsCf_Metr06;
        //191	Meter Config Meter 7
        ushort? _MsCf_Metr07;
        //192	Meter Config Meter 8
        ushort? _MsCf_Metr08;
        //193	Meter Config Meter 9
        ushort? _MsCf_Metr09;
        //194	Meter Config Meter 10
        ushort? _MsCf_Metr10;
        //195	Meter Config Meter 11
        ushort? _MsCf_Metr11;
        //196	Meter Config Meter 12
        ushort? _MsCf_Metr12;
        //197	Meter Config Meter 13
        ushort? _MsCf_Metr13;
        //198	Meter Config Meter 14
        ushort? _MsCf_Metr14;
        //199	Meter Config Meter 15
        ushort? _MsCf_Metr15;
        //200	Meter Config Stream 0
        ushort? _MsCf_Strm00;
        //201	Meter Config Stream 1
        ushort? _MsCf_Strm01;
        //202	Meter Config Stream 2
        ushort? _MsCf_Strm02;
        //203	Meter Config Stream 3
        ushort? _MsCf_Strm03;
        //204	Meter Config Stream 4
        ushort? _MsCf_Strm04;
        //205	Meter Config Stream 5
        ushort? _MsCf_Strm05;
        //206	Meter Config Stream 6
        ushort? _MsCf_Strm06;
        //207	Meter Config Stream 7
        ushort? _MsCf_Strm07;
        //208	Meter Config Stream 8
        ushort? _MsCf_Strm08;
        //209	Meter Config Stream 9
        ushort? _MsCf_Strm09;
        //210	Meter Config Stream 10
        ushort? _MsCf_Strm10;
        //211	Meter Config Stream 11
        ushort? _MsCf_Strm11;
        //212	Meter Config Stream 12
        ushort? _MsCf_Strm12;
        //213	Meter Config Stream 13
        ushort? _MsCf_Strm13;
        //214	Meter Config Stream 14
        ushort? _MsCf_Strm14;
        //215	Meter Config Stream 15
        ushort? _MsCf_Strm15;
        //216	Meter Config Stream 16
        ushort? _MsCf_Strm16;
        //217	Meter Config Stream 17
        ushort? _MsCf_Strm17;
        //218	Meter Config Stream 18
        ushort? _MsCf_Strm18;
        //219	Meter Config Stream 19
        ushort? _MsCf_Strm19;
        //220	Meter Config Stream 20
        ushort? _MsCf_Strm20;
        //221	Meter Config Stream 21
        ushort? _MsCf_Strm21;
        //222	Meter Config Stream 22
        ushort? _MsCf_Strm22;
        //223	Meter Config Stream 23
        ushort? _MsCf_Strm23;
        //224	Meter Config Stream 24
        ushort? _MsCf_Strm24;
        //225	Meter Config Stream 25
        ushort? _MsCf_Strm25;
        //226	Meter Config Stream 26
        ushort? _MsCf_Strm26;
        //227	Meter Config Stream 27
        ushort? _MsCf_Strm27;
        //228	Meter Config Stream 28
        ushort? _MsCf_Strm28;
        //229	Meter Config Stream 29
        ushort? _MsCf_Strm29;
        //230	Meter Config Stream 30
        ushort? _MsCf_Strm30;
        //231	Meter Config Stream 31
        ushort? _MsCf_Strm31;
        //232	Meter Config Stream 32
        ushort? _MsCf_Strm32;
        //233	Meter Config Stream 33
        ushort? _MsCf_Strm33;
        //234	Meter Config Stream 34
        ushort? _MsCf_Strm34;
        //235	Meter Config Stream 35
        ushort? _MsCf_Strm35;
        //236	Meter Config Stream 36
        ushort? _MsCf_Strm36;
        //237	Meter Config Stream 37
        ushort? _MsCf_Strm37;
        //238	Meter Config Stream 38
        ushort? _MsCf_Strm38;
        //239	Meter Config Stream 39
        ushort? _MsCf_Strm39;
        //240	Meter Config Stream 40
        ushort? _MsCf_Strm40;
        //241	Meter Config Stream 41
        ushort? _MsCf_Strm41;
        //242	Meter Config Stream 42
        ushort? _MsCf_Strm42;
        //243	Meter Config Stream 43
        ushort? _MsCf_Strm43;
        //244	Meter Config Stream 44
        ushort? _MsCf_Strm44;
        //245	Meter Config Stream 45
        ushort? _MsCf_Strm45;
        //246	Meter Config Stream 46
        ushort? _MsCf_Strm46;
        //247	Meter Config Stream 47
        ushort? _MsCf_Strm47;
        //248	Meter Config Stream 48
        ushort? _MsCf_Strm48;
        //249	Meter Config Stream 49
        ushort? _MsCf_Strm49;
        //250	Meter Config Stream 50
        ushort? _MsCf_Strm50;
        //251	Meter Config Stream 51
        ushort? _MsCf_Strm51;
        //252	Meter Config Stream 52
        ushort? _MsCf_Strm52;
        //253	Meter Config Stream 53
        ushort? _MsCf_Strm53;
        //254	Meter Config Stream 54
        ushort? _MsCf_Strm54;
        //255	Meter Config Stream 55
        ushort? _MsCf_Strm55;
        //256	Meter Config Stream 56
        ushort? _MsCf_Strm56;
        //257	Meter Config Stream 57
        ushort? _MsCf_Strm57;
        //258	Meter Config Stream 58
        ushort? _MsCf_Strm58;
        //259	Meter Config Stream 59
        ushort? _MsCf_Strm59;
        //260	Meter Config Stream 60
        ushort? _MsCf_Strm60;
        //261	Meter Config Stream 61
        ushort? _MsCf_Strm61;
        //262	Meter Config Stream 62
        ushort? _MsCf_Strm62;
        //263	Meter Config Stream 63
        ushort? _MsCf_Strm63;

        public long siteID
        {
            get
            {
                return this._siteID;
            }
            set
            {
                this._siteID = value;
            }
        }
        public System.DateTime IcfgDateTime
        {
            get
            {
                return this._IcfgDateTime;
            }
            set
            {
                this._IcfgDateTime = value;
            }
        }
        public eQuality Quality
        {
            get
            {
                return this._Quality;
            }
            set
            {
                this._Quality = value;
            }
        }

        //101		Address
        public byte? SlvP
        {
            // The address register 101 has no version gate, so any byte or null is stored and
            // returned as given.
            get
            {
                return _SlvP;
            }
            set
            {
                _SlvP = value;
            }
        }
        //102		Slave Number
        public byte? SlvV
        {
            // The getter has no gate, so it returns whatever _SlvV holds, whatever _Vrsn is at the
            // time of the read.
            get
            {
                return _SlvV;
            }
            // Stores only when _Vrsn is at least V3_IndexesModif; with an older version the
            // assignment is dropped without error and _SlvV keeps its previous value.
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V3_IndexesModif)
                {
                    _SlvV = value;
                }
            }
        }
        //104		Port 0 UART Settings
        public ushort? Port0_Uart
        {
            get
            {
                return _Port0_Uart;
            }
            // Every Port0_Uart_* reader below decodes _Port0_Uart on each read and keeps no copy,
            // so a new word stored here shows in all of them at once.
            set
            {
                _Port0_Uart = value;
            }
        }
        //104-G1	Baud Rate Byte 0
        public byte? Port0_Uart_Baud
        {
            // Calls Util.GetBITS with 0 and 3; read as start position and width, this is positions
            // 0 to 2. A null word gives null, not a decoded zero.
            get
            {
                if (_Port0_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return (byte)Util.GetBITS(this._Port0_Uart.Value, (byte)0, (byte)3);
                }
            }
        }
        //104-G2	Parity Byte 0	
        public byte? Port0_Uart_Prty
        {
            // Arguments 3 and 2 begin right after the baud group; read as start and width, they
            // cover positions 3 and 4.
            get
            {
                if (_Port0_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return (byte)Util.GetBITS(this._Port0_Uart.Value, (byte)3, (byte)2);
                }
            }
        }
        //104-00	Data Bits Byte 0
        public bool? Port0_Uart_Dbts
        {
            // Single flag at position 5, the first one after the parity group; it returns null,
            // not false, when the whole word is null.
            get
            {
                if (_Port0_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port0_Uart.Value, (byte)5);
                }
            }
        }
        //104-01	Stop Bits Byte 0
        public bool? Port0_Uart_Sbts
        {
            // Position 6, next to the data-bit flag, with the same null handling as the other
            // Port0_Uart_* readers.
            get
            {
                if (_Port0_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port0_Uart.Value, (byte)6);
                }
            }
        }
        //104-02	ASCII Byte 0
        public bool? Port0_Uart_Asci
        {
            // Position 7; with 0, 3, 5 and 6 before it, the positions requested so far run without
            // a gap up to 7.
            get
            {
                if (_Port0_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port0_Uart.Value, (byte)7);
                }
            }
        }
        //104-03	2 bytes for swap
        public byte? Port0_Uart_Swap
        {
            // Arguments 10 and 2 skip positions 8 and 9, which Port1_Uart_Mstr and Port1_Uart_Hide
            // read from the other port's word but nothing reads from this one. The result is cast
            // to byte like the other groups.
            get
            {
                if (_Port0_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return (byte)Util.GetBITS(this._Port0_Uart.Value, (byte)10, (byte)2);
                }
            }
        }
        //104-04	Thermal Protect
        public bool? Port0_Uart_Pthr
        {
            // Position 12 is the highest that either UART word is asked for.
            get
            {
                if (_Port0_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port0_Uart.Value, (byte)12);
                }
            }
        }
        //105	Port 0 Inter Character Timeouts
        public byte? Port0_TmoC
        {
            // Stored with no version or range check, unlike Port0_ToIR, which follows.
            get
            {
                return _Port0_TmoC;
            }
            set
            {
                _Port0_TmoC = value;
            }
        }
        //106	Port 0 Inter Response Timeouts
        public byte? Port0_ToIR
        {
            // Getter and setter use the same lower bound, V5_3_MIF_Modif, so below it this reads
            // null even if a value was stored while _Vrsn was higher.
            get
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    return _Port0_ToIR;
                }
                else
                {
                    return null;
                }
            }
            // Below the bound the value is thrown away with no exception, so a caller can only
            // tell a dropped write from a stored one by reading it back.
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    this._Port0_ToIR = value;
                }
            }
        }
        //109	Port 0 Hardware DA01 Delay Time
        public byte? Port0_Dly1
        {
            // The delay time at 109 and the release time at 110 are separate bytes with no checks,
            // and nothing here relates one to the other.
            get
            {
                return _Port0_Dly1;
            }
            set
            {
                _Port0_Dly1 = value;
            }
        }
        //110	Port 0 Hardware DA01 Release Time
        public byte? Port0_Dly0
        {
            get
            {
                return _Port0_Dly0;
            }
            set
            {
                _Port0_Dly0 = value;
            }
        }
        //111	Port 0 Password Authorization table
        public ushort? Port0_PwAu
        {
            // Gated the opposite way to Port0_ToIR: the password table is visible only while _Vrsn
            // is below V5_3_MIF_Modif and reads as null from that version on.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    return _Port0_PwAu;
                }
                else
                {
                    return null;
                }
            }
            // Kept only below V5_3_MIF_Modif; at or above it the assignment leaves _Port0_PwAu
            // unchanged.
            set
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    this._Port0_PwAu = value;
                }
            }
        }
        //111-APRD	PASSWORD READ
        public bool? Port0_PwAu_Read
        {
            // Reads through the Port0_PwAu property, not the field, so it takes on the version
            // gate: from V5_3_MIF_Modif on this flag is null even if _Port0_PwAu holds bits.
            // Otherwise it returns position 0.
            get
            {
                if (Port0_PwAu.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this.Port0_PwAu.Value, (byte)0);
                }
            }
        }
        //111-APWT	PASSWORD WRITE
        public bool? Port0_PwAu_Writ
        {
            // Position 1 of the same table; like Port0_PwAu_Read it gives null, not false, when
            // the version gate hides the table.
            get
            {
                if (Port0_PwAu.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this.Port0_PwAu.Value, (byte)1);
                }
            }
        }
        //116	Port 1 UART Settings
        public ushort? Port1_Uart
        {
            // Unlike the Port0 word, this one also has flags at positions 8 and 9, read by
            // Port1_Uart_Mstr and Port1_Uart_Hide.
            get
            {
                return _Port1_Uart;
            }
            set
            {
                _Port1_Uart = value;
            }
        }
        //116-G1	Baud Rate Byte 1
        public byte? Port1_Uart_Baud
        {
            // Same low layout as Port0_Uart_Baud: arguments 0 and 3 here, then the parity group at
            // 3 and 2 and flags at 5, 6 and 7.
            get
            {
                if (_Port1_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return (byte)Util.GetBITS(this._Port1_Uart.Value, (byte)0, (byte)3);
                }
            }
        }
        //116-G2	Parity Byte 1	
        public byte? Port1_Uart_Prty
        {
            // Parity group from arguments 3 and 2; a null word gives null.
            get
            {
                if (_Port1_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return (byte)Util.GetBITS(this._Port1_Uart.Value, (byte)3, (byte)2);
                }
            }
        }
        //116-00	Data Bits Byte 1
        public bool? Port1_Uart_Dbts
        {
            get
            {
                if (_Port1_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port1_Uart.Value, (byte)5);
                }
            }
        }
        //116-01	Stop Bits Byte 1
        public bool? Port1_Uart_Sbts
        {
            get
            {
                if (_Port1_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port1_Uart.Value, (byte)6);
                }
            }
        }
        //116-02	ASCII Byte 1
        public bool? Port1_Uart_Asci
        {
            get
            {
                if (_Port1_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port1_Uart.Value, (byte)7);
                }
            }
        }
        //116-03	Master/Slave Port
        public bool? Port1_Uart_Mstr
        {
            // Position 8, which the Port0 readers do not use.
            get
            {
                if (_Port1_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port1_Uart.Value, (byte)8);
                }
            }
        }
        //116-04	Registers Hide
        public bool? Port1_Uart_Hide
        {
            // Position 9, the last one before the swap group that starts at 10.
            get
            {
                if (_Port1_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port1_Uart.Value, (byte)9);
                }
            }
        }
        //116-05	2 bytes for swap
        public byte? Port1_Uart_Swap
        {
            // Same arguments, 10 and 2, as Port0_Uart_Swap, so both ports read the swap setting
            // from the same place.
            get
            {
                if (_Port1_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return (byte)Util.GetBITS(this._Port1_Uart.Value, (byte)10, (byte)2);
                }
            }
        }
        //116-06	Thermal Protect
        public bool? Port1_Uart_Pthr
        {
            // Position 12, the same as Port0_Uart_Pthr.
            get
            {
                if (_Port1_Uart.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this._Port1_Uart.Value, (byte)12);
                }
            }
        }
        //117	Port 1 Inter Character Timeouts
        public byte? Port1_TmoC
        {
            get
            {
                return _Port1_TmoC;
            }
            set
            {
                _Port1_TmoC = value;
            }
        }
        //118	Port 1 Inter Response Timeouts
        public byte? Port1_ToIR
        {
            // Stored and returned at any _Vrsn, while Port0_ToIR is hidden below V5_3_MIF_Modif.
            get
            {
                return _Port1_ToIR;
            }
            set
            {
                _Port1_ToIR = value;
            }
        }
        //121	Port 1 Hardware DA01 Delay Time
        public byte? Port1_Dly1
        {
            get
            {
                return _Port1_Dly1;
            }
            set
            {
                _Port1_Dly1 = value;
            }
        }
        //122	Port 1 Hardware DA01 Release Time
        public byte? Port1_Dly0
        {
            get
            {
                return _Port1_Dly0;
            }
            set
            {
                _Port1_Dly0 = value;
            }
        }
        //123	Port 1 Password Authorization table
        public ushort? Port1_PwAu
        {
            // Same rule as Port0_PwAu: readable and writable only while _Vrsn is below
            // V5_3_MIF_Modif.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    return _Port1_PwAu;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    this._Port1_PwAu = value;
                }
            }
        }
        //123-APRD	PASSWORD READ
        public bool? Port1_PwAu_Read
        {
            // Uses the gated Port1_PwAu property, so position 0 is reported only under the same
            // version condition.
            get
            {
                if (Port1_PwAu.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this.Port1_PwAu.Value, (byte)0);
                }
            }
        }
        //123-APWT	PASSWORD WRITE
        public bool? Port1_PwAu_Writ
        {
            // Position 1, null under the same conditions as Port1_PwAu_Read.
            get
            {
                if (Port1_PwAu.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this.Port1_PwAu.Value, (byte)1);
                }
            }
        }
        //128	Wi-SUN Options
        public ushort? Iopt
        {
            // Raw options word with no gate; the readers below test positions 1, 2 and 4 of it and
            // leave 0 and 3 unread.
            get
            {
                return _Iopt;
            }
            set
            {
                _Iopt = value;
            }
        }
        //128-E  Event Log
        public bool? Iopt_EvLk
        {
            // Position 1, read through the Iopt property; null when Iopt is null.
            get
            {
                if (Iopt.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this.Iopt.Value, (byte)1);
                }
            }
        }
        //128-B  Backlight under users control
        public bool? Iopt_BrpU
        {
            // Position 2 of Iopt, with the same null handling as Iopt_EvLk.
            get
            {
                if (Iopt.HasValue == false)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this.Iopt.Value, (byte)2);
                }
            }
        }
        //128-P  Pressure switch control required
        public bool? Iopt_HPsw
        {
            // Two cases give null: no Iopt word at all, or _Vrsn at or above V5_3_MIF_Modif. In
            // the second case position 4 is not read, although Iopt itself stays readable.
            get
            {
                if (Iopt.HasValue == false)
                {
                    return null;
                }
                else if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    return Util.GetBIT(this.Iopt.Value, (byte)4);
                }
                else
                {
                    return null;
                }
            }
        }
        //130	EOPD Days
        public ushort? Eopd_Dy
        {
            // Days at 130 and hours at 131 are separate registers; each property returns its own
            // value and nothing here combines them.
            get
            {
                return _Eopd_Dy;
            }
            set
            {
                _Eopd_Dy = value;
            }
        }
        //131	EOPD Hours
        public ushort? Eopd_Hr
        {
            get
            {
                return _Eopd_Hr;
            }
            set
            {
                _Eopd_Hr = value;
            }
        }
        //132	Timestamp Calendar Seconds
        public uint? TsCs
        {
            // The next field is numbered 134, which leaves 132 and 133 to this 32-bit value. It is
            // returned as a raw number with no conversion to a DateTime.
            get
            {
                return _TsCs;
            }
            set
            {
                _TsCs = value;
            }
        }
        //134	Primary unchecked input Design Backrun
        public float? PrmI_Brps
        {
            // A float taking numbers 134 and 135 before PtPW at 136; it is stored and returned
            // unchanged with no range check, so NaN or infinity pass through.
            get
            {
                return _PrmI_Brps;
            }
            set
            {
                _PrmI_Brps = value;
            }
        }
        //136	Period Time Period Widths
        public ushort? PtPW
        {
            // Null below V3A_PulseTimeModif. The getter tests < and the setter tests >=, so both
            // use the same boundary.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V3A_PulseTimeModif)
                {
                    return null;
                }
                else
                {
                    return _PtPW;
                }
            }
            // A write made while _Vrsn is below the bound is lost, and raising _Vrsn later does
            // not bring it back.
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V3A_PulseTimeModif)
                {
                    this._PtPW = value;
                }
            }
        }
        //137	Period Time Widths Alarm
        public ushort? PtWA
        {
            // The period-time registers 137 to 140 have no gate, so they are stored at every
            // version, unlike PtPW beside them.
            get
            {
                return _PtWA;
            }
            set
            {
                _PtWA = value;
            }
        }
        //138	Period Time Widths Status
        public ushort? PtWS
        {
            get
            {
                return _PtWS;
            }
            set
            {
                _PtWS = value;
            }
        }
        //139	Period Time Battery Status Alarm
        public ushort? PtBA
        {
            get
            {
                return _PtBA;
            }
            set
            {
                _PtBA = value;
            }
        }
        //140	Period Time Battery Status Status
        public ushort? PtBS
        {
            get
            {
                return _PtBS;
            }
            set
            {
                _PtBS = value;
            }
        }
        //141	Switch Config Diff Epwr/Epwp Time
        public ushort? SwCf_Eldw_Tmot
        {
            // The bound here is the number 518, not a JALNORIA_AFC_Version member. For example,
            // _Vrsn 517 reads null and _Vrsn 518 returns the stored value.
            get
            {
                if (_Vrsn < 518)
                {
                    return null;
                }
                else
                {
                    return _SwCf_Eldw_Tmot;
                }
            }
            // With _Vrsn 517 the assignment is discarded; with 518 or more it is kept.
            set
            {
                if (_Vrsn >= 518)
                {
                    this._SwCf_Eldw_Tmot = value;
                }
            }
        }
        //142	Switch Config Diff Epwr/Epwp Threshold
        public ushort? SwCf_Eldw_LocV
        {
            // Same bound, 518, as SwCf_Eldw_Tmot, so registers 141 and 142 appear and disappear
            // together.
            get
            {
                if (_Vrsn < 518)
                {
                    return null;
                }
                else
                {
                    return _SwCf_Eldw_LocV;
                }
            }
            set
            {
                if (_Vrsn >= 518)
                {
                    this._SwCf_Eldw_LocV = value;
                }
            }
        }
        //143	Switch Config Alarm Low Power
        public ushort? SwCf_Aldw_Tmot
        {
            // Registers 143 and 144 have no version gate and are stored as given.
            get
            {
                return _SwCf_Aldw_Tmot;
            }
            set
            {
                _SwCf_Aldw_Tmot = value;
            }
        }
        //144	Switch Config Alarm Low Power
        public ushort? SwCf_Aldw_LocV
        {
            get
            {
                return _SwCf_Aldw_LocV;
            }
            set
            {
                _SwCf_Aldw_LocV = value;
            }
        }
        //145	Switch Config Power Magnitude
        public ushort? SwCf_OpMg_Tmot
        {
            // Here V5_3_MIF_Modif is a lower bound, the reverse of Port0_PwAu, which is visible
            // only below it. So at any _Vrsn at least one of the two reads null.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    return null;
                }
                else
                {
                    return _SwCf_OpMg_Tmot;
                }
            }
            // Writes made below V5_3_MIF_Modif are discarded.
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    this._SwCf_OpMg_Tmot = value;
                }
            }
        }
        //146	Switch Config Power Magnitude
        public ushort? SwCf_OpMg_LocV
        {
            // Same bound as SwCf_OpMg_Tmot, for its companion register 146.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    return null;
                }
                else
                {
                    return _SwCf_OpMg_LocV;
                }
            }
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    this._SwCf_OpMg_LocV = value;
                }
            }
        }
        //147	Switch Config Crossmatch related bits
        public ushort? SwCf_XmCb_Tmot
        {
            // Registers 147 and 148 have no gate and take any value at any version.
            get
            {
                return _SwCf_XmCb_Tmot;
            }
            set
            {
                _SwCf_XmCb_Tmot = value;
            }
        }
        //148	Switch Config Crossmatch related bits
        public ushort? SwCf_XmCb_LocV
        {
            get
            {
                return _SwCf_XmCb_LocV;
            }
            set
            {
                _SwCf_XmCb_LocV = value;
            }
        }
        //149	Switch Config Normal imbalance
        public ushort? SwCf_Nron_Tmot
        {
            // Lower bound V5_2_2B1_Modif, applied to both reads and writes.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_2_2B1_Modif)
                {
                    return null;
                }
                else
                {
                    return _SwCf_Nron_Tmot;
                }
            }
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V5_2_2B1_Modif)
                {
                    this._SwCf_Nron_Tmot = value;
                }
            }
        }
        //150	Switch Config Normal imbalance
        public ushort? SwCf_Nron_LocV
        {
            // Companion of SwCf_Nron_Tmot with the same bound, so the pair is hidden or shown
            // together.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_2_2B1_Modif)
                {
                    return null;
                }
                else
                {
                    return _SwCf_Nron_LocV;
                }
            }
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V5_2_2B1_Modif)
                {
                    this._SwCf_Nron_LocV = value;
                }
            }
        }
        //151	Switch Config Mass leak alarm related bits
        public ushort? SwCf_Masc_Tmot
        {
            // Lower bound V6_0_MassFlowModif, applied to both reads and writes.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V6_0_MassFlowModif)
                {
                    return null;
                }
                else
                {
                    return _SwCf_Masc_Tmot;
                }
            }
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V6_0_MassFlowModif)
                {
                    this._SwCf_Masc_Tmot = value;
                }
            }
        }
        //152	Switch Config Mass leak alarm related bits
        public ushort? SwCf_Masc_LocV
        {
            // Same bound as SwCf_Masc_Tmot for register 152.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V6_0_MassFlowModif)
                {
                    return null;
                }
                else
                {
                    return _SwCf_Masc_LocV;
                }
            }
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V6_0_MassFlowModif)
                {
                    this._SwCf_Masc_LocV = value;
                }
            }
        }
        //153	Target Profile - Used with Target Profile Templates
        public string TgPf
        {
            // Starts at 153, and the next field is at 156, so this string takes three numbers.
            // Below V5_3B2_6_TemperatureModif it reads null.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3B2_6_TemperatureModif)
                {
                    return null;
                }
                else
                {
                    return _TgPf;
                }
            }
            // The reference is stored as given, null or empty included, with no length check
            // against the three-number span.
            set
            {
                if (_Vrsn >= (ushort)JALNORIA_AFC_Version.V5_3B2_6_TemperatureModif)
                {
                    this._TgPf = value;
                }
            }
        }
        //156	Site Name
        public string Snam
        {
            // Takes numbers 156 to 175, before Pjct at 176, and is stored with no length check or
            // trimming.
            get
            {
                return _Snam;
            }
            set
            {
                _Snam = value;
            }
        }
        //176	Project Name
        public string Pjct
        {
            // Takes 176 to 179, before ISgl at 180, and is stored as given.
            get
            {
                return _Pjct;
            }
            set
            {
                _Pjct = value;
            }
        }

        //180		IndeX gloabal Status
        public ushort? ISgl
        {
            // Raw status word with no gate; ISgl_CkAl reads only position 1 of it.
            get
            {
                return _ISgl;
            }
            set
            {
                _ISgl = value;
            }
        }
        //	180-AL	Alarm
        public bool? ISgl_CkAl
        {
            // Null when ISgl is null or when _Vrsn is below V5_0_ModifStatus2; only when both
            // checks pass is position 1 read.
            get
            {
                if (ISgl.HasValue == false)
                {
                    return null;
                }
                else if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_0_ModifStatus2)
                {
                    return null;
                }
                else
                {
                    return Util.GetBIT(this.ISgl.Value, (byte)1);
                }
            }
        }


        //181		Conditional Alarms I
        public ushort? CkAI
        {
            // There is no setter, so _CkAI cannot be assigned through this property. Below
            // V2_2_AFC16Modif it returns null, and every CkAI_* flag follows, since each one reads
            // through CkAI.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                else
                {
                    return _CkAI;
                }
            }
        }
        //181-IIBK IDX Imbalance alarm and Low battery blocking temporarily disabled
        public bool? CkAI_Iblk
        {
            // The braced block after the if runs only when the early return did not, so it works
            // as the else branch; it reads position 0.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)0);
                }
            }
        }
        //181-IPSW IDX Pressure switch control
        public bool? CkAI_Rcfg
        {
            // Position 2; nothing here reads position 1 of CkAI.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)2);
                }
            }
        }
        //181-ITMP Temperature alarms are disabled
        public bool? CkAI_Ncfg
        {
            // Adds a second gate, V3_ProgrammableResolutionModif, on top of the V2_2_AFC16Modif
            // gate inside CkAI; both must pass before position 3 is read.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V3_ProgrammableResolutionModif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)3);
                }
            }
        }
        //181-IMGA Mag Mismatch  alarm conditions
        public bool? CkAI_Evlg
        {
            // Position 4, with only the gate that comes through CkAI.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)4);
                }
            }
        }
        //181-IVELO    Velocity alarm conditions
        public bool? CkAI_Allg
        {
            // Position 5, under the same conditions as CkAI_Evlg.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)5);
                }
            }
        }
        //181-IIFH       Deviation alarm conditions
        public bool? CkAI_Lghd
        {
            // Position 7; position 6 has no reader.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)7);
                }
            }
        }
        //181-IV5REQ Reverse flow or Velocity 5.0 only
        public bool? CkAI_Vcfg
        {
            // The check here uses the same V2_2_AFC16Modif bound as CkAI itself; then position 8
            // is read.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)8);
                }
            }
        }
        //181-I2IR 2 INCH REFLECTIVE
        public bool? CkAI_VRsl
        {
            // Position 9, under the same bound as CkAI_Vcfg.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)9);
                }
            }
        }
        //181-IOPDB     EOPD Programmed disabled (reads as 0)
        public bool? CkAI_OpDb
        {
            // Needs _Vrsn of at least V5_3_MIF_Modif besides the CkAI gate; reads position 12.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)12);
                }
            }
        }
        //181-ICMA     Crossmatch flows opposite alarm condition
        public bool? CkAI_CmAu
        {
            // Position 13, under the same V5_3_MIF_Modif lower bound as CkAI_OpDb; positions 10
            // and 11 have no reader.
            get
            {
                if (CkAI.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V5_3_MIF_Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.CkAI.Value, (byte)13);
                }
            }
        }
        //182		Meter Config Provers
        public ushort? MsCf_Prvr
        {
            // The getter hides the word below V2_2_AFC16Modif, but the setter stores any value at
            // any version. A write made under an older version is kept and only shows once _Vrsn
            // reaches the bound.
            get
            {
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                else
                {
                    return _MsCf_Prvr;
                }
            }
            // No version check here, unlike the getter.
            set
            {
                _MsCf_Prvr = value;
            }
        }
        //182-PBLN		Bidirectional prover loop
        public bool? MsCf_Prvr_Vcls
        {
            // Reads through MsCf_Prvr, whose own gate already gives null below V2_2_AFC16Modif;
            // the check here uses the same bound. Reads position 1.
            get
            {
                if (MsCf_Prvr.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Prvr.Value, (byte)1);
                }
            }
        }
        //182-POPT		Optical prover mode
        public bool? MsCf_Prvr_Vopt
        {
            // Position 2, null under the same conditions as MsCf_Prvr_Vcls.
            get
            {
                if (MsCf_Prvr.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Prvr.Value, (byte)2);
                }
            }
        }
        //182-PRUN		Runner prover mode
        public bool? MsCf_Prvr_Vrun
        {
            // Position 3 of the prover word.
            get
            {
                if (MsCf_Prvr.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Prvr.Value, (byte)3);
                }
            }
        }
        //182-PFM		Flying master prover mode
        public bool? MsCf_Prvr_Vifm
        {
            // Position 4 of the prover word.
            get
            {
                if (MsCf_Prvr.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Prvr.Value, (byte)4);
                }
            }
        }
        //182-PVAC		Volume after all corrections
        public bool? MsCf_Prvr_VszU
        {
            // Position 5 of the prover word.
            get
            {
                if (MsCf_Prvr.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Prvr.Value, (byte)5);
                }
            }
        }
        //182-PRFC		Flow rate correction
        public bool? MsCf_Prvr_Vrfc
        {
            // Position 6 of the prover word.
            get
            {
                if (MsCf_Prvr.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Prvr.Value, (byte)6);
                }
            }
        }
        //182-PMF		Meter Factor
        public bool? MsCf_Prvr_PrmV
        {
            // Position 7 of the prover word.
            get
            {
                if (MsCf_Prvr.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Prvr.Value, (byte)7);
                }
            }
        }
        //182-PVC		Volume Corrections
        public bool? MsCf_Prvr_Vlmt
        {
            // Position 8 of the prover word.
            get
            {
                if (MsCf_Prvr.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Prvr.Value, (byte)8);
                }
            }
        }
        //182-PISC		Sphere configuration ISCO
        public bool? MsCf_Prvr_IscV
        {
            // Position 9 is the highest read from the prover word, and position 0 has no reader.
            get
            {
                if (MsCf_Prvr.HasValue == false)
                {
                    return null;
                }
                if (_Vrsn < (ushort)JALNORIA_AFC_Version.V2_2_AFC16Modif)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Prvr.Value, (byte)9);
                }
            }
        }

        //183		Meter Config Site
        public ushort? MsCf_Site
        {
            // No version gate on the site word or on the four flags read from it at positions 0,
            // 1, 8 and 14.
            get
            {
                return _MsCf_Site;
            }
            set
            {
                _MsCf_Site = value;
            }
        }
        //183-IOPTON		Default all site channel WRD is active
        public bool? MsCf_Site_Iopt
        {
            // Position 0; null when the site word is null.
            get
            {
                if (MsCf_Site.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Site.Value, (byte)0);
                }
            }
        }
        //183-IPRML		Equal pipe deversion loops
        public bool? MsCf_Site_Prml
        {
            // Position 1 of the site word.
            get
            {
                if (MsCf_Site.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Site.Value, (byte)1);
                }
            }
        }
        //183-IMGALM    Mag mismatch alarm programmed off
        public bool? MsCf_Site_EvAb
        {
            // Position 8; positions 2 to 7 of the site word are not read.
            get
            {
                if (MsCf_Site.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Site.Value, (byte)8);
                }
            }
        }
        //183-IOPD		EOPD programmed
        public bool? MsCf_Site_Eopd
        {
            // Position 14 is the highest that any flag in this class tests.
            get
            {
                if (MsCf_Site.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Site.Value, (byte)14);
                }
            }
        }

        //184		Meter Config Meter 0
        public ushort? MsCf_Metr00
        {
            // Raw word for meter 0 with no gate; positions 0 and 1 are read below.
            get
            {
                return _MsCf_Metr00;
            }
            set
            {
                _MsCf_Metr00 = value;
            }
        }
        //184-MPVIN	Pressure/Vacuum Prover inputs enabled
        public bool? MsCf_Metr00_Pvin
        {
            // Position 0; null when the meter word is null.
            get
            {
                if (MsCf_Metr00.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Metr00.Value, (byte)0);
                }
            }
        }
        //184-MMCLS	Multiple Prover Loops
        public bool? MsCf_Metr00_Mcls
        {
            // Position 1, with the same null handling as MsCf_Metr00_Pvin.
            get
            {
                if (MsCf_Metr00.HasValue == false)
                {
                    return null;
                }
                {
                    return Util.GetBIT(this.MsCf_Metr00.Value, (byte)1);
                }
            }
        }

    }
}
