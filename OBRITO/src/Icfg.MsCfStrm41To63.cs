/*
 * Holds twenty-three optional 16-bit words, MsCf_Strm41 through MsCf_Strm63, and exposes four
 * read-only flags for each: Sopt, PrmS, Mfit and Molf, taken from positions 0, 1, 2 and 3 through
 * Util.GetBIT. Each word is a plain nullable ushort that is stored without checks. Each flag
 * getter reads its word through the public property on every call, so a flag follows the latest
 * assignment and nothing is cached. A null word makes all four of its flags null rather than
 * false, so callers can tell an absent word from one whose flags are clear. Warning 1591, missing
 * XML documentation, is switched off until the closing restore.
 */
#pragma warning disable 1591
namespace OBRITO
{
	public partial class Icfg
	{
		/// <summary>
		/// Raw word for stream 41. The setter accepts any ushort from 0 to 65535 and also null.
		/// Assigning null clears the word, and all four MsCf_Strm41 flags below then return null.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm41
		{
			get { return _MsCf_Strm41; }
			set { _MsCf_Strm41 = value; }
		}
		
		/// <summary>
		/// The HasValue guard comes first because reading .Value on an empty Nullable throws
		/// InvalidOperationException. Returning null here passes the absence of the word on to the
		/// caller instead of throwing.
		/// </summary>
		public System.Nullable<bool> MsCf_Strm41_Sopt
		{
			get {
				if (!MsCf_Strm41.HasValue)
					return null;
				// Sopt passes index 0. For a stored value of 5 the call is Util.GetBIT(5, 0), and
				// its bool result is widened to bool? on return.
				return Util.GetBIT(MsCf_Strm41.Value, 0);
			}
		}
		
