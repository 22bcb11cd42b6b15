/*
 * Decodes values from an archive record by finding matching entries in the archive configuration,
 * and turns those values into accumulation figures, unit conversion factors and material codes for
 * export. The three Archive_GetTagValue overloads find a configuration slot, either by section and
 * tag name or by Modbus register fields. Each then decodes the one or two archive words stored at
 * that slot and at the next one. Archive_GetAccumulations calls the float-by-name overload many
 * times and, for each of its three outputs, uses the first usable combination of tags.
 * FlowCal_CPrime rescales a factor to cubic feet or cubic metres per archive period.
 * FlowCal_MaterialType maps an expansion coefficient to a one-character code; none of these
 * methods writes instance state.
 */
#region Using Directives
using System;
using System.Data.SqlClient;
using WELBERIA;
using OBRITO;
using GallaTia;
#endregion

namespace OBRITO
{
	public partial class Export
	{
		// ref: QIT_3SP.pdf, Modbus_Data.pdf (only for _MTypK_S, _MTypK_C, _MTypK_M, _MTypK_4, _MTypK_6, _MTypK_1)
		#region CoefficientOfThermalExpansion
		// 'C' Carbon Steel A106 Gr B
		// 'S' Stainless Steel 304
		// 'M' Stainless Steel 316
		// '4' Copper
		// '6' Brass 260
		// '1' High Nickel (NiCo) Steel
		private char FlowCal_MaterialType(FlowCal.eSupportedVersions FlowCal_Version, bool Msys, float CoefficientOfThermalExpansion)
		{
			// (char)0 stays the result when no band matches or when the version is not HC, FX or
			// PT, so a zero character means the material could not be identified.
			char retval = (char)0;

			// The versions differ only in how many codes they accept: HC knows C, S and M, FX adds
			// 4 and 6, and PT adds 1, with each code's band the same in every version. For
			// example, 9.61e-6 with Msys true gives '4' under FX or PT but (char)0 under HC.
			switch (FlowCal_Version)
			{
				case FlowCal.eSupportedVersions.HC:
					// Msys true selects the bands that the trailing comments give in 1/Deg C, and
					// false selects those in 1/Deg F. Each band is a narrow closed window, such as
					// 6.15e-6 to 6.25e-6 around 6.2e-6, so a value stored as a float and widened
					// to double for the comparison still lands inside.
					if (Msys)
					{
						// The bands within each set do not overlap, so although every if is tested
						// and a later match would overwrite retval, at most one assignment
						// happens.
						if (6.15e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 6.25e-6)
							retval = 'C'; // _MTypK_C Carbon Steel A106 Gr B (6.2e-6 1/Deg C)
						if (9.2e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 9.3e-6)
							retval = 'S'; // _MTypK_S Stainless Steel 304 (9.25e-6 1/Deg C)
						if (7.9e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 8.0e-6)
							retval = 'M'; // _MTypK_M Stainless Steel 316 (7.95e-6 1/Deg C)
					}
					else
					{
						if (11.15e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 11.25e-6)
							retval = 'C'; // _MTypK_C Carbon Steel A106 Gr B (11.2e-6 1/Deg F)
						if (16.65e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 16.75e-6)
							retval = 'S'; // _MTypK_S Stainless Steel 304 (16.75e-6 1/Deg F)
						if (14.25e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 14.35e-6)
							retval = 'M'; // _MTypK_M Stainless Steel 316 (14.3e-6 1/Deg F)
					}
					break;
				case FlowCal.eSupportedVersions.FX:
					if (Msys)
					{
						if (6.15e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 6.25e-6)
							retval = 'C'; // _MTypK_C Carbon Steel A106 Gr B (6.2e-6 1/Deg C)
						if (9.2e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 9.3e-6)
							retval = 'S'; // _MTypK_S Stainless Steel 304 (9.25e-6 1/Deg C)
						if (7.9e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 8.0e-6)
							retval = 'M'; // _MTypK_M Stainless Steel 316 (7.95e-6 1/Deg C)
						if (9.605e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 9.615e-6)
							retval = '4'; // _MTypK_4 Copper (9.61e-6 1/Deg C)
						if (8.885e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 8.895e-6)
							retval = '6'; // _MTypK_6 Brass 260 (8.89e-6 1/Deg C)
					}
					else
					{
						if (11.15e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 11.25e-6)
							retval = 'C'; // _MTypK_C Carbon Steel A106 Gr B (11.2e-6 1/Deg F)
						if (16.65e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 16.75e-6)
							retval = 'S'; // _MTypK_S Stainless Steel 304 (16.75e-6 1/Deg F)
						if (14.25e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 14.35e-6)
							retval = 'M'; // _MTypK_M Stainless Steel 316 (14.3e-6 1/Deg F)
						if (17.25e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 17.35e-6)
							retval = '4'; // _MTypK_4 Copper (17.3e-6 1/Deg F)
						if (15.95e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 16.05e-6)
							retval = '6'; // _MTypK_6 Brass 260 (16.0e-6 1/Deg F)
					}
					break;
				case FlowCal.eSupportedVersions.PT:
					if (Msys)
					{
						if (6.15e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 6.25e-6)
							retval = 'C'; // _MTypK_C Carbon Steel A106 Gr B (6.2e-6 1/Deg C)
						if (9.2e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 9.3e-6)
							retval = 'S'; // _MTypK_S Stainless Steel 304 (9.25e-6 1/Deg C)
						if (7.9e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 8.0e-6)
							retval = 'M'; // _MTypK_M Stainless Steel 316 (7.95e-6 1/Deg C)
						if (9.605e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 9.615e-6)
							retval = '4'; // _MTypK_4 Copper (9.61e-6 1/Deg C)
						if (8.885e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 8.895e-6)
							retval = '6'; // _MTypK_6 Brass 260 (8.89e-6 1/Deg C)
						if (7.715e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 7.725e-6)
							retval = '1'; // _MTypK_1 High Nickel (NiCo) Steel (7.72e-6 1/Deg C)
					}
					else
					{
						if (11.15e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 11.25e-6)
							retval = 'C'; // _MTypK_C Carbon Steel A106 Gr B (11.2e-6 1/Deg F)
						if (16.65e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 16.75e-6)
							retval = 'S'; // _MTypK_S Stainless Steel 304 (16.75e-6 1/Deg F)
						if (14.25e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 14.35e-6)
							retval = 'M'; // _MTypK_M Stainless Steel 316 (14.3e-6 1/Deg F)
						if (17.25e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 17.35e-6)
							retval = '4'; // _MTypK_4 Copper (17.3e-6 1/Deg F)
						if (15.95e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 16.05e-6)
							retval = '6'; // _MTypK_6 Brass 260 (16.0e-6 1/Deg F)
						if (13.85e-6 <= CoefficientOfThermalExpansion && CoefficientOfThermalExpansion <= 13.95e-6)
							retval = '1'; // _MTypK_1 High Nickel (NiCo) Steel (13.9e-6 1/Deg F)
					}
					break;
			}
			return retval;
		}
		#endregion

