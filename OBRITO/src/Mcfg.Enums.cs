namespace OBRITO
{
    using System.ComponentModel;

    public partial class Mcfg
    {
        // meter design - dome temperature type
        public enum eDmtT
        {
            // none or unknown
            [Description("")]
            None = 0x0,

            // solartron 7800 series dome temperature type
            [Description("solartron 78xx series")]
            So78 = 0x1,

            // solartron 1762 series dome temperature type
            [Description("solartron 1762 series")]
            So17 = 0x2,

            // ugc series dome temperature type
            [Description("ugc series")]
            Ugcc = 0x3,
        }

        // meter configuration
        public enum eMcfg
        {
            /// <summary>
            /// aMtr1 and aMstt share position 0, so converting 0 back to an eMcfg name yields only
            /// one of them; compare by value, not by name.
            /// </summary>
            aMtr1 = 0,
            aMstt = 0,
            /// <summary>
            /// Positions are gaps between neighbours, not field sizes: most settings take two
            /// positions, aAcS0 takes one, and aClbA to aClbM also take one.
            /// </summary>
            aAcS0 = 1,
            aMSgl = 2,
            aClbA = 4,
            aClbM = 5,
            aRkSl_Dy = 6,
            aRkSl_Hr = 7,
            aCkAM = 9,
            aMaRT = 10,
            aMalm = 12,
            /// <summary>
            /// The aLgAl_ entries are consecutive single positions in the same order as the aIscM_
            /// blocks (DifP is absent here), ending at aLgAl_PlsC = 19, just before aMtag = 20.
            /// </summary>
            aLgAl_PriI = 14,
            aLgAl_Temp = 15,
            aLgAl_Pres = 16,
            aLgAl_DnsF = 17,
            aLgAl_Wtrc = 18,
            aLgAl_PlsC = 19,

            // meter - tag
            aMtag = 20,

            // meter - class - meter type
            aMcls_Mtyp = 28,

            // meter - class - product group
            aMcls_PrdG = 29,

            // unit configuration - preset inputs
            aUnCf_Pi = 30,

            // unit configuration - mass units selector
            aUnCf_Ms = 31,

            // unit configuration - energy units selector
            aUnCf_Eg = 32,

            // unit configuration - volume units selector
            aUnCf_Vl = 33,

            // end of period - day
            aEopd_Dy = 36,

            // end of period - hour
            aEopd_Hr = 37,

            /// <summary>
            /// aTspw and aSmpP each take one position; aMopA and aMopC that follow each take two.
            /// </summary>
            aTspw = 38,

            aSmpP = 39,

            aMopA = 40,

            aMopC = 42,

            /// <summary>
            /// Each input (DifP, Temp, Pres, DnsF, Wtrc) is a block of eight two-position settings,
            /// 16 positions in all. For example, DifP spans 44 to 59 and Temp starts at 60. Adding
            /// a setting to a block moves every later offset.
            /// </summary>
            aIscM_DifP_XmtL = 44,
            aIscM_DifP_XmtH = 46,
            aIscM_DifP_RngL = 48,
            aIscM_DifP_RngH = 50,
            aIscM_DifP_ThrL = 52,
            aIscM_DifP_ThrH = 54,
            aIscM_DifP_Opts = 56,
            aIscM_DifP_Calb = 58,
            /// <summary>
            /// Temp block: 60 + 16 = 76, which is where the Pres block starts.
            /// </summary>
            aIscM_Temp_XmtL = 60,
            aIscM_Temp_XmtH = 62,
            aIscM_Temp_RngL = 64,
            aIscM_Temp_RngH = 66,
            aIscM_Temp_ThrL = 68,
            aIscM_Temp_ThrH = 70,
            aIscM_Temp_Opts = 72,
            aIscM_Temp_Calb = 74,
            aIscM_Pres_XmtL = 76,
            aIscM_Pres_XmtH = 78,
            aIscM_Pres_RngL = 80,
            aIscM_Pres_RngH = 82,
            aIscM_Pres_ThrL = 84,
            aIscM_Pres_ThrH = 86,
            aIscM_Pres_Opts = 88,
            aIscM_Pres_Calb = 90,
            /// <summary>
            /// DnsF block: 92 to 107. The Wtrc block that follows ends at aIscM_Wtrc_Calb = 122, so
            /// 122 to 123 is its last two-position setting, ending just before aXmLk = 124.
            /// </summary>
            aIscM_DnsF_XmtL = 92,
            aIscM_DnsF_XmtH = 94,
            aIscM_DnsF_RngL = 96,
            aIscM_DnsF_RngH = 98,
            aIscM_DnsF_ThrL = 100,
            aIscM_DnsF_ThrH = 102,
            aIscM_DnsF_Opts = 104,
            aIscM_DnsF_Calb = 106,
            aIscM_Wtrc_XmtL = 108,
            aIscM_Wtrc_XmtH = 110,
            aIscM_Wtrc_RngL = 112,
            aIscM_Wtrc_RngH = 114,
            aIscM_Wtrc_ThrL = 116,
            aIscM_Wtrc_ThrH = 118,
            aIscM_Wtrc_Opts = 120,
            aIscM_Wtrc_Calb = 122,

            /// <summary>
            /// aXmLk and aRaOp are single positions; aRaSl0 to aRaSl3 are four consecutive single
            /// positions (126 to 129).
            /// </summary>
            aXmLk = 124,

            aRaOp = 125,

            aRaSl0 = 126,
            aRaSl1 = 127,
            aRaSl2 = 128,
            aRaSl3 = 129,

            /// <summary>
            /// aSmAl spans 130 to 139 and aCmAl spans 140 to 156, as the next offsets show.
            /// </summary>
            aSmAl = 130,

            aCmAl = 140,

            /// <summary>
            /// aNmet is the single position just before aCmap.
            /// </summary>
            aNmet = 157,

            // custom map
            aCmap = 158,

            /// <summary>
            /// aMasc is one position and is followed directly by the dome temperature type at 161,
            /// which holds an eDmtT value.
            /// </summary>
            aMasc = 160,

            // dome temperature type
            aDmtT = 161,

            // calibration temperature for dome displacement meter offsets
            aDmtC_CalT = 162,

            // calibration pressure for dome displacement meter gain error correction (also, reference pressure)
            aDmtC_CalP = 164,

            /// <summary>
            /// The dome coefficients are twelve two-position values packed from 166 to 189. Their
            /// order here is the order in the layout, not numeric order of the K suffixes.
            /// </summary>
            aDmtC_K0 = 166,
            aDmtC_K1 = 168,
            aDmtC_K2 = 170,
            aDmtC_K18 = 172,
            aDmtC_K19 = 174,
            aDmtC_K20a = 176,
            aDmtC_K20b = 178,
            aDmtC_K21a = 180,
            aDmtC_K21b = 182,
            aDmtC_p_12 = 184,
            aDmtC_p_13 = 186,
            aDmtC_p_14 = 188,

            // preferred mass unit selector
            aArvr_Ms = 190,

            // preferred energy unit selector
            aArvr_Eg = 192,

            // preferred volume unit selector
            aArvr_Vl = 194,

            /// <summary>
            /// aPlrv and aMprv take two positions each, and aLptC and aLptT are single positions.
            /// aLptT is followed by a gap up to aCcAl at 206.
            /// </summary>
            aPlrv = 196,

            aMprv = 198,

            /// <summary>
            /// The next offset, aLptT, starts at 201, so aLptC spans exactly one position.
            /// </summary>
            aLptC = 200,

            aLptT = 201,

            /// <summary>
            /// aCcAl spans 206 to 208 and is followed by aPhdv at 209, which holds an ePhdv value.
            /// </summary>
            aCcAl = 206,

            // primary device
            aPhdv = 209,

            // meter reference temperature
            aMrfc_RefT = 210,

            // meter reference pressure
            aMrfc_RefP = 212,

            // orifice plate reference temperature
            aPrmM_OrfT = 214,

            // orifice plate reference bore diameter
            aPrmM_OrfD = 216,

            // orifice plate thermal expansion coefficient
            aPrmM_OrfA = 218,

            // pipe downstream reference temperature
            aPrmM_TubT = 220,

            // pipe downstream reference internal diameter
            aPrmM_TubD = 222,

            // pipe downstream thermal expansion coefficient
            aPrmM_TubA = 224,

            /// <summary>
            /// These two-position settings run to aPrmM_MaSg = 234. Nothing in this enum is placed
            /// from 236 to 253 before aCcMf.
            /// </summary>
            aPrmM_Pift = 226,
            aPrmM_Vdcf = 228,
            aPrmM_Tbia = 230,
            aPrmM_Pbia = 232,
            aPrmM_MaSg = 234,

            /// <summary>
            /// aCcMf spans 254 to 259, up to the device identifier fields.
            /// </summary>
            aCcMf = 254,

            // device identifier - kind
            aDvId_Kind = 260,

            // device identifier - maker
            aDvId_Makr = 265,

            // device identifier - model
            aDvId_Modl = 275,

            // device identifier - serial number
            aDvId_SrlN = 280,

            /// <summary>
            /// The device identifier fields are spaced by five positions each, except model, which
            /// gets ten (265 to 274). Their lengths follow from the next offset.
            /// </summary>
            aDvId_Size = 285,

            /// <summary>
            /// aNKfc spans 290 to 294. aAtag is the last setting; its length cannot be derived from
            /// this enum.
            /// </summary>
            aNKfc = 290,

            aAtag = 295,
        }

        // meter configuration meter class meter type density unit
        public enum eMcls_Mtyp_DnsU
        {
            /// <summary>
            /// The numeric values are the stored codes; the Description text is only the display
            /// label. Reordering or renumbering changes how stored data is read.
            /// </summary>
            [Description("kg/m3")]
            Kgm3 = 0,

            [Description("Rd60")]
            Rd60 = 1,

            [Description("API gravity")]
            Grav = 2,

            [Description("g/cc")]
            Gpcc = 3,
        }

        // meter configuration meter class meter type device
        public enum eMcls_Mtyp_Dvce
        {
            /// <summary>
            /// Stored code 0 selects differential and 1 selects linear.
            /// </summary>
            [Description("differential")]
            Differential = 0,

            [Description("linear")]
            Linear = 1,
        }

        // meter configuration meter class meter type measurement system
        public enum eMcls_Mtyp_Msys
        {
            /// <summary>
            /// Stored code 0 selects SI and 1 selects US.
            /// </summary>
            [Description("SI")]
            SI = 0,

            [Description("US")]
            US = 1,
        }

        // meter configuration meter class meter type proving/integral
        public enum eMcls_Mtyp_PriI
        {
            /// <summary>
            /// Stored code 0 selects standard and 1 selects integrated.
            /// </summary>
            [Description("standard")]
            Standard = 0,

            [Description("integrated")]
            Integrated = 1,
        }

        // meter configuration meter class product group
        public enum eMcls_PrdG
        {
            // product selection group code for gas
            [Description("gas")]
            s = 0,

            // product selection group code for ethanes
            [Description("liq ethanes")]
            Eh = 1,

            // product selection group code for crude oils
            [Description("liq crude oils JP4")]
            Lq = 2,

            // product selection group code for refined products
            [Description("liq refined products")]
            Rf = 3,

            // product selection group code  for crude oil + water
            [Description("liq oil-water (crude)")]
            Wo = 4,

            // product selection group code for NGLs and LPGs
            [Description("liq NGLs LPGs")]
            Ng = 5,

            // product selection group code for NGL water
            [Description("liq oil-water (NGL)")]
            Wn = 6,

            // product selection group code for lubricating oils
            [Description("liq lubricating oils")]
            Lb = 7,

            // product selection group code for special applications
            [Description("liq special applications")]
            Af = 8,

            // product selection group code for water
            [Description("liq water")]
            T = 9,
        }

        // primary device - primary device
        public enum ePhdv
        {
            /// <summary>
            /// The codes 0 to 20 are stored values. The first nine entries repeat their label in a
            /// trailing comment; the rest have a label only.
            /// </summary>
            [Description("orifice plate aga3 2012")]
            OfcA = 0, // orifice plate aga3 2012

            [Description("orifice plate aga3 1992")]
            Ofc9 = 1, // orifice plate aga3 1992

            [Description("orifice plate iso5167-2")]
            OfcI = 2, // orifice plate iso5167-2

            [Description("isa 1932 nozzle iso5167-3 1")]
            Nz32 = 3, // isa 1932 nozzle iso5167-3 1

            [Description("long radius nozzle iso5167-3 2")]
            NzLR = 4, // long radius nozzle iso5167-3 2

            [Description("venturi nozzle iso5167-3 3")]
            NzVn = 5, // venturi nozzle iso5167-3 3

            [Description("as-cast venturi tube iso5167-4 1")]
            VtCs = 6, // as-cast venturi tube iso5167-4 1

            [Description("machined venturi tube iso5167-4 2")]
            VtMc = 7, // machined venturi tube iso5167-4 2

            [Description("sheetiron venturi tube iso5167-4 3")]
            VtFe = 8, // sheetiron venturi tube iso5167-4 3

            /// <summary>
            /// From here on, entries have a Description label but no trailing comment.
            /// </summary>
            [Description("v-cone 3.2")]
            Vcn3 = 9,

            [Description("v-cone 2.5")]
            Vcn2 = 10,

            [Description("wafer-cone")]
            Wafr = 11,

            [Description("wedge")]
            Wdge = 12,

            [Description("annubar")]
            Annu = 13,

            [Description("turbine")]
            Trbn = 14,

            [Description("positive displacement")]
            PosD = 15,

            [Description("coriolis")]
            Crls = 16,

            [Description("ultrasonic")]
            Usnc = 17,

            [Description("vortex")]
            Vrtx = 18,

            [Description("(electro)magnetic")]
            Mgtc = 19,

            [Description("thermal mass")]
            ThMs = 20,
        }

        // unit configuration energy units
        public enum eUnCf_Eg
        {
            // kilojoules
            [Description("kJ")]
            kilojoules = 0,

            // 10 kJ
            [Description("10kJ")]
            E1kJ = 1,

            // 100 kJ
            [Description("100kJ")]
            E2kJ = 2,

            // MJ
            [Description("MJ")]
            MJ = 3,

            // 10 MJ
            [Description("10MJ")]
            E1MJ = 4,

            // 100 MJ
            [Description("100MJ")]
            E2MJ = 5,

            // GJ
            [Description("GJ")]
            GJ = 6,

            // BTU
            [Description("BTU")]
            BTU = 7,

            // 10 BTU
            [Description("10BTU")]
            E1BTU = 8,

            // 100 BTU
            [Description("100BTU")]
            E2BTU = 9,

            // MBTU
            [Description("MBTU")]
            MBTU = 10,

            // 10 MBTU
            [Description("10MBTU")]
            E1MBTU = 11,

            // 100 MBTU
            [Description("100MBTU")]
            E2MBTU = 12,

            // MMBTU
            [Description("MMBTU")]
            MMBTU = 13,
        }

        // unit configuration mass units
        public enum eUnCf_Ms
        {
            // gram
            [Description("g")]
            g = 0,

            // 10 gram
            [Description("10g")]
            E1g = 1,

            // 100 gram
            [Description("100g")]
            E2g = 2,

            // kilogram
            [Description("kg")]
            kg = 3,

            // 10 kilogram
            [Description("10kg")]
            E1kg = 4,

            // 100 kilogram
            [Description("100kg")]
            E2kg = 5,

            // metric tons
            [Description("tonnes")]
            tonnes = 6,

            // 0.001 pounds
            [Description("0.001lbs")]
            EM3LBS = 7,

            // 0.01 pound
            [Description("0.01lbs")]
            EM2LBS = 8,

            // 0.1 pound
            [Description("0.1lbs")]
            EM1LBS = 9,

            // pound
            [Description("lbs")]
            LBS = 10,

            // 10 pounds
            [Description("10lbs")]
            E1LBS = 11,

            // 100 pounds
            [Description("100lbs")]
            E2LBS = 12,

            // 1000 pounds
            [Description("1000lbs")]
            E3LBS = 13,
        }

        // unit configuration period duration
        public enum eUnCf_Pd
        {
            // second
            [Description("second")]
            Second = 0,

            // minute
            [Description("minute")]
            Minute = 1,

            // hour
            [Description("hour")]
            Hour = 2,

            // day
            [Description("day")]
            Day = 3,
        }

        // unit configuration preset inputs
        public enum eUnCf_Pi_Mq
        {
            /// <summary>
            /// Selects which quantity the preset inputs use. Codes 0 to 2 correspond to the
            /// separate mass, energy and volume unit selectors (aUnCf_Ms, aUnCf_Eg, aUnCf_Vl).
            /// </summary>
            [Description("mass")]
            Mass = 0,

            /// <summary>
            /// Code 1 corresponds to the energy unit selector, aUnCf_Eg.
            /// </summary>
            [Description("energy")]
            Energy = 1,

            /// <summary>
            /// Code 2 corresponds to the gross volume unit selector, aUnCf_Vl, whose choices are in
            /// eUnCf_Vl.
            /// </summary>
            [Description("gross volume")]
            GrossVolume = 2,
        }

        // unit configuration gross volume units
        public enum eUnCf_Vl
        {
            // liters
            [Description("L")]
            liters = 0,

            // decaliters
            [Description("10L")]
            decaliters = 1,

            // hectoliters
            [Description("100L")]
            hectoliters = 2,

            // cubic meters
            [Description("m3")]
            M3 = 3,

            // 10 m3
            [Description("10m3")]
            E1M3 = 4,

            // 100 m3
            [Description("100m3")]
            E2M3 = 5,

            // 1000 m3
            [Description("1000m3")]
            E3M3 = 6,

            // cubic feet
            [Description("cf")]
            CF = 7,

            // 10 cubic feet
            [Description("10cf")]
            E1CF = 8,

            // 100 cubic feet
            [Description("Ccf")]
            CCF = 9,

            // 1000 cubic feet
            [Description("Mcf")]
            MCF = 10,

            // 10 Mcf
            [Description("10Mcf")]
            E1MCF = 11,

            // 100 Mcf
            [Description("100Mcf")]
            E2MCF = 12,

            // MMcf
            [Description("MMcf")]
            MMCF = 13,

            // 0.001 US gallons
            [Description("0.001USG")]
            EM3USG = 14,

            // 0.01 US gallon
            [Description("0.01USG")]
            EM2USG = 15,

            // 0.1 US gallon
            [Description("0.1USG")]
            EM1USG = 16,

            // US gallons
            [Description("USG")]
            USG = 17,

            // 10 US gallons
            [Description("10USG")]
            E1USG = 18,

            // 100 US gallons
            [Description("100USG")]
            E2USG = 19,

            // 1000 US gallons
            [Description("1000USG")]
            E3USG = 20,

            // 0.001 barrels
            [Description("0.001bbl")]
            EM3BBL = 21,

            // 0.01 barrel
            [Description("0.01bbl")]
            EM2BBL = 22,

            // 0.1 barrel
            [Description("0.1bbl")]
            EM1BBL = 23,

            // barrels
            [Description("bbl")]
            BBL = 24,

            // 10 barrels
            [Description("10bbl")]
            E1BBL = 25,

            // 100 barrels
            [Description("100bbl")]
            E2BBL = 26,

            // 1000 barrels
            [Description("1000bbl")]
            E3BBL = 27,
        }
    }
}