		/// <summary>
		/// This flag has no setter. The only way to change what it reports is to assign a whole new
		/// word to MsCf_Strm41, which also affects the other three flags of stream 41.
		/// </summary>
		public System.Nullable<bool> MsCf_Strm41_PrmS
		{
			get {
				if (!MsCf_Strm41.HasValue)
					return null;
				// PrmS uses index 1. Each flag of a stream passes a different index, so two flags
				// never read the same position.
				return Util.GetBIT(MsCf_Strm41.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm41_Mfit
		{
			get {
				if (!MsCf_Strm41.HasValue)
					return null;
				// Mfit uses index 2. For a stored value of 5 the call is Util.GetBIT(5, 2).
				return Util.GetBIT(MsCf_Strm41.Value, 2);
			}
		}
		
		/// <summary>
		/// Molf, with index 3, is the highest index read for any stream. No property here exposes
		/// positions 4 to 15, so they are reachable only through the raw word.
		/// </summary>
		public System.Nullable<bool> MsCf_Strm41_Molf
		{
			get {
				if (!MsCf_Strm41.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm41.Value, 3);
			}
		}

		/// <summary>
		/// Stream 42 uses the same layout as stream 41 but has its own storage. Assigning one word
		/// never changes another word or its flags.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm42
		{
			get { return _MsCf_Strm42; }
			set { _MsCf_Strm42 = value; }
		}
		
		/// <summary>
		/// The flag reads MsCf_Strm42 afresh on each call. After MsCf_Strm42 = null, the very next
		/// read returns null with no stale value.
		/// </summary>
		public System.Nullable<bool> MsCf_Strm42_Sopt
		{
			get {
				if (!MsCf_Strm42.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm42.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm42_PrmS
		{
			get {
				if (!MsCf_Strm42.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm42.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm42_Mfit
		{
			get {
				if (!MsCf_Strm42.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm42.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm42_Molf
		{
			get {
				if (!MsCf_Strm42.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm42.Value, 3);
			}
		}

		/// <summary>
		/// Stream 43 follows the same pattern: a nullable word with a pass-through getter and
		/// setter. The four flags below depend on it.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm43
		{
			get { return _MsCf_Strm43; }
			set { _MsCf_Strm43 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm43_Sopt
		{
			get {
				if (!MsCf_Strm43.HasValue)
					return null;
				// Index 0 again, this time applied to the stream 43 word. A value of 0 in the word
				// means every call below passes 0 as the first argument.
				return Util.GetBIT(MsCf_Strm43.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm43_PrmS
		{
			get {
				if (!MsCf_Strm43.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm43.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm43_Mfit
		{
			get {
				if (!MsCf_Strm43.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm43.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm43_Molf
		{
			get {
				if (!MsCf_Strm43.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm43.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 44. Null and 0 are different states: null makes the flags null,
		/// while 0 still gives the flags a value to read.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm44
		{
			get { return _MsCf_Strm44; }
			set { _MsCf_Strm44 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm44_Sopt
		{
			get {
				if (!MsCf_Strm44.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm44.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm44_PrmS
		{
			get {
				if (!MsCf_Strm44.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm44.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm44_Mfit
		{
			get {
				if (!MsCf_Strm44.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm44.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm44_Molf
		{
			get {
				if (!MsCf_Strm44.HasValue)
					return null;
				// Index 3 of stream 44. The guard above is checked on its own inside each getter,
				// so no flag depends on another flag having been read first.
				return Util.GetBIT(MsCf_Strm44.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 45. The setter keeps no history, so a later assignment replaces the
		/// earlier word completely.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm45
		{
			get { return _MsCf_Strm45; }
			set { _MsCf_Strm45 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm45_Sopt
		{
			get {
				if (!MsCf_Strm45.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm45.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm45_PrmS
		{
			get {
				if (!MsCf_Strm45.HasValue)
					return null;
				// PrmS of stream 45 with index 1. For a stored value of 2 the call is
				// Util.GetBIT(2, 1).
				return Util.GetBIT(MsCf_Strm45.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm45_Mfit
		{
			get {
				if (!MsCf_Strm45.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm45.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm45_Molf
		{
			get {
				if (!MsCf_Strm45.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm45.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 46. A value of 65535 is the largest the ushort can hold, and every
		/// index from 0 to 3 is then read from that same word.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm46
		{
			get { return _MsCf_Strm46; }
			set { _MsCf_Strm46 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm46_Sopt
		{
			get {
				if (!MsCf_Strm46.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm46.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm46_PrmS
		{
			get {
				if (!MsCf_Strm46.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm46.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm46_Mfit
		{
			get {
				if (!MsCf_Strm46.HasValue)
					return null;
				// Mfit of stream 46 reads index 2 only after the null guard has passed.
				return Util.GetBIT(MsCf_Strm46.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm46_Molf
		{
			get {
				if (!MsCf_Strm46.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm46.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 47. It uses the same nullable storage rule as the earlier streams.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm47
		{
			get { return _MsCf_Strm47; }
			set { _MsCf_Strm47 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm47_Sopt
		{
			get {
				if (!MsCf_Strm47.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm47.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm47_PrmS
		{
			get {
				if (!MsCf_Strm47.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm47.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm47_Mfit
		{
			get {
				if (!MsCf_Strm47.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm47.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm47_Molf
		{
			get {
				if (!MsCf_Strm47.HasValue)
					return null;
				// Molf of stream 47 passes index 3. With a stored value of 8 the call is
				// Util.GetBIT(8, 3).
				return Util.GetBIT(MsCf_Strm47.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 48. Code that fills these words must assign each one separately,
		/// because no member here sets a range of streams at once.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm48
		{
			get { return _MsCf_Strm48; }
			set { _MsCf_Strm48 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm48_Sopt
		{
			get {
				if (!MsCf_Strm48.HasValue)
					return null;
				// Sopt of stream 48 with index 0. The result is null only when MsCf_Strm48 has no
				// value.
				return Util.GetBIT(MsCf_Strm48.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm48_PrmS
		{
			get {
				if (!MsCf_Strm48.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm48.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm48_Mfit
		{
			get {
				if (!MsCf_Strm48.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm48.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm48_Molf
		{
			get {
				if (!MsCf_Strm48.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm48.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 49. The setter does no checks, so any bits above position 3 are kept
		/// as assigned.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm49
		{
			get { return _MsCf_Strm49; }
			set { _MsCf_Strm49 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm49_Sopt
		{
			get {
				if (!MsCf_Strm49.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm49.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm49_PrmS
		{
			get {
				if (!MsCf_Strm49.HasValue)
					return null;
				// PrmS of stream 49 with index 1. With a stored value of 3 the call is
				// Util.GetBIT(3, 1).
				return Util.GetBIT(MsCf_Strm49.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm49_Mfit
		{
			get {
				if (!MsCf_Strm49.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm49.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm49_Molf
		{
			get {
				if (!MsCf_Strm49.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm49.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 50. It has the same contract as the others: nullable, unchecked and
		/// uncached.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm50
		{
			get { return _MsCf_Strm50; }
			set { _MsCf_Strm50 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm50_Sopt
		{
			get {
				if (!MsCf_Strm50.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm50.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm50_PrmS
		{
			get {
				if (!MsCf_Strm50.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm50.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm50_Mfit
		{
			get {
				if (!MsCf_Strm50.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm50.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm50_Molf
		{
			get {
				if (!MsCf_Strm50.HasValue)
					return null;
				// Molf of stream 50 with index 3. Reading it on a null word returns null rather
				// than throwing.
				return Util.GetBIT(MsCf_Strm50.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 51. Its four flags below use indices 0 to 3 in the order Sopt, PrmS,
		/// Mfit, Molf.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm51
		{
			get { return _MsCf_Strm51; }
			set { _MsCf_Strm51 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm51_Sopt
		{
			get {
				if (!MsCf_Strm51.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm51.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm51_PrmS
		{
			get {
				if (!MsCf_Strm51.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm51.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm51_Mfit
		{
			get {
				if (!MsCf_Strm51.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm51.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm51_Molf
		{
			get {
				if (!MsCf_Strm51.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm51.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 52. Reading it returns the stored value exactly, null included.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm52
		{
			get { return _MsCf_Strm52; }
			set { _MsCf_Strm52 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm52_Sopt
		{
			get {
				if (!MsCf_Strm52.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm52.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm52_PrmS
		{
			get {
				if (!MsCf_Strm52.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm52.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm52_Mfit
		{
			get {
				if (!MsCf_Strm52.HasValue)
					return null;
				// Mfit of stream 52 with index 2. With a stored value of 4 the call is
				// Util.GetBIT(4, 2).
				return Util.GetBIT(MsCf_Strm52.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm52_Molf
		{
			get {
				if (!MsCf_Strm52.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm52.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 53. Assigning it again with the same value has no side effects,
		/// because the setter only stores.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm53
		{
			get { return _MsCf_Strm53; }
			set { _MsCf_Strm53 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm53_Sopt
		{
			get {
				if (!MsCf_Strm53.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm53.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm53_PrmS
		{
			get {
				if (!MsCf_Strm53.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm53.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm53_Mfit
		{
			get {
				if (!MsCf_Strm53.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm53.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm53_Molf
		{
			get {
				if (!MsCf_Strm53.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm53.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 54. Its flags read this property, not the field behind it, so any
		/// logic added to this getter would reach them too.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm54
		{
			get { return _MsCf_Strm54; }
			set { _MsCf_Strm54 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm54_Sopt
		{
			get {
				if (!MsCf_Strm54.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm54.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm54_PrmS
		{
			get {
				if (!MsCf_Strm54.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm54.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm54_Mfit
		{
			get {
				if (!MsCf_Strm54.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm54.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm54_Molf
		{
			get {
				if (!MsCf_Strm54.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm54.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 55. It follows the same pattern as the streams before it.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm55
		{
			get { return _MsCf_Strm55; }
			set { _MsCf_Strm55 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm55_Sopt
		{
			get {
				if (!MsCf_Strm55.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm55.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm55_PrmS
		{
			get {
				if (!MsCf_Strm55.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm55.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm55_Mfit
		{
			get {
				if (!MsCf_Strm55.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm55.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm55_Molf
		{
			get {
				if (!MsCf_Strm55.HasValue)
					return null;
				// Molf of stream 55 with index 3. The result is null exactly when MsCf_Strm55 is
				// null.
				return Util.GetBIT(MsCf_Strm55.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 56. It has no default other than that of its backing field.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm56
		{
			get { return _MsCf_Strm56; }
			set { _MsCf_Strm56 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm56_Sopt
		{
			get {
				if (!MsCf_Strm56.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm56.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm56_PrmS
		{
			get {
				if (!MsCf_Strm56.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm56.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm56_Mfit
		{
			get {
				if (!MsCf_Strm56.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm56.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm56_Molf
		{
			get {
				if (!MsCf_Strm56.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm56.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 57. Flags and word stay consistent because the flags hold no state
		/// of their own.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm57
		{
			get { return _MsCf_Strm57; }
			set { _MsCf_Strm57 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm57_Sopt
		{
			get {
				if (!MsCf_Strm57.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm57.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm57_PrmS
		{
			get {
				if (!MsCf_Strm57.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm57.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm57_Mfit
		{
			get {
				if (!MsCf_Strm57.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm57.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm57_Molf
		{
			get {
				if (!MsCf_Strm57.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm57.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 58. It is independent of stream 57 and stream 59.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm58
		{
			get { return _MsCf_Strm58; }
			set { _MsCf_Strm58 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm58_Sopt
		{
			get {
				if (!MsCf_Strm58.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm58.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm58_PrmS
		{
			get {
				if (!MsCf_Strm58.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm58.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm58_Mfit
		{
			get {
				if (!MsCf_Strm58.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm58.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm58_Molf
		{
			get {
				if (!MsCf_Strm58.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm58.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 59. The same null guard rule applies to all four of its flags.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm59
		{
			get { return _MsCf_Strm59; }
			set { _MsCf_Strm59 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm59_Sopt
		{
			get {
				if (!MsCf_Strm59.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm59.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm59_PrmS
		{
			get {
				if (!MsCf_Strm59.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm59.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm59_Mfit
		{
			get {
				if (!MsCf_Strm59.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm59.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm59_Molf
		{
			get {
				if (!MsCf_Strm59.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm59.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 60. It uses the same layout as stream 41.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm60
		{
			get { return _MsCf_Strm60; }
			set { _MsCf_Strm60 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm60_Sopt
		{
			get {
				if (!MsCf_Strm60.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm60.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm60_PrmS
		{
			get {
				if (!MsCf_Strm60.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm60.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm60_Mfit
		{
			get {
				if (!MsCf_Strm60.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm60.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm60_Molf
		{
			get {
				if (!MsCf_Strm60.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm60.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 61. A value of 0 is a present word, so all four flags read it rather
		/// than returning null.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm61
		{
			get { return _MsCf_Strm61; }
			set { _MsCf_Strm61 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm61_Sopt
		{
			get {
				if (!MsCf_Strm61.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm61.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm61_PrmS
		{
			get {
				if (!MsCf_Strm61.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm61.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm61_Mfit
		{
			get {
				if (!MsCf_Strm61.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm61.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm61_Molf
		{
			get {
				if (!MsCf_Strm61.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm61.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 62. A change here changes all four of its flags at once.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm62
		{
			get { return _MsCf_Strm62; }
			set { _MsCf_Strm62 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm62_Sopt
		{
			get {
				if (!MsCf_Strm62.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm62.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm62_PrmS
		{
			get {
				if (!MsCf_Strm62.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm62.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm62_Mfit
		{
			get {
				if (!MsCf_Strm62.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm62.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm62_Molf
		{
			get {
				if (!MsCf_Strm62.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm62.Value, 3);
			}
		}

		/// <summary>
		/// Raw word for stream 63, the last word held by these members. The flags for it follow
		/// below.
		/// </summary>
		public System.Nullable<ushort> MsCf_Strm63
		{
			get { return _MsCf_Strm63; }
			set { _MsCf_Strm63 = value; }
		}
		
		public System.Nullable<bool> MsCf_Strm63_Sopt
		{
			get {
				if (!MsCf_Strm63.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm63.Value, 0);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm63_PrmS
		{
			get {
				if (!MsCf_Strm63.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm63.Value, 1);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm63_Mfit
		{
			get {
				if (!MsCf_Strm63.HasValue)
					return null;
				return Util.GetBIT(MsCf_Strm63.Value, 2);
			}
		}
		
		public System.Nullable<bool> MsCf_Strm63_Molf
		{
			get {
				if (!MsCf_Strm63.HasValue)
					return null;
				// Molf of stream 63 with index 3, the final flag. With a stored value of 15 the
				// call is Util.GetBIT(15, 3).
				return Util.GetBIT(MsCf_Strm63.Value, 3);
			}
		}

	}
}
#pragma warning restore 1591
