using System;
using System.Collections.Generic;
using System.Linq;

namespace OBRITO
{
    public class ConfigurationConstants
    {
        /// <summary>
        /// Sizing limits for arrays and tables; code that indexes by these expects counts up to and
        /// including each maximum.
        /// </summary>
        public const Int32 knMaxScrt = 7000;
        public const Int32 knMaxEvrc = 1999;
        public const Int32 knMaxAudt = 8;
        public const Int32 knMaxMbSb = 32;
        public const Int32 knMaxMetr = 16;

        public const Int32 knMaxStrm = 4;
        public const Int32 knMaxCmpt = 24;
        public const Int32 knMaxRkvH = 48;
        public const Int32 knMaxRkvD = 35;


        public const Int32 knLstRmot = 2;

        public const Int32 knMaxVrun = 8;
        public const Int32 knMinVrun = 2;

        public const Int32 knMaxVpas = 10;
        public const Int32 knMinVpas = 1;

        public const Int32 knMaxVrnA = 65535;

        public const Int32 knMaxRnPl = 1000;
        public const Int32 knMinRnPl = 10;
        public const Int32 knMaxRnSc = 10000;
        public const Int32 knMinRnSc = 0;

        public const Int32 knEldwLocP = 65400;
        public const Int32 knEldwToMn = 5;
        public const Int32 knEldwToMx = 300;
        public const Int32 knEldwToDf = 60;
        public const Int32 knEldwEvnt = 14; // only used for "touched" event

        public const Int32 knMaxRmap = 20000; // max memory size for reservoir maps
        public const Int32 knMaxVrtH = 10000;
        public const Int32 knMaxVrtI = 10000;

        public const Int32 knBasRmap = 40000;

        public const Int32 knGlbSlPn = 20; // "Site Label, Plain text (ASCII)", 
        public const Int32 knGlbSlSn = 64; // "Site Label, Unicode (UTF-8)", 
        public const Int32 knGlbSlPf = 3;  // "Plain text label prefix", 
        public const Int32 knGlbSlTg = 16; // "IP \"tag\" name", 
        public const Int32 knGlbSlKd = 10; // "Host Key (String)", 
        public const Int32 knGlbSlMk = 20; // "Model Key (String)", 
        public const Int32 knGlbSlMd = 10; // "Host \"device name\" (Plain text)", 
        public const Int32 knGlbSlSr = 10; // "System Ref #" alarm contact callback number = 
        public const Int32 knGlbSlSM = 10; // "System Main" alarm call up "directory number" 
        public const Int32 knGlbSlNK = 10; // "System Nauticus" alarm call up "directory number" 
        public const Int32 knGlbSlPd = 10; // "Host \"Part Number\" - up to 10 chars" = 
        public const Int32 knGlbSlOp = 32; // "Operator Password"
        // Constants for the polling configuration structure
        // Configuration 
        public const Int32 kePcaI_min = 0;
        /// <summary>
        /// Indexes into the polling configuration block; kePcaI_min and kePcaI_max bound them and
        /// knPcaI_nbr equals max minus min plus one (6 - 0 + 1 = 7).
        /// </summary>
        public const Int32 kePcaISpvG = 0;
        public const Int32 kePcaISpvP = 1;
        public const Int32 kePcaIWclk = 2;
        public const Int32 kePcaIGtwy = 3;
        public const Int32 kePcaIPthr = 4;
        public const Int32 kePcaIMstr = 5;
        public const Int32 kePcaITodk = 6;
        public const Int32 kePcaI_max = 6;
        public const Int32 knPcaI_nbr = 7;
        // Metered Values
        public const Int32 kePcaM_min = 0;
        /// <summary>
        /// Metered value indexes 0 to 4, so knPcaM_nbr is 5; keep the _max and _nbr constants in
        /// step when adding entries.
        /// </summary>
        public const Int32 kePcaMMtrG = 0;
        public const Int32 kePcaMMtrP = 1;
        public const Int32 kePcaMRkiv = 2;
        public const Int32 kePcaMZpSa = 3;
        public const Int32 kePcaMAz32 = 4;
        public const Int32 kePcaM_max = 4;
        public const Int32 knPcaM_nbr = 5;
        // Pager Values
        public const Int32 kePcaV_min = 0;
        public const Int32 kePcaVPvrG = 0;
        public const Int32 kePcaVPvrP = 1;
        public const Int32 kePcaV_max = 1;
        public const Int32 knPcaV_nbr = 2;

        // Constants from GLOBALD::
        // Web Access Levels
        public const Int32 kePwAuNone = 0;  // GW N PwAuNone
        public const Int32 kePwAuRdOn = 1;
        public const Int32 kePwAuRdWr = 2;

        /// <summary>
        /// Access masks are bits, not levels: kmPwAuBoth is 1 | 2 = 3, whereas the kePwAu values
        /// are ordinal indexes.
        /// </summary>
        public const Int32 kmPwAuNone = 0;
        public const Int32 kmPwAuRead = 1;
        public const Int32 kmPwAuWrit = 2;
        public const Int32 kmPwAuBoth = (kmPwAuRead | kmPwAuWrit);

        public const Int32 keGlbCzLn = 0; // GW N x_CzLn = 0;  FLOOD::The Local Mask Index
        public const Int32 keGlbCzUs = 1; // GW N x_CzUS =  1;
        public const Int32 keGlbCzDR = 2; // GW N x_CzDR =  2;
        public const Int32 keGlbCzDA = 3; // GW N x_CzDA =  3;
        public const Int32 keGlbCzIg = 4; // GW N x_CzIg =  4;

        /// <summary>
        /// Each kmGlbCz mask is 1 shifted left by the matching keGlbCz index, for example index 3
        /// gives 8.
        /// </summary>
        public const Int32 kmGlbCzLn = 1;    // GW N x_CmLn =  1; Logic native region
        public const Int32 kmGlbCzUs = 2;   // GW N x_CmUs =  2; US Customary
        public const Int32 kmGlbCzDR = 4;  // GW N x_CmDR =  4; Distribution, SI
        public const Int32 kmGlbCzDA = 8; // GW N x_CmDA =  8; Distribution,ASCE - added V066
        public const Int32 kmGlbCzIg = 16; // GW N x_CmIg = 16;  // attempt to mask all unit labels


        /// <summary>
        /// 31 is the OR of all five kmGlbCz masks (1 + 2 + 4 + 8 + 16).
        /// </summary>
        public const Int32 kmMetrCz_A = 31;// Used by SimpleTable
        #region Constants_from_GLEDevc
        public const Int32 keDvce_0 = 0;

        public const Int32 keDvceDf = 0; // GW N k_DvceDf =  0; Default Global Unit of Measure Control
        public const Int32 keDvceLn = 1; // GW N k_DvceLn =  1; Rock-Win 1.52a using local (or native) units
        public const Int32 keDvce_1 = 1;

        public const Int32 knDvce_N = 2; // GW N k_Dvce_n =  2; Number of elments in GLEDevc
        #endregion

        #region Constants_from_GLEGage
        public const Int32 keGlbPg_0 = 0;

        public const Int32 keGlbPgGs = 0; // GW N k_PgGs = 0;  Gas Flow Rate
        public const Int32 keGlbPgEh = 1; // GW N k_PgEh = 1;  Total Energy Rate
        public const Int32 keGlbPgLq = 2; // GW N k_PgLq = 2;  Liquid Flow Rate
        public const Int32 keGlbPgRf = 3; // GW N k_PgRf = 3;  Refrigeration Rate
        public const Int32 keGlbPgWo = 4; // GW N k_PgWo = 4;  Work Rate
        public const Int32 keGlbPgNg = 5; // GW N k_PgNg = 5;  Net Gas Flow Rate
        public const Int32 keGlbPgWn = 6; // GW N k_PgWn = 6;  Net Work Rate
        public const Int32 keGlbPgLb = 7; // GW N k_PgLb = 7;  Pounds / Barrel
        public const Int32 keGlbPgAf = 8; // GW N k_PgAf = 8;  Analog Milliamps

        public const Int32 keGlbPg_1 = 8;

        /// <summary>
        /// Count of keGlbPg indexes 0 to 8; the kmGlbPg masks below are 1 shifted by each index, up
        /// to 256 for index 8.
        /// </summary>
        public const Int32 knGlbPg_N = 9; // GW N k_Pg_n = 9; Number of elements in GLEGage

