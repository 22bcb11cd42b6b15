/*
 * Builds one FlowCal v5 type 4 history record from a single archive record. Each field is filled
 * by reading a named archive tag through Archive_GetTagValue or Archive_GetAccumulations, then
 * scaled, or set to the FlowCal.fNoValue sentinel. Mcfg, Scfg and MdVf decide which tags are read
 * and how they are scaled, based on meter type, measurement system and firmware version. Eight
 * numeric and two text user fields come from group 7 of the export data map. Any exception is
 * passed to _debugWriteLine and makes the result false, leaving the record partly filled.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;

using GallaTia;
using WELBERIA;

namespace OBRITO
{
	public partial class Export
	{
		/// <summary>
		/// Returns true once every field has been set; false means an exception stopped it partway,
		/// and the out record keeps whatever was set before that point.
		/// </summary>
		private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out FlowCal_v5_HistoryType4 newFlowCalHistoryType)
		{
			bool rValue = false;
			// Created before the try, so the out parameter is assigned even when the catch path
			// runs.
			newFlowCalHistoryType = new FlowCal_v5_HistoryType4();
			try
			{
				Int32 iTimestamp = FlowCal.nNoValue;
				float fValue;
				bool bIsValid;
				float f_AvgDiffPressure, sngPulses, sngPressure, sngTemperature, sngExtension;
				bool bIsHeptaneFromVarI;
				float f_AvgKFac, f_AvgMFac, f_AvgFpv;
					// The timestamp is converted from ArchiveFactDateTime, but only when
					// ClosingTimestamp is set; otherwise the nNoValue sentinel is cast to uint
					// unchanged.
					if(newArchiveFact.ClosingTimestamp != null)
					{
						iTimestamp = (Int32) _fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
					}
					newFlowCalHistoryType.TimeStamp = (uint) iTimestamp;

					fValue = FlowCal.fNoValue;
					bIsValid = false;
					// Daily and hourly archives keep flow time under different tags; any archive
					// type other than daily uses the hourly tag.
					if(newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
					{
						bIsValid = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out fValue);
					}
					else
					{
						bIsValid = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out fValue);
					}
					// Scaled only on a successful read, e.g. 1440 becomes 24. fValue keeps this
					// scaled flow time for the pulse calculation further down.
					if(bIsValid == true)
					{
						fValue = fValue / 60f;
					}
					newFlowCalHistoryType.FlowTime = fValue;

					f_AvgDiffPressure = FlowCal.fNoValue;
					float fDiffPressure = FlowCal.fNoValue;
					// Differential pressure is kept only when Mcls_Mtyp_Dvce is false, and pulses
					// only when it is true, so each record carries one of the two while the other
					// stays fNoValue.
					if(Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fDiffPressure) == true)
					{
						if (newMcfg.Mcls_Mtyp_Dvce == false)
						{
							f_AvgDiffPressure = fDiffPressure;
						}
					}
					newFlowCalHistoryType.AverageDifferentialPressure = f_AvgDiffPressure;

					sngPulses = FlowCal.fNoValue;
					if (newMcfg.Mcls_Mtyp_Dvce == true)
					{
						// When Mcls_Mtyp_PriI is false, the pulse count is read straight from a
						// daily or hourly tag. Otherwise it is the Mrsl.InSc.DifP reading
						// multiplied by the flow time, e.g. 2.5 × 24 = 60, and is skipped when
						// flow time is fNoValue.
						if (newMcfg.Mcls_Mtyp_PriI == false)
						{
							String sPulsesTag = String.Empty;
							if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
							{
								sPulsesTag = "Macm.PlsK.Dy";
							}
							else
							{
								sPulsesTag = "Macm.PlsK.Hr";
							}
							// The return value is ignored here. An out argument is always written
							// by the callee, so on a failed read Pulses gets whatever
							// Archive_GetTagValue leaves there rather than the fNoValue set above;
							// the same holds for each ignored read below.
							Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPulsesTag, out sngPulses);
						}
						else
						{
							float sngPulsesWithContribution = FlowCal.fNoValue;
							if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out sngPulsesWithContribution) == true)
							{
								if (fValue != FlowCal.fNoValue)
								{
									sngPulses = sngPulsesWithContribution * fValue;
								}
							}
						}
					}
					newFlowCalHistoryType.Pulses = sngPulses;

					//not sure what to pass here but I think -32000.0f is right.
					newFlowCalHistoryType.LiquidMass = FlowCal.fNoValue;

					sngPressure = FlowCal.fNoValue;
					Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out sngPressure);
					newFlowCalHistoryType.AveragePressure = sngPressure;

					sngTemperature = FlowCal.fNoValue;
					Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out sngTemperature);
					newFlowCalHistoryType.AverageTemperature = sngTemperature;

					// Extension, pressure and temperature are copied from their tags without
					// scaling.
					sngExtension = FlowCal.fNoValue;
					Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out sngExtension);
					newFlowCalHistoryType.AverageExtension = sngExtension;

					//not sure what to pass here but I think -32000.0f is right.
					newFlowCalHistoryType.RawVolume = FlowCal.fNoValue;

					//not sure what to pass here but I think -32000.0f is right.
					newFlowCalHistoryType.LiquidVolume = FlowCal.fNoValue;

					//not sure what to pass here but I think -32000.0f is right.
					newFlowCalHistoryType.RawMass = FlowCal.fNoValue;

					fValue = FlowCal.fNoValue;
					// C prime is read only on firmware Version1026 or later. FlowCal_CPrime
					// converts the raw Mrsl.Cprm value using the archive type, measurement system
					// and the Fr and Pd unit codes; if that conversion fails, the raw value is
					// exported instead.
					if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026)	//v.1026(7000010)
					{
						if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fValue) == true)
						{
							float CPrime;
							// Msys.Value throws when Mcls_Mtyp_Msys has no value, which ends in
							// the catch and a false result.
							if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys.Value, newMcfg.UnCf_Vl_Fr, newMcfg.UnCf_Vl_Pd, fValue, out CPrime) == true)
							{
								fValue = CPrime;
							}
						}
					}
					newFlowCalHistoryType.CPrime = fValue;

					fValue = FlowCal.fNoValue;
				// FlowingConditionFactor is always exported as fNoValue.
				newFlowCalHistoryType.FlowingConditionFactor = fValue;

				//not sure what to pass here but I think -32000.0f is right.
				newFlowCalHistoryType.LiquidEnergy = FlowCal.fNoValue;

				//not sure what to pass here but I think -32000.0f is right.
				newFlowCalHistoryType.CorrectedMass = FlowCal.fNoValue;

				float lVVal;
				float lVStart, lVEnd;
				lVVal = FlowCal.fNoValue;
				lVStart = FlowCal.fNoValue;
				lVEnd = FlowCal.fNoValue;

				// Net volume start, end and total are scaled by 1000 together when the
				// accumulation unit code is MMCF, e.g. 2.5 becomes 2500, and only when the
				// accumulation read succeeded.
				if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out lVStart, out lVEnd, out lVVal) == true)
				{
					if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
					{
						lVVal = lVVal * 1000.0f;
						lVStart = lVStart * 1000.0f;
						lVEnd = lVEnd * 1000.0f;
					}
				}
				newFlowCalHistoryType.TotalVolume = lVVal;

				// The indexes are floored to whole numbers, e.g. 1234.7 gives 1234.0.
				// Convert.ToInt32 throws for a value outside Int32 range, which ends in the catch.
				// This runs whether or not the accumulation read succeeded.
				newFlowCalHistoryType.VolumeIndexStart = Convert.ToSingle(Convert.ToInt32(System.Math.Floor(lVStart)));
				newFlowCalHistoryType.VolumeIndexEnd = Convert.ToSingle(Convert.ToInt32(System.Math.Floor(lVEnd)));

				float lEVal, lEStart, lEEnd;

				lEVal = FlowCal.fNoValue;
				lEStart = FlowCal.fNoValue;
				lEEnd = FlowCal.fNoValue;
				// Only the energy total is exported; the start and end values and the return value
				// are not used.
				Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out lEStart, out lEEnd, out lEVal);
				newFlowCalHistoryType.TotalEnergy = lEVal;

				//not sure what to pass here but I think -32000.0f is right.
				newFlowCalHistoryType.CumulativeVolume = FlowCal.fNoValue;

				// K factor, meter factor and Fpv are copied from their tags unscaled, with the
				// return values ignored.
				f_AvgKFac = FlowCal.fNoValue;
				Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out f_AvgKFac);
				newFlowCalHistoryType.AverageKFactor = f_AvgKFac;

				f_AvgMFac = FlowCal.fNoValue;
				Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out f_AvgMFac);
				newFlowCalHistoryType.AverageMeterFactor = f_AvgMFac;

				f_AvgFpv = FlowCal.fNoValue;
				Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out f_AvgFpv);
				newFlowCalHistoryType.AverageFpv = f_AvgFpv;

				//not sure what to pass here but I think -32000.0f is right.
				newFlowCalHistoryType.RawVolumeIndexStart = FlowCal.fNoValue;

				//not sure what to pass here but I think -32000.0f is right.
				newFlowCalHistoryType.RawVolumeIndexEnd = FlowCal.fNoValue;

				// Placeholders for the eight numeric user fields, so the indexed writes below
				// replace existing entries. They stay fNoValue when the map group is missing or a
				// tag read fails.
				for (int i = 0; i < 8; i++)
				{
					newFlowCalHistoryType.UserDefinedField1.Add(FlowCal.fNoValue);
				}

				for (int i = 0; i < 2; i++)
				{
					// Each text user field is a fixed 10 characters, filled with '\0' until a
					// value replaces it.
					newFlowCalHistoryType.UserDefinedField2.Add(String.Empty.PadRight(10, '\0'));
				}

				String sArchiveDataGroupName = String.Empty;
				String sContents = String.Empty;
				String sTagValue2 = String.Empty;
				String parms = String.Empty;
				float parm = FlowCal.fNoValue;
				// Group 7 of the export data map holds the user fields: items 0 to 7 are numeric
				// tags and items 8 and 9 are text tags.
				Int32 iExportDataGroupHistNumeric = 7;
				bool bRetVal = false;

				// Both the group and at least ten items must exist; otherwise every user field
				// keeps its placeholder.
				if(exportDataMap.ExportDataGroups.Count > iExportDataGroupHistNumeric && exportDataMap.ExportDataGroups[iExportDataGroupHistNumeric].tExportDataGroupItem.Count >= 10)
				{
					for (int i = 0; i < 8; i++)
					{
						sTagValue2 = exportDataMap.ExportDataGroups[iExportDataGroupHistNumeric].tExportDataGroupItem[i].tag;
						bRetVal = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagValue2, out parm);
						if(bRetVal == true)
						{
							newFlowCalHistoryType.UserDefinedField1[i] = parm;
						}
					}

					// The text fields read items 8 and 9 of the same group.
					for (int i = 0; i < 2; i++)
					{
						sTagValue2 = exportDataMap.ExportDataGroups[iExportDataGroupHistNumeric].tExportDataGroupItem[i + 8].tag;

						// The tag is split at its first dot, and a tag with no dot or ending in a
						// dot is skipped. A prefix of "Archive" reads the remainder from the
						// archive record itself; any other tag is read whole, as a string, through
						// Archive_GetTagValue.
						int ptr2 = sTagValue2.IndexOf('.');
						if(ptr2 >= 0 && ptr2 < sTagValue2.Length - 1)
						{
							sArchiveDataGroupName = sTagValue2.Substring(0, ptr2);
							sContents = sTagValue2.Substring(ptr2 + 1, sTagValue2.Length - ptr2 - 1);
							if(sArchiveDataGroupName == "Archive")
							{
								bRetVal = newArchiveFact.GetValue(sContents, out parms);
							}
							else
							{
								bRetVal = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagValue2, out parms);
							}
							if(bRetVal == true)
							{
								// Values are forced to exactly 10 characters: "ABC" becomes ABC
								// followed by seven '\0', and a 12-character value loses its last
								// two characters.
								if(parms.Length < 10)
								{
									newFlowCalHistoryType.UserDefinedField2[i] = parms.PadRight(10, '\0');
								}
								else
								{
									newFlowCalHistoryType.UserDefinedField2[i] = parms.Substring(0, 10);
								}
							}
						}
					}
				}

				float AvgHV = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.HtgV", out AvgHV))
				{
					// Heating value is multiplied by 1000 only when Mcls_Mtyp_Msys is true and
					// firmware is older than Version1029, e.g. 1.05 becomes 1050.
					if (newMcfg.Mcls_Mtyp_Msys == true)
					{
						if (newMdVf.Vrsn < (ushort)ClassMdvf.eVersion.Version1029)	//v.1029(7000011)
						{
							AvgHV = AvgHV * 1000;
						}
					}
				}
				newFlowCalHistoryType.AverageHeatingValue = AvgHV;

				float AvgSpecGrav = FlowCal.fNoValue;
				Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Gref", out AvgSpecGrav);
				newFlowCalHistoryType.AverageSpecificGravity = AvgSpecGrav;

				// Each mole fraction tag is scaled by 100 on a successful read, e.g. 0.85 becomes
				// 85. The bracketed index, not the order of these blocks, decides which component
				// field each value fills.
				float AvgCarbDioxide = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out AvgCarbDioxide))
				{
					AvgCarbDioxide = AvgCarbDioxide * 100;
				}
				newFlowCalHistoryType.CarbonDioxide = AvgCarbDioxide;

				float AvgNitrogen = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[01]", out AvgNitrogen))
				{
					AvgNitrogen = AvgNitrogen * 100;
				}
				newFlowCalHistoryType.Nitrogen = AvgNitrogen;

				float AvgMethane = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[00]", out AvgMethane))
				{
					AvgMethane = AvgMethane * 100;
				}
				newFlowCalHistoryType.Methane = AvgMethane;

				float AvgEthane = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[03]", out AvgEthane))
				{
					AvgEthane = AvgEthane * 100;
				}
				newFlowCalHistoryType.Ethane = AvgEthane;

				float AvgPropane = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[04]", out AvgPropane))
				{
					AvgPropane = AvgPropane * 100;
				}
				newFlowCalHistoryType.Propane = AvgPropane;

				float AvgIsoButane = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[10]", out AvgIsoButane))
				{
					AvgIsoButane = AvgIsoButane * 100;
				}
				newFlowCalHistoryType.IsoButane = AvgIsoButane;

				float AvgNButane = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[11]", out AvgNButane))
				{
					AvgNButane = AvgNButane * 100;
				}
				newFlowCalHistoryType.NButane = AvgNButane;

				float AvgIsoPentane = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[12]", out AvgIsoPentane))
				{
					AvgIsoPentane = AvgIsoPentane * 100;
				}
				newFlowCalHistoryType.IsoPentane = AvgIsoPentane;

				float AvgNPentane = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[13]", out AvgNPentane))
				{
					AvgNPentane = AvgNPentane * 100;
				}
				newFlowCalHistoryType.NPentane = AvgNPentane;

				float AvgNeoPentane = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[21]", out AvgNeoPentane))
				{
					AvgNeoPentane = AvgNeoPentane * 100;
				}
				newFlowCalHistoryType.NeoPentane = AvgNeoPentane;

				// Index 31 is used only on firmware Version1029 or later with Cmap31 set to true.
				// In that case its value fills Hexane, and Heptane through Decane are exported as
				// fNoValue; otherwise indices 14 to 18 fill those five fields.
				bIsHeptaneFromVarI = false;
				if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)	//v.1029(7000011)
				{
					if (newMcfg.Cmap31.HasValue)
					{
						if (newMcfg.Cmap31 == true)
						{
							bIsHeptaneFromVarI = true;
						}
					}
				}
				if (bIsHeptaneFromVarI == true)
				{
					float sngHexaneVarI = FlowCal.fNoValue;
					if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[31]", out sngHexaneVarI))
					{
						sngHexaneVarI = sngHexaneVarI * 100;
					}
					newFlowCalHistoryType.Hexane = sngHexaneVarI;
					newFlowCalHistoryType.Heptane = FlowCal.fNoValue;
					newFlowCalHistoryType.Octane = FlowCal.fNoValue;
					newFlowCalHistoryType.Nonane = FlowCal.fNoValue;
					newFlowCalHistoryType.Decane = FlowCal.fNoValue;
				}
				else
				{
					float AvgHexane = FlowCal.fNoValue;
					if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[14]", out AvgHexane))
					{
						AvgHexane = AvgHexane * 100;
					}
					newFlowCalHistoryType.Hexane = AvgHexane;

					float AvgHeptane = FlowCal.fNoValue;
					if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[15]", out AvgHeptane))
					{
						AvgHeptane = AvgHeptane * 100;
					}
					newFlowCalHistoryType.Heptane = AvgHeptane;

					float AvgOctane = FlowCal.fNoValue;
					if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[16]", out AvgOctane))
					{
						AvgOctane = AvgOctane * 100;
					}
					newFlowCalHistoryType.Octane = AvgOctane;

					float AvgNonane = FlowCal.fNoValue;
					if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[17]", out AvgNonane))
					{
						AvgNonane = AvgNonane * 100;
					}
					newFlowCalHistoryType.Nonane = AvgNonane;

					float AvgDecane = FlowCal.fNoValue;
					if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[18]", out AvgDecane))
					{
						AvgDecane = AvgDecane * 100;
					}
					newFlowCalHistoryType.Decane = AvgDecane;
				}

				float AvgOxygen = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[09]", out AvgOxygen))
				{
					AvgOxygen = AvgOxygen * 100;
				}
				newFlowCalHistoryType.Oxygen = AvgOxygen;

				float AvgWater = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[05]", out AvgWater))
				{
					AvgWater = AvgWater * 100;
				}
				newFlowCalHistoryType.Water = AvgWater;

				float f_AvgH2S = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[06]", out f_AvgH2S))
				{
					f_AvgH2S = f_AvgH2S * 100;
				}
				newFlowCalHistoryType.HydrogenSulfide = f_AvgH2S;

				float AvgHelium = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[19]", out AvgHelium))
				{
					AvgHelium = AvgHelium * 100;
				}
				newFlowCalHistoryType.Helium = AvgHelium;

				// Specific heat ratio comes from Scfg.PrmS_IsXp rather than from the archive, so
				// it is the same for every record built with the same Scfg.
				float f_AvgCPrimeComponent = FlowCal.fNoValue;
				if (newScfg.PrmS_IsXp.HasValue)
				{
					f_AvgCPrimeComponent = (float)newScfg.PrmS_IsXp;
				}
				newFlowCalHistoryType.SpecificHeatRatio = f_AvgCPrimeComponent;

				float AvgViscosity = FlowCal.fNoValue;
				// Viscosity is copied from its tag without scaling.
				Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out AvgViscosity);
				newFlowCalHistoryType.Viscosity = AvgViscosity;

				float AvgHydrogen = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[07]", out AvgHydrogen))
				{
					AvgHydrogen = AvgHydrogen * 100;
				}
				newFlowCalHistoryType.Hydrogen = AvgHydrogen;

				float AvgCarbMonoxide = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[08]", out AvgCarbMonoxide))
				{
					AvgCarbMonoxide = AvgCarbMonoxide * 100;
				}
				newFlowCalHistoryType.CarbonMonoxide = AvgCarbMonoxide;

				float AvgArgon = FlowCal.fNoValue;
				if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[20]", out AvgArgon))
				{
					AvgArgon = AvgArgon * 100;
				}
				newFlowCalHistoryType.Argon = AvgArgon;

				// Reached only when no step threw.
				rValue = true;
			}
			catch (System.Exception ex)
			{
				// Reports the method name and the exception message, separated by a comma.
				_debugWriteLine(MethodBase.GetCurrentMethod().Name + "," + ex.Message);
				rValue = false;
			}
			return rValue;
		}
		/// <summary>
		/// Receives the text built in the catch of FlowCal_FlowDataHistory.
		/// </summary>
		private void _debugWriteLine(String value)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				String strValue = ex.Message;
			}
		}
	}
}
