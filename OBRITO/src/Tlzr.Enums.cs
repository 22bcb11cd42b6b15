/*
 * Defines eTlzr, an int-backed enum nested in the partial class Tlzr that gives fixed names to
 * fixed integer codes. The members form two blocks with the same layout: a Dy block from 0 to 146
 * and a Mo block from 150 to 296, so each Mo member equals its Dy counterpart plus 150. Each block
 * has six groups of eleven members, followed by a TstP and TstN pair. Every value is even, and
 * casting any other int to eTlzr yields an unnamed value.
 */
using System.Xml.XPath;
using WELBERIA;

namespace OBRITO
{
    public partial class Tlzr
    {
        /// <summary>
        /// Every value is set by hand, so reordering members does not renumber them, but editing a
        /// number changes that member's code.
        /// </summary>
        public enum eTlzr : int
        {
            /// <summary>
            /// Each group of eleven counts up in steps of 2 from its start: AcEP Totl, Rsdu and
            /// FpAc at +0, +2 and +4, AcEN at +6 to +10, then DltP, DltC, DltN, StpS and StpR at
            /// +12 to +20; this Ms group spans 0 to 20.
            /// </summary>
            aTlCp_Dy_TlCv_Ms_AcEP_Totl = 0, aTlCp_Dy_TlCv_Ms_AcEP_Rsdu = 2, aTlCp_Dy_TlCv_Ms_AcEP_FpAc = 4,
            aTlCp_Dy_TlCv_Ms_AcEN_Totl = 6, aTlCp_Dy_TlCv_Ms_AcEN_Rsdu = 8, aTlCp_Dy_TlCv_Ms_AcEN_FpAc = 10,
            aTlCp_Dy_TlCv_Ms_DltP = 12, aTlCp_Dy_TlCv_Ms_DltC = 14, aTlCp_Dy_TlCv_Ms_DltN = 16, aTlCp_Dy_TlCv_Ms_StpS = 18, aTlCp_Dy_TlCv_Ms_StpR = 20,

            /// <summary>
            /// Groups start 24 apart, so the even value after each group's last member, here 22, is
            /// left unnamed; Eg starts at 24 and ends at 44.
            /// </summary>
            aTlCp_Dy_TlCv_Eg_AcEP_Totl = 24, aTlCp_Dy_TlCv_Eg_AcEP_Rsdu = 26, aTlCp_Dy_TlCv_Eg_AcEP_FpAc = 28,
            aTlCp_Dy_TlCv_Eg_AcEN_Totl = 30, aTlCp_Dy_TlCv_Eg_AcEN_Rsdu = 32, aTlCp_Dy_TlCv_Eg_AcEN_FpAc = 34,
            aTlCp_Dy_TlCv_Eg_DltP = 36, aTlCp_Dy_TlCv_Eg_DltC = 38, aTlCp_Dy_TlCv_Eg_DltN = 40, aTlCp_Dy_TlCv_Eg_StpS = 42, aTlCp_Dy_TlCv_Eg_StpR = 44,

            aTlCp_Dy_TlCv_Nt_AcEP_Totl = 48, aTlCp_Dy_TlCv_Nt_AcEP_Rsdu = 50, aTlCp_Dy_TlCv_Nt_AcEP_FpAc = 52,
            aTlCp_Dy_TlCv_Nt_AcEN_Totl = 54, aTlCp_Dy_TlCv_Nt_AcEN_Rsdu = 56, aTlCp_Dy_TlCv_Nt_AcEN_FpAc = 58,
            aTlCp_Dy_TlCv_Nt_DltP = 60, aTlCp_Dy_TlCv_Nt_DltC = 62, aTlCp_Dy_TlCv_Nt_DltN = 64, aTlCp_Dy_TlCv_Nt_StpS = 66, aTlCp_Dy_TlCv_Nt_StpR = 68,