        public const Int32 kmGlbPgGs = 1;    // GW N m_PgGs =   1;  Gas Flow Rate
        public const Int32 kmGlbPgEh = 2;   // GW N m_PgEh =   2;  Total Energy Rate
        public const Int32 kmGlbPgLq = 4;  // GW N m_PgLq =   4;  Liquid Flow Rate
        public const Int32 kmGlbPgRf = 8; // GW N m_PgRf =    8;  Refrigeration Rate
        public const Int32 kmGlbPgWo = 16;  // GW N m_PgWo =  16;  Work Rate
        public const Int32 kmGlbPgNg = 32;  // GW N m_PgNg =  32;  Net Gas Flow Rate
        public const Int32 kmGlbPgWn =  64; // GW N m_PgWn =  64;  Net Work Rate
        public const Int32 kmGlbPgLb = 128; // GW N m_PgLb = 128;  Pounds / Barrel
        public const Int32 kmGlbPgAf = 256; // GW N m_PgAf = 256;  Analog Milliamps

        #endregion
        public const Int32 kePrmI_0 = 0;
        public const Int32 kePrmISt = 0; // GW N k_PrmSt =  0; \   Native
        public const Int32 kePrmIIg = 1; // GW N k_PrmIg =  1; /   Inactive/Encrypted - now what we use for USCustomary


        public const Int32 kePrmI_1 = 1;

        public const Int32 knPrmI_N = 2; // GW N k_Prm_n =  2; Number of elements in PRMTRd

        public const Int32 keGlbIm_0 = 0;

        public const Int32 keGlbImTp = 0; // GW N k_ImTP =  0; 
        public const Int32 keGlbImPs = 1; // GW N k_ImPs =  1; 
        public const Int32 keGlbImDp = 2; // GW N k_ImDp =  2; 
        public const Int32 keGlbImDn = 3; // GW N k_ImDns = 3; 
        public const Int32 keGlbImWs = 4; // GW N k_ImWsc = 4; 

        public const Int32 keGlbIm_1 = 4;

        public const Int32 knGlbIm_N = 5; // set to number of entries in GLEUnit GlobalImperial[]

        public const Int32 keGlbIv_0 = 0;

        public const Int32 keGlbIvTI = 0; // GW N k_IvTI =   0; // AuxTemp In
        public const Int32 keGlbIvTO = 1; // GW N k_IvTO =   1; // AuxTemp Out
        public const Int32 keGlbIvTB = 2; // GW N k_IvTB =   2; // AuxTemp WetBulb
        public const Int32 keGlbIvPI = 3; // GW N k_IvPI =   3; // AuxPres In
        public const Int32 keGlbIvPO = 4; // GW N k_IvPO =   4; // AuxPres Out
        public const Int32 keGlbIvDv = 5; // GW N k_IvDv =   5; // AuxDiffPres - Atmos Pressure

        public const Int32 keGlbIv_1 = 5;

        public const Int32 knGlbIv_N = 6; // GW N k_Iv_n =   6; // Number of elements in IVRGad

        public const Int32 keGlbIr_0 = 0;

        public const Int32 keGlbIrTI = 0; // GW N k_IrTI =  0; 
        public const Int32 keGlbIrTO = 1; // GW N k_IrTO =  1; 
        public const Int32 keGlbIrTB = 2; // GW N k_IrTB =  2; 
        public const Int32 keGlbIrPI = 3; // GW N k_IrPI =  3; 
        public const Int32 keGlbIrPO = 4; // GW N k_IrPO =  4; 
        public const Int32 keGlbIrDv = 5; // GW N k_IrDv =  5; 
        public const Int32 keGlbIrTp = 6; // GW N k_IrTP =  6; 
        public const Int32 keGlbIrPs = 7; // GW N k_IrPs =  7; 
        public const Int32 keGlbIrDn = 8; // GW N k_IrDns = 8; 
        public const Int32 keGlbIrWs = 9; // GW N k_IrWsc = 9; 

        public const Int32 keGlbIr_1 = 9;

        public const Int32 knGlbIr_N = 10; // GW N k_Ir_n = 10;

        /// <summary>
        /// These kmGlbIr values are not powers of two, so they cannot be OR-ed together as bit
        /// flags like the other km masks.
        /// </summary>
        public const Int32 kmGlbIrTI = 2;   // GW N m_IrTI =    2;
        public const Int32 kmGlbIrTO = 3;  // GW N m_IrTO =    3; 
        public const Int32 kmGlbIrTB = 0; // GW N m_IrTB =    0;
        public const Int32 kmGlbIrPI = 1; // GW N m_IrPI =    1;
        public const Int32 kmGlbIrPO = 6; // GW N m_IrPO =    6;
        public const Int32 kmGlbIrDv = 7; // GW N m_IrDv =    7;
        public const Int32 kmGlbIrTp = 4; // GW N m_IrTP =    4;
        public const Int32 kmGlbIrPs = 5; // GW N m_IrPs =    5;
        public const Int32 kmGlbIrDn = 10; // GW N m_IrDn =   10;
        public const Int32 kmGlbIrWs = 11; // GW N m_IrWs =   11;

        /// <summary>
        /// A negative index sits outside the 0-based range of the other keGlbMd values, so it must
        /// be handled before any use as an array index.
        /// </summary>
        public const Int32 keGlbMdFp = (-1); // GW N k_MdFP =  (-1);  From the Data Acquisition Display

        public const Int32 keGlbMdNt = 0;  // GW N k_MdNt =  0;   Not used
        public const Int32 keGlbMdI1 = 1;  // GW N k_MdI1 =  1;   These five models are used to derive the
 
        public const Int32 keGlbMd_1 = 1;
 
        public const Int32 keGlbPd_0 = 0;

        public const Int32 keGlbPdSc = 0; // GW N k_PdSc =  0; Seconds
        public const Int32 keGlbPdMn = 1; // GW N k_PdMn =  1; Minutes
        public const Int32 keGlbPdHr = 2; // GW N k_PdHr =  2; Hours
        public const Int32 keGlbPdDy = 3; // GW N k_PdDy =  3; Days

        public const Int32 keGlbPd_1 = 3;

        public const Int32 knGlbPd_N = 4; // GW N k_Pd_n =  4;

        public const Int32 keGlbMq_0 = 0;

        public const Int32 keGlbMqMs = 0; // GW N k_MqMs =  0; Mass Unit
        public const Int32 keGlbMqEg = 1; // GW N k_MqEg =  1; Energy Unit
        public const Int32 keGlbMqVl = 2; // GW N k_MqVl =  2; Vlm Unit

        public const Int32 keGlbMq_1 = 2;

        public const Int32 knGlbMq_N = 3; // GW N k_Mq_n =  3;
        #region constants from GLEUnit
        public const Int32 keGlbUt_0 = 0;

        public const Int32 keGlbUtPd = 0; // GW N k_UtPd =  0; Time Magnitudes -- GlobalPed is where we set the time magnitudes
        public const Int32 keGlbUtFr = 1; // GW N k_UtFr =  1; Frequency Constant      this is Common for all values that require f=1/t
        public const Int32 keGlbUtAc = 2; // GW N k_UtAc =  2; Accumulated Quantity Time Period - this currently is used for the accumulated values

        public const Int32 keGlbUt_1 = 2;

        public const Int32 knGlbUt_N = 3; // GW N k_Ut_n =  3;  
        #endregion

        public const Int32 keGlbUn_0 = 0;

        public const Int32 keGlbUnKf = 0; // GW N k_UnKf =  0; 
        public const Int32 keGlbUnMs = 1; // GW N k_UnMs =  1; 
        /// <summary>
        /// Alias of keGlbUnMs; both names select the same entry, so the N count of 10 does not
        /// include aliases.
        /// </summary>
        public const Int32 keGlbUnMP = 1; // GW N k_UnMP = k_UnMs;
        public const Int32 keGlbUnMR = 2; // GW N k_UnMR =  2; 
        public const Int32 keGlbUnMA = 3; // GW N k_UnMA =  3; 
        public const Int32 keGlbUnEg = 4; // GW N k_UnEg =  4; 
        /// <summary>
        /// Alias of keGlbUnEg, sharing index 4.
        /// </summary>
        public const Int32 keGlbUnEP = 4; // GW N k_UnEP = k_UnEg;
        public const Int32 keGlbUnER = 5; // GW N k_UnER =  5; 
        public const Int32 keGlbUnEA = 6; // GW N k_UnEA =  6; 
        public const Int32 keGlbUnVl = 7; // GW N k_UnVl =  7; 
        /// <summary>
        /// Alias of keGlbUnVl, sharing index 7.
        /// </summary>
        public const Int32 keGlbUnVP = 7; // GW N k_UnVP = k_UnVl;
        public const Int32 keGlbUnVR = 8; // GW N k_UnVR =  8; 
        public const Int32 keGlbUnVA = 9; // GW N k_UnVA =  9; 

