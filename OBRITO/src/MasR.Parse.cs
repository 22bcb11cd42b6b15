/*
 * Decodes one block of holding-register values into the measurement fields of one meter instance,
 * as one part of the MasR class. Parse works out the meter's base address from _meterID, nMofs,
 * nMbas and nIbas. It rejects a block whose start lies outside the base plus MasRSize, records the
 * version in _Vrsn, and then visits the block one register at a time. A switch on the distance
 * from the base sends each listed offset to _fn._DWORD, _fn._FLOAT, a byte split or a plain copy,
 * and writes the result straight into an instance field. Each call overwrites only the fields its
 * block covers, so the map can be filled by several partial reads in any order, while any
 * exception is logged through WELBERIA.ExceptionLog and reported as false.
 */
using System;
using System.Linq;

namespace OBRITO
{
	public partial class MasR
	{
		/// <summary>
		/// Decodes one read block for this meter. The switch is keyed on the absolute offset from
		/// the meter's base, not on the index into regValues, so a block may start at any register
		/// inside the range. Returns true when the block lies in this meter's range, even if
		/// firmware below 1030 leaves every field unchanged. Returns false when the start address
		/// is outside the range or an exception is caught. Fields whose offsets fall outside the
		/// block keep their previous values.
		/// </summary>
		public bool Parse(bool bSwapW, bool bSwapB, int Vrsn, int startAddress, ushort[] regValues)
		{
			// Stays false when the start address is outside this meter's range. Only the in-range
			// path sets it to true.
			bool flag = false;
			// The try wraps the base computation and the range check as well as the loop. If
			// regValues is null, Enumerable.Count throws ArgumentNullException on the first loop
			// test, after _Vrsn has already been written; that call is then logged and returns
			// false instead of passing the exception to the caller.
			try
			{
				// Each meter owns a 1000-register window above nIbas. For example, with nIbas = 0,
				// meter 1 starts at 1000 and meter 3 starts at 3000. A _meterID of 0 or less moves
				// the base below 1000 + nIbas.
				int num = (int)((_meterID - 1) * nMofs + nMbas + nIbas);
				// The upper bound is inclusive, so a block that starts exactly at num + MasRSize
				// is still accepted. Only the start address is checked; a long block simply runs
				// its later offsets into the default case.
				if (startAddress >= num && startAddress <= num + MasRSize)
				{
					// Recorded before any decoding, so it is updated even when the version is
					// below 1030 and no value is read.
					_Vrsn = Vrsn;
					// Two-register values read regValues[i] and regValues[i + 1]. If a block ends
					// on the first half of such a value, the index past the end throws. The catch
					// below then logs it and returns false, and fields assigned earlier in the
					// loop keep their new values.
					for (int i = 0; i < regValues.Count(); i++)
					{
						// Offsets 0 to 545 form seven groups of 78 registers: reset, current hour,
						// previous hour, current day, previous day, current month and previous
						// month. Each group holds 13 quantities, each with a total, a residue and
						// a third float of two registers each (13 × 3 × 2 = 78). For example, the
						// current-day group starts at 3 × 78 = 234. Odd offsets inside a pair
						// match no case and fall to default, so each pair is decoded once.
						switch (startAddress - num + i)
						{
						// The reset group runs from offset 0 to 77. Totals pass the high-index
						// register first to _DWORD, while floats pass regValues[i] first. This
						// order must be kept for every total below.
						case 0:
							// The version test sits inside every case rather than once before the
							// loop. With Vrsn below 1030 the loop still visits every register but
							// never indexes regValues[i + 1], so no read can run past the end, and
							// the call returns true with only _Vrsn changed.
							if (Vrsn >= 1030)
							{
								// Offset 0 is reached at i = 0 only when startAddress equals the
								// base. With regValues beginning { A, B }, _DWORD receives (B, A),
								// and bSwapW and bSwapB are passed through unchanged. A block that
								// starts one register later begins at offset 1, so this total is
								// skipped and decoding starts with the float at offset 2.
								_MaAM_NRst_EmMs_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							// continue moves straight to the next register. Offset 1, the second
							// half of this total, therefore gets its own pass through the switch
							// and falls to default, instead of being decoded as a value of its
							// own.
							continue;
						case 2:
							if (Vrsn >= 1030)
							{
								// Floats take their pair in block order, the reverse of the
								// totals, so regValues[i] is the first argument here. Swapping the
								// arguments on only one of these calls would change that value
								// alone and leave every other field as it was.
								_MaAM_NRst_EmMs_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 4:
							if (Vrsn >= 1030)
							{
								// Offset 4 is the third float of the first quantity. A block of
								// exactly six registers starting at the base therefore decodes
								// this quantity's total, residue and third float and nothing else,
								// and its last read is regValues[5].
								_MaAM_NRst_EmMs_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 6:
							if (Vrsn >= 1030)
							{
								// Every field in the grouped area sits at 78 × group + 6 ×
								// quantity + 2 × slot, with slot 0 for the total, 1 for the
								// residue and 2 for the third float. Here the group is 0, the
								// quantity is 1 and the slot is 0, giving 6.
								_MaAM_NRst_EmGr_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 8:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_EmGr_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 10:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_EmGr_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 12:
							if (Vrsn >= 1030)
							{
								// Offset 12 = 6 × 2: the third quantity of the reset group starts
								// here, and its residue and third float follow at 14 and 16 in the
								// same pattern.
								_MaAM_NRst_NHcM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 14:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_NHcM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 16:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_NHcM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 18:
							if (Vrsn >= 1030)
							{
								// Offset 18 = 6 × 3, the fourth quantity's total. Like all totals,
								// it passes the later register first.
								_MaAM_NRst_OilM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 20:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_OilM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 22:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_OilM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 24:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_NglM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 26:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_NglM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 28:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_NglM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 30:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_FGsM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 32:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_FGsM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 34:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_FGsM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 36:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_WtrM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 38:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_WtrM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 40:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_WtrM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 42:
							if (Vrsn >= 1030)
							{
								// Offset 42 = 6 × 7, the eighth quantity. The same quantity sits
								// at 78 × g + 42 in every later group, for example at 120, 198 and
								// 276.
								_MaAM_NRst_UnOV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 44:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_UnOV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 46:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_UnOV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 48:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_OilV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 50:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_OilV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 52:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_OilV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 54:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_NglV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 56:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_NglV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 58:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_NglV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 60:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_FGsV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 62:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_FGsV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 64:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_FGsV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 66:
							if (Vrsn >= 1030)
							{
								// Offset 66 = 6 × 11, the twelfth quantity. Only SWtV at 72 to 77
								// follows it in this group.
								_MaAM_NRst_MWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 68:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_MWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 70:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_MWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 72:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_SWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 74:
							if (Vrsn >= 1030)
							{
								_MaAM_NRst_SWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 76:
							if (Vrsn >= 1030)
							{
								// Offset 76 is the last value of the reset group and reads offset
								// 77 as its second half. A block of 78 registers starting at the
								// base ends exactly on that register, so the whole group decodes
								// without indexing past the end.
								_MaAM_NRst_SWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						// The current-hour group starts here at offset 78, in the same 13-quantity
						// layout as the reset group.
						case 78:
							if (Vrsn >= 1030)
							{
								// Offset 78 = 78 × 1 + 6 × 0 + 2 × 0. If startAddress is the base
								// plus 78, this case runs at i = 0, and the reset-group fields
								// keep whatever earlier calls left in them.
								_MaAM_HrCu_EmMs_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 80:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_EmMs_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 82:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_EmMs_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 84:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_EmGr_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 86:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_EmGr_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 88:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_EmGr_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 90:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_NHcM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 92:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_NHcM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 94:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_NHcM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 96:
							if (Vrsn >= 1030)
							{
								// Offset 96 = 78 + 6 × 3, the OilM total of the current-hour
								// group. It matches the reset group's OilM total at 18 shifted by
								// one group.
								_MaAM_HrCu_OilM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 98:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_OilM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 100:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_OilM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 102:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_NglM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 104:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_NglM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 106:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_NglM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 108:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_FGsM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 110:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_FGsM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 112:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_FGsM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 114:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_WtrM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 116:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_WtrM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 118:
							if (Vrsn >= 1030)
							{
								// Offset 118 = 78 + 6 × 6 + 2 × 2, the third float of WtrM in the
								// current-hour group.
								_MaAM_HrCu_WtrM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 120:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_UnOV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 122:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_UnOV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 124:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_UnOV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 126:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_OilV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 128:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_OilV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 130:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_OilV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 132:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_NglV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 134:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_NglV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 136:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_NglV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 138:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_FGsV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 140:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_FGsV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 142:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_FGsV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 144:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_MWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 146:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_MWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 148:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_MWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 150:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_SWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 152:
							if (Vrsn >= 1030)
							{
								_MaAM_HrCu_SWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 154:
							if (Vrsn >= 1030)
							{
								// Offset 154 = 78 + 76 closes the current-hour group and reads
								// offset 155. The next listed offset, 156, begins the following
								// group with no registers in between.
								_MaAM_HrCu_SWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						// The previous-hour group starts at offset 156.
						case 156:
							if (Vrsn >= 1030)
							{
								// Offset 156 = 78 × 2 + 0. A block that starts here and runs 78
								// registers covers offsets 156 to 233 and fills only the
								// previous-hour fields.
								_MaAM_HrPv_EmMs_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 158:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_EmMs_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 160:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_EmMs_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 162:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_EmGr_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 164:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_EmGr_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 166:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_EmGr_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 168:
							if (Vrsn >= 1030)
							{
								// Offset 168 = 156 + 6 × 2, the NHcM total, three quantities into
								// this group's layout.
								_MaAM_HrPv_NHcM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 170:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_NHcM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 172:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_NHcM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 174:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_OilM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 176:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_OilM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 178:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_OilM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 180:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_NglM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 182:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_NglM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 184:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_NglM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 186:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_FGsM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 188:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_FGsM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 190:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_FGsM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 192:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_WtrM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 194:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_WtrM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 196:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_WtrM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 198:
							if (Vrsn >= 1030)
							{
								// Offset 198 = 156 + 42, the UnOV total, which sits at the same
								// place in the group as offset 42 in the reset group.
								_MaAM_HrPv_UnOV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 200:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_UnOV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 202:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_UnOV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 204:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_OilV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 206:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_OilV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 208:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_OilV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 210:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_NglV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 212:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_NglV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 214:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_NglV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 216:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_FGsV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 218:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_FGsV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 220:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_FGsV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 222:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_MWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 224:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_MWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 226:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_MWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 228:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_SWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 230:
							if (Vrsn >= 1030)
							{
								_MaAM_HrPv_SWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 232:
							if (Vrsn >= 1030)
							{
								// Offset 232 = 156 + 76, the last value of this group. Its second
								// register at offset 233 is the last register before the next
								// group starts.
								_MaAM_HrPv_SWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						// The current-day group starts at offset 234.
						case 234:
							if (Vrsn >= 1030)
							{
								// If startAddress is the base plus 234, this case runs at i = 0,
								// and register i = 1 arrives as offset 235 and falls to default.
								_MaAM_DyCu_EmMs_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 236:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_EmMs_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 238:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_EmMs_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 240:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_EmGr_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 242:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_EmGr_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 244:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_EmGr_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 246:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_NHcM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 248:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_NHcM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 250:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_NHcM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 252:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_OilM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 254:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_OilM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 256:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_OilM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 258:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_NglM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 260:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_NglM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 262:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_NglM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 264:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_FGsM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 266:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_FGsM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 268:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_FGsM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 270:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_WtrM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 272:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_WtrM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 274:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_WtrM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 276:
							if (Vrsn >= 1030)
							{
								// Offset 276 = 234 + 42, the UnOV total of the current-day group.
								_MaAM_DyCu_UnOV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 278:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_UnOV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 280:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_UnOV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 282:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_OilV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 284:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_OilV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 286:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_OilV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 288:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_NglV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 290:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_NglV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 292:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_NglV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 294:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_FGsV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 296:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_FGsV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 298:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_FGsV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 300:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_MWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 302:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_MWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 304:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_MWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 306:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_SWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 308:
							if (Vrsn >= 1030)
							{
								_MaAM_DyCu_SWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 310:
							if (Vrsn >= 1030)
							{
								// Offset 310 = 234 + 76 closes the current-day group and reads
								// offset 311.
								_MaAM_DyCu_SWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						// The previous-day group starts at offset 312.
						case 312:
							if (Vrsn >= 1030)
							{
								// Offset 312 = 78 × 4. Within this group, EmMs is quantity 0, so
								// its total takes the first pair, 312 and 313.
								_MaAM_DyPv_EmMs_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 314:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_EmMs_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 316:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_EmMs_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 318:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_EmGr_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 320:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_EmGr_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 322:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_EmGr_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 324:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_NHcM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 326:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_NHcM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 328:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_NHcM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 330:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_OilM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 332:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_OilM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 334:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_OilM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 336:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_NglM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 338:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_NglM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 340:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_NglM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 342:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_FGsM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 344:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_FGsM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 346:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_FGsM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 348:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_WtrM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 350:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_WtrM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 352:
							if (Vrsn >= 1030)
							{
								// As a worked check of the layout: group 4, quantity 6 (WtrM,
								// counting EmMs as 0) and slot 2 give 312 + 36 + 4 = 352, the
								// offset of this field.
								_MaAM_DyPv_WtrM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 354:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_UnOV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 356:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_UnOV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 358:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_UnOV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 360:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_OilV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 362:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_OilV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 364:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_OilV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 366:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_NglV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 368:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_NglV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 370:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_NglV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 372:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_FGsV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 374:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_FGsV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 376:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_FGsV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 378:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_MWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 380:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_MWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 382:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_MWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 384:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_SWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 386:
							if (Vrsn >= 1030)
							{
								_MaAM_DyPv_SWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 388:
							if (Vrsn >= 1030)
							{
								// Offset 388 = 312 + 76 closes the previous-day group and reads
								// offset 389.
								_MaAM_DyPv_SWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						// The current-month group starts at offset 390.
						case 390:
							if (Vrsn >= 1030)
							{
								// Offset 390 = 78 × 5. A block starting at the base plus 390 and
								// 78 registers long visits offsets 390 to 467 and decodes only the
								// current-month fields.
								_MaAM_MoCu_EmMs_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 392:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_EmMs_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 394:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_EmMs_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 396:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_EmGr_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 398:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_EmGr_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 400:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_EmGr_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 402:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_NHcM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 404:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_NHcM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 406:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_NHcM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 408:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_OilM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 410:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_OilM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 412:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_OilM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 414:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_NglM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 416:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_NglM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 418:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_NglM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 420:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_FGsM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 422:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_FGsM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 424:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_FGsM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 426:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_WtrM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 428:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_WtrM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 430:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_WtrM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 432:
							if (Vrsn >= 1030)
							{
								// Offset 432 = 390 + 42, the UnOV total of the current-month
								// group.
								_MaAM_MoCu_UnOV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 434:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_UnOV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 436:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_UnOV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 438:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_OilV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 440:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_OilV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 442:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_OilV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 444:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_NglV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 446:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_NglV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 448:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_NglV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 450:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_FGsV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 452:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_FGsV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 454:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_FGsV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 456:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_MWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 458:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_MWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 460:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_MWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 462:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_SWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 464:
							if (Vrsn >= 1030)
							{
								_MaAM_MoCu_SWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 466:
							if (Vrsn >= 1030)
							{
								// Offset 466 = 390 + 76. In a 78-register block that starts at the
								// base plus 390, this case runs at i = 76 and reads regValues[77],
								// the last element.
								_MaAM_MoCu_SWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						// The previous-month group starts at offset 468 and ends at 545.
						case 468:
							if (Vrsn >= 1030)
							{
								// Offset 468 = 78 × 6, the start of the last of the seven groups.
								_MaAM_MoPv_EmMs_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 470:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_EmMs_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 472:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_EmMs_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 474:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_EmGr_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 476:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_EmGr_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 478:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_EmGr_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 480:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_NHcM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 482:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_NHcM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 484:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_NHcM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 486:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_OilM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 488:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_OilM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 490:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_OilM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 492:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_NglM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 494:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_NglM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 496:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_NglM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 498:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_FGsM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 500:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_FGsM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 502:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_FGsM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 504:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_WtrM_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 506:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_WtrM_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 508:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_WtrM_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 510:
							if (Vrsn >= 1030)
							{
								// Offset 510 = 468 + 42, the UnOV total of the previous-month
								// group.
								_MaAM_MoPv_UnOV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 512:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_UnOV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 514:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_UnOV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 516:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_OilV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 518:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_OilV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 520:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_OilV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 522:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_NglV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 524:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_NglV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 526:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_NglV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 528:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_FGsV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 530:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_FGsV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 532:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_FGsV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 534:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_MWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 536:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_MWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 538:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_MWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 540:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_SWtV_Totl = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						case 542:
							if (Vrsn >= 1030)
							{
								_MaAM_MoPv_SWtV_Rsdu = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 544:
							if (Vrsn >= 1030)
							{
								// Offset 544 = 468 + 76 is the last grouped value and reads offset
								// 545. Offsets 0 to 545 therefore hold 7 × 13 × 3 = 273 values.
								_MaAM_MoPv_SWtV_FpAc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						// From offset 546 the values are single floats of two registers each and
						// have no total or residue.
						case 546:
							if (Vrsn >= 1030)
							{
								// Offset 546 = 7 × 78 directly follows the grouped area. _CvMs and
								// _CvGr take the first two places, in the same order as EmMs and
								// EmGr in each group.
								_CvMs = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 548:
							if (Vrsn >= 1030)
							{
								_CvGr = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 550:
							if (Vrsn >= 1030)
							{
								// The _Frat_ fields follow the quantity order of the groups:
								// quantity q sits at 546 + 2 × q. For example, NHcM is quantity 2,
								// giving 550, and SWtV is quantity 12, giving 570.
								_Frat_NHcM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 552:
							if (Vrsn >= 1030)
							{
								_Frat_OilM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 554:
							if (Vrsn >= 1030)
							{
								_Frat_NglM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 556:
							if (Vrsn >= 1030)
							{
								_Frat_FGsM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 558:
							if (Vrsn >= 1030)
							{
								_Frat_WtrM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 560:
							if (Vrsn >= 1030)
							{
								// Offset 560 = 546 + 2 × 7, matching UnOV as the eighth quantity
								// in each group.
								_Frat_UnOV = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 562:
							if (Vrsn >= 1030)
							{
								_Frat_OilV = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 564:
							if (Vrsn >= 1030)
							{
								_Frat_NglV = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 566:
							if (Vrsn >= 1030)
							{
								_Frat_FGsV = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 568:
							if (Vrsn >= 1030)
							{
								_Frat_MWtV = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 570:
							if (Vrsn >= 1030)
							{
								// Offset 570 is the last float of this series and reads offset
								// 571, so the byte fields at 572 start right after it.
								_Frat_SWtV = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						// Offset 572 is one register split into two bytes: the low byte goes to
						// _DimT and the high byte to _DimP. No byte swap flag is applied here.
						case 572:
							if (Vrsn >= 1030)
							{
								// Only regValues[i] is read, so a block that ends on offset 572
								// does not index past its end here. Both fields are set from the
								// same register in one pass.
								_DimT = _fn.LOBYTE(regValues[i]);
								// The high byte is taken from the same unswapped register as
								// _DimT. bSwapB has no effect on either field.
								_DimP = _fn.HIBYTE(regValues[i]);
							}
							continue;
						// Offset 573 is a single register, and only its low byte is kept. Offsets
						// 574 and 575 are not decoded.
						case 573:
							if (Vrsn >= 1030)
							{
								// Like offset 572, this reads one register only, so a block ending
								// at offset 573 stays within bounds.
								_IpSC = _fn.LOBYTE(regValues[i]);
							}
							continue;
						// The same reversed register order as the accumulated totals is used here.
						case 576:
							if (Vrsn >= 1030)
							{
								// Offset 576 reads offset 577 as its second half, so 577 is left
								// unlisted. A block must reach the base plus 577 to decode this
								// value.
								_InEr = _fn._DWORD(bSwapW, bSwapB, regValues[i + 1], regValues[i]);
							}
							continue;
						// Offsets 578 and 579 are raw single registers stored without any swap,
						// unlike the two-register values.
						case 578:
							if (Vrsn >= 1030)
							{
								// Offset 578 is even but stands alone: the value is copied as
								// read, and offset 579 is not consumed as its pair.
								_AlmI = regValues[i];
							}
							continue;
						case 579:
							if (Vrsn >= 1030)
							{
								// Because 579 is listed, a block that starts at the base plus 579
								// decodes _AlmL from its first register and reaches the next float
								// at offset 580 when i = 1.
								_AlmL = regValues[i];
							}
							continue;
						// From offset 580 the values are again floats of two registers each, up to
						// offset 632.
						case 580:
							if (Vrsn >= 1030)
							{
								// Offsets 580 to 632 hold (632 − 580) / 2 + 1 = 27 floats, each
								// using the block-order pair like every other float in this
								// method.
								_DnNS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 582:
							if (Vrsn >= 1030)
							{
								_DnOS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 584:
							if (Vrsn >= 1030)
							{
								_DnOM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 586:
							if (Vrsn >= 1030)
							{
								_SfGS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 588:
							if (Vrsn >= 1030)
							{
								_SfNS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 590:
							if (Vrsn >= 1030)
							{
								_SfOc = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 592:
							if (Vrsn >= 1030)
							{
								// Offset 592 = 580 + 2 × 6, the seventh float of the trailing
								// series.
								_RgoS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 594:
							if (Vrsn >= 1030)
							{
								_MwGs = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 596:
							if (Vrsn >= 1030)
							{
								_CtOM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 598:
							if (Vrsn >= 1030)
							{
								_CtWM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 600:
							if (Vrsn >= 1030)
							{
								_CpWM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 602:
							if (Vrsn >= 1030)
							{
								_DnSS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 604:
							if (Vrsn >= 1030)
							{
								// Offset 604 = 580 + 2 × 12, the thirteenth float of the trailing
								// series.
								_CfDO = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 606:
							if (Vrsn >= 1030)
							{
								_CDOS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 608:
							if (Vrsn >= 1030)
							{
								_CDNS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 610:
							if (Vrsn >= 1030)
							{
								_CDOM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 612:
							if (Vrsn >= 1030)
							{
								_DnWS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 614:
							if (Vrsn >= 1030)
							{
								_DnWM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 616:
							if (Vrsn >= 1030)
							{
								_MdGS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 618:
							if (Vrsn >= 1030)
							{
								// Offset 618 = 580 + 2 × 19, the twentieth float of the trailing
								// series.
								_XWvM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 620:
							if (Vrsn >= 1030)
							{
								_XWmM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 622:
							if (Vrsn >= 1030)
							{
								_GsEr = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 624:
							if (Vrsn >= 1030)
							{
								_FrGs = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 626:
							if (Vrsn >= 1030)
							{
								_IGaM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 628:
							if (Vrsn >= 1030)
							{
								_RaGM = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 630:
							if (Vrsn >= 1030)
							{
								_IGaS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						case 632:
							if (Vrsn >= 1030)
							{
								// Offset 632 is the highest listed offset and reads offset 633. A
								// block starting at the base therefore needs 634 registers to
								// decode every field in one call.
								_RaGS = _fn._FLOAT(bSwapW, bSwapB, regValues[i], regValues[i + 1]);
							}
							continue;
						// Unlisted offsets, including the second register of each pair, are
						// skipped.
						default:
							// Offsets above 633 also arrive here. A block longer than the map is
							// still accepted, and its extra registers are visited but never read.
							continue;
						}
					}
					// Set only after the whole block has been walked without an exception.
					flag = true;
				}
			}
			catch (Exception error)
			{
				// The log tag names this method so that its entries can be told apart from other
				// parse routines.
				string block = "OBRITO.MasR.Parse()";
				// The exception is handed to AddExceptionLog and not rethrown. The only sign of
				// failure the caller gets is the false result below.
				WELBERIA.ExceptionLog.AddExceptionLog(error, block);
				// Any exception, including an out-of-range index at the end of the block, turns
				// the result into false. Fields already assigned in this call are not rolled back.
				flag = false;
			}
			// true means the start address was in range and every register in the block was
			// visited. It does not show whether Vrsn allowed any field to be decoded.
			return flag;
		}
	}
}
