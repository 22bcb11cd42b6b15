/*
 * Holds packed 16-bit configuration words as nullable ushort properties and splits them into
 * nullable boolean flags, one accessor per bit position, each read through Util.GetBIT. The two
 * Metr words share one flag layout and the eighteen Strm words share another, so a flag name picks
 * the same position in every word of its group. Each flag is worked out again on every read from
 * the current word, so nothing has to be refreshed after a setter runs. An unset word makes all of
 * its flags null, and a few Metr flags also return null when the shared _Vrsn value is below a
 * threshold set per flag.
 */
namespace OBRITO
{
    public partial class Icfg
    {
        /// <summary>
        /// Flags of MsCf_Metr14 read positions 2 through 15 of that word. The (bool?) cast gives
        /// both branches of the conditional operator the same nullable type. The HasValue test
        /// comes first, so .Value is never read on an empty word, which would throw
        /// InvalidOperationException.
        /// </summary>
        public bool? MsCf_Metr14_Mrfc { get { return !MsCf_Metr14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 2)); } }
        public bool? MsCf_Metr14_Mopt { get { return !MsCf_Metr14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 3)); } }
        public bool? MsCf_Metr14_IscM { get { return !MsCf_Metr14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 4)); } }
        public bool? MsCf_Metr14_Cmap { get { return !MsCf_Metr14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 5)); } }
        /// <summary>
        /// This flag depends on _Vrsn. It returns null when the word is empty or when _Vrsn is
        /// below 1025, and only otherwise reads position 6. With _Vrsn at 1024 the result is null
        /// even when the word holds a value, so null here means the flag is not available, not that
        /// it is false.
        /// </summary>
        public bool? MsCf_Metr14_Plrv { get { return !MsCf_Metr14.HasValue || _Vrsn < 1025 ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 6)); } }
        public bool? MsCf_Metr14_UnCf { get { return !MsCf_Metr14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 7)); } }
        public bool? MsCf_Metr14_Arvr { get { return !MsCf_Metr14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 8)); } }
        public bool? MsCf_Metr14_PrmM { get { return !MsCf_Metr14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 9)); } }
        public bool? MsCf_Metr14_Dmtr { get { return !MsCf_Metr14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 11)); } }
        /// <summary>
        /// This flag uses 1030, the highest threshold in this file. With a set word and _Vrsn at
        /// 1028, Plrv and Misc return values from the word while this returns null.
        /// </summary>
        public bool? MsCf_Metr14_Masc { get { return !MsCf_Metr14.HasValue || _Vrsn < 1030 ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 12)); } }
        public bool? MsCf_Metr14_Eopd { get { return !MsCf_Metr14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 14)); } }
        /// <summary>
        /// The threshold here is 1026, and the flag reads the top position, 15. The || operator
        /// short-circuits, so _Vrsn is checked only when the word holds a value.
        /// </summary>
        public bool? MsCf_Metr14_Misc { get { return !MsCf_Metr14.HasValue || _Vrsn < 1026 ? null : (bool?)(Util.GetBIT(MsCf_Metr14.Value, 15)); } }
	
        /// <summary>
        /// Holds the second Metr word. The setter stores whatever it receives, including null, and
        /// a null value makes every MsCf_Metr15_ flag below return null on its next read.
        /// </summary>
        public ushort? MsCf_Metr15 { get { return _MsCf_Metr15; } set { _MsCf_Metr15 = value; } }
        /// <summary>
        /// Unlike the Metr14 accessors above, this group starts at positions 0 and 1, so Pvin and
        /// Mcls are read only from this word in this file. From position 2 onward the layout
        /// repeats the Metr14 one exactly, name for name.
        /// </summary>
        public bool? MsCf_Metr15_Pvin { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 0)); } }
        public bool? MsCf_Metr15_Mcls { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 1)); } }
        public bool? MsCf_Metr15_Mrfc { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 2)); } }
        public bool? MsCf_Metr15_Mopt { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 3)); } }
        public bool? MsCf_Metr15_IscM { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 4)); } }
        public bool? MsCf_Metr15_Cmap { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 5)); } }
        /// <summary>
        /// Plrv uses the same 1025 threshold as MsCf_Metr14_Plrv, so one flag name has one position
        /// and one availability rule in both Metr words.
        /// </summary>
        public bool? MsCf_Metr15_Plrv { get { return !MsCf_Metr15.HasValue || _Vrsn < 1025 ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 6)); } }
        public bool? MsCf_Metr15_UnCf { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 7)); } }
        public bool? MsCf_Metr15_Arvr { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 8)); } }
        public bool? MsCf_Metr15_PrmM { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 9)); } }
        public bool? MsCf_Metr15_Dmtr { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 11)); } }
        /// <summary>
        /// Masc uses the same 1030 threshold as its Metr14 counterpart. With _Vrsn at 1030 it reads
        /// position 12; with 1029 it returns null whatever the word holds.
        /// </summary>
        public bool? MsCf_Metr15_Masc { get { return !MsCf_Metr15.HasValue || _Vrsn < 1030 ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 12)); } }
        public bool? MsCf_Metr15_Eopd { get { return !MsCf_Metr15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 14)); } }
        /// <summary>
        /// Misc uses the same 1026 threshold. For a set word with _Vrsn at 1025, Plrv returns a
        /// value while Misc and Masc both return null; from 1030 upward all three read the word.
        /// </summary>
        public bool? MsCf_Metr15_Misc { get { return !MsCf_Metr15.HasValue || _Vrsn < 1026 ? null : (bool?)(Util.GetBIT(MsCf_Metr15.Value, 15)); } }

	
        /// <summary>
        /// Each Strm word is a nullable ushort with its own backing field and four flags at
        /// positions 0 to 3. None of these flags check _Vrsn, so only an empty word makes them
        /// null.
        /// </summary>
        public ushort? MsCf_Strm00 { get { return _MsCf_Strm00; } set { _MsCf_Strm00 = value; } }
        /// <summary>
        /// Sopt reads position 0, and the same name maps to position 0 in every Strm word down to
        /// MsCf_Strm17.
        /// </summary>
        public bool? MsCf_Strm00_Sopt { get { return !MsCf_Strm00.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm00.Value, 0)); } }
        /// <summary>
        /// PrmS reads position 1 and follows the same null-on-empty rule as Sopt.
        /// </summary>
        public bool? MsCf_Strm00_PrmS { get { return !MsCf_Strm00.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm00.Value, 1)); } }
        /// <summary>
        /// Mfit reads position 2. Its result always matches the raw word, because the flag reads
        /// the property each time and keeps no copy.
        /// </summary>
        public bool? MsCf_Strm00_Mfit { get { return !MsCf_Strm00.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm00.Value, 2)); } }
        /// <summary>
        /// Molf reads position 3, the highest position any Strm flag reads.
        /// </summary>
        public bool? MsCf_Strm00_Molf { get { return !MsCf_Strm00.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm00.Value, 3)); } }
    
        /// <summary>
        /// Same layout as MsCf_Strm00. Each word has its own backing field, so setting one word
        /// never changes the flags of another.
        /// </summary>
        public ushort? MsCf_Strm01 { get { return _MsCf_Strm01; } set { _MsCf_Strm01 = value; } }
        public bool? MsCf_Strm01_Sopt { get { return !MsCf_Strm01.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm01.Value, 0)); } }
        public bool? MsCf_Strm01_PrmS { get { return !MsCf_Strm01.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm01.Value, 1)); } }
        public bool? MsCf_Strm01_Mfit { get { return !MsCf_Strm01.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm01.Value, 2)); } }
        public bool? MsCf_Strm01_Molf { get { return !MsCf_Strm01.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm01.Value, 3)); } }
    
        /// <summary>
        /// Same four positions again. Anyone adding a flag to one Strm word has to add it to each
        /// word by hand, since nothing here generates these groups.
        /// </summary>
        public ushort? MsCf_Strm02 { get { return _MsCf_Strm02; } set { _MsCf_Strm02 = value; } }
        public bool? MsCf_Strm02_Sopt { get { return !MsCf_Strm02.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm02.Value, 0)); } }
        public bool? MsCf_Strm02_PrmS { get { return !MsCf_Strm02.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm02.Value, 1)); } }
        public bool? MsCf_Strm02_Mfit { get { return !MsCf_Strm02.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm02.Value, 2)); } }
        public bool? MsCf_Strm02_Molf { get { return !MsCf_Strm02.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm02.Value, 3)); } }
    
        public ushort? MsCf_Strm03 { get { return _MsCf_Strm03; } set { _MsCf_Strm03 = value; } }
        public bool? MsCf_Strm03_Sopt { get { return !MsCf_Strm03.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm03.Value, 0)); } }
        public bool? MsCf_Strm03_PrmS { get { return !MsCf_Strm03.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm03.Value, 1)); } }
        public bool? MsCf_Strm03_Mfit { get { return !MsCf_Strm03.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm03.Value, 2)); } }
        public bool? MsCf_Strm03_Molf { get { return !MsCf_Strm03.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm03.Value, 3)); } }
    
        /// <summary>
        /// No flag in this group reads positions above 3. Any other bits a Strm word carries can be
        /// reached only through the raw ushort value.
        /// </summary>
        public ushort? MsCf_Strm04 { get { return _MsCf_Strm04; } set { _MsCf_Strm04 = value; } }
        public bool? MsCf_Strm04_Sopt { get { return !MsCf_Strm04.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm04.Value, 0)); } }
        public bool? MsCf_Strm04_PrmS { get { return !MsCf_Strm04.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm04.Value, 1)); } }
        public bool? MsCf_Strm04_Mfit { get { return !MsCf_Strm04.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm04.Value, 2)); } }
        public bool? MsCf_Strm04_Molf { get { return !MsCf_Strm04.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm04.Value, 3)); } }
    
        public ushort? MsCf_Strm05 { get { return _MsCf_Strm05; } set { _MsCf_Strm05 = value; } }
        public bool? MsCf_Strm05_Sopt { get { return !MsCf_Strm05.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm05.Value, 0)); } }
        public bool? MsCf_Strm05_PrmS { get { return !MsCf_Strm05.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm05.Value, 1)); } }
        public bool? MsCf_Strm05_Mfit { get { return !MsCf_Strm05.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm05.Value, 2)); } }
        public bool? MsCf_Strm05_Molf { get { return !MsCf_Strm05.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm05.Value, 3)); } }
    
        /// <summary>
        /// Setting this word to null and then to a value makes the four flags go from null back to
        /// values, with no other step needed.
        /// </summary>
        public ushort? MsCf_Strm06 { get { return _MsCf_Strm06; } set { _MsCf_Strm06 = value; } }
        public bool? MsCf_Strm06_Sopt { get { return !MsCf_Strm06.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm06.Value, 0)); } }
        public bool? MsCf_Strm06_PrmS { get { return !MsCf_Strm06.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm06.Value, 1)); } }
        public bool? MsCf_Strm06_Mfit { get { return !MsCf_Strm06.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm06.Value, 2)); } }
        public bool? MsCf_Strm06_Molf { get { return !MsCf_Strm06.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm06.Value, 3)); } }
    
        public ushort? MsCf_Strm07 { get { return _MsCf_Strm07; } set { _MsCf_Strm07 = value; } }
        public bool? MsCf_Strm07_Sopt { get { return !MsCf_Strm07.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm07.Value, 0)); } }
        public bool? MsCf_Strm07_PrmS { get { return !MsCf_Strm07.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm07.Value, 1)); } }
        public bool? MsCf_Strm07_Mfit { get { return !MsCf_Strm07.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm07.Value, 2)); } }
        public bool? MsCf_Strm07_Molf { get { return !MsCf_Strm07.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm07.Value, 3)); } }
    
        /// <summary>
        /// Mfit and Molf here read positions 2 and 3, exactly as in every other Strm word.
        /// </summary>
        public ushort? MsCf_Strm08 { get { return _MsCf_Strm08; } set { _MsCf_Strm08 = value; } }
        public bool? MsCf_Strm08_Sopt { get { return !MsCf_Strm08.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm08.Value, 0)); } }
        public bool? MsCf_Strm08_PrmS { get { return !MsCf_Strm08.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm08.Value, 1)); } }
        public bool? MsCf_Strm08_Mfit { get { return !MsCf_Strm08.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm08.Value, 2)); } }
        public bool? MsCf_Strm08_Molf { get { return !MsCf_Strm08.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm08.Value, 3)); } }
    
        public ushort? MsCf_Strm09 { get { return _MsCf_Strm09; } set { _MsCf_Strm09 = value; } }
        public bool? MsCf_Strm09_Sopt { get { return !MsCf_Strm09.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm09.Value, 0)); } }
        public bool? MsCf_Strm09_PrmS { get { return !MsCf_Strm09.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm09.Value, 1)); } }
        public bool? MsCf_Strm09_Mfit { get { return !MsCf_Strm09.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm09.Value, 2)); } }
        public bool? MsCf_Strm09_Molf { get { return !MsCf_Strm09.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm09.Value, 3)); } }
    
        /// <summary>
        /// Word numbering continues as two-digit suffixes; from here on, 10 through 17 follow the
        /// same pattern.
        /// </summary>
        public ushort? MsCf_Strm10 { get { return _MsCf_Strm10; } set { _MsCf_Strm10 = value; } }
        public bool? MsCf_Strm10_Sopt { get { return !MsCf_Strm10.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm10.Value, 0)); } }
        public bool? MsCf_Strm10_PrmS { get { return !MsCf_Strm10.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm10.Value, 1)); } }
        public bool? MsCf_Strm10_Mfit { get { return !MsCf_Strm10.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm10.Value, 2)); } }
        public bool? MsCf_Strm10_Molf { get { return !MsCf_Strm10.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm10.Value, 3)); } }
    
        public ushort? MsCf_Strm11 { get { return _MsCf_Strm11; } set { _MsCf_Strm11 = value; } }
        public bool? MsCf_Strm11_Sopt { get { return !MsCf_Strm11.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm11.Value, 0)); } }
        public bool? MsCf_Strm11_PrmS { get { return !MsCf_Strm11.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm11.Value, 1)); } }
        public bool? MsCf_Strm11_Mfit { get { return !MsCf_Strm11.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm11.Value, 2)); } }
        public bool? MsCf_Strm11_Molf { get { return !MsCf_Strm11.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm11.Value, 3)); } }
    
        /// <summary>
        /// Same four-flag layout; as with every Strm flag, a set word always gives true or false
        /// and never null.
        /// </summary>
        public ushort? MsCf_Strm12 { get { return _MsCf_Strm12; } set { _MsCf_Strm12 = value; } }
        public bool? MsCf_Strm12_Sopt { get { return !MsCf_Strm12.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm12.Value, 0)); } }
        public bool? MsCf_Strm12_PrmS { get { return !MsCf_Strm12.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm12.Value, 1)); } }
        public bool? MsCf_Strm12_Mfit { get { return !MsCf_Strm12.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm12.Value, 2)); } }
        public bool? MsCf_Strm12_Molf { get { return !MsCf_Strm12.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm12.Value, 3)); } }
    
        public ushort? MsCf_Strm13 { get { return _MsCf_Strm13; } set { _MsCf_Strm13 = value; } }
        public bool? MsCf_Strm13_Sopt { get { return !MsCf_Strm13.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm13.Value, 0)); } }
        public bool? MsCf_Strm13_PrmS { get { return !MsCf_Strm13.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm13.Value, 1)); } }
        public bool? MsCf_Strm13_Mfit { get { return !MsCf_Strm13.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm13.Value, 2)); } }
        public bool? MsCf_Strm13_Molf { get { return !MsCf_Strm13.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm13.Value, 3)); } }
    
        /// <summary>
        /// Same layout; the getter returns its backing field directly, with no check on range or
        /// version.
        /// </summary>
        public ushort? MsCf_Strm14 { get { return _MsCf_Strm14; } set { _MsCf_Strm14 = value; } }
        public bool? MsCf_Strm14_Sopt { get { return !MsCf_Strm14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm14.Value, 0)); } }
        public bool? MsCf_Strm14_PrmS { get { return !MsCf_Strm14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm14.Value, 1)); } }
        public bool? MsCf_Strm14_Mfit { get { return !MsCf_Strm14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm14.Value, 2)); } }
        public bool? MsCf_Strm14_Molf { get { return !MsCf_Strm14.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm14.Value, 3)); } }
    
        public ushort? MsCf_Strm15 { get { return _MsCf_Strm15; } set { _MsCf_Strm15 = value; } }
        public bool? MsCf_Strm15_Sopt { get { return !MsCf_Strm15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm15.Value, 0)); } }
        public bool? MsCf_Strm15_PrmS { get { return !MsCf_Strm15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm15.Value, 1)); } }
        public bool? MsCf_Strm15_Mfit { get { return !MsCf_Strm15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm15.Value, 2)); } }
        public bool? MsCf_Strm15_Molf { get { return !MsCf_Strm15.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm15.Value, 3)); } }
    
        /// <summary>
        /// This is the last Strm word with all four flags, Sopt, PrmS, Mfit and Molf.
        /// </summary>
        public ushort? MsCf_Strm16 { get { return _MsCf_Strm16; } set { _MsCf_Strm16 = value; } }
        public bool? MsCf_Strm16_Sopt { get { return !MsCf_Strm16.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm16.Value, 0)); } }
        public bool? MsCf_Strm16_PrmS { get { return !MsCf_Strm16.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm16.Value, 1)); } }
        public bool? MsCf_Strm16_Mfit { get { return !MsCf_Strm16.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm16.Value, 2)); } }
        public bool? MsCf_Strm16_Molf { get { return !MsCf_Strm16.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm16.Value, 3)); } }
    
        /// <summary>
        /// The last Strm word. Its getter returns the backing field as stored, and its setter
        /// accepts null, which makes MsCf_Strm17_Sopt return null.
        /// </summary>
        public ushort? MsCf_Strm17 { get { return _MsCf_Strm17; } set { _MsCf_Strm17 = value; } }
        /// <summary>
        /// Reads position 0 like every other Sopt. It is the only flag this file takes from
        /// MsCf_Strm17.
        /// </summary>
        public bool? MsCf_Strm17_Sopt { get { return !MsCf_Strm17.HasValue ? null : (bool?)(Util.GetBIT(MsCf_Strm17.Value, 0)); } }
    
	}
} 