        public const Int32 keGlbUn_1 = 9;

        public const Int32 knGlbUn_N = 10; // GW N k_Un_n = 10;

        #region Constants_from_SITEmf
        public const Int32 knMaxMfip = 5; // Max number of meter factor intervals per site
        #endregion
        #region values_from_ExpFltrVals::
        #region (Set output format)
        public const Int32 keDmtT_min = 0;

        public const Int32 keDmtTNone = 0;  // GW N k_DmtNone =  0;  GlobalLimits.
        public const Int32 keDmtTSo78 = 1;  // GW N k_DmtSo78 =  1;  SCADA v 7.8                 
        public const Int32 keDmtTSo17 = 2;  // GW N k_DmtSo17 =  2;  FloBoss OpenEnron v 1.7.x   
        public const Int32 keDmtTUgcc = 3;  // GW N k_DmtUgcc =  3;  User Generated Comma-Comp - only one so far

        public const Int32 keDmtT_max = 3;

        public const Int32 knDmtT_nbr = 4; // GW N k_Dmt_n = 4 ; Number of elements in Format Type Popup

        public const Int32 keDmtC_min = 0;

        public const Int32 keDmtC_max = 13;

        public const Int32 knDmtC_nbr = 14;
        #endregion
        #endregion

        public const Int32 keGlbCv_0 = 0;

        public const Int32 keGlbCvMs = 0; // GW N k_CvMs =  0;  Y2K change
        public const Int32 keGlbCvEg = 1; // GW N k_CvEg =  1;  Y2K change
        public const Int32 keGlbCvNt = 2; // GW N k_CvNt =  2; 
        public const Int32 keGlbCvGr = 3; // GW N k_CvGr =  3; 
        public const Int32 keGlbCvSt = 4; // GW N k_CvSt =  4; 
        public const Int32 keGlbCvWs = 5; // GW N k_CvWs =  5;  WaterSat is its final home

        public const Int32 keGlbCv_1 = 5;

        public const Int32 knGlbCv_N = 6; // GW N k_Cv_n =  6;

        /// <summary>
        /// Each kmGlbCv mask is 1 shifted by the matching keGlbCv index, giving values 1 to 32.
        /// </summary>
        public const Int32 kmGlbCvMs = 1; // GW N m_CvMs =   1;  Y2K change
        public const Int32 kmGlbCvEg = 2; // GW N m_CvEg =   2;  Y2K change
        public const Int32 kmGlbCvNt = 4; // GW N m_CvNt =   4;  
        public const Int32 kmGlbCvGr = 8; // GW N m_CvGr =   8;  
        public const Int32 kmGlbCvSt = 16; // GW N m_CvSt =  16;  
        public const Int32 kmGlbCvWs = 32; // GW N m_CvWs =  32;  

        public const Int32 keGlbRa_1 = 3;
        public const Int32 knGlbRa_N = 4;
        public const Int32 knArbi_N = 4;   // GW Arbitrator_LMWO/LMGlboDef.h - doubly defined in this program.
        public const Int32 keArbi_1 = 3;      // GW Arbitrator_LMWO/LMGlboV.h - doubly defined in this program.

        public const Int32 knBprtPv = 11; // GW N k_BrPtPv = 11; Number of entries known to Pulse Run Edit
        public const Int32 knBprtAz = 24; // GW N k_BrPtAz = 24; Number of entries in the sample Analysis List dropdown

        public const Int32 keRkFi_0 = 0;

        public const Int32 keRkFiDy = 0; // GW N k_RkFiDy =  0;
        public const Int32 keRkFiHr = 1; // GW N k_RkFiHr =  1;

        public const Int32 keRkFi_1 = 1;

        public const Int32 knRkFi_N = 2; // GW N k_RkFi_n =  2;  Number of elements for Records File Types

        /// <summary>
        /// Shift and mask work as a pair: (value &gt;&gt; 2) &amp; 0x03 pulls out a two-bit field.
        /// </summary>
        public const Int32 khZprcShft = 2;

        public const Int32 kmZprcIsol = (0x03); // GW N m_Zprc_HepIsolate^

        /// <summary>
        /// These indexes run 0 to 3 for the popup, while the trailing comments give different
        /// numbers, so the popup index and the stored value are not the same.
        /// </summary>
        public const Int32 keZprcNone = 0; // GW NO k_ZprcNone(0);
        public const Int32 keZprcUsht = 1; // GW NO k_ZprcUsht(2);
        public const Int32 keZprcFlot = 2; // GW NO k_ZprcFlot(3);
        public const Int32 keZprcIval = 3; // GW NO k_ZprcIval(4);

        public const Int32 knZprc_nbr = 4; // Number of elements in the popup - this is used to index the correct values

        /// <summary>
        /// Bit flags, distinct from the keZprc popup indexes above.
        /// </summary>
        public const Int32 kmZprc16bt = 1; // GW NO m_Zprc_16bt(0);
        public const Int32 kmZprc32bt = 2; // GW NO m_Zprc_32bt(1);
        #region constants_from_ZEditV
        /// <summary>
        /// Same shift-and-mask pattern as khZprcShft and kmZprcIsol: (value &gt;&gt; 2) &amp; 0x03.
        /// </summary>
        public const Int32 khZsltShft = 2; // GW N h_ZsltShft^  2;

        public const Int32 kmZsltIsol = (0x03); // GW N m_Zslt_HEP_SiteIsolation
        #endregion
        #region constants from SimpleTable
        public const Int32 kmMetrCmap = 21;
        #endregion
        #region Constants from OPADef
        public const Int32 keGlbOaDs = 0;

        public const Int32 keGlbOaTc = 1; // GW N k_OaTc =  1; 
        public const Int32 keGlbOaTr = 2; // GW N k_OaTr =  2; 
        public const Int32 keGlbOa_3 = 3; // GW N k_Oa_3 =  3; 
        public const Int32 keGlbOaVc = 4; // GW N k_OaVc =  4; 
        public const Int32 keGlbOaIs = 5; // GW N k_OaIs =  5;
        #region constants for Model and Firmware Versions
        public const Int32 keGlbOa_6 = 6; // GW N k_Oa_6 =  6; Not Used
        #endregion
        public const Int32 keGlbOaDI = 7; // GW N k_OaDI =  7; 
        public const Int32 keGlbOaDn = 8; // GW N k_OaDn =  8; 
        public const Int32 keGlbOaHy = 9; // GW N k_OaHy =  9; 
        public const Int32 keGlbOaTp = 10; // GW N k_OaTp = 10;
        public const Int32 keGlbOaPs = 11; // GW N k_OaPs = 11;
        public const Int32 keGlbOaVp = 12; // GW N k_OaVp = 12;
        public const Int32 keGlbOaPd = 13; // GW N k_OaPd = 13;
        public const Int32 keGlbOaHn = 14; // GW N k_OaHn = 14;
        public const Int32 keGlbOa_F = 15; // GW N k_Oa_F = 15; Not Used
        #region Constants for OA Read-o-graph
        public const Int32 kmGlbOaDs = 1;    // GW N m_OaDs =    1;
        public const Int32 kmGlbOaTc = 2;   // GW N m_OaTc =    2;
        public const Int32 kmGlbOaTr = 4;  // GW N m_OaTr =    4;
        public const Int32 kmGlbOa_3 = 8; // GW N m_Oa_3 =    8;
        public const Int32 kmGlbOaVc = 16;  // GW N m_OaVc =   16;
        public const Int32 kmGlbOaIs = 32;  // GW N m_OaIs =   32;
        public const Int32 kmGlbOa_6 = 64;  // GW N m_Oa_6 =   64; Not Used
        public const Int32 kmGlbOaDI = 128; // GW N m_OaDI =  128;
        public const Int32 kmGlbOaDn = 256; // GW N m_OaDn =  256;
        public const Int32 kmGlbOaHy = 512; // GW N m_OaHy =  512;
        public const Int32 kmGlbOaTp = 1024; // GW N m_OaTp = 1024;
        public const Int32 kmGlbOaPs = 2048; // GW N m_OaPs = 2048;
        public const Int32 kmGlbOaVp = 4096; // GW N m_OaVp = 4096;
        public const Int32 kmGlbOaPd = 8192; // GW N m_OaPd = 8192;
        public const Int32 kmGlbOaHn = 16384; // GW N m_OaHn = 16384;
        public const Int32 kmGlbOa_F = 32768; // GW N m_Oa_F = 32768; Not Used
        #endregion