            aTlCp_Dy_TlCv_Gr_AcEP_Totl = 72, aTlCp_Dy_TlCv_Gr_AcEP_Rsdu = 74, aTlCp_Dy_TlCv_Gr_AcEP_FpAc = 76,
            aTlCp_Dy_TlCv_Gr_AcEN_Totl = 78, aTlCp_Dy_TlCv_Gr_AcEN_Rsdu = 80, aTlCp_Dy_TlCv_Gr_AcEN_FpAc = 82,
            aTlCp_Dy_TlCv_Gr_DltP = 84, aTlCp_Dy_TlCv_Gr_DltC = 86, aTlCp_Dy_TlCv_Gr_DltN = 88, aTlCp_Dy_TlCv_Gr_StpS = 90, aTlCp_Dy_TlCv_Gr_StpR = 92,

            aTlCp_Dy_TlCv_St_AcEP_Totl = 96, aTlCp_Dy_TlCv_St_AcEP_Rsdu = 98, aTlCp_Dy_TlCv_St_AcEP_FpAc = 100,
            aTlCp_Dy_TlCv_St_AcEN_Totl = 102, aTlCp_Dy_TlCv_St_AcEN_Rsdu = 104, aTlCp_Dy_TlCv_St_AcEN_FpAc = 106,
            aTlCp_Dy_TlCv_St_DltP = 108, aTlCp_Dy_TlCv_St_DltC = 110, aTlCp_Dy_TlCv_St_DltN = 112, aTlCp_Dy_TlCv_St_StpS = 114, aTlCp_Dy_TlCv_St_StpR = 116,

            aTlCp_Dy_TlCv_Wt_AcEP_Totl = 120, aTlCp_Dy_TlCv_Wt_AcEP_Rsdu = 122, aTlCp_Dy_TlCv_Wt_AcEP_FpAc = 124,
            aTlCp_Dy_TlCv_Wt_AcEN_Totl = 126, aTlCp_Dy_TlCv_Wt_AcEN_Rsdu = 128, aTlCp_Dy_TlCv_Wt_AcEN_FpAc = 130,
            aTlCp_Dy_TlCv_Wt_DltP = 132, aTlCp_Dy_TlCv_Wt_DltC = 134, aTlCp_Dy_TlCv_Wt_DltN = 136, aTlCp_Dy_TlCv_Wt_StpS = 138, aTlCp_Dy_TlCv_Wt_StpR = 140,

            /// <summary>
            /// TstP and TstN close the Dy block at 144 and 146, because the sixth group ends at 140
            /// (start 120 plus 20) and 142 is skipped.
            /// </summary>
            aTlCp_Dy_TstP = 144, aTlCp_Dy_TstN = 146,

            /// <summary>
            /// The Mo block repeats the Dy layout shifted by 150 and skips 148; Ms AcEP Totl here
            /// is 150, which is the Dy value 0 plus 150.
            /// </summary>
            aTlCp_Mo_TlCv_Ms_AcEP_Totl = 150, aTlCp_Mo_TlCv_Ms_AcEP_Rsdu = 152, aTlCp_Mo_TlCv_Ms_AcEP_FpAc = 154,
            aTlCp_Mo_TlCv_Ms_AcEN_Totl = 156, aTlCp_Mo_TlCv_Ms_AcEN_Rsdu = 158, aTlCp_Mo_TlCv_Ms_AcEN_FpAc = 160,
            aTlCp_Mo_TlCv_Ms_DltP = 162, aTlCp_Mo_TlCv_Ms_DltC = 164, aTlCp_Mo_TlCv_Ms_DltN = 166, aTlCp_Mo_TlCv_Ms_StpS = 168, aTlCp_Mo_TlCv_Ms_StpR = 170,

            aTlCp_Mo_TlCv_Eg_AcEP_Totl = 174, aTlCp_Mo_TlCv_Eg_AcEP_Rsdu = 176, aTlCp_Mo_TlCv_Eg_AcEP_FpAc = 178,
            aTlCp_Mo_TlCv_Eg_AcEN_Totl = 180, aTlCp_Mo_TlCv_Eg_AcEN_Rsdu = 182, aTlCp_Mo_TlCv_Eg_AcEN_FpAc = 184,
            aTlCp_Mo_TlCv_Eg_DltP = 186, aTlCp_Mo_TlCv_Eg_DltC = 188, aTlCp_Mo_TlCv_Eg_DltN = 190, aTlCp_Mo_TlCv_Eg_StpS = 192, aTlCp_Mo_TlCv_Eg_StpR = 194,