		/// <summary>
		/// Finds the first defined slot from 0 to 99 whose section name and tag name equal the two
		/// halves of dictionaryTagName, and formats the archive value at that slot as text. It
		/// returns true as soon as that slot has a supported data type, even if an archive word was
		/// null and sValue stayed empty. No match, an unsupported type or any exception gives false
		/// with sValue empty.
		/// </summary>
		private bool Archive_GetTagValue(bool bSwapW, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, string dictionaryTagName, out string sValue)
		{
			int index;
			int tagValueRegister;
			ushort? tagValueHighValue;
			ushort? tagValueLowValue;
			string dictionarySectionName = string.Empty;
			string realDictionaryTagName = string.Empty;
			sValue = string.Empty;
			try
			{
				// The name is split at its first dot only, so "Macm.AcmK.Dy.Totl" gives section
				// "Macm" and tag "AcmK.Dy.Totl". With no dot, or a dot as the last character, both
				// halves stay empty and only a slot whose names are both empty can match.
				index = dictionaryTagName.IndexOf('.');
				if (0 <= index && index < (dictionaryTagName.Length - 1))
				{
					dictionarySectionName = dictionaryTagName.Substring(0, index);
					realDictionaryTagName = dictionaryTagName.Substring(index + 1, dictionaryTagName.Length - index - 1);
				}
				// The slot index is also the position of the value in newArchiveFact; two-word
				// types read the word at index and the one at index + 1.
				for (index = 0; index < 100; index++)
				{
					if (newArchiveConfiguration.IsDefined(index))
					{
						string dictionaryTagNameDefined = newArchiveConfiguration.RkDictionaryTag(index).dictionaryTagName;
						if (newArchiveConfiguration.RkDictionaryTag(index).dictionarySection.dictionarySectionName == dictionarySectionName &&
							dictionaryTagNameDefined == realDictionaryTagName)
						{
							// The first matching slot decides the outcome; later slots are never
							// checked, even when this one has an unsupported type.
							tagValueRegister = newArchiveConfiguration.RkDictionaryTag(index).DictionaryTagDataType;
							// Unsigned Int of 1-word (signed: -32768 to 32767;unsigned: 0 to 65535)
							// Unsigned Int of 2-words (signed: -2147483648 to 2147483647;unsigned: 0 to 4294967295)
							// Date     of 2-words (dword msgTime, e.g.: 212996820 => Apr 12, 2010 9:40 AM)
							// Float    of 2-words (specified format for 2-words)
							switch (tagValueRegister)
							{
								case (int)OBRITO.Util.eDictionaryTagDataType.E_bool:
									tagValueLowValue = newArchiveFact.ArchiveItem((index));
									// Any nonzero word becomes "1", so a stored 4 and a stored 1
									// both give "1".
									if (tagValueLowValue != null)
										sValue = ((int)tagValueLowValue != 0 ? "1" : "0");
									break;
								case (int)OBRITO.Util.eDictionaryTagDataType.E_int:
									{
										// A data length of exactly 2 means two words; any other
										// length is read as a single word, whose ushort text lies
										// in 0 to 65535.
										if (newArchiveConfiguration.RkDictionaryTag(index).DictionaryTagDataLength == 2)// Unsigned Int of 2-words
										{
											tagValueLowValue = newArchiveFact.ArchiveItem((index));
											tagValueHighValue = newArchiveFact.ArchiveItem((index + 1));
											if (tagValueLowValue != null && tagValueHighValue != null)
											{
												// Here the high word is passed before the low word,
												// while the float case passes the low word first;
												// each call keeps its own order together with
												// bSwapW.
												uint iValue = _fn._DWORD(bSwapW, (ushort)tagValueHighValue, (ushort)tagValueLowValue);
												sValue = iValue.ToString();
											}
										}
										else// Unsigned Int of 1-word
										{
											tagValueLowValue = newArchiveFact.ArchiveItem((index));
											if (tagValueLowValue != null)
												sValue = tagValueLowValue.ToString();
										}
									}
									break;
								case (int)OBRITO.Util.eDictionaryTagDataType.E_float:
									tagValueLowValue = newArchiveFact.ArchiveItem((index));
									tagValueHighValue = newArchiveFact.ArchiveItem((index + 1));
									if (tagValueLowValue != null && tagValueHighValue != null)
									{
										float v = _fn._FLOAT(bSwapW, (ushort)tagValueLowValue, (ushort)tagValueHighValue);
										// ToString without arguments uses the current culture, so
										// the decimal separator in sValue can differ between
										// machines.
										sValue = v.ToString();
									}
									break;
								case (int)OBRITO.Util.eDictionaryTagDataType.E_date:
									tagValueLowValue = newArchiveFact.ArchiveItem((index));
									tagValueHighValue = newArchiveFact.ArchiveItem((index + 1));
									if (tagValueLowValue != null && tagValueHighValue != null)
									{
										// The date is built from two words in the same
										// high-then-low order as the two-word int, then written as
										// year/month/day with a 24-hour clock.
										uint msgTime = _fn._DWORD(bSwapW, (ushort)tagValueHighValue, (ushort)tagValueLowValue);
										DateTime dt = _fn._DateTime(msgTime);
										sValue = dt.ToString("yyyy/MM/dd HH:mm:ss");
									}
									break;
								default:
									// Returning here skips the final return true, so a matched
									// slot with an unknown type reports failure.
									return false;
							}
							return true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				string.Format("{0},{1}", System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex.Message);
			}
			return false;
		}
		/// <summary>
		/// Uses the same lookup by section and tag name as the text overload, but returns a float
		/// that starts as FlowCal.fNoValue. There is no date case, so a date-typed slot gives
		/// false. A true result with a null word leaves value at fNoValue, so callers must check
		/// the value as well as the flag.
		/// </summary>
		private bool Archive_GetTagValue(bool bSwapW, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, string dictionaryTagName, out float value)
		{
			int index;
			int tagValueRegister;
			ushort? tagValueHighValue;
			ushort? tagValueLowValue;
			string dictionarySectionName = string.Empty;
			string realDictionaryTagName = string.Empty;
			value = FlowCal.fNoValue;
			try
			{
				index = dictionaryTagName.IndexOf('.');
				if (0 <= index && index < (dictionaryTagName.Length - 1))
				{
					dictionarySectionName = dictionaryTagName.Substring(0, index);
					realDictionaryTagName = dictionaryTagName.Substring(index + 1, dictionaryTagName.Length - index - 1);
				}
				for (index = 0; index < 100; index++)
				{
					if (newArchiveConfiguration.IsDefined(index))
					{
						string dictionaryTagNameDefined = newArchiveConfiguration.RkDictionaryTag(index).dictionaryTagName;
						if (newArchiveConfiguration.RkDictionaryTag(index).dictionarySection.dictionarySectionName == dictionarySectionName &&
							dictionaryTagNameDefined == realDictionaryTagName)
						{
							tagValueRegister = newArchiveConfiguration.RkDictionaryTag(index).DictionaryTagDataType;
							switch (tagValueRegister)
							{
								case (int)OBRITO.Util.eDictionaryTagDataType.E_bool:
									tagValueLowValue = newArchiveFact.ArchiveItem((index));
									// Unlike the text overload, the raw word is kept, so a stored
									// 5 gives 5 rather than 1.
									if (tagValueLowValue != null) value = (int)tagValueLowValue;
									break;
								case (int)OBRITO.Util.eDictionaryTagDataType.E_int:
									if (newArchiveConfiguration.RkDictionaryTag(index).DictionaryTagDataLength == 2)// Unsigned Int of 2-words
									{
										tagValueLowValue = newArchiveFact.ArchiveItem((index));
										tagValueHighValue = newArchiveFact.ArchiveItem((index + 1));
										if (tagValueLowValue != null && tagValueHighValue != null)
										{
											// The uint is converted to float, which holds integers
											// exactly only up to 16,777,216; a stored 16,777,217
											// comes back as 16,777,216.
											value = _fn._DWORD(bSwapW, (ushort)tagValueHighValue, (ushort)tagValueLowValue);
										}
									}
									else// Unsigned Int of 1-word
									{
										tagValueLowValue = newArchiveFact.ArchiveItem((index));
										if (tagValueLowValue != null) value = (int)tagValueLowValue;
									}
									break;
								case (int)OBRITO.Util.eDictionaryTagDataType.E_float:
									tagValueLowValue = newArchiveFact.ArchiveItem((index));
									tagValueHighValue = newArchiveFact.ArchiveItem((index + 1));
									if (tagValueLowValue != null && tagValueHighValue != null)
									{
										value = _fn._FLOAT(bSwapW, (ushort)tagValueLowValue, (ushort)tagValueHighValue);
									}
									break;
								default:
									return false;
							}
							return true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				string.Format("{0},{1}", System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex.Message);
			}
			return false;
		}
		/// <summary>
		/// Finds the first defined slot whose Modbus register data type, offset, bit mask and bit
		/// offset all equal the given ones, then decodes it exactly as the float-by-name overload
		/// does. Names play no part, so if two slots carry the same four register fields, the lower
		/// slot number is used.
		/// </summary>
		private bool Archive_GetTagValue(bool bSwapW, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, int modbusRegisterDataType, int modbusRegisterOffset, int modbusRegisterBitMask, int modbusRegisterBitOffset, out float value)
		{
			int index;
			int tagValueRegister;
			ushort? tagValueHighValue;
			ushort? tagValueLowValue;
			value = FlowCal.fNoValue;
			try
			{
				for (index = 0; index < 100; index++)
				{
					if (newArchiveConfiguration.IsDefined(index))
					{
						if (newArchiveConfiguration.RkDictionaryTag(index).ModbusRegisterDataType == modbusRegisterDataType &&
							newArchiveConfiguration.RkDictionaryTag(index).ModbusRegisterOffset == modbusRegisterOffset &&
							newArchiveConfiguration.RkDictionaryTag(index).ModbusRegisterBitMask == modbusRegisterBitMask &&
							newArchiveConfiguration.RkDictionaryTag(index).ModbusRegisterBitOffset == modbusRegisterBitOffset)
						{
							tagValueRegister = newArchiveConfiguration.RkDictionaryTag(index).DictionaryTagDataType;
							// Unsigned Int of 1-word (signed: -32768 to 32767;unsigned: 0 to 65535)
							// Unsigned Int of 2-words (signed: -2147483648 to 2147483647;unsigned: 0 to 4294967295)
							// Date     of 2-words (dword msgTime, e.g.: 212996820 => Apr 12, 2010 9:40 AM)
							// Float    of 2-words (specified format for 2-words)
							switch (tagValueRegister)
							{
								case (int)OBRITO.Util.eDictionaryTagDataType.E_bool:
									tagValueLowValue = newArchiveFact.ArchiveItem((index));
									if (tagValueLowValue != null) value = (int)tagValueLowValue;
									break;
								case (int)OBRITO.Util.eDictionaryTagDataType.E_int:
									if (newArchiveConfiguration.RkDictionaryTag(index).DictionaryTagDataLength == 2)// Unsigned Int of 2-words
									{
										tagValueLowValue = newArchiveFact.ArchiveItem((index));
										tagValueHighValue = newArchiveFact.ArchiveItem((index + 1));
										if (tagValueLowValue != null && tagValueHighValue != null)
										{
											// As in the other overloads, the two-word int passes
											// the high word first and the float passes the low
											// word first.
											value = _fn._DWORD(bSwapW, (ushort)tagValueHighValue, (ushort)tagValueLowValue);
										}
									}
									else// Unsigned Int of 1-word
									{
										tagValueLowValue = newArchiveFact.ArchiveItem((index));
										if (tagValueLowValue != null) value = (int)tagValueLowValue;
									}
									break;
								case (int)OBRITO.Util.eDictionaryTagDataType.E_float:
									tagValueLowValue = newArchiveFact.ArchiveItem((index));
									tagValueHighValue = newArchiveFact.ArchiveItem((index + 1));
									if (tagValueLowValue != null && tagValueHighValue != null)
									{
										value = _fn._FLOAT(bSwapW, (ushort)tagValueLowValue, (ushort)tagValueHighValue);
									}
									break;
								default:
									return false;
							}
							return true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				string.Format("{0},{1}", System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex.Message);
			}
			return false;
		}
		/// <summary>
		/// Derives the period value, start index and end index for one accumulation kind from an
		/// archive record, each from the first combination of tags that could be read. It returns
		/// true when at least one of the three was found. Any output not found stays
		/// FlowCal.fNoValue, so each output must be checked on its own. An exception returns false.
		/// </summary>
		private bool Archive_GetAccumulations(bool bSwapW, RkCf.eAcmK acmK, Mcfg newMcfg, RkCf newRkCf, ArchiveFact newArchiveFact, out float fStartIndex, out float fEndIndex, out float fPeriodValue)
		{
			fStartIndex = FlowCal.fNoValue; bool bStartIndex = false; fEndIndex = FlowCal.fNoValue; bool bEndIndex = false; fPeriodValue = FlowCal.fNoValue; bool bPeriodValue = false;
			bool bReturn = false;
			try
			{
				// 1. read Accumulation.Dy.Totl
				float fAccumulationDyTotlValues = 0F; bool bAccumulationDyTotlValues = false; float fAccumulationDyRsdu = 0F; bool bAccumulationDyRsdu = false;
				// The Macm.AcmK tags are read only when the configured TpAc_AcmK equals the
				// requested kind; any archive type other than daily reads the Hr names.
				if (newRkCf.TpAc_AcmK == (byte)acmK &&
					Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, (newArchiveFact.ArchiveType == OBRITO.ArchiveFact.eArchiveType.daily ? "Macm.AcmK.Dy.Totl" : "Macm.AcmK.Hr.Totl"), out fAccumulationDyTotlValues))
					bAccumulationDyTotlValues = true;
				if (newRkCf.TpAc_AcmK == (byte)acmK &&
					Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, (newArchiveFact.ArchiveType == OBRITO.ArchiveFact.eArchiveType.daily ? "Macm.AcmK.Dy.Rsdu" : "Macm.AcmK.Hr.Rsdu"), out fAccumulationDyRsdu))
					bAccumulationDyRsdu = true;
				// 2. read Accumulation[i].Totl
				float fAccumulationTotlValues = 0F; bool bAccumulationTotlValues = false; float fAccumulationRsdu = 0F; bool bAccumulationRsdu = false;
				// Only meters whose RaSl equals acmK and whose daily or hourly option matches the
				// archive type are read. Each qualifying meter overwrites both values and flags,
				// so when several meters qualify the last one wins, and a failed read there clears
				// an earlier success.
				for (int iMeter = 0; iMeter < 4; iMeter++)
				{
					ushort VOSp = (ushort)newMcfg.RaSl(iMeter);
					bool _RkOp_Dy = (bool)newMcfg.RaOp_Dy(iMeter);
					bool _RkOp_Hr = (bool)newMcfg.RaOp_Hr(iMeter);
					if (VOSp == (byte)acmK)//  Compare by VOSp(Virtual Ordering Sequence for RIO accumulation Net/Gross/Energy/Mass/Standard Volume/Water)
					{
						if (newArchiveFact.ArchiveType == OBRITO.ArchiveFact.eArchiveType.daily)
						{
							if (_RkOp_Dy)
							{
								bAccumulationTotlValues = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, ("Macm.Acma.Rsac[" + iMeter + "].Totl"), out fAccumulationTotlValues);
								bAccumulationRsdu = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, ("Macm.Acma.Rsac[" + iMeter + "].Rsdu"), out fAccumulationRsdu);
							}
						}
						if (newArchiveFact.ArchiveType == OBRITO.ArchiveFact.eArchiveType.hourly)
						{
							if (_RkOp_Hr)
							{
								bAccumulationTotlValues = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, ("Macm.Acma.Rsac[" + iMeter + "].Totl"), out fAccumulationTotlValues);
								bAccumulationRsdu = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, ("Macm.Acma.Rsac[" + iMeter + "].Rsdu"), out fAccumulationRsdu);
							}
						}
					}
				}
				//3. read MrkS.RkvS.??.RkvI.Totl.???
				string Units = string.Empty;
				// An acmK outside these six leaves Units empty, so the names below end in a bare
				// dot or have an empty middle part, and they match only slots named that way.
				switch (acmK)
				{
					case RkCf.eAcmK.NetVolume:	Units = "Nt"; break;
					case RkCf.eAcmK.GrossVolume: Units = "Gr"; break;
					case RkCf.eAcmK.Energy: Units = "Eg"; break;
					case RkCf.eAcmK.Mass: Units = "Ms"; break;
					case RkCf.eAcmK.GrossStandardVolume: Units = "St"; break;
					case RkCf.eAcmK.WaterVolume: Units = "Wt"; break;
				}
				float fPrecumulativeValues = 0F; bool bPrecumulativeValues = false; float fPrecumulativeResidue = 0F; bool bPrecumulativeResidue = false;
				float fPrecumulativeValues_O = 0F; bool bPrecumulativeValues_O = false;
				// These MrkS names depend on daily versus hourly, while the step 4 names below are
				// the same for both archive types.
				bPrecumulativeValues = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, (newArchiveFact.ArchiveType == OBRITO.ArchiveFact.eArchiveType.daily ? "MrkS.RkvS.Dy.RkvI.Totl." + Units : "MrkS.RkvS.Hr.RkvI.Totl." + Units), out fPrecumulativeValues);
				bPrecumulativeResidue = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, (newArchiveFact.ArchiveType == OBRITO.ArchiveFact.eArchiveType.daily ? "MrkS.RkvS.Dy.RkvI.Rsdu." + Units : "MrkS.RkvS.Hr.RkvI.Rsdu." + Units), out fPrecumulativeResidue);
				bPrecumulativeValues_O = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, (newArchiveFact.ArchiveType == OBRITO.ArchiveFact.eArchiveType.daily ? "MrkS.RkvS.Dy.RkvI.FpAO." + Units : "MrkS.RkvS.Hr.RkvI.FpAO." + Units), out fPrecumulativeValues_O);
				//4. read Macm.Acma.??.???
				float fPreio_Up = 0F; bool bPreio_Up = false; float fPreio_Up_Residue = 0F; bool bPreio_Up_Residue = false;
				float fPreio_Up_O = 0F; bool bPreio_Up_O = false;
				bPreio_Up = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, ("Macm.Acma." + Units + ".Totl"), out fPreio_Up);
				bPreio_Up_Residue = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, ("Macm.Acma." + Units + ".Rsdu"), out fPreio_Up_Residue);
				// Mrsl.FpAc is read into fPreio_Up_O and is paired below with the FpAO tag from
				// step 3.
				bPreio_Up_O = Archive_GetTagValue(bSwapW, newRkCf, newArchiveFact, ("Mrsl.FpAc." + Units), out fPreio_Up_O);
				// 5. calculation
				if (bAccumulationDyTotlValues && bAccumulationDyRsdu)
				{
					// The period value takes the first usable total-plus-residue pair, in the
					// order Dy/Dy, Dy/meter, meter/Dy, meter/meter; for example, Totl 120.0 and
					// Rsdu 0.5 give 120.5. All sums are in float, so a residue below 1 added to a
					// total of 20,000,000 is lost.
					fPeriodValue = fAccumulationDyTotlValues + fAccumulationDyRsdu;
					bPeriodValue = true;
				}
				else if (bAccumulationDyTotlValues && bAccumulationRsdu)
				{
					fPeriodValue = fAccumulationDyTotlValues + fAccumulationRsdu;
					bPeriodValue = true;
				}
				else if (bAccumulationTotlValues && bAccumulationDyRsdu)
				{
					fPeriodValue = fAccumulationTotlValues + fAccumulationDyRsdu;
					bPeriodValue = true;
				}
				else if (bAccumulationTotlValues && bAccumulationRsdu)
				{
					fPeriodValue = fAccumulationTotlValues + fAccumulationRsdu;
					bPeriodValue = true;
				}
				else if (bPreio_Up_O && bPrecumulativeValues_O)
				{
					// Without a direct total, the period is an end reading minus a start reading;
					// for example, FpAc 1500 minus FpAO 1380 gives 120. The total-plus-residue
					// tags stand in when FpAc or FpAO is missing.
					fPeriodValue = fPreio_Up_O - fPrecumulativeValues_O;
					bPeriodValue = true;
				}
				else if (bPreio_Up_O && bPrecumulativeValues && bPrecumulativeResidue)
				{
					fPeriodValue = fPreio_Up_O - (fPrecumulativeValues + fPrecumulativeResidue);
					bPeriodValue = true;
				}
				else if (bPreio_Up && bPreio_Up_Residue && bPrecumulativeValues_O)
				{
					fPeriodValue = fPreio_Up + fPreio_Up_Residue - fPrecumulativeValues_O;
					bPeriodValue = true;
				}
				else if (bPreio_Up && bPreio_Up_Residue && bPrecumulativeValues && bPrecumulativeResidue)
				{
					fPeriodValue = fPreio_Up + fPreio_Up_Residue - (fPrecumulativeValues + fPrecumulativeResidue);
					bPeriodValue = true;
				}
				if (bPrecumulativeValues)
				{
					// The start index prefers the MrkS total without its residue, then FpAO. Only
					// after those is it derived as an end reading minus the period, for example
					// 1500 - 120 = 1380.
					fStartIndex = fPrecumulativeValues; bStartIndex = true;
				}
				else if (bPrecumulativeValues_O)
				{
					fStartIndex = fPrecumulativeValues_O; bStartIndex = true;
				}
				else if (bPreio_Up_O && bPeriodValue)
				{
					fStartIndex = (float)(fPreio_Up_O - fPeriodValue); bStartIndex = true;
				}
				else if (bPreio_Up && bPreio_Up_Residue && bPeriodValue)
				{
					fStartIndex = (float)((fPreio_Up + fPreio_Up_Residue) - fPeriodValue); bStartIndex = true;
				}
				if (bPreio_Up)
				{
					// The end index mirrors the start: first the Macm.Acma total without its
					// residue, then FpAc, then a start reading plus the period.
					fEndIndex = fPreio_Up; bEndIndex = true;
				}
				else if (bPreio_Up_O)
				{
					fEndIndex = fPreio_Up_O; bEndIndex = true;
				}
				else if (bPrecumulativeValues_O && bPeriodValue)
				{
					fEndIndex = (float)(fPrecumulativeValues_O + fPeriodValue); bEndIndex = true;
				}
				else if (bPrecumulativeValues && bPrecumulativeResidue && bPeriodValue)
				{
					fEndIndex = (float)((fPrecumulativeValues + fPrecumulativeResidue) + fPeriodValue); bEndIndex = true;
				}
				// A single found output is enough for true, so a period value with no start or end
				// index still reports success.
				if (bPeriodValue || bStartIndex || bEndIndex) bReturn = true;
			}
			catch (Exception ex)
			{
				string.Format("{0},{1}", System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex.Message);
				bReturn = false;
			}
			return bReturn;
		}
		/// <summary>
		/// Rescales _CPrime from the configured volume and period units to cubic feet or cubic
		/// metres per hour or per day, and returns the result in CPrime. False is returned, with
		/// CPrime equal to _CPrime, when any nullable input is null, when both units already match
		/// the target, or when either unit is not listed. True is returned only after a conversion.
		/// </summary>
		private bool FlowCal_CPrime(ArchiveFact.eArchiveType archiveType, bool? _Mcls_Mcls_Mtyp_Msys, int? _UnCf_Vl_Fr, int? _UnCf_Vl_Pd, float _CPrime, out float CPrime)
		{
			bool bReturn = false;
			CPrime = _CPrime;
			if (_Mcls_Mcls_Mtyp_Msys != null && _UnCf_Vl_Fr != null && _UnCf_Vl_Pd != null)
			{
				// The target volume unit is cubic feet or cubic metres, and the target period is
				// the archive's own period, hour or day.
				int iTargetVolumeUnit = ((bool)_Mcls_Mcls_Mtyp_Msys == true ? (int)Mcfg.eUnCf_Vl.CF : (int)Mcfg.eUnCf_Vl.M3);
				// Any archive type other than hourly targets days.
				int iTargetPeriodUnit = (archiveType == OBRITO.ArchiveFact.eArchiveType.hourly ? (int)Mcfg.eUnCf_Pd.Hour : (int)Mcfg.eUnCf_Pd.Day);
				float fVolumeFactor = 1F;
				float fPeriodFactor = 1F;
				if ((int)_UnCf_Vl_Fr == iTargetVolumeUnit && (int)_UnCf_Vl_Pd == iTargetPeriodUnit)
				{
					// no conversion
				}
				else
				{
					// The volume factor converts the source unit to the target unit; a source
					// already in the target unit, such as M3 with Msys false, leaves the factor at
					// 1.
					switch (_UnCf_Vl_Fr)
					{
						case (int)Mcfg.eUnCf_Vl.liters: if((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *=liters_to_cubic_feet; else fVolumeFactor *=liters_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.decaliters: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *=10.0f*liters_to_cubic_feet; else fVolumeFactor *=10.0f*liters_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.hectoliters: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *=100.0f*liters_to_cubic_feet; else fVolumeFactor *=100.0f*liters_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.M3: if((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= cubic_meters_to_cubic_feet; break;
						// E1M3, E2M3 and E3M3 are scaled by 10, 100 and 1000 before any
						// cubic-metre-to-cubic-foot factor is applied.
						case (int)Mcfg.eUnCf_Vl.E1M3: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 10.0f*cubic_meters_to_cubic_feet; else fVolumeFactor *= 10.0f; break;
						case (int)Mcfg.eUnCf_Vl.E2M3: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 100.0f*cubic_meters_to_cubic_feet; else fVolumeFactor *= 100.0f; break;
						case (int)Mcfg.eUnCf_Vl.E3M3: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 1000.0f*cubic_meters_to_cubic_feet; else fVolumeFactor *= 1000.0f; break;
						case (int)Mcfg.eUnCf_Vl.CF: if((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 1.0f; else fVolumeFactor *= cubic_feet_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.E1CF: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 10.0f; else fVolumeFactor *= 10.0f * cubic_feet_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.CCF: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 100.0f; else fVolumeFactor *= 100.0f * cubic_feet_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.MCF: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 1000.0f; else fVolumeFactor *= 1000.0f * cubic_feet_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.E1MCF: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 10000.0f; else fVolumeFactor *= 10000.0f * cubic_feet_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.E2MCF: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 100000.0f; else fVolumeFactor *= 100000.0f * cubic_feet_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.MMCF: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 1000000.0f; else fVolumeFactor *= 1000000.0f * cubic_feet_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.EM3USG: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= liters_to_cubic_meters * gallons_to_cubic_feet; else fVolumeFactor *= liters_to_cubic_meters * gallons_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.EM2USG: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 0.01f * gallons_to_cubic_feet; else fVolumeFactor *= 0.01f * gallons_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.EM1USG: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 0.1f * gallons_to_cubic_feet; else fVolumeFactor *= 0.1f * gallons_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.USG: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= gallons_to_cubic_feet; else fVolumeFactor *= gallons_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.E1USG: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 10.0f * gallons_to_cubic_feet; else fVolumeFactor *= 10.0f * gallons_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.E2USG: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 100.0f * gallons_to_cubic_feet; else fVolumeFactor *= 100.0f * gallons_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.E3USG: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 1000.0f * gallons_to_cubic_feet; else fVolumeFactor *= 1000.0f * gallons_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.EM3BBL: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= liters_to_cubic_meters * barrels_to_cubic_feet; else fVolumeFactor *= liters_to_cubic_meters * barrels_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.EM2BBL: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 0.01f * barrels_to_cubic_feet; else fVolumeFactor *= 0.01f * barrels_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.EM1BBL: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 0.1f * barrels_to_cubic_feet; else fVolumeFactor *= 0.1f * barrels_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.BBL: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= barrels_to_cubic_feet; else fVolumeFactor *= barrels_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.E1BBL: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 10.0f * barrels_to_cubic_feet; else fVolumeFactor *= 10.0f * barrels_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.E2BBL: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 100.0f * barrels_to_cubic_feet; else fVolumeFactor *= 100.0f * barrels_to_cubic_meters; break;
						case (int)Mcfg.eUnCf_Vl.E3BBL: if ((bool)_Mcls_Mcls_Mtyp_Msys == true) fVolumeFactor *= 1000.0f * barrels_to_cubic_feet; else fVolumeFactor *= 1000.0f * barrels_to_cubic_meters; break;
						default: return bReturn = false;
					}
					// sFlow needs this at the last step, otherwise it would convert CPrime(value per pulse) to a huge value that's more than 4 bytes.
					switch (_UnCf_Vl_Pd)
					{
						// If the archive type is neither hourly nor daily, the second and minute
						// units keep a period factor of 1.
						case (int)Mcfg.eUnCf_Pd.Second: 
							if (archiveType == OBRITO.ArchiveFact.eArchiveType.hourly) fPeriodFactor *= 3600.0f;
							if (archiveType == OBRITO.ArchiveFact.eArchiveType.daily) fPeriodFactor *= 86400.0f;
							break;
						case (int)Mcfg.eUnCf_Pd.Minute:
							if (archiveType == OBRITO.ArchiveFact.eArchiveType.hourly) fPeriodFactor *= 60.0f;
							if (archiveType == OBRITO.ArchiveFact.eArchiveType.daily) fPeriodFactor *= 1440.0f;
							break;
						case (int)Mcfg.eUnCf_Pd.Hour: if (archiveType == OBRITO.ArchiveFact.eArchiveType.daily) fPeriodFactor *= 24.0f; break;
						// A per-day source into an hourly archive is divided by 24, while a
						// per-hour source into an hourly archive keeps a factor of 1.
						case (int)Mcfg.eUnCf_Pd.Day: if (archiveType == OBRITO.ArchiveFact.eArchiveType.hourly) fPeriodFactor /= 24.0f; break;
						default: return bReturn = false;
					}
					// CPrime changes only here, after both switches have passed, so an unknown
					// period unit leaves it at _CPrime even though a volume factor was found. For
					// example, _CPrime 2.5 with volume MCF, period Hour, Msys true and a daily
					// archive gives 2.5 × 1000 × 24 = 60000.
					CPrime = (CPrime * fVolumeFactor);
					CPrime = (CPrime * fPeriodFactor);
					bReturn = true;
				}
			}
			return bReturn;
		}

	}
}