        #region Constants for OPADef options masks.
        public const Int32 kmMopA_0 = 0;
        // Dp = Delta P by static taps 
        public const Int32 kmMopADp = 55; // Deltap by static taps - original one option
        // Fr = Frequency, Frequency Sqrt, and Recipocol PulsePulse
        public const Int32 kmMopAFr = 0; // Freq derived DP options
        //  Pl = Pulse
        public const Int32 kmMopAPl = 0; // Pulse derived DP options
        //  Fq = Frequency
        public const Int32 kmMopAFq = 0; // Frequency DP options
        //  GasComp
        public const Int32 kmMopAGs = 0x4000; // Gas Composition Options
        //  LinearCharacterization
        public const Int32 kmMopALq = 0x3F80; // Liquid linearization reserved options
        // Virtual Run
        public const Int32 kmMopAVr = 0; // Quantity Calculation Options
        // Options Endpoint
        public const Int32 kmMopA_1 = (kmMopADp | kmMopAFr | kmMopAPl | kmMopAFq | kmMopAGs | kmMopALq | kmMopAVr); // GW N m_MopA_1^((m_MopADp|m_MopAFr|m_MopAPl|m_MopAFq|m_MopAGs|m_MopALq|m_MopAVr));
        #endregion // option masks

        #region Constants_from_GlobalOC
        public const Int32 keGlbOc_0 = 0;

        public const Int32 keGlbOc_1 = 1; // GW N k_Oc_1 =  1;
        public const Int32 keGlbOc_2 = 2; // GW N k_Oc_2 =  2;
        public const Int32 keGlbOc_3 = 3; // GW N k_Oc_3 =  3;
        public const Int32 keGlbOc_4 = 4; // GW N k_Oc_4 =  4;
        public const Int32 keGlbOc_5 = 5; // GW N k_Oc_5 =  5;
        public const Int32 keGlbOc_6 = 6; // GW N k_Oc_6 =  6;
        public const Int32 keGlbOcSp = 7; // GW N k_OcSp =  7;
        public const Int32 keGlbOcSd = 8; // GW N k_OcSd =  8;
        public const Int32 keGlbOc_9 = 9; // GW N k_Oc_9 =  9;
        public const Int32 keGlbOcAz = 10; // GW N k_OcAz = 10;
        public const Int32 keGlbOc_B = 11; // GW N k_Oc_B = 11;
        public const Int32 keGlbOc_C = 12; // GW N k_Oc_C = 12;
        public const Int32 keGlbOc_D = 13; // GW N k_Oc_D = 13;
        public const Int32 keGlbOc_E = 14; // GW N k_Oc_E = 14;
        public const Int32 keGlbOcMe = 15; // GW N k_OcMe = 15;

        public const Int32 kmGlbOc_0 = 1; // GW N m_Oc_1 =     1;
        public const Int32 kmGlbOc_1 = 2; // GW N m_Oc_1 =     2;
        public const Int32 kmGlbOc_2 = 4; // GW N m_Oc_2 =     4;
        public const Int32 kmGlbOc_3 = 8; // GW N m_Oc_3 =     8;
        public const Int32 kmGlbOc_4 = 16; // GW N m_Oc_4 =     16;
        public const Int32 kmGlbOc_5 = 32; // GW N m_Oc_5 =    32;
        public const Int32 kmGlbOc_6 = 64; // GW N m_Oc_6 =    64;
        public const Int32 kmGlbOcSp = 128; // GW N m_OcSp =   128;
        public const Int32 kmGlbOcSd = 256; // GW N m_OcSd =   256;
        public const Int32 kmGlbOc_9 = 512; // GW N m_Oc_9 =   512;
        public const Int32 kmGlbOcAz = 1024; // GW N m_OcAz =    1024;
        public const Int32 kmGlbOc_B = 2048; // GW N m_Oc_B =    2048;
        public const Int32 kmGlbOc_C = 4096; // GW N m_Oc_C =    4096;
        public const Int32 kmGlbOc_D = 8192; // GW N m_Oc_D =    8192;
        public const Int32 kmGlbOc_E = 16384; // GW N m_Oc_E =   16384;
        public const Int32 kmGlbOcMe = 32768; // GW N m_OcMe =   32768;

        #region constants for OC options mask.
        /// <summary>
        /// Base options always present: bits 8 and 15, 256 | 32768 = 33024.
        /// </summary>
        public const Int32 kmMopC_0 = (kmGlbOcSd | kmGlbOcMe);
        public const Int32 kmMopCDp = 0;		// GW N m_MopCDp^0; Delta p Calcs
        public const Int32 kmMopCFr = 0;		// GW N m_MopCFr^0; Frequency-derived Calcs
        public const Int32 kmMopCPl = (kmGlbOcSp); // GW N m_MopCPl^(m_Oc_7); Pulse-derived Calcs
        public const Int32 kmMopCFq = 0;       // GW N m_MopCFq^0; Frequency-derived Calcs
        public const Int32 kmMopCGs = (kmGlbOcAz); // GW N m_MopCGs^(m_Oc_A); Gas-related Calcs
        public const Int32 kmMopCLq = 0;
        public const Int32 kmMopCVr = 0;		//GW N m_MopCVr^0; Liquid Calcs

        /// <summary>
        /// Total mask: 33024 | 128 | 1024 = 34176.
        /// </summary>
        public const Int32 kmMopC_1 = (kmMopC_0 | kmMopCDp | kmMopCFr | kmMopCPl | kmMopCFq | kmMopCGs | kmMopCLq | kmMopCVr);
        #endregion // option masks

        #endregion
        #endregion
        #region constants from GLEMsgService
        // send port
        public const Int32 keGlbMSgS1 = 0; // GW N k_x_S1 = 0;   MSG Service:: SMS modem messaging
        public const Int32 keGlbMSgS2 = 1; // GW N k_x_S2 = 1;   MSG Service:: SMS modem messaging
        public const Int32 keGlbMSgS3 = 2; // GW N k_x_S3 = 2;   MSG Service:: SMS modem messaging
        public const Int32 keGlbMSgS4 = 3; // GW N k_x_S4 = 3;   MSG Service:: SMS modem messaging

        // receive port
        public const Int32 keGlbMSgR1 = 4; // GW N k_x_R1 = 4;   MSG Service:: SMS modem messaging
        public const Int32 keGlbMSgR2 = 5; // GW N k_x_R2 = 5;   MSG Service:: SMS modem messaging
        public const Int32 keGlbMSgR3 = 6; // GW N k_x_R3 = 6;   MSG Service:: SMS modem messaging
        public const Int32 keGlbMSgR4 = 7; // GW N k_x_R4 = 7;   MSG Service:: SMS modem messaging

        public const Int32 keGlbMSgKD = 8; // GW N k_x_KD = 8;   KeyDown
        public const Int32 keGlbMSgKH = 9; // GW N k_x_KH = 9;   KeyHeld

        public const Int32 keGlbMSg_A = 10; // GW N k_x__A = 10;  MSG Service:: 
        public const Int32 keGlbMSg_B = 11; // GW N k_x__B = 11;  MSG Service:: 
        public const Int32 keGlbMSg_C = 12; // GW N k_x__C = 12;  MSG Service:: 
        public const Int32 keGlbMSg_D = 13; // GW N k_x__D = 13;  MSG Service:: 
        public const Int32 keGlbMSg_E = 14; // GW N k_x__E = 14;  MSG Service:: 
        public const Int32 keGlbMSg_F = 15; // GW N k_x__F = 15;  MSG Service:: 

        public const Int32 kmGlbMSgS1 = 1; // GW N m_x_S1 =  1; MSG Service:: SMS modem messaging
        public const Int32 kmGlbMSgS2 = 2;  // GW N m_x_S2 =  2; MSG Service:: SMS modem messaging
        public const Int32 kmGlbMSgS3 = 4; // GW N m_x_S3 =  4; MSG Service:: SMS modem messaging
        public const Int32 kmGlbMSgS4 = 8; // GW N m_x_S4 =  8; MSG Service:: SMS modem messaging
        public const Int32 kmGlbMSgR1 = 16; // GW N m_x_R1 = 16; MSG Service:: SMS modem messaging
        public const Int32 kmGlbMSgR2 = 32; // GW N m_x_R2 = 32; MSG Service:: SMS modem messaging
        public const Int32 kmGlbMSgR3 = 64; // GW N m_x_R3 = 64; MSG Service:: SMS modem messaging
        public const Int32 kmGlbMSgR4 = 128; // GW N m_x_R4 =128; MSG Service:: SMS modem messaging
        public const Int32 kmGlbMSgKD = 256; // GW N m_x_KD =256; KeyDown
        public const Int32 kmGlbMSgKH = 512; // GW N m_x_KH =512; KeyHeld

