/*
 * Decodes a block of up to 100 16-bit registers read from a device into typed, nullable fields,
 * and serves them back as strings by tag name. Parse walks the array, treats each element as
 * register startAddress plus its index, and copies it into the matching private field. The Vrsn
 * register (number 2) decides how many later registers are read, so it must already be stored, or
 * sit earlier in the same array, before the registers that depend on it. Properties split the
 * stored words into bytes, bits and bit fields, and many return null when Vrsn falls outside the
 * range where that register applies. GetValue is a string lookup over those properties, and both
 * Parse and GetValue log exceptions through ExceptionLog and report them as false.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data;
using WELBERIA;  //For ExceptionLog.AddExceptionLog


namespace OBRITO
{
    /// <summary>
    /// Holds one snapshot of the register block together with a caller-assigned site id, a
    /// timestamp and a quality marker. State lives in private nullable fields that Parse fills; a
    /// null means the register was never received or does not apply to the stored Vrsn. Most
    /// getters read Vrsn on every call, so changing Vrsn later changes what already-stored fields
    /// report without touching the fields themselves.
    /// </summary>
    public class MdVf
    {
        #region MdVf

        /// <summary>
        /// Fixed reference DateTime built once per instance; the constructor used leaves its Kind
        /// as Unspecified.
        /// </summary>
        public readonly DateTime kDateTime = new DateTime(1970, 1, 1, 0, 0, 0);

        #region Properties
        /// <summary>
        /// Every eMdVf member is this base plus an offset, so a different base shifts all register
        /// numbers Parse matches. Parse still checks startAddress against 0 and MdVfSize as raw
        /// numbers, not against this base.
        /// </summary>
        public const int MdVfStartAddress = 0; //4xxxx  1x
        /// <summary>
        /// Upper bound for startAddress in Parse: a start of MdVfSize or more is rejected. The
        /// array length is not checked against it; elements that map past register 99 match no case
        /// and are ignored.
        /// </summary>
        public const int MdVfSize = 100;  //100 registers

        /// <summary>
        /// Register numbers inside the block. Several members share a number: aPwdR, aPswd and
        /// aCnAt are all 20, aPwdW and aOnbr are 21, and aNrnL and aCnxn are 32. Parse resolves
        /// these by Vrsn, matching the exactly-1024 group in one switch and the 1025-and-above
        /// group in another, so each register feeds at most one field. Multi-register values fill
        /// the gaps between members: aSrnr spans 4-5, aWclk_Ts 10-11, aOtag 22-29, aAuth 30-31, and
        /// aOnam starts a 15-register run at 33.
        /// </summary>
        public enum eMdVf : int
        {
            aFpcG = MdVfStartAddress + 0,         //FpcG Platform Code
            aFpcI = MdVfStartAddress + 1,         //FpcI NrSm 1st char Number of Modems ASCII '0','1' Or 'A', Internal  NrMt 2nd char Number of Ports per Modem ASCII '0','1' Or 'A'
            aVrsn = MdVfStartAddress + 2,         //Vrsn Software Version VrMj Major Revision number VrMn Minor Revision num (bcd)
            aRvsn = MdVfStartAddress + 3,         //Rvsn Software Revision
            aSrnr = MdVfStartAddress + 4,         //Srnr Serial Number

            /// <summary>
            /// The Istt_* getters decode bits 0, 1, 4, 5, 6 and 7 with no version check, and bits
            /// 8, 10 and 11 only for certain Vrsn values.
            /// </summary>
            aIstt = MdVfStartAddress + 6,         //Istt Internal Vf Status Rlsd: CPU Zeroed:1 Cksm Health: CRC32 checksum 0 = Bad Offl Special Case MVI-69EMNET Z-Lv OR MVI-56EMNET R2.14 or R4.14 Port #0 SAPI-3 00 Port #0 SAPI-3 10  01 Port #1 SAPI-3 11 MsCf Switch Mode DIP switch (SW1-1) Pwup Power-Up State True Cold Cold Start State True, Else Warm State MTCP-Chklst BIT(8)[HPsw] V1.02 Hardware Protection Switch installed and Enabled MTCP-Chklst BIT(10)[WMLk] V1.02 Write Multiple Register Lock-up detected


            /// <summary>
            /// Parse keeps only the low byte of this register, so SlvZ never exceeds 255 after
            /// parsing.
            /// </summary>
            aSlvZ = MdVfStartAddress + 7,         //SlvZ Slave Size 0 - 99
            /// <summary>
            /// Registers 10 and 11 together form one 32-bit seconds count; the Wclk property
            /// converts that count to a DateTime, independently of registers 12-17.
            /// </summary>
            aWclk_Ts = MdVfStartAddress + 10,      //WCLK in seconds (read/write) LoByte/Hibyte
            aWclk_Yr = MdVfStartAddress + 12,      //YYYY = 000-4095 (read/write) LoByte/Hibyte
            aWclk_Mo = MdVfStartAddress + 13,      //Mo = 1 - 12 (read/write) LoByte/Hibyte
            aWclk_Dy = MdVfStartAddress + 14,      //Dy = 1 - 31 (read/write) LoByte/Hibyte
            aWclk_Hr = MdVfStartAddress + 15,      //Hr = 00 - 23 (read/write) LoByte/Hibyte
            aWclk_Mn = MdVfStartAddress + 16,      //Mn = 00 - 59 (read/write) LoByte/Hibyte
            aWclk_Sc = MdVfStartAddress + 17,      //Sc = 00 - 59 (read/write) LoByte/Hibyte

            /// <summary>
            /// Stored only when Vrsn is exactly 1024. Bit 9 (mask 512), the upper of its two Swap
            /// bits, is the flag Parse also tests through regValues[18] to choose the word order of
            /// 32-bit values at that version.
            /// </summary>
            aSAtr = MdVfStartAddress + 18,        //SAtr Server Attribute Port # MSB /Flags LSB Bit BIT(0:4) Port swap mode MVI56MNET-Chklst BIT(4) [AuVR] MVI69MNET-Chklst BIT(8) [RW=R,W=R] 0 = Read Read 1 = Write-Read Write-Read (Sets the server application's access level)(Access authority for reading from client device) MVI56MNET-Chklst BIT(5) [AuVW] MVI69MNET-Chklst BIT(9) [RW=W|R] 0 = Read Read 1= Write-Read All (Sets the server application's access level)(Access authority for writing from client device) MVI56MNET-Chklst BIT(6) [AuGR] 0 = Read Read 1 = Write-Read All MVI56MNET-Chklst BIT(7) [AuGW] 0 = Read Read 1 = Write-Read All MVI56MNET-Chklst BIT(8-9) [Swap] 00 = No swap 11 = Swap all MVI56MNET-Chklst BIT(10-14)[NwCn] MVI69MNET-Chklst BIT(13)[BM2535] V1.02 Set Flag for BIT field addressing 0=MODBUS-2529, 1=MODBUS-3545 (Number of network connections currently in use)

            aPwdR = MdVfStartAddress + 20,        //PwdR Password Match for Read (big endian)
            aPwdW = MdVfStartAddress + 21,        //PwdW Password Match for Write (big endian)
            aPswd = MdVfStartAddress + 20,        //Pswd Password MSB_LSB
            /// <summary>
            /// From Vrsn 1025 on, register 20 is CnAt. Parse uses its bit 0 (mask 1) as the
            /// byte-swap flag for the Otag and Onam strings and its bit 1 (mask 2) as the
            /// word-order flag for Srnr, Wclk_Ts and Auth.
            /// </summary>
            aCnAt = MdVfStartAddress + 20,        //CnAt C1 Attributes BIT(0-1) [Swap] 00 = No swap 11 = Swap words and bytes) BIT(2) [Prot] BIT(8) [DNR R=R,W=R 0=Lock, 1=Unlock BIT(9) [DNR R=W,W=R 0=Lock, 1=Unlock
            aOnbr = MdVfStartAddress + 21,        //Onbr Client Number MVI56MAC-Chklst V2.4 
            aOtag = MdVfStartAddress + 22,        //Otag Tag Name 8 Characters
            /// <summary>
            /// Registers 30 and 31 together form the 32-bit Auth word, whose bit positions are
            /// named by eAuth.
            /// </summary>
            aAuth = MdVfStartAddress + 30,        //Auth Client Authority MVI56MAC-Chklst BIT(19) [Tagg] MVI56MAC-Chklst BIT(12) [FloC] MVI56MAC-Chklst BIT(22) [Rkiv] MVI56MAC-Chklst BIT(23) [SlvV] MVI56MAC-Chklst BIT(24) [SeLm] MVI56MAC-Chklst BIT(25) [SrCm] MVI56MAC-Chklst BIT(27) [Plnt] MVI56MAC-Chklst BIT(29) [OpLs]

            aNrnL = MdVfStartAddress + 32,        //NrnL Network Node Actual - R1.4
            aCnxn = MdVfStartAddress + 32,        //Cnxn C1 Connectivity Ntwk (Network) Prt1 (Port 1)
            /// <summary>
            /// Start of a 15-register string run covering registers 33 through 47, read by Parse
            /// only when Vrsn is 1025 or more.
            /// </summary>
            aOnam = MdVfStartAddress + 33,        //Onam Node Name {16 characters}

            /// <summary>
            /// Ten consecutive registers 90-99, one per event slot, stored by Parse only when Vrsn
            /// is exactly 1024; aEvAb09 is the last register of the block.
            /// </summary>
            aEvAb00 = MdVfStartAddress + 90,      //EvAb00 Event A array[0] [High Byte=Device #] [Low Byte=Event Type] Extracts and maps Event Array [9] to values 0-32
            aEvAb01 = MdVfStartAddress + 91,      //EvAb01 Event A array[1]
            aEvAb02 = MdVfStartAddress + 92,      //EvAb02 Event A array[2]
            aEvAb03 = MdVfStartAddress + 93,      //EvAb03 Event A array[3]
            aEvAb04 = MdVfStartAddress + 94,      //EvAb04 Event A array[4]
            aEvAb05 = MdVfStartAddress + 95,      //EvAb05 Event A array[5]
            aEvAb06 = MdVfStartAddress + 96,      //EvAb06 Event A array[6]
            aEvAb07 = MdVfStartAddress + 97,      //EvAb07 Event A array[7]
            aEvAb08 = MdVfStartAddress + 98,      //EvAb08 Event A array[8]
            aEvAb09 = MdVfStartAddress + 99       //EvAb09 Event A array[9]
        }

        /// <summary>
        /// Two-state flag with numeric values 0 and 1; each Description string repeats its member
        /// name.
        /// </summary>
        public enum ePLCOffline : int
        {
            [Description("online")]
            online = 0,
            [Description("offline")]
            offline = 1
        }

        /// <summary>
        /// Platform codes 101 (0x65) and 102 (0x66); each Description string repeats its member
        /// name.
        /// </summary>
        public enum ePtfm : int
        {
            [Description("MVI56E")]
            MVI56E = 101,        //	FpcG: 0110 0001
            [Description("MVI69E")]
            MVI69E = 102        //	FpcG: 0110 0010
        }

        /// <summary>
        /// Bit positions inside the 32-bit Auth word. Each Auth_* getter casts its member to byte
        /// and passes it to Util.GetBIT, so Admn = 31 is the top bit and Lgin = 0 the lowest. Bits
        /// 2, 10, 14, 18 and 28 have no member and are not decoded.
        /// </summary>
        public enum eAuth : int
        {
            Lgin = 0,    //BIT(0)  "Allow remote login to EIS"
            Scrt = 1,    //BIT(1)  "Allow MODBUS Secret Registers"
            Anlz = 3,    //BIT(3)  "File Transfer: read access"
            Mfac = 4,    //BIT(4)  "Allow MODBUS Factory Configuration"
            Prvg = 5,    //BIT(5)  "Allow MODBUS Privileged Registers"
            Nstr = 6,    //BIT(6)  "Allow MODBUS Station Registers"
            Alrm = 7,    //BIT(7)  "Allow MODBUS Alarm Registers"
            Btch = 8,    //BIT(8)  "Allow MODBUS Batch Registers"
            PrcC = 9,    //BIT(9)  "Allow MODBUS Process Registers"
            Audt = 11,    //BIT(11) "Allow MODBUS Audit Registers"
            FloC = 12,    //BIT(12) "Allow MODBUS FLOCONT’Nª Quick View Registers"
            Trbl = 13,    //BIT(13) "Allow MODBUS Trouble Ton Registers"
            Nron = 15,    //BIT(15) "Allow MODBUS NorthEast Registers"
            LgDl = 16,    //BIT(16) "Allow MODBUS Analog Input Value Register"
            Logg = 17,    //BIT(17) "Allow MODBUS Logging Registers"
            Tagg = 19,    //BIT(19) "file Transfer: write access allowed"
            Msmt = 20,    //BIT(20) "Allow MODBUS AG1613 Registers"
            Ctrc = 21,    //BIT(21) "Allow MODBUS Continuous Trace Registers"
            Rkiv = 22,    //BIT(22) "Allow MODBUS Archive Log Registers"
            SlvV = 23,    //BIT(23) "Allow MODBUS Slave-V2 Registers"
            SeLm = 24,    //BIT(24) "Allow MODBUS SELECTOR Registers"
            SrCm = 25,    //BIT(25) "Allow MODBUS Search Command Registers"
            Ntwk = 26,    //BIT(26) "Allow MODBUS Network Port Registers"
            Plnt = 27,    //BIT(27) "Allow MODBUS AGA-Plant Registers"
            OpLs = 29,    //BIT(29) "Mapping Area Archive Log Oplist Status"
            Rset = 30,    //BIT(30) "File Transfer: recursive access"
            Admn = 31     //BIT(31) "File Transfer: supervisor access"
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Starts every register-backed value as null, and the two strings as empty, so each getter
        /// reports "no value" until Parse fills it. The timestamp is taken here once in UTC and the
        /// quality starts as None_No_Value; Parse changes neither of them.
        /// </summary>
        public MdVf()
        {
            this._siteID = 0;
            // GetValue's ISO-8601 tag appends a literal Z, which matches this default UTC value; a
            // caller that later assigns a local time still gets the Z.
            this._MdVfDateTime = DateTime.UtcNow;
            this._Quality = ConfigurationEnumerations.eQuality.None_No_Value;

            this._FpcG = null;
            this._FpcI = null; 
            this._Vrsn = null;
            this._Rvsn = null; 
            this._Srnr = null;  

            this._Istt = null;  

            this._SlvZ = null; 
            this._Wclk_Yr =  null;  
            this._Wclk_Mo = null; 
            this._Wclk_Dy =  null; 
            this._Wclk_Hr =  null; 
            this._Wclk_Mn =  null; 
            this._Wclk_Sc =  null; 
            this._Wclk_Ts =  null;  

            this._SAtr = null;  
            this._PwdR = null;  
            this._PwdW = null; 
            this._NrnL = null;  

            this._Pswd = null;  
 
            this._CnAt = null; 

            this._Onbr = null;  
            // The string fields start empty rather than null, but the Otag and Onam getters still
            // return null whenever Vrsn is known and below 1025.
            this._Otag = string.Empty;  

            this._Auth = null;  
 
            this._Cnxn = null; 

            this._Onam = string.Empty; 

            this._EvAb00 = null; 
            this._EvAb01 = null; 
            this._EvAb02 = null; 
            this._EvAb03 = null; 
            this._EvAb04 = null; 
            this._EvAb05 = null; 
            this._EvAb06 = null; 
            this._EvAb07 = null; 
            this._EvAb08 = null;
            this._EvAb09 = null;  
        }

        #endregion

        #region Accessors
        /// <summary>
        /// Identifier assigned by callers; neither Parse nor GetValue reads or writes it.
        /// </summary>
        private Int64 _siteID;
        public Int64 siteID
        {
            get { return this._siteID; }
            set { this._siteID = value; }
        }

        /// <summary>
        /// Source for the DateTime, ISO-8601, Date and Time tags in GetValue; it is not derived
        /// from the device clock registers.
        /// </summary>
        private DateTime _MdVfDateTime;
        public DateTime MdVfDateTime
        {
            get { return this._MdVfDateTime; }
            set { this._MdVfDateTime = value; }
        }

        /// <summary>
        /// Quality marker set by callers; nothing in this class changes it after the constructor.
        /// </summary>
        private ConfigurationEnumerations.eQuality _Quality;
        public ConfigurationEnumerations.eQuality Quality
        {
            get { return this._Quality; }
            set { this._Quality = value; }
        }

        /// <summary>
        /// Raw register 0; the two byte getters below split it, and both return null until the
        /// register has been parsed.
        /// </summary>
        private UInt16? _FpcG;
        public UInt16? FpcG                     
        {
            get { return this._FpcG; }
            set { this._FpcG = value; }
        }
        /// <summary>
        /// Platform code taken from the low byte by Util.GetLoByte; ePtfm holds the codes 101 and
        /// 102 for comparison.
        /// </summary>
        public Byte? FpcG_Ptfm
        {
            get
            {
                if (!this.FpcG.HasValue) return null;
                return Util.GetLoByte(this.FpcG.Value);    //Platform Code :  MVI69EMNET-Chklst {0x65-e, 0x66-f}, 
            }
        }
        /// <summary>
        /// Application class taken from the high byte by Util.GetHiByte; null while register 0 is
        /// absent.
        /// </summary>
        public Byte? FpcG_ApCl
        {
            get
            {
                if (!this.FpcG.HasValue) return null;
                return Util.GetHiByte(this.FpcG.Value);    //Application Class Code : MVI69EMNET-Chklst {input 0x00, 0x11, 0x22
            }
        }
        
        /// <summary>
        /// Register 1 carries two ASCII characters, one per byte. FpcI_NrSm and FpcI_NrMt return
        /// the raw bytes, while NrSm and NrMt decode the same bytes into numbers.
        /// </summary>
        private UInt16? _FpcI;
        public UInt16? FpcI                     
        {
            get { return this._FpcI; }
            set { this._FpcI = value; }
        }
        public Byte? FpcI_NrSm      //ASCII '0', '1'.. 'A'
        {
            get
            {
                if (!this.FpcI.HasValue) return null;
                return Util.GetLoByte(this.FpcI.Value);     //Number_Of_Modems  When Modems: Value = 1 or M  else Internal = 0
            }
        }
        public Byte? FpcI_NrMt       //ASCII '0', '1'.. 'A' Hex 31, 32, 33, 34 NrMt 1st char
        {
            get
            {
                if (!this.FpcI.HasValue) return null;
                return Util.GetHiByte(this.FpcI.Value);     //Number_Of_Ports  Number of physical network connections on MVI69
            }
        }
        /// <summary>
        /// Decodes the high byte of FpcI, the same byte FpcI_NrMt returns, as one ASCII digit or
        /// capital letter. A byte of 65 or more counts as a letter: 'A' (65) gives 10 and 'C' (67)
        /// gives 12. Anything lower counts as a digit: '0' (48) gives 0 and '3' (51) gives 3.
        /// </summary>
        public Byte? NrMt
        {
            get
            {
                if (!FpcI.HasValue)
                    return null;

                // Despite its name, this local holds the high byte, the one FpcI_NrMt reports.
                Byte NrSm = Util.GetHiByte(FpcI.Value);
                if (NrSm >= 65)
                    return (Byte)(10 + (NrSm - 65));  //Hex 'A=41', 'B=42', 'C=43' => DEC '10','11','12' => Byte (A=10, B=11, C=12)
                else
                    return (Byte)(NrSm - 48);       //DEC Hex '0=30', '1=31', '2=32' => Byte (0=0, 1=1, 2=2)
            }
        }
        /// <summary>
        /// Applies the same letter-or-digit decoding to the low byte of FpcI, the byte FpcI_NrSm
        /// returns. For example, 0x41 ('A') yields 10 and 0x31 ('1') yields 1.
        /// </summary>
        public Byte? NrSm     //ASCII '0', '1'.. 'A'
        {
            get
            {
                if (!FpcI.HasValue)
                    return null;

                // Despite its name, this local holds the low byte, the one FpcI_NrSm reports.
                Byte NrMt = Util.GetLoByte(FpcI.Value);    //Number Of Modems,  ASCII '0', '1', Or 'A'
                if (NrMt >= 65)
                    return (Byte)(10 + (NrMt - 65));  //Hex 'A=41', 'B=42', 'C=43' => DEC '10','11','12' => Byte (A=10, B=11, C=12)
                else
                    return (Byte)(NrMt - 48);       //DEC Hex '0=30', '1=31', '2=32' => Byte (0=0, 1=1, 2=2)
            }
        }

        /// <summary>
        /// Register 2. Its whole 16-bit value is compared against the thresholds 513 (0x0201), 768
        /// (0x0300), 1024 (0x0400), 1025 (0x0401) and 1027 (0x0403). Setters and Parse both consult
        /// it, so it has to be stored before any version-gated register is written.
        /// </summary>
        private UInt16? _Vrsn;  //	0x3031  equals 12337  (0x30ff)
        public UInt16? Vrsn
        {
            get { return this._Vrsn; }
            set { this._Vrsn = value; }
        }
        /// <summary>
        /// Low byte of Vrsn; for 1027 (0x0403) the low byte is 3, for 1024 (0x0400) it is 0.
        /// </summary>
        public Byte? Vrsn_VrMn
        {
            get
            {
                if (!this.Vrsn.HasValue) return null;
                return Util.GetLoByte(this.Vrsn.Value);    //Minor revision number =>  MVI69EMNET-Chklst V1.02, V2.03, V5.02
            }
        }
        /// <summary>
        /// High byte of Vrsn, widened to Int32. The thresholds 1024, 1025 and 1027 all share high
        /// byte 4, so the gates elsewhere in the class differ only in the minor byte.
        /// </summary>
        public Int32? Vrsn_VrMj
        {
            get
            {
                if (!this.Vrsn.HasValue) return null;
                return Util.GetHiByte(this.Vrsn.Value);    //Major revision number =>  MVI69EMNET-Chklst V1.02, V2.03, V5.02
            }
        }

        private UInt16? _Rvsn;
        public UInt16? Rvsn                     
        {
            get { return this._Rvsn; }
            set { this._Rvsn = value; }
        }

        /// <summary>
        /// 32-bit value that Parse builds from registers 4 and 5, only when Vrsn is already known
        /// and the array is long enough to hold the element carrying the word-swap flag.
        /// </summary>
        private UInt32? _Srnr;
        public UInt32? Srnr
        {
            get { return this._Srnr; }
            set { this._Srnr = value; }
        }
         
        /// <summary>
        /// Register 6, a set of status flags. Each Istt_* getter returns one bit as a bool, or null
        /// when the register is absent.
        /// </summary>
        private UInt16? _Istt;
        public UInt16? Istt                     
        {
            get { return this._Istt; }
            set { this._Istt = value; }
        }
        /// <summary>
        /// Istt_Rlsd through Istt_Cold each read one fixed bit (0, 1, 4, 5, 6 and 7 in turn) with
        /// no version check; only the last three Istt getters depend on Vrsn.
        /// </summary>
        public Boolean? Istt_Rlsd       //Software Version
        {
            get
            {
                if (!Istt.HasValue)
                    return null;
                return Util.GetBIT(Istt.Value, 0); ;	//[Rlsd] Release Software Release (False/True), 0 = released software, 1 = development
            }
        }
        public Boolean? Istt_Cksm       //Software Integrity Healthy Bad
        {
            get
            {
                if (!Istt.HasValue)
                    return null;
                return Util.GetBIT(Istt.Value, 1); ; //[Cksm] Checksum Code Integrity (Healthy/Bad), 0 = bad	
            }
        }
        public Boolean? Istt_Offl       //Special Case MVI-69EMNET Z-Lv OR MVI-56EMNET R2.14 or R4.14
        {
            get
            {
                if (!Istt.HasValue)
                    return null;
                return Util.GetBIT(Istt.Value, 4); ; //[Offl] Offline If Port #0 is in SAPI-3 00 Online If Port #0 is in SAPI-3 10  01 Display Port #1 in SAPI-3 11, 0 = Hub Offline
            }
        }
        public Boolean? Istt_MsCf       //Switch Mode DIP switch (SW1-1)
        {
            get
            {
                if (!Istt.HasValue)
                    return null;
                return Util.GetBIT(Istt.Value, 5); ; //[MsCf] Mode Configuration, 0 = Config
            }
        }
        public Boolean? Istt_Pwup       //Power-Up State True Cold    Cold Start State True, Else Warm State MTCP-Chklst
        {
            get
            {
                if (!Istt.HasValue)
                    return null;
                return Util.GetBIT(Istt.Value, 6); ; //[Pwup] Powerup State, 0 = cold, 1 = warm	
            }
        }
        public Boolean? Istt_Cold       //Power-Up State True Cold    Cold Start State True, Else Warm State MTCP-Chklst
        {
            get
            {
                if (!Istt.HasValue)
                    return null;
                return Util.GetBIT(Istt.Value, 7); ; //[Cold] Cold Start State if True,  0 = cold, 1 = warm
            }
        }
        /// <summary>
        /// Reports bit 8 only while Vrsn is below 1025, so up to 0x0400. From 1025 on, and whenever
        /// Vrsn or Istt is missing, it returns null rather than false, which lets callers tell "not
        /// applicable" apart from "not set".
        /// </summary>
        public Boolean? Istt_HPsw
        {
            get
            {
                if (!this.Vrsn.HasValue)
                    return null;

                if (!this.Istt.HasValue)
                    return null;

                if (this.Vrsn.GetValueOrDefault() < 1025)   // MTCP-Chklst V1.01 =	0x0401	=	1025
                    return Util.GetBIT(this.Istt.Value, 8);    //Hardware Protection Switch installed and Enabled MTCP-Chklst V1.02

                return null;
            }
        }
        /// <summary>
        /// Reports bit 10 only for Vrsn 1027 (0x0403) and above. For Vrsn 1025 or 1026 it returns
        /// null even though Istt holds a value.
        /// </summary>
        public Boolean? Istt_WMLk
        {
            get
            {
                if (!this.Vrsn.HasValue)
                    return null;

                if (!this.Istt.HasValue)
                    return null;

                if (this.Vrsn.GetValueOrDefault() >= 1027)  //Min Version MTCP-Chklst V1.03	0x0403=1027
                    return Util.GetBIT(this.Istt.Value, 10);   //Bit Hex Write Multiple Register Lock-up detected MTCP-Chklst V1.02
 
                return null;
            }
        }

        /// <summary>
        /// Bit 11, gated exactly like Istt_WMLk: Vrsn must be 1027 or more, otherwise the result is
        /// null.
        /// </summary>
        public Boolean? Istt_Wdog
        {
            get
            {
                if (!this.Vrsn.HasValue)
                    return null;

                if (!this.Istt.HasValue)
                    return null;

                if (this.Vrsn.GetValueOrDefault() >= 1027)  //Min Version MTCP-Chklst V1.03 = 0x0403 = 1027
                    return Util.GetBIT(this.Istt.Value, 11);   //Bit Hex Consecutive Write_Multiple_Register Command Packets Exceeded MAX Write Window MTCP-Chklst V1.02
                         
                return null;
            }
        }

        /// <summary>
        /// Holds only the low byte of register 7 after Parse, so its values range from 0 to 255
        /// even though the type is 16-bit.
        /// </summary>
        private UInt16? _SlvZ;
        public UInt16? SlvZ                     
        {
            get { return this._SlvZ; }
            set { this._SlvZ = value; }
        }

        /// <summary>
        /// The calendar parts of the device clock (year through seconds) are stored as raw register
        /// values with no range checks. Wclk does not use them; it is computed from Wclk_Ts alone.
        /// </summary>
        private UInt16? _Wclk_Yr;
        public UInt16? Wclk_Yr
        {
            get { return this._Wclk_Yr; }
            set { this._Wclk_Yr = value; }
        }

        private UInt16? _Wclk_Mo;
        public UInt16? Wclk_Mo
        {
            get { return this._Wclk_Mo; }
            set { this._Wclk_Mo = value; }
        }

        private UInt16? _Wclk_Dy;
        public UInt16? Wclk_Dy
        {
            get { return this._Wclk_Dy; }
            set { this._Wclk_Dy = value; }
        }

        private UInt16? _Wclk_Hr;
        public UInt16? Wclk_Hr
        {
            get { return this._Wclk_Hr; }
            set { this._Wclk_Hr = value; }
        }

        private UInt16? _Wclk_Mn;
        public UInt16? Wclk_Mn
        {
            get { return this._Wclk_Mn; }
            set { this._Wclk_Mn = value; }
        }

        private UInt16? _Wclk_Sc;
        public UInt16? Wclk_Sc
        {
            get { return this._Wclk_Sc; }
            set { this._Wclk_Sc = value; }
        }

        /// <summary>
        /// 32-bit seconds value from registers 10 and 11. Parse fills it under the same conditions
        /// as Srnr: a known Vrsn, the next element present, and an array long enough for the
        /// swap-flag element.
        /// </summary>
        private UInt32? _Wclk_Ts;
        public UInt32? Wclk_Ts
        {
            get { return this._Wclk_Ts; }
            set { this._Wclk_Ts = value; }
        }
        /// <summary>
        /// Converts Wclk_Ts through Util.GetDateTime, and is null when no timestamp has been
        /// parsed.
        /// </summary>
        public Nullable<DateTime> Wclk
        {
            get
            {
                if (!this._Wclk_Ts.HasValue) return null;

                return Util.GetDateTime(this._Wclk_Ts.Value);
            }
        }

        /// <summary>
        /// Readable and writable only while Vrsn lies between 768 and 1024 (0x0300 to 0x0400).
        /// Outside that window the getter returns null and the setter drops the value without any
        /// error. Parse stores register 18 only at exactly 1024, so the lower versions in the
        /// window see a value only through this setter.
        /// </summary>
        private UInt16? _SAtr;
        public UInt16? SAtr
        {
            get
            {
                //                   R2.14            MTCP-Chklst                              not in           MDBS-3545
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn >= 768 && this.Vrsn < 1025)
                {
                    return this._SAtr;
                }
                return null;
            }
            set
            {
                // A write made before Vrsn is set is discarded, so assign or parse Vrsn first.
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn >= 768 && this.Vrsn < 1025)
                {
                    this._SAtr = value;
                }
            }
        }
        /// <summary>
        /// Port field taken with Util.GetBITS(value, 0, 4), matching the enum's BIT(0:4) layout. It
        /// is null whenever SAtr is null, which includes every Vrsn outside 768-1024.
        /// </summary>
        public Byte? SAtr_Port  //(V2.03) Server Attribute Port #	0x0-f
        {
            get
            {
                if (!this.SAtr.HasValue) return null;

                return (Byte)Util.GetBITS(this.SAtr.Value, 0, 4);
            }
        }
        /// <summary>
        /// Bits 4 through 7 are four independent access flags, each read on its own by Util.GetBIT
        /// and each null when SAtr is null.
        /// </summary>
        public Boolean? SAtr_AuVR //(V2.03) Allow read access from Remote Network Device Read 1=Allow, 0=Deny
        {
            get
            {
                if (!this.SAtr.HasValue) return null;

                return Util.GetBIT(this.SAtr.Value, 4);
            }
        }
        public Boolean? SAtr_AuVW //(V2.03) Allow write access from Remote Network Device [Write 1 = Allow, 0 = Deny
        {
            get
            {
                if (!this.SAtr.HasValue) return null;

                return Util.GetBIT(this.SAtr.Value, 5);
            }
        }
        public Boolean? SAtr_AuGR //(V2.03) Allow read access through General Messaging Ethernet General_R
        {
            get
            {
                if (!this.SAtr.HasValue) return null;

                return Util.GetBIT(this.SAtr.Value, 6);
            }
        }
        public Boolean? SAtr_AuGW //(V2.03) Allow write access through General Messaging Ethernet General_W_
        {
            get
            {
                if (!this.SAtr.HasValue) return null;

                return Util.GetBIT(this.SAtr.Value, 7);
            }
        }
        /// <summary>
        /// Two-bit swap field from bits 8-9; per the enum note, 0 means no swap and 3 means swap
        /// all. Its bit 0 feeds SAtr_Swap_SwpB and its bit 1 feeds SAtr_Swap_SwpW.
        /// </summary>
        public Byte? SAtr_Swap  //(V2.10) Setting server memory map to swab swap 1 and 0 bytes
        {
            get
            {
                if (!this.SAtr.HasValue) return null;

                return (Byte)Util.GetBITS(this.SAtr.Value, 8, 2);
            }
        }
        /// <summary>
        /// Reads bit 0 of the extracted two-bit field, which is bit 8 of SAtr itself.
        /// </summary>
        public Boolean? SAtr_Swap_SwpB //(V2.10) Immediate swap high byte and low byte.  This option applies to the MODBUS memory map
        {
            get
            {
                if (!this.SAtr_Swap.HasValue) return null;

                return Util.GetBIT((UInt16)this.SAtr_Swap.Value, 0);
            }
        }
        /// <summary>
        /// Reads bit 1 of the field, which is bit 9 of SAtr. Parse tests the same bit with mask 512
        /// on regValues[18] to pick the word order of 32-bit values when Vrsn is 1024.
        /// </summary>
        public Boolean? SAtr_Swap_SwpW //(V2.10) Immediate swap high word and low word. This option applies to the MODBUS memory map
        {
            get
            {
                if (!this.SAtr_Swap.HasValue) return null;

                return Util.GetBIT((UInt16)this.SAtr_Swap.Value, 1);
            }
        }
        /// <summary>
        /// Five-bit count taken from bits 10-14, so the largest value it can report is 31.
        /// </summary>
        public Byte? SAtr_NwCn  //(V2.10) Number of network connections currently in use
        {
            get
            {
                if (!this.SAtr.HasValue) return null;

                return (Byte)Util.GetBITS(this.SAtr.Value, 10, 5);
            }
        }
        /// <summary>
        /// One word-swap answer across firmware levels. For Vrsn exactly 1024 it reads SAtr bit 9,
        /// and for 1025 and above it reads CnAt bit 1. Every other case, including a missing Vrsn
        /// or a missing source register, gives false rather than null. The .Value calls run only
        /// after their source register passed its HasValue test, so the derived flag always has a
        /// value there.
        /// </summary>
        public Boolean bSwpW
        {
            get
            {
                if (!this.Vrsn.HasValue) return false;

                if (this.Vrsn.GetValueOrDefault() == 1024) //Network_General V2.10 0x0400
                {
                    if (!this.SAtr.HasValue) return false;

                    return this.SAtr_Swap_SwpW.Value;
                }
                else if (this.Vrsn.GetValueOrDefault() >= 1025)  //Network_General V2.11 0x0401, V2.03 0x00403
                {
                    if (!this.CnAt.HasValue) return false;

                    return this.CnAt_Swap_SwpW.Value;
                }
                return false;
            }
        }
        /// <summary>
        /// Byte-swap counterpart of bSwpW: SAtr bit 8 when Vrsn is 1024, CnAt bit 0 from 1025 on,
        /// and false in all other cases.
        /// </summary>
        public Boolean bSwpB
        {
            get
            {
                if (!this.Vrsn.HasValue) return false;

                if (this.Vrsn.GetValueOrDefault() == 1024) //Network_General V2.10 0x0400
                {
                    if (!this.SAtr.HasValue) return false;

                    return this.SAtr_Swap_SwpB.Value;
                }
                else if (this.Vrsn.GetValueOrDefault() >= 1025)   //Network_General V2.11 0x0401, V2.03 0x00403
                {
                    if (!this.CnAt.HasValue) return false;

                    return this.CnAt_Swap_SwpB.Value;
                }
                return false;
            }
        }

        /// <summary>
        /// Visible only for Vrsn 513 to 1024 (0x0201 to 0x0400), and the setter ignores writes
        /// outside that window. Parse fills it from register 20 only at Vrsn 1024, because from
        /// 1025 on the same register is parsed as CnAt.
        /// </summary>
        private UInt16? _PwdR;
        public UInt16? PwdR
        {
            get
            {
                //                   MDBS-2529        MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn >= 513 && this.Vrsn < 1025)
                {
                    return this._PwdR;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn >= 513 && this.Vrsn < 1025)
                {
                    this._PwdR = value;
                }
            }
        }

        /// <summary>
        /// Unlike PwdR there is no lower bound: any known Vrsn below 1025 exposes it. From 1025 on,
        /// register 21 is parsed as Onbr instead.
        /// </summary>
        private UInt16? _PwdW;
        public UInt16? PwdW
        {
            get
            {
                //                   MDBS-2529        MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._PwdW;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._PwdW = value;
                }
            }
        }

        /// <summary>
        /// Register 32 for versions up to 1024. At 1025 and above the same register is parsed as
        /// Cnxn, and this getter returns null.
        /// </summary>
        private UInt16? _NrnL;
        public UInt16? NrnL
        {
            get
            {
                //                   MDBS-2529        MTCP-Chklst       Network_General V1.4
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._NrnL;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._NrnL = value;
                }
            }
        }

        //MDBS-3545
        private UInt16? _Pswd;
        /// <summary>
        /// Exposed and writable only for Vrsn 1025 and above. No Parse case stores it, so its value
        /// comes only from this setter.
        /// </summary>
        public UInt16? Pswd
        {
            get
            {
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn >= 1025)
                {
                    return this._Pswd;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn >= 1025)
                {
                    this._Pswd = value;
                }
            }
        }

        /// <summary>
        /// Register 20 from Vrsn 1025 on. There is no setter, so only Parse can fill it. Parse also
        /// reads its bit 0 as the string byte-swap flag when the input array is too short to
        /// contain element 20.
        /// </summary>
        private UInt16? _CnAt;
        public UInt16? CnAt
        {
            get
            {
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn >= 1025)
                {
                    return this._CnAt;
                }
                return null;
            }
        }
        /// <summary>
        /// Two-bit field taken from bits 0-1. The SwpB and SwpW getters below read CnAt directly
        /// rather than this field, which gives the same two bits.
        /// </summary>
        public Byte? CnAt_Swap  //(v2.11) Setting server memory map to swab swap 1 and 0 bytes
        {
            get
            {
                if (!this.CnAt.HasValue) return null;

                return (Byte)Util.GetBITS(this.CnAt.Value, 0, 2);
            }
        }
        public Boolean? CnAt_Swap_SwpB //(v2.11) Immediate swap high byte and low byte.  This option applies to the MODBUS memory map
        {
            get
            {
                if (!this.CnAt.HasValue) return null;

                return Util.GetBIT(this.CnAt.Value, 0);
            }
        }
        public Boolean? CnAt_Swap_SwpW //(2.11) Immediate swap high word and low word. This option applies to the MODBUS memory map
        {
            get
            {
                if (!this.CnAt.HasValue) return null;

                return Util.GetBIT(this.CnAt.Value, 1);
            }
        }

        /// <summary>
        /// Register 21 from Vrsn 1025 on. It is read-only and filled only by Parse, and null for
        /// lower versions.
        /// </summary>
        private UInt16? _Onbr;
        public UInt16? Onbr
        {
            get
            {
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn >= 1025)
                {
                    return this._Onbr;
                }
                return null;
            }
        }

        /// <summary>
        /// String decoded from registers 22-29. With Vrsn unknown it returns an empty string, but
        /// with a known Vrsn below 1025 it returns null, so GetValue can hand back null for the
        /// SAtr.Otag tag.
        /// </summary>
        private String _Otag;
        public String Otag  //16 byte string
        {
            get
            {
                if (!this.Vrsn.HasValue) return string.Empty;
                if (this.Vrsn >= 1025)
                {
                    return this._Otag;
                }
                return null;
            }
        }

        /// <summary>
        /// 32-bit authority word from registers 30-31, available only for Vrsn 1025 and above.
        /// Every Auth_* getter goes through this property, so each of them also becomes null below
        /// that version.
        /// </summary>
        private UInt32? _Auth;
        public UInt32? Auth
        {
            get
            {
                if (!this.Vrsn.HasValue) return null;

                if (this.Vrsn >= 1025)
                {
                    return this._Auth;
                }
                return null;
            }
        }

        /// <summary>
        /// Follows the same rules as Otag: an empty string when Vrsn is unknown, null when it is
        /// below 1025, and otherwise the text Parse built from registers 33-47.
        /// </summary>
        private String _Onam;
        public String Onam  //16 byte string
        {
            get
            {
                if (!this.Vrsn.HasValue) return string.Empty;
                if (this.Vrsn >= 1025)
                {
                    return this._Onam;
                }
                return null;
            }
        }
        /// <summary>
        /// Each Auth_* getter returns the bit of Auth selected by its eAuth member. Lgin is bit 0,
        /// so an Auth of 0x00000001 makes this true and every other Auth flag false.
        /// </summary>
        public Boolean? Auth_Lgin   //Allow remote login to EIS [Logi]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Lgin);
            }
        }
                 
        public Boolean? Auth_Scrt  //Allow MODBUS Secret Registers [Secr]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Scrt);
            }
        }

        /// <summary>
        /// Bit 3. Bit 2 has no eAuth member, so there is no getter between Scrt and Anlz.
        /// </summary>
        public Boolean? Auth_Anlz  //File Transfer: read access [Anlz]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Anlz);
            }
        }
        public Boolean? Auth_Mfac  //Allow MODBUS Factory Configuration [Mfac]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Mfac);
            }
        }
        public Boolean? Auth_Prvg  //Allow MODBUS Privileged Registers [Prvg]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Prvg);
            }
        }
        public Boolean? Auth_Nstr  //Allow MODBUS Static Registers [Nstr]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Nstr);
            }
        }
        public Boolean? Auth_Alrm  //Allow MODBUS Alarm Registers [Alrm]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Alrm);
            }
        }

        public Boolean? Auth_Btch  //Allow MODBUS Batch Registers [Btch]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Btch);
            }
        }

        public Boolean? Auth_PrcC  //Allow MODBUS Process Registers [PrcC]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.PrcC);
            }
        }
        /// <summary>
        /// Bit 11. Bit 10 is skipped in eAuth, so PrcC (bit 9) is followed directly by this flag.
        /// </summary>
        public Boolean? Auth_Audt  ////Allow MODBUS Audit Registers [Audt]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Audt);
            }
        }
        public Boolean? Auth_FloC  //Allow MODBUS FLOCONTN Quick View Registers [FloC]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.FloC);
            }
        }
        public Boolean? Auth_Trbl  //Allow MODBUS Trouble Ton Registers [Trbl]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Trbl);
            }
        }
        public Boolean? Auth_Nron  //Allow MODBUS NorthEast Registers [Nron]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Nron);
            }
        }
         
        public Boolean? Auth_LgDl  //Allow MODBUS Analog Input Value Register [LgDl]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.LgDl);
            }
        }
        public Boolean? Auth_Logg  //Allow MODBUS Logging Registers [Logg]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Logg);
            }
        }

        /// <summary>
        /// Bit 19. Bit 18 has no eAuth member, so nothing sits between Logg (bit 17) and this flag.
        /// </summary>
        public Boolean? Auth_Tagg  //File Transfer: write access [Tagg]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Tagg);
            }
        }
        public Boolean? Auth_Msmt  //Allow MODBUS AG1613 Registers [Msmt]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Msmt);
            }
        }
        public Boolean? Auth_Ctrc  //Allow MODBUS Continuous Trace Registers [Ctrc]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Ctrc);
            }
        }
        public Boolean? Auth_Rkiv  //Allow MODBUS Archive Log Registers [Rkiv]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Rkiv);
            }
        }
        public Boolean? Auth_SlvV  //Allow MODBUS Slave-V2 Registers [SlvV]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.SlvV);
            }
        }
        public Boolean? Auth_SeLm  //Allow MODBUS SELECTOR Registers [SeLm]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.SeLm);
            }
        }
        public Boolean? Auth_SrCm  //Allow MODBUS Search Command Registers [SrCm]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.SrCm);
            }
        }
        public Boolean? Auth_Ntwk  //Allow MODBUS Network Port Registers [Ntwk]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Ntwk);
            }
        }
        public Boolean? Auth_Plnt  //Allow MODBUS AGA-Plant Registers [Plnt]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Plnt);
            }
        }
        /// <summary>
        /// Bit 29. Bit 28 has no member, so Plnt (bit 27) is the flag just below.
        /// </summary>
        public Boolean? Auth_OpLs  //Mapping Area Archive Log Oplist Status [OpLs]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.OpLs);
            }
        }
        public Boolean? Auth_Rset  //File Transfer: recursive access [Rset]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Rset);
            }
        }
        /// <summary>
        /// Bit 31, the top bit of the word; an Auth of 0x80000000 makes only this flag true.
        /// </summary>
        public Boolean? Auth_Admn  ////File Transfer: supervisor access [Admn]}
        {
            get
            {
                if (!Auth.HasValue)
                    return null;

                return Util.GetBIT(Auth.Value, (byte)eAuth.Admn);
            }
        }

        /// <summary>
        /// Register 32 from Vrsn 1025 on. It is read-only and filled only by Parse; below 1025 the
        /// same register feeds NrnL.
        /// </summary>
        private UInt16? _Cnxn;
        public UInt16? Cnxn
        {
            get
            {
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn >= 1025)
                {
                    return this._Cnxn;
                }
                return null;
            }
        }
        /// <summary>
        /// Low byte of Cnxn; for a raw 0x0203 this is 3, and Cnxn_Prt1 is 2.
        /// </summary>
        public Byte? Cnxn_NwC1  //Active Connections
        {
            get
            {
                if (!this.Cnxn.HasValue) return null;

                return Util.GetLoByte(this.Cnxn.Value);   
            }
        }
        /// <summary>
        /// High byte of Cnxn, taken by Util.GetHiByte; null whenever Cnxn is null, which includes
        /// every Vrsn below 1025.
        /// </summary>
        public Byte? Cnxn_Prt1  //Active Ports
        {
            get
            {
                if (!this.Cnxn.HasValue) return null;

                return Util.GetHiByte(this.Cnxn.Value);    
            }
        }
         
        /// <summary>
        /// Event slot at register 90. It is readable and writable for any known Vrsn below 1025,
        /// while Parse stores it only at exactly 1024. The slots EvAb01 through EvAb09 repeat this
        /// pattern at registers 91-99.
        /// </summary>
        private UInt16? _EvAb00;
        public UInt16? EvAb00
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb00;
                }
                return null;
            }
            set
            {
                // As with the other version-gated setters, a value written before Vrsn is known is
                // dropped.
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb00 = value;
                }
            }
        }

        
        private UInt16? _EvAb01;
        public UInt16? EvAb01
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb01;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb01 = value;
                }
            }
        }
        
        private UInt16? _EvAb02;
        public UInt16? EvAb02
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb02;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb02 = value;
                }
            }
        }
               
        private UInt16? _EvAb03;
        public UInt16? EvAb03
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb03;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb03 = value;
                }
            }
        }

        private UInt16? _EvAb04;
        public UInt16? EvAb04
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb04;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb04 = value;
                }
            }
        }

        private UInt16? _EvAb05;
        public UInt16? EvAb05
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb05;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb05 = value;
                }
            }
        }

        private UInt16? _EvAb06;
        public UInt16? EvAb06
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb06;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb06 = value;
                }
            }
        }

        private UInt16? _EvAb07;
        public UInt16? EvAb07
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb07;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb07 = value;
                }
            }
        }

        private UInt16? _EvAb08;
        public UInt16? EvAb08
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb08;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb08 = value;
                }
            }
        }

        private UInt16? _EvAb09;
        /// <summary>
        /// Last register of the block, number 99, which equals MdVfSize - 1.
        /// </summary>
        public UInt16? EvAb09
        {
            get
            {
                //                   MDBS-2529       MTCP-Chklst
                if (!this.Vrsn.HasValue) return null;
                if (this.Vrsn < 1025)
                {
                    return this._EvAb09;
                }
                return null;
            }
            set
            {
                if (!this.Vrsn.HasValue) return;
                if (this.Vrsn < 1025)
                {
                    this._EvAb09 = value;
                }
            }
        }
        #endregion

        #region Parse

        /// <summary>
        /// Copies registers into fields, treating regValues[i] as register startAddress + i. It
        /// returns false without logging when the start lies outside 0-99, and false after logging
        /// when anything throws, for example on a null array; fields assigned before the exception
        /// keep their new values. An empty array returns true and changes nothing. Registers not in
        /// the array keep their previous values, so several calls can build up one snapshot as long
        /// as Vrsn arrives first.
        /// </summary>
        public bool Parse(int startAddress, UInt16[] regValues)
        {
            bool bStatus = false;
            try
            {
                // Only the start is checked. A long array simply runs past register 99, and those
                // elements match no case.
                if (startAddress < 0 || startAddress >= MdVfSize) { return false; }
                                
                // Count() is the LINQ extension, so a null regValues throws ArgumentNullException
                // here, and the catch below logs it.
                for (int ctrl = 0; ctrl < regValues.Count(); ctrl++)
                {
                    // adr is the absolute register number that every switch matches on, while ctrl
                    // stays the array index used to fetch elements.
                    int adr = startAddress + ctrl;
                    switch (adr)
                    {
                        case (int)eMdVf.aFpcG:
                            this._FpcG = regValues[ctrl];
                            break;
                        case (int)eMdVf.aFpcI:
                            this._FpcI = regValues[ctrl];
                            break;
                        // Vrsn is stored as soon as its element is reached, and later iterations
                        // of the same loop already see it. That is why a call starting at 0 can
                        // apply version-gated rules to registers after 2.
                        case (int)eMdVf.aVrsn:
                            this._Vrsn = regValues[ctrl];
                            break;
                        case (int)eMdVf.aRvsn:
                            this._Rvsn = regValues[ctrl];
                            break;
                        // Needs the next element for the second word, a known Vrsn, and the array
                        // element that carries the word-swap flag; if any is missing, Srnr keeps
                        // its old value. The flag is looked up by array index (18 or 20), not by
                        // register number, so it lines up with SAtr or CnAt only when startAddress
                        // is 0.
                        case (int)eMdVf.aSrnr:
                            if (ctrl + 1 < regValues.Count<UInt16>())
                            {
                                if (this.Vrsn != null)
                                {
                                    if (this.Vrsn == 1024)  
                                    {
                                        // With Vrsn 1024 the array needs at least 19 elements. For
                                        // example, a 12-element read starting at 0 holds registers
                                        // 4 and 5 but still leaves Srnr unset.
                                        if (regValues.Count() > 18) //MODBUS-2529 Hex Endian Swap
                                        {
                                            // Mask 512 is bit 9, the upper Swap bit of SAtr when
                                            // element 18 is register 18. Util.GetUInt32 receives
                                            // the following register first, then this register,
                                            // then the flag.
                                            bool ByteSwap = (regValues[18] & 512) > 0;
                                            this._Srnr = Util.GetUInt32(ByteSwap, regValues[ctrl + 1], regValues[ctrl]);
                                        }
                                    }
                                    else
                                    if (regValues.Count() > 20) //MDBS-3545 Network General
                                    {
                                        // For every Vrsn other than 1024, including values below
                                        // it, the flag is bit 1 (mask 2) of element 20. With
                                        // startAddress 0 that element is CnAt's word-swap bit, and
                                        // the array must hold at least 21 elements.
                                        bool ByteSwap = (regValues[20] & 2) > 0;
                                        this._Srnr = Util.GetUInt32(ByteSwap, regValues[ctrl + 1], regValues[ctrl]);
                                    }
                                }
                            }
                            break;
                  
                        case (int)eMdVf.aIstt:
                            this._Istt = regValues[ctrl];
                            break;

                        case (int)eMdVf.aSlvZ:
                            // The high byte is discarded, and the cast widens the byte back to the
                            // field's UInt16.
                            this._SlvZ = (UInt16)Util.GetLoByte(regValues[ctrl]);
                            break;

                        case (int)eMdVf.aWclk_Yr:
                            this._Wclk_Yr = regValues[ctrl];
                            break;
                        case (int)eMdVf.aWclk_Mo:
                            this._Wclk_Mo = regValues[ctrl];
                            break;
                        case (int)eMdVf.aWclk_Dy:
                            this._Wclk_Dy = regValues[ctrl];
                            break;
                        case (int)eMdVf.aWclk_Hr:
                            this._Wclk_Hr = regValues[ctrl];
                            break;
                        case (int)eMdVf.aWclk_Mn:
                            this._Wclk_Mn = regValues[ctrl];
                            break;
                        case (int)eMdVf.aWclk_Sc:
                            this._Wclk_Sc = regValues[ctrl];
                            break;
                        // Uses the same two-register assembly and swap-flag rules as Srnr, with
                        // this register and the next one forming the 32-bit seconds count.
                        case (int)eMdVf.aWclk_Ts:
                            if (ctrl + 1 < regValues.Count<UInt16>())
                            {
                                if (this.Vrsn != null)
                                {
                                    if (this.Vrsn == 1024)
                                    {
                                        if (regValues.Count() > 18) //MODBUS-2529 Hex Endian Swap
                                        {
                                            bool ByteSwap = (regValues[18] & 512) > 0;
                                            this._Wclk_Ts = Util.GetUInt32(ByteSwap, regValues[ctrl + 1], regValues[ctrl]);

                                        }
                                    }
                                    else
                                    if (regValues.Count() > 20) //MDBS-3545 Network General
                                    {
                                        bool ByteSwap = (regValues[20] & 2) > 0;
                                        this._Wclk_Ts = Util.GetUInt32(ByteSwap, regValues[ctrl + 1], regValues[ctrl]);
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    // Second match for the same element, covering registers whose meaning depends
                    // on Vrsn. It runs after the first switch, so a Vrsn stored in this very
                    // iteration already applies.
                    if (this.Vrsn != null)
                    {
                        // Exactly 1024 only. Values such as 768 or 1000 skip this group even
                        // though the matching getters and setters accept them.
                        if (this.Vrsn.GetValueOrDefault() == 1024) //V1.02
                        {
                            switch (adr)
                            {
                                case (int)eMdVf.aSAtr:
                                    this._SAtr = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aPwdR:
                                    this._PwdR = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aPwdW:
                                    this._PwdW = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aNrnL:
                                    this._NrnL = regValues[ctrl];
                                    break;

                                case (int)eMdVf.aEvAb00:
                                    this._EvAb00 = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aEvAb01:
                                    this._EvAb01 = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aEvAb02:
                                    this._EvAb02 = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aEvAb03:
                                    this._EvAb03 = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aEvAb04:
                                    this._EvAb04 = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aEvAb05:
                                    this._EvAb05 = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aEvAb06:
                                    this._EvAb06 = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aEvAb07:
                                    this._EvAb07 = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aEvAb08:
                                    this._EvAb08 = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aEvAb09:
                                    this._EvAb09 = regValues[ctrl];
                                    break;

                                default:
                                    break;
                            }
                        }

                        // The 1025-and-above group. It and the exactly-1024 group never both run
                        // for one element, so registers 20, 21 and 32 each go to one field.
                        if (this.Vrsn.GetValueOrDefault() >= 1025) //0x0401
                        {
                            switch (adr)
                            {
                                case (int)eMdVf.aCnAt:
                                    this._CnAt = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aOnbr:
                                    this._Onbr = regValues[ctrl];
                                    break;
                                case (int)eMdVf.aOtag:
                                    #region Otag
                                    // Eight registers are read from the name start, when all
                                    // eight are in the array.
                                    int ucount = 8;
                                    if ((ctrl + ucount) <= regValues.Count<ushort>())
                                    {
                                        // Bit 0 of element 20, or of CnAt in a shorter run, selects
                                        // the byte swap for strings. This is a different bit from
                                        // the one used for the 32-bit values.
                                        bool ByteSwap = (regValues.Count() > 20) ? (regValues[20] & 1) > 0 : (this._CnAt.GetValueOrDefault() & 1) > 0;

                                        // Vrsn.Value is read safely here because this block runs
                                        // only when Vrsn is 1025 or more. GetString receives the
                                        // version, the swap flag, the register count and the start
                                        // index into the shared array.
                                        this._Otag = Util.GetString(this._Vrsn.Value, ByteSwap, ucount, ctrl, regValues);
                                    }
                                    #endregion
                                    break;


                                // Needs the following element and an array long enough to include
                                // element 20, whose bit 1 (mask 2) sets the word order. With
                                // startAddress 0 that element is CnAt, which the loop parsed
                                // earlier.
                                case (int)eMdVf.aAuth:
                                    if ((ctrl + 1) < regValues.Count<ushort>() && regValues.Count() > 20) //MDBS-3545 Network General
                                    {
                                        bool ByteSwap = (regValues[20] & 2) > 0;
                                        this._Auth = Util.GetUInt32(ByteSwap, regValues[ctrl + 1], regValues[ctrl]);

                                    }
                                    break;
                                case (int)eMdVf.aCnxn:
                                    // At this version level register 32 goes here, not to NrnL.
                                    this._Cnxn = regValues[ctrl];
                                    break;

                                case (int)eMdVf.aOnam:
                                    #region Onam
                                    // The run covers 15 registers, adr through adr + 14, and must
                                    // fit entirely in the array, otherwise Onam keeps its old
                                    // value. The byte-swap flag follows the same rule as for Otag:
                                    // element 20 when present, else CnAt.
                                    int Ocount = 15;
                                    if ((ctrl + Ocount) <= regValues.Count<ushort>())
                                    {
                                        bool ByteSwap = (regValues.Count() > 20) ? (regValues[20] & 1) > 0 : (this._CnAt.GetValueOrDefault() & 1) > 0;

                                        this._Onam = Util.GetString(this._Vrsn.Value, ByteSwap, Ocount, ctrl, regValues);
                                    }
                                    #endregion
                                    break;                                
                                default:
                                    break;
                            }
                        }
                    }
                }
                // Reached only when the loop finished without an exception. A valid start whose
                // elements match no case still counts as success.
                bStatus = true;
            }
            catch (Exception ex)
            {
                // This method-name string identifies the source of the entry in the exception log.
                String StrMethod = "OBRITO.MdVf.Parse()";
                ExceptionLog.AddExceptionLog(ex, StrMethod);
                bStatus = false;
            }
            return bStatus;
        }
        #endregion

        #region GetValue

        /// <summary>
        /// Looks up one value by tag name and returns it as text. A recognised tag returns true
        /// even when the value is absent, giving an empty string. An unknown tag, a null tag or an
        /// exception returns false with an empty string. Tags are compared case-sensitively with
        /// ==, and values are read through the version-gated properties, so the same tag can give
        /// text or an empty string depending on Vrsn.
        /// </summary>
        public bool GetValue(string tag, out String value)
        {

            // Never set to true. Recognised tags return from their own branch, so bStatus only
            // carries the false result for unmatched tags and exceptions.
            bool bStatus = false;
            // The out value starts empty, so a caller sees an empty string whenever false comes
            // back.
            value = String.Empty;
            try
            {
                if (tag == "DateTime")
                {
                    // The format uses the current culture, so each ':' becomes that culture's time
                    // separator.
                    value = MdVfDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    return true;
                }
                else if (tag == "ISO-8601")
                {
                    // 'T' and 'Z' are not custom format specifiers, so they are copied as literal
                    // characters, and the Z is written whatever the DateTime's Kind is.
                    value = MdVfDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");
                    return true;
                }

                else if (tag == "Date")
                {
                    value = MdVfDateTime.ToString("yyyy-MM-dd");
                    return true;
                }
                else if (tag == "Time")
                {
                    value = MdVfDateTime.ToString("HH:mm:ss");
                    return true;
                }

                else if (tag == "FpcG")
                {
                    // Nullable ToString prints the underlying number in decimal, so a register of
                    // 0x0101 reads back as "257".
                    value = (this.FpcG.HasValue) ? this.FpcG.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "FpcG.Ptfm")
                {
                    value = (this.FpcG_Ptfm.HasValue) ? this.FpcG_Ptfm.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "FpcG.ApCl")
                {
                    value = (this.FpcG_ApCl.HasValue) ? this.FpcG_ApCl.ToString() : string.Empty;
                    return true;
                }

                else if (tag == "FpcI")
                {
                    value = (this.FpcI.HasValue) ? this.FpcI.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "FpcI.NrSm")
                {
                    value = (this.FpcI_NrSm.HasValue) ? this.FpcI_NrSm.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "FpcI.NrMt")
                {
                    value = (this.FpcI_NrMt.HasValue) ? this.FpcI_NrMt.ToString() : string.Empty;
                    return true;
                }
                

                else if (tag == "Vrsn")
                {
                    // Prints the whole 16-bit version as one number, for example 1024 for 0x0400;
                    // the Vrsn.VrMj and Vrsn.VrMn tags give the two bytes separately.
                    value = (this.Vrsn.HasValue) ? this.Vrsn.ToString() : string.Empty;
                    return true;
                }
                //Vrsn_VrMn
                else if (tag == "Vrsn.VrMn")
                {
                    value = (this.Vrsn_VrMn.HasValue) ? this.Vrsn_VrMn.ToString() : string.Empty;
                    return true;
                }
                //Vrsn_VrMj
                else if (tag == "Vrsn.VrMj")
                {
                    value = (this.Vrsn_VrMj.HasValue) ? this.Vrsn_VrMj.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Rvsn")
                {
                    value = (this.Rvsn.HasValue) ? this.Rvsn.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Srnr")
                {
                    value = (this.Srnr.HasValue) ? this.Srnr.ToString() : string.Empty;
                    return true;
                }
                
           
                else if (tag == "Istt")
                {
                    value = (this.Istt.HasValue) ? this.Istt.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Istt.Rlsd")
                {
                    // Boolean flags print as "True" or "False", and as an empty string when Istt
                    // is absent.
                    value = (this.Istt_Rlsd.HasValue) ? this.Istt_Rlsd.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Istt.Cksm")
                {
                    value = (this.Istt_Cksm.HasValue) ? this.Istt_Cksm.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Istt.Offl")
                {
                    value = (this.Istt_Offl.HasValue) ? this.Istt_Offl.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Istt.MsCf")
                {
                    value = (this.Istt_MsCf.HasValue) ? this.Istt_MsCf.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Istt.Pwup")
                {
                    value = (this.Istt_Pwup.HasValue) ? this.Istt_Pwup.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Istt.Cold")
                {
                    value = (this.Istt_Cold.HasValue) ? this.Istt_Cold.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Istt.HPsw")
                {
                    // Istt.HPsw, Istt.WMLk and Istt.Wdog give an empty string, not "False", when
                    // the stored Vrsn makes the bit inapplicable.
                    value = (this.Istt_HPsw.HasValue) ? this.Istt_HPsw.ToString() : string.Empty;
                    return true;
                }

                else if (tag == "Istt.WMLk")
                {
                    value = (this.Istt_WMLk.HasValue) ? this.Istt_WMLk.ToString() : string.Empty;
                    return true;
                }

                else if (tag == "Istt.Wdog")
                {
                    value = (this.Istt_Wdog.HasValue) ? this.Istt_Wdog.ToString() : string.Empty;
                    return true;
                }

                else if (tag == "SlvZ")
                {
                    // Prints only the low byte of register 7, since that is all Parse stored.
                    value = (this.SlvZ.HasValue) ? this.SlvZ.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Wclk.Ts")
                {
                    value = (this.Wclk_Ts.HasValue) ? this.Wclk_Ts.ToString() : string.Empty;
                    return true;
                }

                else if (tag == "Wclk.Yr")
                {
                    value = (this.Wclk_Yr.HasValue) ? this.Wclk_Yr.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Wclk.Mo")
                {
                    value = (this.Wclk_Mo.HasValue) ? this.Wclk_Mo.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Wclk.Dy")
                {
                    value = (this.Wclk_Dy.HasValue) ? this.Wclk_Dy.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Wclk.Hr")
                {
                    value = (this.Wclk_Hr.HasValue) ? this.Wclk_Hr.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Wclk.Mn")
                {
                    value = (this.Wclk_Mn.HasValue) ? this.Wclk_Mn.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Wclk.Sc")
                {
                    value = (this.Wclk_Sc.HasValue) ? this.Wclk_Sc.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "Wclk")
                {
                    // Tests Wclk_Ts but formats Wclk, the value Util.GetDateTime returns. The
                    // pattern gives a four-digit year, the culture's abbreviated month name and a
                    // two-digit day, then a space and six time digits with no separators.
                    value = (this.Wclk_Ts.HasValue) ? this.Wclk.Value.ToString("yyyyMMMdd HHmmss") : string.Empty;
                    return true;
                }

                else if (tag == "SAtr") //V2.10
                {
                    // All SAtr.* tags in this group give empty text unless Vrsn is between 768 and
                    // 1024, because they read through the SAtr getter.
                    value = (this.SAtr.HasValue) ? this.SAtr.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Port") //V2.10
                {
                    value = (this.SAtr_Port.HasValue) ? this.SAtr_Port.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.AuVR") //V2.10
                {
                    value = (this.SAtr_AuVR.HasValue) ? this.SAtr_AuVR.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.AuVW") //V2.10
                {
                    value = (this.SAtr_AuVW.HasValue) ? this.SAtr_AuVW.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.AuGR") //V2.10
                {
                    value = (this.SAtr_AuGR.HasValue) ? this.SAtr_AuGR.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.AuGW") //V2.10
                {
                    value = (this.SAtr_AuGW.HasValue) ? this.SAtr_AuGW.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Swap") //V2.10
                {
                    value = (this.SAtr_Swap.HasValue) ? this.SAtr_Swap.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.NwCn") //V2.10
                {
                    value = (this.SAtr_NwCn.HasValue) ? this.SAtr_NwCn.ToString() : string.Empty;
                    return true;
                }

                else if (tag == "PwdR") //MDBS-2529
                {
                    // PwdR is empty outside Vrsn 513-1024, while PwdW and NrnL are empty unless
                    // Vrsn is known and below 1025.
                    value = (this.PwdR.HasValue) ? this.PwdR.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "PwdW") //MDBS-2529
                {
                    value = (this.PwdW.HasValue) ? this.PwdW.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "NrnL") //MDBS-2529
                {
                    value = (this.NrnL.HasValue) ? this.NrnL.ToString() : string.Empty;
                    return true;
                }
            
                else if (tag == "EvAb[00]") //MDBS-2529
                {
                    // Event tags use a bracketed two-digit index, EvAb[00] to EvAb[09], and give
                    // empty text for Vrsn 1025 and above.
                    value = (this.EvAb00.HasValue) ? this.EvAb00.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "EvAb[01]") //MDBS-2529
                {
                    value = (this.EvAb01.HasValue) ? this.EvAb01.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "EvAb[02]") //MDBS-2529
                {
                    value = (this.EvAb02.HasValue) ? this.EvAb02.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "EvAb[03]") //MDBS-2529
                {
                    value = (this.EvAb03.HasValue) ? this.EvAb03.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "EvAb[04]") //MDBS-2529
                {
                    value = (this.EvAb04.HasValue) ? this.EvAb04.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "EvAb[05]") //MDBS-2529
                {
                    value = (this.EvAb05.HasValue) ? this.EvAb05.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "EvAb[06]") //MDBS-2529
                {
                    value = (this.EvAb06.HasValue) ? this.EvAb06.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "EvAb[07]") //MDBS-2529
                {
                    value = (this.EvAb07.HasValue) ? this.EvAb07.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "EvAb[08]") //MDBS-2529
                {
                    value = (this.EvAb08.HasValue) ? this.EvAb08.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "EvAb[09]") //MDBS-2529
                {
                    value = (this.EvAb09.HasValue) ? this.EvAb09.ToString() : string.Empty;
                    return true;
                }

                else if (tag == "SAtr.Pswd") //MDBS-3545
                {
                    // Values from the 1025-and-above group carry an "SAtr." prefix in their tag
                    // names even though they do not read the SAtr register.
                    value = (this.Pswd.HasValue) ? this.Pswd.ToString() : string.Empty;
                    return true;
                }
               
                else if (tag == "SAtr.CnAt") //V2.11
                {
                    value = (this.CnAt.HasValue) ? this.CnAt.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.CnAt.Swap") //V2.11
                {
                    value = (this.CnAt_Swap.HasValue) ? this.CnAt_Swap.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.CnAt.Swap.SwpB") //V2.11
                {
                    value = (this.CnAt_Swap_SwpB.HasValue) ? this.CnAt_Swap_SwpB.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.CnAt.Swap.SwpW") //V2.11
                {
                    value = (this.CnAt_Swap_SwpW.HasValue) ? this.CnAt_Swap_SwpW.ToString() : string.Empty;
                    return true;
                }

                else if (tag == "SAtr.Onbr") //V2.11
                {
                    value = (this.Onbr.HasValue) ? this.Onbr.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Otag") //V2.11
                {
                    // Otag is returned as it stands, without a HasValue test, so the result can be
                    // empty or null depending on Vrsn.
                    value = this.Otag;
                    return true;
                }

                else if (tag == "SAtr.Auth") //V2.11
                {
                    // Auth prints as one decimal 32-bit number; for example 0x80000001 prints as
                    // "2147483649".
                    value = (this.Auth.HasValue) ? this.Auth.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Lgin") //V2.11
                {
                    value = (this.Auth_Lgin.HasValue) ? this.Auth_Lgin.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Scrt") //V2.11
                {
                    value = (this.Auth_Scrt.HasValue) ? this.Auth_Scrt.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Anlz") //V2.11
                {
                    value = (this.Auth_Anlz.HasValue) ? this.Auth_Anlz.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Mfac") //V2.11
                {
                    value = (this.Auth_Mfac.HasValue) ? this.Auth_Mfac.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Prvg") //V2.11
                {
                    value = (this.Auth_Prvg.HasValue) ? this.Auth_Prvg.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Nstr") //V2.11
                {
                    value = (this.Auth_Nstr.HasValue) ? this.Auth_Nstr.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Alrm") //V2.11
                {
                    value = (this.Auth_Alrm.HasValue) ? this.Auth_Alrm.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Btch") //V2.11
                {
                    value = (this.Auth_Btch.HasValue) ? this.Auth_Btch.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.PrcC") //V2.11
                {
                    value = (this.Auth_PrcC.HasValue) ? this.Auth_PrcC.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Audt") //V2.11
                {
                    value = (this.Auth_Audt.HasValue) ? this.Auth_Audt.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.FloC") //V2.11
                {
                    value = (this.Auth_FloC.HasValue) ? this.Auth_FloC.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Trbl") //V2.11
                {
                    value = (this.Auth_Trbl.HasValue) ? this.Auth_Trbl.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Nron") //V2.11
                {
                    value = (this.Auth_Nron.HasValue) ? this.Auth_Nron.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.LgDl") //V2.11
                {
                    value = (this.Auth_LgDl.HasValue) ? this.Auth_LgDl.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Logg") //V2.11
                {
                    value = (this.Auth_Logg.HasValue) ? this.Auth_Logg.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Tagg") //V2.11
                {
                    value = (this.Auth_Tagg.HasValue) ? this.Auth_Tagg.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Msmt") //V2.11
                {
                    value = (this.Auth_Msmt.HasValue) ? this.Auth_Msmt.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Ctrc") //V2.11
                {
                    value = (this.Auth_Ctrc.HasValue) ? this.Auth_Ctrc.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Rkiv") //V2.11
                {
                    value = (this.Auth_Rkiv.HasValue) ? this.Auth_Rkiv.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.SlvV") //V2.11
                {
                    value = (this.Auth_SlvV.HasValue) ? this.Auth_SlvV.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.SeLm") //V2.11
                {
                    value = (this.Auth_SeLm.HasValue) ? this.Auth_SeLm.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.SrCm") //V2.11
                {
                    value = (this.Auth_SrCm.HasValue) ? this.Auth_SrCm.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Ntwk") //V2.11
                {
                    value = (this.Auth_Ntwk.HasValue) ? this.Auth_Ntwk.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Plnt") //V2.11
                {
                    value = (this.Auth_Plnt.HasValue) ? this.Auth_Plnt.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.OpLs") //V2.11
                {
                    value = (this.Auth_OpLs.HasValue) ? this.Auth_OpLs.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Rset") //V2.11
                {
                    value = (this.Auth_Rset.HasValue) ? this.Auth_Rset.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Auth.Admn") //V2.11
                {
                    value = (this.Auth_Admn.HasValue) ? this.Auth_Admn.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Cnxn") //V2.11		 				 
                {
                    // Prints the whole register; the NwC1 and Prt1 tags give its low and high
                    // bytes.
                    value = (this.Cnxn.HasValue) ? this.Cnxn.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Cnxn.NwC1") //V2.11
                {
                    value = (this.Cnxn_NwC1.HasValue) ? this.Cnxn_NwC1.ToString() : string.Empty;
                    return true;
                }
                else if (tag == "SAtr.Cnxn.Prt1") //V2.11
                {
                    value = (this.Cnxn_Prt1.HasValue) ? this.Cnxn_Prt1.ToString() : string.Empty;
                    return true;
                }

                else if (tag == "SAtr.Onam") //V2.11
                {
                    // Like Otag, Onam is passed through directly and may be null when Vrsn is
                    // below 1025.
                    value = this.Onam;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The tag is added to the logged method name so the failing lookup can be
                // identified.
                String StrMethod = "OBRITO.MdVf.GetValue(" + tag + ")";
                ExceptionLog.AddExceptionLog(ex, StrMethod);
                bStatus = false;
            }
            // False here means either that no branch matched or that the catch ran. In both cases
            // the out value is still empty, because every branch assigns it only after its right
            // side evaluated without throwing.
            return bStatus;
        }
        #endregion

        #endregion

    }
        
}