            aTlCp_Mo_TlCv_Nt_AcEP_Totl = 198, aTlCp_Mo_TlCv_Nt_AcEP_Rsdu = 200, aTlCp_Mo_TlCv_Nt_AcEP_FpAc = 202,
            aTlCp_Mo_TlCv_Nt_AcEN_Totl = 204, aTlCp_Mo_TlCv_Nt_AcEN_Rsdu = 206, aTlCp_Mo_TlCv_Nt_AcEN_FpAc = 208,
            aTlCp_Mo_TlCv_Nt_DltP = 210, aTlCp_Mo_TlCv_Nt_DltC = 212, aTlCp_Mo_TlCv_Nt_DltN = 214, aTlCp_Mo_TlCv_Nt_StpS = 216, aTlCp_Mo_TlCv_Nt_StpR = 218,

            aTlCp_Mo_TlCv_Gr_AcEP_Totl = 222, aTlCp_Mo_TlCv_Gr_AcEP_Rsdu = 224, aTlCp_Mo_TlCv_Gr_AcEP_FpAc = 226,
            aTlCp_Mo_TlCv_Gr_AcEN_Totl = 228, aTlCp_Mo_TlCv_Gr_AcEN_Rsdu = 230, aTlCp_Mo_TlCv_Gr_AcEN_FpAc = 232,
            aTlCp_Mo_TlCv_Gr_DltP = 234, aTlCp_Mo_TlCv_Gr_DltC = 236, aTlCp_Mo_TlCv_Gr_DltN = 238, aTlCp_Mo_TlCv_Gr_StpS = 240, aTlCp_Mo_TlCv_Gr_StpR = 242,

            /// <summary>
            /// The group offsets still hold: St starts at 246, which is 150 plus 4 × 24, just as Dy
            /// St starts at 96 = 4 × 24.
            /// </summary>
            aTlCp_Mo_TlCv_St_AcEP_Totl = 246, aTlCp_Mo_TlCv_St_AcEP_Rsdu = 248, aTlCp_Mo_TlCv_St_AcEP_FpAc = 250,
            aTlCp_Mo_TlCv_St_AcEN_Totl = 252, aTlCp_Mo_TlCv_St_AcEN_Rsdu = 254, aTlCp_Mo_TlCv_St_AcEN_FpAc = 256,
            aTlCp_Mo_TlCv_St_DltP = 258, aTlCp_Mo_TlCv_St_DltC = 260, aTlCp_Mo_TlCv_St_DltN = 262, aTlCp_Mo_TlCv_St_StpS = 264, aTlCp_Mo_TlCv_St_StpR = 266,

            aTlCp_Mo_TlCv_Wt_AcEP_Totl = 270, aTlCp_Mo_TlCv_Wt_AcEP_Rsdu = 272, aTlCp_Mo_TlCv_Wt_AcEP_FpAc = 274,
            aTlCp_Mo_TlCv_Wt_AcEN_Totl = 276, aTlCp_Mo_TlCv_Wt_AcEN_Rsdu = 278, aTlCp_Mo_TlCv_Wt_AcEN_FpAc = 280,
            aTlCp_Mo_TlCv_Wt_DltP = 282, aTlCp_Mo_TlCv_Wt_DltC = 284, aTlCp_Mo_TlCv_Wt_DltN = 286, aTlCp_Mo_TlCv_Wt_StpS = 288, aTlCp_Mo_TlCv_Wt_StpR = 290,

            /// <summary>
            /// The last member, 296, equals Dy TstN (146) plus 150. C# enums allow duplicate
            /// values, so a new member given an existing number would silently alias that member.
            /// </summary>
            aTlCp_Mo_TstP = 294, aTlCp_Mo_TstN = 296
        }
    }
}