        public const Int32 kmGlbMSg_A = 1024; // GW N m_x__A =1024; MSG Service:: 
        public const Int32 kmGlbMSg_B = 2048; // GW N m_x__B =2048; MSG Service:: 
        public const Int32 kmGlbMSg_C = 4096; // GW N m_x__C =4096; MSG Service:: 
        public const Int32 kmGlbMSg_D = 8192; // GW N m_x__D =8192; MSG Service:: 
        public const Int32 kmGlbMSg_E = 16384; // GW N m_x__E =16384; MSG Service:: 
        public const Int32 kmGlbMSg_F = 32768; // GW N m_x__F =32768; MSG Service:: 

        /// <summary>
        /// Send ports occupy bits 0 to 3 (mask 15) and receive ports bits 4 to 7 (mask 240).
        /// </summary>
        public const Int32 kmGlbMSgSS = (kmGlbMSgS1 | kmGlbMSgS2 | kmGlbMSgS3 | kmGlbMSgS4); // GW N m_x_SS = m_x_S1|m_x_S2|m_x_S3|m_x_S4;	
        public const Int32 kmGlbMSgRA = (kmGlbMSgR1 | kmGlbMSgR2 | kmGlbMSgR3 | kmGlbMSgR4); // GW N m_x_RA = m_x_R1|m_x_R2|m_x_R3|m_x_R4;	

        /// <summary>
        /// Input mask covers bits 0 to 9, 1023 in all; the lettered bits 10 to 15 are left out.
        /// </summary>
        public const Int32 kmGlbMSg_i = ((kmGlbMSgS1 | kmGlbMSgS2 | kmGlbMSgS3 | kmGlbMSgS4 | kmGlbMSgR1 | kmGlbMSgR2 | kmGlbMSgR3 | kmGlbMSgR4 | kmGlbMSgKD | kmGlbMSgKH)); // GW N m_x_i

        // output variables (at this time none but just in case)
        public const Int32 kmGlbMSg_o = 0; // GW N m_x_o 0x00000

        #endregion
        #region constants_from_RecordsD
        /*!	Record Option mask(s)									*/
        /*	The option mask positions are being set here for the	*/
        /*	current catch all mask and the EOPA in-progress			*/
        /*	masks for the lower sixteen bits.  The upper half will	*/
        /*	be used for the the rollup options when we get there	*/
        public const Int32 keRkOpHrly = 0; // GW N k_RkOpHrLy = 0;  Do hourly
        public const Int32 keRkOpEopd = 1; // GW N k_RkOpEoPd = 1;  Do EOPAHrly
        public const Int32 keRkOpEvnt = 2; // GW N k_RkOpEoPe = 2;  Do Events
        public const Int32 keRkOp_bt3 = 3; // GW N k_RkOp__3 = 3; 
        public const Int32 keRkOpRsP1 = 4; // GW N k_RkOpRsPAll = 4;  Rolll up "Do All" to Period report
        public const Int32 keRkOpRsP2 = 5; // GW N k_RkOpRsPDay = 5;  Rolll up "Do Daily" to Period report
        public const Int32 keRkOpRsP3 = 6; // GW N k_RkOpRsPHour = 6; Rolll up "Do Hourly" to Period report
        public const Int32 keRkOpRsP4 = 7; // GW N k_RkOpRsPEOPA = 7; Rolll up "Do EOPa" to Period report
        public const Int32 keRkOpRsE1 = 8; // GW N k_RkOpRsEvent = 8; Rolll up "Do Event" to Period report
        public const Int32 keRkOpRsE2 = 9; // GW N k_RkOpRsSData = 9; Report "Summary" contents
        public const Int32 keRkOpRsE3 = 10; // GW N k_RkOpRsCData = 10; Report "Component" contents
        public const Int32 keRkOpRsE4 = 11; // GW N k_RkOpRsFlwVal = 11;  Report "Flowing Value" contents
        public const Int32 keRkOp_btC = 12; // GW N k_RkOp__C = 12;
        public const Int32 keRkOp_btD = 13; // GW N k_RkOp__D = 13;
        public const Int32 keRkOp_btE = 14; // GW N k_RkOp__E = 14;
        public const Int32 keRkOp_btF = 15; // GW N k_RkOp__F = 15;


        /// <summary>
        /// Each record option mask is derived from its index, so moving an index moves the bit too.
        /// </summary>
        public const Int32 kmRkOpHrly = (1<<keRkOpHrly); // GW N m_RkOpHrly = 1 << k_RkOpHrly;   
        public const Int32 kmRkOpEopd = (1<<keRkOpEopd); // GW N m_RkOpEopd = 1 << k_RkOpEopd;
        public const Int32 kmRkOpEvnt = (1<<keRkOpEvnt); // GW N m_RkOpEvnt = 1 << k_RkOpEvnt;     
        public const Int32 kmRkOp_bt3 = (1<<keRkOp_bt3); // GW N m_RkOp__3 = 1 << k_RkOp__3;
        public const Int32 kmRkOpRsP1 = (1<<keRkOpRsP1); // GW N m_RkOpRsPAll = 1 << k_RkOpRsPAll;	    
        public const Int32 kmRkOpRsP2 = (1<<keRkOpRsP2); // GW N m_RkOpRsPDay = 1 << k_RkOpRsPDay;	     
        public const Int32 kmRkOpRsP3 = (1<<keRkOpRsP3); // GW N m_RkOpRsPHour = 1 << k_RkOpRsPHour;	    
        public const Int32 kmRkOpRsP4 = (1<<keRkOpRsP4); // GW N m_RkOpRsPEOPA = 1 << k_RkOpRsPEOPA;	    
        public const Int32 kmRkOpRsE1 = (1<<keRkOpRsE1); // GW N m_RkOpRsEvent = 1 << k_RkOpRsEvent;	   	 
        public const Int32 kmRkOpRsE2 = (1<<keRkOpRsE2); // GW N m_RkOpRsSData = 1 << k_RkOpRsSData;	    
        public const Int32 kmRkOpRsE3 = (1<<keRkOpRsE3); // GW N m_RkOpRsCData = 1 << k_RkOpRsCData;	   
        public const Int32 kmRkOpRsE4 = (1<<keRkOpRsE4); // GW N m_RkOpRsFlwVal = 1 << k_RkOpRsFlwVal;	   
        public const Int32 kmRkOp_btC = (1<<keRkOp_btC); // GW N m_RkOp__C = 1 << k_RkOp__C;     
        public const Int32 kmRkOp_btD = (1<<keRkOp_btD); // GW N m_RkOp__D = 1 << k_RkOp__D;   
        public const Int32 kmRkOp_btE = (1<<keRkOp_btE); // GW N m_RkOp__E = 1 << k_RkOp__E;    
        public const Int32 kmRkOp_btF = (1<<keRkOp_btF); // GW N m_RkOp__F = 1 << k_RkOp__F;    
        public const Int32 kmRkOp_RsP = (kmRkOpRsP1 | kmRkOpRsP2 | kmRkOpRsP3 | kmRkOpRsP4); // GW N m_RkOp_RsP = m_RkOpRsPAll | m_RkOpRsPDay | m_RkOpRsPHour | m_RkOpRsPEOPA;      
        public const Int32 kmRkOp_RsE = (kmRkOpRsE1 | kmRkOpRsE2 | kmRkOpRsE3 | kmRkOpRsE4); // GW N m_RkOp_RsE = m_RkOpRsEvent | m_RkOpRsSData | m_RkOpRsCData | m_RkOpRsFlwVal;      
        /// <summary>
        /// Covers bits 0, 1, 2 and 4 to 11 (0x0FF7); bit 3 and bits 12 to 15 are left out.
        /// </summary>
        public const Int32 kmRkOp_all = (kmRkOpHrly | kmRkOpEopd | kmRkOpEvnt | kmRkOp_RsP | kmRkOp_RsE);       // GW N m_RkOp_all = m_RkOpHrLy   | m_RkOpEoPd   | m_RkOpEoPe | m_RkOp_RsP | m_RkOp_RsE

