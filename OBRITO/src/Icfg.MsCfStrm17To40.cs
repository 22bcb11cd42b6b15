/*
 * Exposes a run of nullable 16-bit words, MsCf_Strm17 through MsCf_Strm40, and up to four nullable
 * flags for each word, taken from positions 0 to 3 through Util.GetBIT. A word is stored and
 * returned whole. Its flags have no storage of their own and are worked out from the word on every
 * read. When a word is null, every flag drawn from it is null as well, so each flag has three
 * states: null, true or false. Flags cannot be written, so every change goes through the word's
 * setter.
 */
namespace OBRITO
{
    /// <summary>
    ///ICFG实体类
    /// </summary>
    public partial class Icfg
    {
        #region MsCf_Strm17 to MsCf_Strm40

        /// <summary>
        /// The word is tested for null before the (ushort) cast because casting a null ushort?
        /// throws InvalidOperationException. The conditional returns default(bool?), which is null
        /// rather than false, so only a non-null word ever reaches Util.GetBIT.
        /// </summary>
        public bool? MsCf_Strm17_PrmS { get { return MsCf_Strm17 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm17, 1); } }
        /// <summary>
        /// For MsCf_Strm17 the getters in this region give three flags, at positions 1, 2 and 3.
        /// Position 2 is Mfit here and in every later word, so code that reads Mfit across words
        /// can use the same index throughout.
        /// </summary>
        public bool? MsCf_Strm17_Mfit { get { return MsCf_Strm17 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm17, 2); } }
        /// <summary>
        /// Each flag getter reads MsCf_Strm17 twice, once for the null test and once for the cast,
        /// and keeps no local copy. Molf uses position 3, the highest index passed anywhere in this
        /// region.
        /// </summary>
        public bool? MsCf_Strm17_Molf { get { return MsCf_Strm17 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm17, 3); } }

        /// <summary>
        /// The setter stores the given value as is, with no range or null check, so any value from
        /// 0 to 65535, or null, is accepted. Nothing is refreshed on write, because each flag reads
        /// the word again when asked.
        /// </summary>
        public ushort? MsCf_Strm18 { get { return _MsCf_Strm18; } set { _MsCf_Strm18 = value; } }
        /// <summary>
        /// From MsCf_Strm18 onward every word uses Sopt 0, PrmS 1, Mfit 2 and Molf 3. A word added
        /// by copying this block must keep these indexes. A wrong index still compiles and silently
        /// returns a neighbouring flag.
        /// </summary>
        public bool? MsCf_Strm18_Sopt { get { return MsCf_Strm18 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm18, 0); } }
        /// <summary>
        /// Example: with MsCf_Strm18 set to null, Sopt, PrmS, Mfit and Molf of this word all read
        /// null. After the word is set to any number, each of the four reads true or false.
        /// </summary>
        public bool? MsCf_Strm18_PrmS { get { return MsCf_Strm18 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm18, 1); } }
        public bool? MsCf_Strm18_Mfit { get { return MsCf_Strm18 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm18, 2); } }
        /// <summary>
        /// Changing one flag means reading MsCf_Strm18, altering that position and writing the
        /// whole word back, because the flags have no setters. A write replaces all four flags at
        /// once.
        /// </summary>
        public bool? MsCf_Strm18_Molf { get { return MsCf_Strm18 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm18, 3); } }

        /// <summary>
        /// Each word is independent. The MsCf_Strm19 flags read only MsCf_Strm19, so setting one
        /// word never changes the flags of its neighbours.
        /// </summary>
        public ushort? MsCf_Strm19 { get { return _MsCf_Strm19; } set { _MsCf_Strm19 = value; } }
        public bool? MsCf_Strm19_Sopt { get { return MsCf_Strm19 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm19, 0); } }
        public bool? MsCf_Strm19_PrmS { get { return MsCf_Strm19 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm19, 1); } }
        public bool? MsCf_Strm19_Mfit { get { return MsCf_Strm19 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm19, 2); } }
        public bool? MsCf_Strm19_Molf { get { return MsCf_Strm19 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm19, 3); } }

        public ushort? MsCf_Strm20 { get { return _MsCf_Strm20; } set { _MsCf_Strm20 = value; } }
        /// <summary>
        /// A flag that reads null says the whole word is null, not that this one position is unset.
        /// A caller that treats null as false merges an unknown word with one whose flag reads
        /// false.
        /// </summary>
        public bool? MsCf_Strm20_Sopt { get { return MsCf_Strm20 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm20, 0); } }
        public bool? MsCf_Strm20_PrmS { get { return MsCf_Strm20 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm20, 1); } }
        public bool? MsCf_Strm20_Mfit { get { return MsCf_Strm20 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm20, 2); } }
        public bool? MsCf_Strm20_Molf { get { return MsCf_Strm20 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm20, 3); } }

        public ushort? MsCf_Strm21 { get { return _MsCf_Strm21; } set { _MsCf_Strm21 = value; } }
        public bool? MsCf_Strm21_Sopt { get { return MsCf_Strm21 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm21, 0); } }
        public bool? MsCf_Strm21_PrmS { get { return MsCf_Strm21 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm21, 1); } }
        public bool? MsCf_Strm21_Mfit { get { return MsCf_Strm21 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm21, 2); } }
        public bool? MsCf_Strm21_Molf { get { return MsCf_Strm21 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm21, 3); } }

        public ushort? MsCf_Strm22 { get { return _MsCf_Strm22; } set { _MsCf_Strm22 = value; } }
        public bool? MsCf_Strm22_Sopt { get { return MsCf_Strm22 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm22, 0); } }
        public bool? MsCf_Strm22_PrmS { get { return MsCf_Strm22 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm22, 1); } }
        public bool? MsCf_Strm22_Mfit { get { return MsCf_Strm22 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm22, 2); } }
        public bool? MsCf_Strm22_Molf { get { return MsCf_Strm22 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm22, 3); } }

        /// <summary>
        /// bool? values combine by three-valued logic in C#. MsCf_Strm23_Sopt &amp;
        /// MsCf_Strm23_Mfit is false if either is false, null if one is null and the other true,
        /// and true only when both are true.
        /// </summary>
        public ushort? MsCf_Strm23 { get { return _MsCf_Strm23; } set { _MsCf_Strm23 = value; } }
        public bool? MsCf_Strm23_Sopt { get { return MsCf_Strm23 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm23, 0); } }
        public bool? MsCf_Strm23_PrmS { get { return MsCf_Strm23 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm23, 1); } }
        public bool? MsCf_Strm23_Mfit { get { return MsCf_Strm23 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm23, 2); } }
        public bool? MsCf_Strm23_Molf { get { return MsCf_Strm23 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm23, 3); } }

        public ushort? MsCf_Strm24 { get { return _MsCf_Strm24; } set { _MsCf_Strm24 = value; } }
        public bool? MsCf_Strm24_Sopt { get { return MsCf_Strm24 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm24, 0); } }
        public bool? MsCf_Strm24_PrmS { get { return MsCf_Strm24 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm24, 1); } }
        public bool? MsCf_Strm24_Mfit { get { return MsCf_Strm24 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm24, 2); } }
        public bool? MsCf_Strm24_Molf { get { return MsCf_Strm24 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm24, 3); } }

        public ushort? MsCf_Strm25 { get { return _MsCf_Strm25; } set { _MsCf_Strm25 = value; } }
        public bool? MsCf_Strm25_Sopt { get { return MsCf_Strm25 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm25, 0); } }
        public bool? MsCf_Strm25_PrmS { get { return MsCf_Strm25 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm25, 1); } }
        public bool? MsCf_Strm25_Mfit { get { return MsCf_Strm25 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm25, 2); } }
        public bool? MsCf_Strm25_Molf { get { return MsCf_Strm25 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm25, 3); } }

        /// <summary>
        /// Testing a flag with if needs a comparison such as == true, because bool? does not
        /// convert to bool. The test == true is false for both null and false, so it cannot tell a
        /// null word from a flag that reads false.
        /// </summary>
        public ushort? MsCf_Strm26 { get { return _MsCf_Strm26; } set { _MsCf_Strm26 = value; } }
        public bool? MsCf_Strm26_Sopt { get { return MsCf_Strm26 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm26, 0); } }
        public bool? MsCf_Strm26_PrmS { get { return MsCf_Strm26 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm26, 1); } }
        public bool? MsCf_Strm26_Mfit { get { return MsCf_Strm26 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm26, 2); } }
        public bool? MsCf_Strm26_Molf { get { return MsCf_Strm26 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm26, 3); } }

        public ushort? MsCf_Strm27 { get { return _MsCf_Strm27; } set { _MsCf_Strm27 = value; } }
        public bool? MsCf_Strm27_Sopt { get { return MsCf_Strm27 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm27, 0); } }
        public bool? MsCf_Strm27_PrmS { get { return MsCf_Strm27 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm27, 1); } }
        public bool? MsCf_Strm27_Mfit { get { return MsCf_Strm27 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm27, 2); } }
        public bool? MsCf_Strm27_Molf { get { return MsCf_Strm27 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm27, 3); } }

        public ushort? MsCf_Strm28 { get { return _MsCf_Strm28; } set { _MsCf_Strm28 = value; } }
        public bool? MsCf_Strm28_Sopt { get { return MsCf_Strm28 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm28, 0); } }
        public bool? MsCf_Strm28_PrmS { get { return MsCf_Strm28 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm28, 1); } }
        public bool? MsCf_Strm28_Mfit { get { return MsCf_Strm28 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm28, 2); } }
        public bool? MsCf_Strm28_Molf { get { return MsCf_Strm28 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm28, 3); } }

        public ushort? MsCf_Strm29 { get { return _MsCf_Strm29; } set { _MsCf_Strm29 = value; } }
        public bool? MsCf_Strm29_Sopt { get { return MsCf_Strm29 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm29, 0); } }
        public bool? MsCf_Strm29_PrmS { get { return MsCf_Strm29 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm29, 1); } }
        public bool? MsCf_Strm29_Mfit { get { return MsCf_Strm29 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm29, 2); } }
        public bool? MsCf_Strm29_Molf { get { return MsCf_Strm29 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm29, 3); } }

        /// <summary>
        /// The flag getters hold no state of their own, so they can be read in any order and as
        /// often as needed without affecting the word or each other.
        /// </summary>
        public ushort? MsCf_Strm30 { get { return _MsCf_Strm30; } set { _MsCf_Strm30 = value; } }
        public bool? MsCf_Strm30_Sopt { get { return MsCf_Strm30 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm30, 0); } }
        public bool? MsCf_Strm30_PrmS { get { return MsCf_Strm30 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm30, 1); } }
        public bool? MsCf_Strm30_Mfit { get { return MsCf_Strm30 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm30, 2); } }
        public bool? MsCf_Strm30_Molf { get { return MsCf_Strm30 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm30, 3); } }

        public ushort? MsCf_Strm31 { get { return _MsCf_Strm31; } set { _MsCf_Strm31 = value; } }
        public bool? MsCf_Strm31_Sopt { get { return MsCf_Strm31 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm31, 0); } }
        public bool? MsCf_Strm31_PrmS { get { return MsCf_Strm31 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm31, 1); } }
        public bool? MsCf_Strm31_Mfit { get { return MsCf_Strm31 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm31, 2); } }
        public bool? MsCf_Strm31_Molf { get { return MsCf_Strm31 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm31, 3); } }

        public ushort? MsCf_Strm32 { get { return _MsCf_Strm32; } set { _MsCf_Strm32 = value; } }
        public bool? MsCf_Strm32_Sopt { get { return MsCf_Strm32 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm32, 0); } }
        public bool? MsCf_Strm32_PrmS { get { return MsCf_Strm32 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm32, 1); } }
        public bool? MsCf_Strm32_Mfit { get { return MsCf_Strm32 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm32, 2); } }
        public bool? MsCf_Strm32_Molf { get { return MsCf_Strm32 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm32, 3); } }

        /// <summary>
        /// The ushort? word compares with == by lifted equality. Two null words are equal, and a
        /// null word is unequal to any number, including 0.
        /// </summary>
        public ushort? MsCf_Strm33 { get { return _MsCf_Strm33; } set { _MsCf_Strm33 = value; } }
        public bool? MsCf_Strm33_Sopt { get { return MsCf_Strm33 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm33, 0); } }
        public bool? MsCf_Strm33_PrmS { get { return MsCf_Strm33 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm33, 1); } }
        public bool? MsCf_Strm33_Mfit { get { return MsCf_Strm33 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm33, 2); } }
        public bool? MsCf_Strm33_Molf { get { return MsCf_Strm33 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm33, 3); } }

        public ushort? MsCf_Strm34 { get { return _MsCf_Strm34; } set { _MsCf_Strm34 = value; } }
        public bool? MsCf_Strm34_Sopt { get { return MsCf_Strm34 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm34, 0); } }
        public bool? MsCf_Strm34_PrmS { get { return MsCf_Strm34 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm34, 1); } }
        public bool? MsCf_Strm34_Mfit { get { return MsCf_Strm34 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm34, 2); } }
        public bool? MsCf_Strm34_Molf { get { return MsCf_Strm34 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm34, 3); } }

        public ushort? MsCf_Strm35 { get { return _MsCf_Strm35; } set { _MsCf_Strm35 = value; } }
        public bool? MsCf_Strm35_Sopt { get { return MsCf_Strm35 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm35, 0); } }
        public bool? MsCf_Strm35_PrmS { get { return MsCf_Strm35 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm35, 1); } }
        public bool? MsCf_Strm35_Mfit { get { return MsCf_Strm35 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm35, 2); } }
        public bool? MsCf_Strm35_Molf { get { return MsCf_Strm35 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm35, 3); } }

        /// <summary>
        /// Copying MsCf_Strm36 from one Icfg to another through its getter and setter carries all
        /// four of its flags across, since they exist only as positions inside the word.
        /// </summary>
        public ushort? MsCf_Strm36 { get { return _MsCf_Strm36; } set { _MsCf_Strm36 = value; } }
        public bool? MsCf_Strm36_Sopt { get { return MsCf_Strm36 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm36, 0); } }
        public bool? MsCf_Strm36_PrmS { get { return MsCf_Strm36 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm36, 1); } }
        public bool? MsCf_Strm36_Mfit { get { return MsCf_Strm36 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm36, 2); } }
        public bool? MsCf_Strm36_Molf { get { return MsCf_Strm36 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm36, 3); } }

        public ushort? MsCf_Strm37 { get { return _MsCf_Strm37; } set { _MsCf_Strm37 = value; } }
        public bool? MsCf_Strm37_Sopt { get { return MsCf_Strm37 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm37, 0); } }
        public bool? MsCf_Strm37_PrmS { get { return MsCf_Strm37 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm37, 1); } }
        public bool? MsCf_Strm37_Mfit { get { return MsCf_Strm37 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm37, 2); } }
        public bool? MsCf_Strm37_Molf { get { return MsCf_Strm37 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm37, 3); } }

        public ushort? MsCf_Strm38 { get { return _MsCf_Strm38; } set { _MsCf_Strm38 = value; } }
        public bool? MsCf_Strm38_Sopt { get { return MsCf_Strm38 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm38, 0); } }
        public bool? MsCf_Strm38_PrmS { get { return MsCf_Strm38 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm38, 1); } }
        public bool? MsCf_Strm38_Mfit { get { return MsCf_Strm38 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm38, 2); } }
        public bool? MsCf_Strm38_Molf { get { return MsCf_Strm38 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm38, 3); } }

        /// <summary>
        /// The (ushort) cast only unwraps the nullable and leaves the number unchanged, since a
        /// non-null word is already a ushort.
        /// </summary>
        public ushort? MsCf_Strm39 { get { return _MsCf_Strm39; } set { _MsCf_Strm39 = value; } }
        public bool? MsCf_Strm39_Sopt { get { return MsCf_Strm39 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm39, 0); } }
        public bool? MsCf_Strm39_PrmS { get { return MsCf_Strm39 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm39, 1); } }
        public bool? MsCf_Strm39_Mfit { get { return MsCf_Strm39 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm39, 2); } }
        public bool? MsCf_Strm39_Molf { get { return MsCf_Strm39 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm39, 3); } }

        /// <summary>
        /// MsCf_Strm40 ends the region's range of words. Like each word before it, it keeps its
        /// value in its own field, _MsCf_Strm40, which the getter returns unchanged.
        /// </summary>
        public ushort? MsCf_Strm40 { get { return _MsCf_Strm40; } set { _MsCf_Strm40 = value; } }
        public bool? MsCf_Strm40_Sopt { get { return MsCf_Strm40 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm40, 0); } }
        public bool? MsCf_Strm40_PrmS { get { return MsCf_Strm40 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm40, 1); } }
        public bool? MsCf_Strm40_Mfit { get { return MsCf_Strm40 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm40, 2); } }
        /// <summary>
        /// Molf of the last word uses position 3 like every earlier Molf. Code that loops over
        /// these words by number can therefore use one index per flag name for the whole range.
        /// </summary>
        public bool? MsCf_Strm40_Molf { get { return MsCf_Strm40 == null ? default(bool?) : Util.GetBIT((ushort)MsCf_Strm40, 3); } }
        #endregion
    }
}
