/*
 * Defines named integer values of the eIcfg enum inside the partial class Icfg; there is no logic
 * here, so any meaning comes from the code that converts these members to and from int.
 */
namespace OBRITO
{
    public partial class Icfg
    {
        /// <summary>
        /// The underlying type is int by default, and the values are set explicitly with gaps. An
        /// int from a gap still casts to eIcfg, but Enum.IsDefined returns false for it.
        /// </summary>
        public enum eIcfg
        {
            aSlvP = 0,
            aSlvV = 1,
            /// <summary>
            /// The two port blocks share one layout with a stride of four: each aPort1 member
            /// equals its aPort0 counterpart plus 4, e.g. aPort0_PwAu is 5 and aPort1_PwAu is 9.
            /// </summary>
            aPort0_Uart = 2,
            aPort0_TmoC = 3,
            /// <summary>
            /// Alias of aPort0_TmoC (value 3): both names compare equal, Enum.GetName returns only
            /// one of them, and a switch cannot use both as case labels.
            /// </summary>
            aPort0_ToIR = aPort0_TmoC,
            aPort0_Dly1 = 4,
            /// <summary>
            /// Alias of aPort0_Dly1 (value 4), under the same rules.
            /// </summary>
            aPort0_Dly0 = aPort0_Dly1,
            aPort0_PwAu = 5,
            aPort1_Uart = 6,
            aPort1_TmoC = 7,
            aPort1_ToIR = aPort1_TmoC,
            aPort1_Dly1 = 8,
            aPort1_Dly0 = aPort1_Dly1,
            aPort1_PwAu = 9,
            /// <summary>
            /// Values 10 to 18 have no name.
            /// </summary>
            aIopt = 19,
            aEopd_Dy = 20,
            aEopd_Hr = 21,
            aTsCs = 28,
            aPrmI_Brps = 30,
            aPtPW = 41,
            aPtWA = 42,
            aPtWS = 43,
            aPtBA = 44,
            aPtBS = 45,
            /// <summary>
            /// The aSwCf members come in Tmot/LocV pairs from 50 to 61, with Tmot on the even value
            /// and LocV on the next odd one.
            /// </summary>
            aSwCf_Eldw_Tmot = 50,
            aSwCf_Eldw_LocV = 51,
            aSwCf_Aldw_Tmot = 52,
            aSwCf_Aldw_LocV = 53,
            aSwCf_OpMg_Tmot = 54,
            aSwCf_OpMg_LocV = 55,
            aSwCf_XmCb_Tmot = 56,
            aSwCf_XmCb_LocV = 57,
            aSwCf_Nron_Tmot = 58,
            aSwCf_Nron_LocV = 59,
            aSwCf_Masc_Tmot = 60,
            aSwCf_Masc_LocV = 61,

            aTgPf = 68,
            aSnam = 70,
            aPjct = 100,
            aISgl = 110,
            aCkAI = 111,
            aMsCf_Prvr = 118,
            aMsCf_Site = 119,
            /// <summary>
            /// The sixteen aMsCf_Metr members are contiguous, so index n maps to 120 + n; e.g.
            /// aMsCf_Metr10 is 130.
            /// </summary>
            aMsCf_Metr00 = 120,
            aMsCf_Metr01 = 121,
            aMsCf_Metr02 = 122,
            aMsCf_Metr03 = 123,
            aMsCf_Metr04 = 124,
            aMsCf_Metr05 = 125,
            aMsCf_Metr06 = 126,
            aMsCf_Metr07 = 127,
            aMsCf_Metr08 = 128,
            aMsCf_Metr09 = 129,
            aMsCf_Metr10 = 130,
            aMsCf_Metr11 = 131,
            aMsCf_Metr12 = 132,
            aMsCf_Metr13 = 133,
            aMsCf_Metr14 = 134,
            aMsCf_Metr15 = 135,
            /// <summary>
            /// The sixty-four aMsCf_Strm members follow directly, so index n maps to 136 + n; e.g.
            /// aMsCf_Strm10 is 146, and aMsCf_Strm63 is 199, the largest value.
            /// </summary>
            aMsCf_Strm00 = 136,
            aMsCf_Strm01 = 137,
            aMsCf_Strm02 = 138,
            aMsCf_Strm03 = 139,
            aMsCf_Strm04 = 140,
            aMsCf_Strm05 = 141,
            aMsCf_Strm06 = 142,
            aMsCf_Strm07 = 143,
            aMsCf_Strm08 = 144,
            aMsCf_Strm09 = 145,
            aMsCf_Strm10 = 146,
            aMsCf_Strm11 = 147,
            aMsCf_Strm12 = 148,
            aMsCf_Strm13 = 149,
            aMsCf_Strm14 = 150,
            aMsCf_Strm15 = 151,
            aMsCf_Strm16 = 152,
            aMsCf_Strm17 = 153,
            aMsCf_Strm18 = 154,
            aMsCf_Strm19 = 155,
            aMsCf_Strm20 = 156,
            aMsCf_Strm21 = 157,
            aMsCf_Strm22 = 158,
            aMsCf_Strm23 = 159,
            aMsCf_Strm24 = 160,
            aMsCf_Strm25 = 161,
            aMsCf_Strm26 = 162,
            aMsCf_Strm27 = 163,
            aMsCf_Strm28 = 164,
            aMsCf_Strm29 = 165,
            aMsCf_Strm30 = 166,
            aMsCf_Strm31 = 167,
            aMsCf_Strm32 = 168,
            aMsCf_Strm33 = 169,
            aMsCf_Strm34 = 170,
            aMsCf_Strm35 = 171,
            aMsCf_Strm36 = 172,
            aMsCf_Strm37 = 173,
            aMsCf_Strm38 = 174,
            aMsCf_Strm39 = 175,
            aMsCf_Strm40 = 176,
            aMsCf_Strm41 = 177,
            aMsCf_Strm42 = 178,
            aMsCf_Strm43 = 179,
            aMsCf_Strm44 = 180,
            aMsCf_Strm45 = 181,
            aMsCf_Strm46 = 182,
            aMsCf_Strm47 = 183,
            aMsCf_Strm48 = 184,
            aMsCf_Strm49 = 185,
            aMsCf_Strm50 = 186,
            aMsCf_Strm51 = 187,
            aMsCf_Strm52 = 188,
            aMsCf_Strm53 = 189,
            aMsCf_Strm54 = 190,
            aMsCf_Strm55 = 191,
            aMsCf_Strm56 = 192,
            aMsCf_Strm57 = 193,
            aMsCf_Strm58 = 194,
            aMsCf_Strm59 = 195,
            aMsCf_Strm60 = 196,
            aMsCf_Strm61 = 197,
            aMsCf_Strm62 = 198,
            aMsCf_Strm63 = 199
        }
    }
}