        #endregion
        #region constants from GLsum	
        // GW N	GLOBAL Output Sum
        //   x.6.z file scope definitions
        public const Int32 keGlbOs_0 = 0;
        public const Int32 keGlbOs_1 = 1; // GW N k_Os_1 =  1;
        public const Int32 keGlbOs_2 = 2; // GW N k_Os_2 =  2;
        public const Int32 keGlbOs_3 = 3; // GW N k_Os_3 =  3;
        public const Int32 keGlbOs_4 = 4; // GW N k_Os_4 =  4;
        public const Int32 keGlbOs_5 = 5; // GW N k_Os_5 =  5;
        public const Int32 keGlbOs_6 = 6; // GW N k_Os_6 =  6;
        public const Int32 keGlbOsMf = 7; // GW N k_OsMf =  7;  Keep for access fast - this is one of three (there may be more) options which need addressing always even for some  user levels
        public const Int32 keGlbOsKi = 8; // GW N k_OsKi =  8;
        public const Int32 keGlbOsLg = 9; // GW N k_OsLg =  9;
        public const Int32 keGlbOs_A = 10; // GW N k_Os_A = 10;
        public const Int32 keGlbOs_B = 11; // GW N k_Os_B = 11;
        public const Int32 keGlbOs_C = 12; // GW N k_Os_C = 12;
        public const Int32 keGlbOs_D = 13; // GW N k_Os_D = 13;
        public const Int32 keGlbOs_E = 14; // GW N k_Os_E = 14;
        public const Int32 keGlbOsSe = 15; // GW N k_OsSe = 15;
        // mask values
        public const Int32 kmGlbOs_0 = 1;   // GW N m_Os_0 =     1;
        public const Int32 kmGlbOs_1 = 2;   // GW N m_Os_1 =     2;
        public const Int32 kmGlbOs_2 = 4;   // GW N m_Os_2 =     4;
        public const Int32 kmGlbOs_3 = 8;   // GW N m_Os_3 =     8;
        public const Int32 kmGlbOs_4 = 16;  // GW N m_Os_4 =    16;
        public const Int32 kmGlbOs_5 = 32;  // GW N m_Os_5 =    32;
        public const Int32 kmGlbOs_6 = 64;  // GW N m_Os_6 =    64;
        public const Int32 kmGlbOsMf = 128; // GW N m_OsMf =   128;  Keep for fast access - this option must be assessable at all times
        public const Int32 kmGlbOsKi = 256; // GW N m_OsKi =   256;
        public const Int32 kmGlbOsLg = 512; // GW N m_OsLg =   512;
        public const Int32 kmGlbOs_A = 1024; // GW N m_Os_A =  1024;
        public const Int32 kmGlbOs_B = 2048; // GW N m_Os_B =  2048;
        public const Int32 kmGlbOs_C = 4096; // GW N m_Os_C =  4096;
        public const Int32 kmGlbOs_D = 8192; // GW N m_Os_D =  8192;
        public const Int32 kmGlbOs_E = 16384; // GW N m_Os_E = 16384;
        public const Int32 kmGlbOsSe = 32768; // GW N m_OsSe = 32768;

        // Constants for the site output block structure (SOut)
        // Constants from GLOBALD::
        //   x.5.z file scope definitions
        public const Int32 kmSopt_0 = 0x8000;

        // Constants from GLOBALD::
        //   Mask definitions for calculation options
        //	local enums
        public const Int32 kmSoptDp = 0;

        public const Int32 kmSoptFr = 0;

        /// <summary>
        /// 384 is bits 7 and 8 (128 + 256).
        /// </summary>
        public const Int32 kmSoptPl = 384;

        public const Int32 kmSoptFq = 384;

        public const Int32 kmSoptGs = 0;

        public const Int32 kmSoptLq = 0;

        public const Int32 kmSoptPv = 0;

        /// <summary>
        /// Evaluates to 0x8000 | 384 = 33152.
        /// </summary>
        public const Int32 kmSopt_1 = (kmSopt_0 | kmSoptDp | kmSoptFr | kmSoptPl | kmSoptFq | kmSoptGs | kmSoptLq | kmSoptPv); // GW N m_SOpt_1 = m_SOpt_0 | m_SOptDp | m_SOptFr | m_SOptPl | m_SOptFq | m_SOptGs | m_SOptLq | m_SOptPv;
        #endregion
        #region constants_from_ALMMAdef
        // GW N Alarm metering alarm definitions masks
        //   Masks keyed to status bits stored in StasXIO
        //    const var initialization(x.5.5)
        public const Int32 keAlmMTp = 0;
        public const Int32 keAlmMPs = 1;
        public const Int32 keAlmMDp = 2;
        public const Int32 keAlmMDn = 3;  // Add support for Densitometer using S&J type spectral density, dry gas transducer.
        public const Int32 keAlmMWs = 4;  // Add support for Water Saturation alarm
        public const Int32 keAlmMDl = 5;
        public const Int32 keAlmMOp = 6;
        public const Int32 keAlmMAo = 7;
        public const Int32 keAlmMOr = 8;
        public const Int32 keAlmM_9 = 9;
        public const Int32 keAlmMZk = 10; // Fast input detected an ill-formed input (no pulse, odd shapes)
        public const Int32 keAlmM8w = 11;
        public const Int32 keAlmMDc = 12;
        public const Int32 keAlmMCt = 13;
        public const Int32 keAlmMVp = 14;
        public const Int32 keAlmMCp = 15;

        /// <summary>
        /// Cast to Int64 before shifting so the masks are 64-bit values.
        /// </summary>
        public const Int64 kmAlmMTp = ((Int64)1 << keAlmMTp);
        public const Int64 kmAlmMPs = ((Int64)1 << keAlmMPs);
        public const Int64 kmAlmMDp = ((Int64)1 << keAlmMDp);
        public const Int64 kmAlmMDn = ((Int64)1 << keAlmMDn);
        public const Int64 kmAlmMWs = ((Int64)1 << keAlmMWs);
        public const Int64 kmAlmMDl = ((Int64)1 << keAlmMDl);
        public const Int64 kmAlmMOp = ((Int64)1 << keAlmMOp);
        public const Int64 kmAlmMAo = ((Int64)1 << keAlmMAo);
        public const Int64 kmAlmMOr = ((Int64)1 << keAlmMOr);
        public const Int64 kmAlmM_9 = ((Int64)1 << keAlmM_9);
        public const Int64 kmAlmMZk = ((Int64)1 << keAlmMZk);
        public const Int64 kmAlmM8w = ((Int64)1 << keAlmM8w);
        public const Int64 kmAlmMDc = ((Int64)1 << keAlmMDc);
        public const Int64 kmAlmMCt = ((Int64)1 << keAlmMCt);
        public const Int64 kmAlmMVp = ((Int64)1 << keAlmMVp);
        public const Int64 kmAlmMCp = ((Int64)1 << keAlmMCp);

        #endregion
        #region constants_from_VTPMDef
        #region enums_from_VTPMdefD
        // Masks for Temperature definition "Local" constants(bit mask)
        /// Valve type enum
        /// See valve configuration in ValveConfigPanel ("Valve Setup" tab in Model tab of EnVision) and Ermines ValveConfigReport
        /// This is the original definition of the valve type enum
        /// it is eventually used as the LccbVite index for producing
        /// reports.  It should never be changed - other defines have been
        /// created for viewing the list of valve types to make adjustments later.
        public const Int32 keVtyp_min = 0;

        public const Int32 keVtypNone = 0; // GW N k_VtypNone = 0; None
        public const Int32 keVtypUdir = 1; // GW N k_VtypUdir = 1; BarStd - unjangled for the OE version
        public const Int32 keVtypBdir = 2; // GW N k_VtypBdir = 2; BarStd - unjangled for the OE version
        public const Int32 keVtypShrt = 3; // GW N k_VtypShrt = 3; Shortcut (two valve multiple LT <-> HT)
        public const Int32 keVtypMmtr = 4; // GW N k_VtypMmtr = 4; Multi-meter Shortcut (ganged)

        public const Int32 keVtyp_max = 4;

        public const Int32 keVtyp_nbr = 5;

        /// <summary>
        /// kmVtypNone is 1, not 0, because it is bit 0 derived from index 0.
        /// </summary>
        public const Int32 kmVtypNone = (1<<keVtypNone);
        public const Int32 kmVtypUdir = (1<<keVtypUdir);
        public const Int32 kmVtypBdir = (1<<keVtypBdir);
        public const Int32 kmVtypShrt = (1<<keVtypShrt);
        public const Int32 kmVtypMmtr = (1<<keVtypMmtr);
        #endregion
        public const Int32 keGlbOvTp = 0;
        #region enums_from_OPADef	
        #endregion
        public const Int32 keGlbOvPs = 1; // GW N k_OvPs =  1;
        public const Int32 keGlbOvDm = 2; // GW N k_OvDm =  2;
        public const Int32 keGlbOvDv = 3; // GW N k_OvDv =  3;
        public const Int32 keGlbOvB2 = 4; // GW N k_OvB2 =  4;
        public const Int32 keGlbOvDw = 5; // GW N k_OvDw =  5;
        public const Int32 keGlbOvXs = 6; // GW N k_OvXs =  6;
        public const Int32 keGlbOv_7 = 7; // GW N k_Ov_7 =  7;
        public const Int32 keGlbOvMf = 8; // GW N k_OvMf =  8;
        public const Int32 keGlbOvSq = 9; // GW N k_OvSq =  9;
        public const Int32 keGlbOvMs = 10; // GW N k_OvMs = 10;
        public const Int32 keGlbOv_B = 11; // GW N k_Ov_B = 11;
        public const Int32 keGlbOv_C = 12; // GW N k_Ov_C = 12;
        public const Int32 keGlbOv_D = 13; // GW N k_Ov_D = 13;
        public const Int32 keGlbOv_E = 14; // GW N k_Ov_E = 14;
        public const Int32 keGlbOv_F = 15; // GW N k_Ov_F = 15;

        public const Int32 kmGlbOvTp = 1; // GW N k_OvTp = 1;
        public const Int32 kmGlbOvPs = 2; // GW N m_OvPs =   2;
        public const Int32 kmGlbOvDm = 4; // GW N m_OvDm =   4;
        public const Int32 kmGlbOvDv = 8; // GW N m_OvDv =   8;
        public const Int32 kmGlbOvB2 = 16; // GW N m_OvB2 =  16;
        public const Int32 kmGlbOvDw = 32; // GW N m_OvDw =  32;
        public const Int32 kmGlbOvXs = 64; // GW N m_OvXs =  64;
        public const Int32 kmGlbOv_7 = 128; // GW N m_Ov_7 = 128;
        public const Int32 kmGlbOvMf = 256; // GW N m_OvMf = 256;
        public const Int32 kmGlbOvSq = 512; // GW N m_OvSq = 512;
        public const Int32 kmGlbOvMs = 1024; // GW N m_OvMs =1024;  This is the "enforce mass calc" for measured properties
        public const Int32 kmGlbOv_B = 2048; // GW N m_Ov_B =2048;
        public const Int32 kmGlbOv_C = 4096; // GW N m_Ov_C =4096;
        public const Int32 kmGlbOv_D = 8192; // GW N m_Ov_D =8192;
        public const Int32 kmGlbOv_E = 16384; // GW N m_Ov_E =16384;
        public const Int32 kmGlbOv_F = 32768; // GW N m_Ov_F =32768;

        #region constants from OVAMDef	
        #region masks_from_OPADefD
        /// <summary>
        /// 4 | 8 = 12.
        /// </summary>
        public const Int32 kmVopt_D = ((kmGlbOvDm | kmGlbOvDv)); // "Standard" orifice DP outputs.
        // Mask values for the VAn option entities, for two derivations of Flowing Density and the Measured Mass Flow Rate
        // Test for OVA options
        public const Int32 kmVopt_0 = ((kmGlbOvMf | kmGlbOvSq | kmGlbOvMs));
        /// <summary>
        /// 1 | 2 | 32 | 64 = 99; kmVopt_S has the same value.
        /// </summary>
        public const Int32 kmVopt_U = ((kmGlbOvTp | kmGlbOvPs | kmGlbOvDw | kmGlbOvXs)); // US (psia. degF)        [Nom for AGA8 ~ MD]
        /// <summary>
        /// Same as kmVopt_U plus bit 4: 115.
        /// </summary>
        public const Int32 kmVopt_B = ((kmGlbOvTp | kmGlbOvPs | kmGlbOvB2 | kmGlbOvDw | kmGlbOvXs)); // {BarAbs}    ~BarGage
        public const Int32 kmVopt_S = ((kmGlbOvTp | kmGlbOvPs | kmGlbOvDw | kmGlbOvXs)); // SI (Kpa(abs), degC)     [Nom for AGA8 ~ SI]
        public const Int32 kmVopt_M = ((kmGlbOvDm | kmGlbOvDv)); // MI (KPag, degC)
        /// <summary>
        /// Union of the groups above: 12 | 1792 | 115 = 1919.
        /// </summary>
        public const Int32 kmVopt_1 = (kmVopt_D | kmVopt_0 | kmVopt_U | kmVopt_B | kmVopt_S | kmVopt_M);
        #endregion
        #endregion
        #endregion
        #region constants from FloQntyD
        #region constants from KCBALD
        // one byte values
        // GW N Fast Flow Quantity Filter Method Enumeration
        public const Int32 keVifm_min = 0;

        /// <summary>
        /// Any method outside keVifm_min to keVifm_max is handled like this one, which gives 0.0.
        /// </summary>
        public const Int32 keVifmNone = 0;  // GW N k_VifmNone =  0;  No-op, this or out of range forces output 0.0
        public const Int32 keVifm_dfn = 1;  // GW N k_VifmDfn  =  1;  Easy definitional, only applicable prevailing flow rates
        /// <summary>
        /// Alias of keVifm_dfn; both select index 1.
        /// </summary>
        public const Int32 keVifm32bt = 1; // GW N k_Vifm32bt = k_VifmDfn; "Preferred", 32bit float, returns gauranteed value.

        public const Int32 keVifmSplt = 2; // GW N k_VifmSplt =  2; "Legacy",    80bit float, "Split duty" integration.
        public const Int32 keVifmFlot = 3; // GW N k_VifmFlot =  3; "Precision", 80bit float, Truer integration.

        public const Int32 keVifm_max = 3;

        public const Int32 knVifm_nbr = 4;
        #endregion
        #region constants_from_GLOBALD
        // GW N External Variable Limits - NOTICE:::RMClassICP.cpp/h have been updated with all metrics from version 07.03.
        public const Int32 keVlmt_min = 0;

        public const Int32 keVlmtMTmp = 0; // GW N k_VlmtMTmp =  0;   // 0 Measured Temperature Min
        public const Int32 keVlmtVTpI = 1; // GW N k_VlmtVTpI =  1;   // 1 Virtual input Temperature Window
        public const Int32 keVlmtVTpO = 2; // GW N k_VlmtVTpO =  2;   // 2 Virtual output Temperature Window
        public const Int32 keVlmtVTIO = 3; // GW N k_VlmtVTIO =  3;   // 3 Virtual input/output Temperature Window
        public const Int32 keVlmtVTmp = 4; // GW N k_VlmtVTmp =  4;   // 4 Virtual Temperature Shared Range
        public const Int32 keVlmtTemp = 5; // GW N k_VlmtTemp =  5;   // 5 Temperature Range
        public const Int32 keVlmtVTpB = 6; // GW N k_VlmtVTpB =  6;   // 6 Virtual Bypass Temperature Window
        public const Int32 keVlmtMPrs = 7; // GW N k_VlmtMPrs =  7;   // 7 Measured Pressure Min
        public const Int32 keVlmtVPsI = 8; // GW N k_VlmtVPsI =  8;   // 8 Virtual output Pressure Window
        public const Int32 keVlmtVPsO = 9; // GW N k_VlmtVPsO =  9;   // 9 Virtual output Pressure Window
        public const Int32 keVlmtVPIO = 10; // GW N k_VlmtVpIO = 10;   // 10 Virtual input/output Pressure Window
        public const Int32 keVlmtVPrs = 11; // GW N k_VlmtVPrs = 11;   // 11 Virtual nPressure Shared Range
        public const Int32 keVlmtPres = 12; // GW N k_VlmtPres = 12;   // 12 Pressure Range
        public const Int32 keVlmtMDns = 13; // GW N k_VlmtMDns = 13;   // 13 Measured FlwDensity Min
        public const Int32 keVlmtVDns = 14; // GW N k_VlmtVDns = 14;   // 14 Virtual FlwDensity Shared Range
        public const Int32 keVlmtDens = 15; // GW N k_VlmtDens = 15;   // 15 FlwDensity Range
        public const Int32 keVlmtWtrc = 16; // GW N k_VlmtWtrc = 16;   // 16 Water Content Range
        public const Int32 keVlmtMRat = 17; // GW N k_VlmtMRat = 17;   // 17 Measured Mass Flow Min
        public const Int32 keVlmtVRat = 18; // GW N k_VlmtVRat = 18;   // 18 Virtual Mass Flow Shared Range
        public const Int32 keVlmtPlsR = 19; // GW N k_VlmtPlsR = 19;   // 19 Pulse Rate Range
        public const Int32 keVlmtPlsP = 20; // GW N k_VlmtPlsP = 20;   // 20 Pulse Period Range
        public const Int32 keVlmtRptb = 21; // GW N k_VlmtRptb = 21;   // 21 Repeatability Shared Range
        public const Int32 keVlmtChgF = 22; // GW N K_VlmtChgF = 22;   // 22 ChargFactor

        public const Int32 keVlmt_max = 22;

        /// <summary>
        /// Count of keVlmt indexes 0 to 22.
        /// </summary>
        public const Int32 knVlmt_nbr = 23;

        #endregion	
        public const Int32 knRmItDscr = 72; // GW N k_RmItDscr =  72; // Accommodate L & H Registry entries for selected sites (0, 1, 2, 3)
        #endregion
        #region constants_from_VDImage
        public const Int32 keVsrIr = 0;
        public const Int32 keVsrWe = 1;
        public const Int32 keVsr_2 = 2;
        public const Int32 keVsr_3 = 3;
  
        public const Int32 kmVsrIr = (1 << keVsrIr);
        public const Int32 kmVsrWe = (1 << keVsrWe);
        public const Int32 kmVsr_2 = (1 << keVsr_2);
        public const Int32 kmVsr_3 = (1 << keVsr_3);

        public const Int32 knVsr_N = 4;

        public const Int32 knRmScVrt = 4;
        public const Int32 knRmScMap = 5;
        public const Int32 knCbkRmSc = 25;
        public const Int32 knRmpRmSc = 5000;
        public const Int32 knCbkSize = 100; // GW N k_CbkSize $=	100 // 2019-09-24 V075 increasing to accomodate Characteristics text returns of size 66-70 introduced at V072

        #region from FloTubV
        public const Int32 knSizRdfB = 20; // GW N k_SizRdfB = 20;
        public const Int32 knNbrRdfB = 249; // GW N k_NbrRdfB = 249;
        #endregion
        #region from VDImage
        public const Int32 knSizRdfn = 16; // GW N k_SizRdfn = 16;
        public const Int32 knSizRdfM = 20; // GW N k_SizRdfM = 20;
        public const Int32 knNbrRdfM = 249; // GW N k_NbrRdfM = 249;
        #endregion
        #endregion
        #region constants_from_OtaSQlV

        #region constants_from_GlobalOI
        public const Int32 keGlbOiUx = 0;

        public const Int32 keGlbOiEv = 1; // GW N k_OiEv =  1;
        public const Int32 keGlbOiBr = 2; // GW N k_OiBr =  2;
        public const Int32 keGlbOiPv = 3; // GW N k_OiPv =  3;
        public const Int32 keGlbOiPw = 4; // GW N k_OiPw =  4;
        public const Int32 keGlbOiPr = 5; // GW N k_OiPr =  5;
        public const Int32 keGlbOi_6 = 6; // GW N k_Oi_6 =  6;
        public const Int32 keGlbOiP1 = 7; // GW N k_OiP1 =  7;
        public const Int32 keGlbOi_8 = 8; // GW N k_Oi_8 =  8;
        public const Int32 keGlbOi_9 = 9; // GW N k_Oi_9 =  9;
        public const Int32 keGlbOi_A = 10; // GW N k_Oi_A = 10;
        public const Int32 keGlbOi_B = 11; // GW N k_Oi_B = 11;
        public const Int32 keGlbOiZp = 12; // GW N k_OiZp = 12;
        public const Int32 keGlbOiZb = 13; // GW N k_OiZb = 13;
        public const Int32 keGlbOi_E = 14; // GW N k_Oi_E = 14;
        public const Int32 keGlbOi_F = 15; // GW N k_Oi_F = 15;

        public const Int32 kmGlbOiUx = 1; // GW N k_OiUx = 1;
        public const Int32 kmGlbOiEv = 2; // GW N m_OiEv =   2;
        public const Int32 kmGlbOiBr = 4; // GW N m_OiBr =   4;
        public const Int32 kmGlbOiPv = 8; // GW N m_OiPv =   8;
        public const Int32 kmGlbOiPw = 16; // GW N m_OiPw =  16;
        public const Int32 kmGlbOiPr = 32; // GW N m_OiPr =  32;
        public const Int32 kmGlbOi_6 = 64; // GW N m_Oi_6 =  64;
        /// <summary>
        /// kmGlbOiP1 is 0, so OR-ing it into a mask adds nothing and testing for it with a bitwise
        /// AND never matches.
        /// </summary>
        public const Int32 kmGlbOiP1 = 0; // GW N m_OiP1 =   0; unsigned literal constants permit full masking of -1 into unsigned bits.
        public const Int32 kmGlbOi_8 = 256; // GW N m_Oi_8 = 256;
        public const Int32 kmGlbOi_9 = 512; // GW N m_Oi_9 = 512;
        public const Int32 kmGlbOi_A = 1024; // GW N m_Oi_A =1024;
        public const Int32 kmGlbOi_B = 2048; // GW N m_Oi_B =2048;
        public const Int32 kmGlbOiZp = 4096; // GW N m_OiZp =4096;
        public const Int32 kmGlbOiZb = 8192; // GW N m_OiZb =8192;
        public const Int32 kmGlbOi_E = 16384; // GW N m_Oi_E =16384;
        public const Int32 kmGlbOi_F = 32768; // GW N m_Oi_F =32768;

        /// Options Masks for physical-/fluid- modeling
        public const Int32 kmIopt_a = (kmGlbOiZb | kmGlbOiZp | kmGlbOiPr | kmGlbOiPw | kmGlbOiPv | kmGlbOiBr | kmGlbOiEv | kmGlbOiUx);
        #endregion

        #endregion
        #region constants from GLEInfSv
        public const Int32 keGlbISgEv = 0;

        public const Int32 keGlbISgCk = 1; // GW N k_ISgCk =  1;
        public const Int32 keGlbISg_2 = 2; // GW N k_ISg_2 =  2;
        public const Int32 keGlbISg_3 = 3; // GW N k_ISg_3 =  3;
        public const Int32 keGlbISg_4 = 4; // GW N k_ISg_4 =  4;
        public const Int32 keGlbISg_5 = 5; // GW N k_ISg_5 =  5;
        public const Int32 keGlbISg_6 = 6; // GW N k_ISg_6 =  6;
        public const Int32 keGlbISg_7 = 7; // GW N k_ISg_7 =  7;
        public const Int32 keGlbISg_8 = 8; // GW N k_ISg_8 =  8;
        public const Int32 keGlbISg_9 = 9; // GW N k_ISg_9 =  9;
        public const Int32 keGlbISg_A = 10; // GW N k_ISg_A = 10;
        public const Int32 keGlbISg_B = 11; // GW N k_ISg_B = 11;
        public const Int32 keGlbISg_C = 12; // GW N k_ISg_C = 12;
        public const Int32 keGlbISg_D = 13; // GW N k_ISg_D = 13;
        public const Int32 keGlbISg_E = 14; // GW N k_ISg_E = 14;
        public const Int32 keGlbISg_F = 15; // GW N k_ISg_F = 15;

        public const Int32 kmGlbISgEv = 1; // GW N m_ISgEv =   1;
        public const Int32 kmGlbISgCk = 2; // GW N m_ISgCk =   2;
        public const Int32 kmGlbISg_2 = 4; // GW N m_ISg_2 =   4;
        public const Int32 kmGlbISg_3 = 8; // GW N m_ISg_3 =   8;
        public const Int32 kmGlbISg_4 = 16; // GW N m_ISg_4 =  16;
        public const Int32 kmGlbISg_5 = 32; // GW N m_ISg_5 =  32;
        public const Int32 kmGlbISg_6 = 64; // GW N m_ISg_6 =  64;
        public const Int32 kmGlbISg_7 = 128; // GW N m_ISg_7 = 128;
        public const Int32 kmGlbISg_8 = 256; // GW N m_ISg_8 = 256;
        public const Int32 kmGlbISg_9 = 512; // GW N m_ISg_9 = 512;
        public const Int32 kmGlbISg_A = 1024; // GW N m_ISg_A =1024;
        public const Int32 kmGlbISg_B = 2048; // GW N m_ISg_B =2048;
        public const Int32 kmGlbISg_C = 4096; // GW N m_ISg_C =4096;
        public const Int32 kmGlbISg_D = 8192; // GW N m_ISg_D =8192;
        public const Int32 kmGlbISg_E = 16384; // GW N m_ISg_E =16384;
        public const Int32 kmGlbISg_F = 32768; // GW N m_ISg_F =32768;
        /// <summary>
        /// 1 | 2 = 3.
        /// </summary>
        public const Int32 kmGlbISg_m = (kmGlbISgEv | kmGlbISgCk); // GW N m_ISg_m = m_ISgEv|m_ISgCk;	
        #endregion	
    }    
}
