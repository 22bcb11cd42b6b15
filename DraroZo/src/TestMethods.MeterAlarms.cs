/*
 * Builds simulated meter datum point alarm records for one meter run from the downloaded module
 * data. It reads the meter's Mcfg flags and Mrsl readings, walks the group, subgroup and alarm
 * enums with chains of equality tests, and turns each alarm value into a pair of AlarmFact records
 * through TestAlarms_CreateAlarm. The flag words, the setpoint and data source values and the
 * primary input code are locals shared by all groups, so the order in which groups and subgroups
 * run decides what each record carries. Numbers come from the shared _alarmNumber counter, which
 * persists between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telerik.WinControls.UI;
using System.Reflection;
using System.Windows.Forms;
using OBRITO;

namespace DraroZo
{
	public partial class TestMethods
	{
		#region Exporter Alarms - METER Meter Alarm

		/// <summary>
		/// Builds paired raise-and-clear alarm facts for one meter run. It walks every group,
		/// subgroup and alarm enum value in declaration order. meterNumber is 1-based, since every
		/// list is read at meterNumber - 1; a value of 0 wraps the byte subtraction to an index of
		/// -1 and throws, landing in the catch below.
		/// </summary>
		private static List<AlarmFact> Test_AlarmClass_MeterDatumPoint( Site newSite, ModuleData moduleData, Configuration configuration, byte meterNumber )
		{
			// This list is filled in place. On an exception the partial contents survive and are
			// returned.
			List<AlarmFact> alarms = new List<AlarmFact>();

			// Every .Value read and list index below sits inside this try. A missing reading
			// throws InvalidOperationException, and a meterNumber above the list length throws
			// ArgumentOutOfRangeException; either one stops all remaining groups for this meter at
			// once.
			try
			{
				//	Test Exceptions
				bool bSwapWords	= moduleData.MdVf.bSwpW;
				// The word swap flag goes both to each AlarmFact constructor and into
				// TestAlarms_CreateAlarm; the byte swap flag goes only into
				// TestAlarms_CreateAlarm.
				bool bSwapBytes	= moduleData.MdVf.bSwpB;

				//	Shared Data Members
				bool				isTransactionOffline	= moduleData.MdVf.Istt_Offl.Value;
				// Only the low four bits of MopC are kept. For example, 0x3A & 0x0F gives 0x0A.
				byte				operationCode			= (byte)(moduleData.McfgList[meterNumber - 1].MopC & 0x0F);
				// A meter whose Mcfg lacks AcS0 throws here, before any record is built, and the
				// call returns an empty list.
				byte				meterRun_AlarmState		= moduleData.McfgList[meterNumber - 1].AcS0.Value;
				// Device and PrimaryInput together choose the primary input code and readings in
				// both Analog subgroups; Device alone also gates the pulse count groups and the
				// calculation alarm group.
				bool				meterRun_Device			= moduleData.McfgList[meterNumber - 1].Mcls_Mtyp_Dvce.Value;
				bool				meterRun_PrimaryInput	= moduleData.McfgList[meterNumber - 1].Mcls_Mtyp_PriI.Value;
				// Tested in four places: the density and water content subgroups of the alarm
				// group and of the acknowledge group.
				byte				meterRun_Period			= moduleData.McfgList[meterNumber - 1].Mcls_PrdG.Value;
				// The alarm flags are looked up using the alarm state read on the line above, so
				// that read must come first.
				byte				alarmFlags				= moduleData.McfgList[meterNumber - 1].SmAlXX(meterRun_AlarmState).Value;

				// Module Data Members
				byte				badDataCode				= 1;

				// These running values are declared once for the whole method and carry over from
				// one subgroup to the next. A branch that does not set them reuses the last values
				// assigned.
				uint				deassertionFlags		= 0;
				// The flag words follow a fixed pattern for each alarm. For alarm 2 the first
				// record carries deassertion 0 and assertion 0x04, and the second carries
				// deassertion 0x04 and assertion 0. Because assertion is zeroed after each pair
				// and deassertion before each, no bit carries over into the next alarm's records.
				uint				assertionFlags			= 0;
				uint				dataSourceFlags			= 0;
				// The data source pair fills the last two arguments of the pulse count and
				// calculation records, where the analog groups pass the setpoint pair.
				uint				newDataSourceFlags		= 0;

				// Each analog subgroup that builds records first loads this pair from the InRw and
				// InSc readings of its input, so the values from an earlier subgroup never reach
				// its records.
				float				setpointValue			= 0.0F;
				float				newSetpointValue		= 0.0F;

				// A null value here means no primary input is attached to a record. Only the
				// Analog subgroups set it, and only their records copy it onto the alarm.
				byte?				primaryInput			= null;

				//	Meter Primary Alarms
				foreach ( AlarmFact.eMeterDatumPoint_GroupCodes groupCode in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_GroupCodes)).Cast<AlarmFact.eMeterDatumPoint_GroupCodes>() )
				{
					// The enum value is narrowed to a byte to match the codes the alarm record
					// takes. Group values must fit in the range 0 to 255.
					byte datumGroupCode = (byte)groupCode;

					//======================
					//	Process Input Alarms
					//======================
					if ( datumGroupCode == (byte)AlarmFact.eMeterDatumPoint_GroupCodes.AnalogProcessInputAlarm )
					{
						//	Build Meter Datum Point Type
						AlarmFact.eDatumType datumType = AlarmFact.eDatumType.Flot;

						//	Build Alarms
						foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes subGroupCode in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes>() )
						{
							// Narrowed to a byte for both the branch tests and the record. Each
							// branch below is a separate if, and a subgroup value that matches
							// none of them adds no records.
							byte datumSubGroupCode = (byte)subGroupCode;

							//==================
							//	Analog Inputs
							//==================
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.PrimaryInput )
							{
								//	AlarmValue
								if ( !meterRun_Device && !meterRun_PrimaryInput )
								{
									// Device false and PrimaryInput false give code 0 and the DifP
									// readings. The four ifs here cover all four flag
									// combinations, so exactly one of them assigns the code and
									// the pair.
									primaryInput	= 0;
									setpointValue	= (float)moduleData.MrslList[meterNumber - 1].InRw_DifP.Value;
									newSetpointValue= (float)moduleData.MrslList[meterNumber - 1].InSc_DifP.Value;
								}
								//----------
								if ( !meterRun_Device )
								{
									// This case covers Device false and PrimaryInput true, which
									// gives code 1 and reads the Frat readings.
									if ( meterRun_PrimaryInput )
									{
										primaryInput	= 1;
										setpointValue	= (float)moduleData.MrslList[meterNumber - 1].InRw_Frat.Value;
										newSetpointValue= (float)moduleData.MrslList[meterNumber - 1].InSc_Frat.Value;
									}
								}
								//----------
								if ( meterRun_Device && !meterRun_PrimaryInput )
								{
									// Device true and PrimaryInput false give code 2 and the Pfrq
									// readings. Code 3 below reads the same Pfrq pair, so the two
									// cases differ only in the code stored on the records.
									primaryInput	= 2;
									setpointValue	= (float)moduleData.MrslList[meterNumber - 1].InRw_Pfrq.Value;
									newSetpointValue= (float)moduleData.MrslList[meterNumber - 1].InSc_Pfrq.Value;
								}
								//----------
								if ( meterRun_Device )
								{
									// This case covers Device true and PrimaryInput true, which
									// gives code 3.
									if ( meterRun_PrimaryInput )
									{
										primaryInput	= 3;
										setpointValue	= (float)moduleData.MrslList[meterNumber - 1].InRw_Pfrq.Value;
										newSetpointValue= (float)moduleData.MrslList[meterNumber - 1].InSc_Pfrq.Value;
									}
								}

								// Enum.GetValues returns values in ascending numeric order, which
								// is the order in which the pairs are added and numbered. An enum
								// of three values adds six records here and moves _alarmNumber on
								// by six.
								foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_PrimaryInput_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_PrimaryInput_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_PrimaryInput_Alarms>() )
								{
									// Used as the shift count for both flag words of this alarm's
									// pair.
									byte alarm = (byte)value;
									//--------------
									deassertionFlags = 0;
									// The shift runs on an int, so C# keeps only the low five bits
									// of the count. Each alarm enum value must stay below 32, or
									// the bit wraps onto a lower one: 33 would set bit 1, the same
									// bit as 1. For alarm 3, 0x01 << 3 gives 0x08.
									assertionFlags |= (uint)(0x01 << alarm);
									// Each alarm yields two records in a fixed order, raise then
									// clear. They take consecutive alarm numbers, so the pair
									// stays adjacent in the list and in the numbering.
									AlarmFact deassertAlarm = new AlarmFact( newSite,
																  moduleData.MdVf.bSwpW,
																  TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );
									// _alarmNumber is shared and only ever increases. Numbers keep
									// running across calls and across meters rather than
									// restarting at this method's first record.
									deassertAlarm.alarmNumber = _alarmNumber++;
									// Every generated record reports no lost alarms.
									deassertAlarm.lostAlarmCount = 0;
									// Only the Analog subgroups put a code on their records; no
									// other subgroup sets primaryInput on an AlarmFact.
									deassertAlarm.primaryInput = primaryInput;
									// The record was built from copies of the flag words, so the
									// changes to them below do not alter it.
									alarms.Add( deassertAlarm );
									//--------------
									deassertionFlags |= (uint)(0x01 << alarm);
									// Zeroed after the deassertion bit is set, so the second
									// record carries only the deassertion bit and the next alarm
									// starts its assertion word empty.
									assertionFlags = 0;
									AlarmFact assertAlarm = new AlarmFact( newSite,
																			moduleData.MdVf.bSwpW,
																	  TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );
									// Numbered one above the first record: if the counter stood at
									// 40 on entry, the pair is 40 and 41.
									assertAlarm.alarmNumber = _alarmNumber++;
									assertAlarm.lostAlarmCount = 0;
									assertAlarm.primaryInput = primaryInput;
									// primaryInput is unchanged since the first record, so both
									// records of the pair carry the same code.
									alarms.Add( assertAlarm );
								}
								// This is cleared after the Analog records so that later subgroups
								// do not inherit a primary input code. The records already built
								// keep the value they were given.
								primaryInput = null;//	Reset new alarms  
							}

							//=================
							//	Temperature
							//=================
							if (datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.Temperature)
							{
								// Temperature and pressure alarms are always built, whatever the
								// period or device settings.
								setpointValue		= (float)moduleData.MrslList[meterNumber - 1].InRw_Temp.Value;
								// Loaded before any temperature record is built, replacing the
								// pair the primary input subgroup used.
								newSetpointValue	= (float)moduleData.MrslList[meterNumber - 1].InSc_Temp.Value;

								// Two records per temperature alarm value, in ascending numeric
								// order.
								foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_Temperature_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_Temperature_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_Temperature_Alarms>() )
								{
									byte alarm = (byte)value;
									//--------------
									deassertionFlags = 0;
									// Same flag pattern as the primary input records: alarm 0
									// gives assertion 0x01 on the first record and deassertion
									// 0x01 on the second.
									assertionFlags |= (uint)(0x01 << alarm);
									AlarmFact deassertAlarm = new AlarmFact( newSite,
																	  moduleData.MdVf.bSwpW,
																	  TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );	
									// The timestamp argument is evaluated anew for each record,
									// not once per call or per pair.
									deassertAlarm.alarmNumber = _alarmNumber++;
									deassertAlarm.lostAlarmCount = 0;
									alarms.Add( deassertAlarm );
									//--------------
									deassertionFlags |= (uint)(0x01 << alarm);
									// Leaves assertion empty for the next temperature alarm, whose
									// first record then carries only its own bit.
									assertionFlags = 0;
									AlarmFact assertAlarm = new AlarmFact( newSite,
																			moduleData.MdVf.bSwpW,
																	  TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );	
									assertAlarm.alarmNumber = _alarmNumber++;
									assertAlarm.lostAlarmCount = 0;
									alarms.Add( assertAlarm );
								}
							}

							//=================
							//	Pressure
							//=================
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.Pressure )
							{
								// Pressure uses the Pres reading pair and, like temperature, takes
								// no flag or period test.
								setpointValue		= (float)moduleData.MrslList[meterNumber - 1].InRw_Pres.Value;
								newSetpointValue	= (float)moduleData.MrslList[meterNumber - 1].InSc_Pres.Value;

								// Two records per pressure alarm value.
								foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_Pressure_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_Pressure_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_Pressure_Alarms>() )
								{
									byte alarm = (byte)value;
									//--------------
									deassertionFlags = 0;
									// Alarm 5, for instance, sets 0x20 on the first record.
									assertionFlags |= (uint)(0x01 << alarm);
									AlarmFact deassertAlarm = new AlarmFact( newSite,
																	  moduleData.MdVf.bSwpW,
																	  TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );	
									deassertAlarm.alarmNumber = _alarmNumber++;
									deassertAlarm.lostAlarmCount = 0;
									alarms.Add( deassertAlarm );
									//--------------
									deassertionFlags |= (uint)(0x01 << alarm);
									assertionFlags = 0;
									AlarmFact assertAlarm = new AlarmFact( newSite,
																			moduleData.MdVf.bSwpW,
																	  TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );	
									// Pressure numbers follow the temperature numbers directly,
									// since no other subgroup runs between them.
									assertAlarm.alarmNumber = _alarmNumber++;
									assertAlarm.lostAlarmCount = 0;
									alarms.Add( assertAlarm );
								}
							}

							//==============
							//	Density
							//==============
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.Density )
							{
								// Density alarms are built only when the period setting is between
								// 1 and 9 inclusive. For 0 or any value of 10 and above, this
								// subgroup adds no records.
								if ( meterRun_Period == 1 || meterRun_Period == 2 || meterRun_Period == 3 || meterRun_Period == 4 || meterRun_Period == 5 ||
									meterRun_Period == 6 || meterRun_Period == 7 || meterRun_Period == 8 || meterRun_Period == 9 )
								{
									// The DnsF pair is loaded only after the period test passes;
									// when it fails, the pair keeps the pressure values, but no
									// density record is built to use them.
									setpointValue		= (float)moduleData.MrslList[meterNumber - 1].InRw_DnsF.Value;
									newSetpointValue	= (float)moduleData.MrslList[meterNumber - 1].InSc_DnsF.Value;

									// Two records per density alarm value.
									foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_Density_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_Density_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_Density_Alarms>() )
									{
										byte alarm = (byte)value;
										//--------------
										deassertionFlags = 0;
										assertionFlags |= (uint)(0x01 << alarm);
										AlarmFact deassertAlarm = new AlarmFact( newSite,
																		  moduleData.MdVf.bSwpW,
																		  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								setpointValue,
																								newSetpointValue ) );		
										// When the period test fails, no number is taken, so the
										// water content or next group's numbers follow the
										// pressure numbers directly.
										deassertAlarm.alarmNumber = _alarmNumber++;
										deassertAlarm.lostAlarmCount = 0;
										alarms.Add( deassertAlarm );
										//--------------
										deassertionFlags |= (uint)(0x01 << alarm);
										assertionFlags = 0;
										AlarmFact assertAlarm = new AlarmFact( newSite,
																			  moduleData.MdVf.bSwpW,
																			  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								setpointValue,
																								newSetpointValue ) );		
										assertAlarm.alarmNumber = _alarmNumber++;
										assertAlarm.lostAlarmCount = 0;
										alarms.Add( assertAlarm );
									}
								}
							}

							//==============
							//	Water Content
							//==============
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.WaterContent )
							{
								// Water content alarms are built only when the period setting is
								// between 2 and 8 inclusive, a narrower range than for density.
								// Periods 1 and 9 give density alarms but no water content alarms.
								if ( meterRun_Period == 2 || meterRun_Period == 3 || meterRun_Period == 4 || meterRun_Period == 5 ||
									 meterRun_Period == 6 || meterRun_Period == 7 || meterRun_Period == 8 )
								{
									// Water content uses the Wtrc reading pair, loaded only after
									// its period test passes.
									setpointValue		= (float)moduleData.MrslList[meterNumber - 1].InRw_Wtrc.Value;
									newSetpointValue	= (float)moduleData.MrslList[meterNumber - 1].InSc_Wtrc.Value;

									// Two records per water content alarm value; for periods 1 and
									// 9 this loop is not reached.
									foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_WaterContent_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_WaterContent_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAlarm_WaterContent_Alarms>() )
									{
										byte alarm = (byte)value;
										//--------------
										deassertionFlags = 0;
										assertionFlags |= (uint)(0x01 << alarm);
										AlarmFact deassertAlarm = new AlarmFact( newSite,
																		  moduleData.MdVf.bSwpW,
																		  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								setpointValue,
																								newSetpointValue ) );		
										// The last numbers of the alarm group; the pulse count
										// group continues from here.
										deassertAlarm.alarmNumber = _alarmNumber++;
										deassertAlarm.lostAlarmCount = 0;
										alarms.Add( deassertAlarm );
										//--------------
										deassertionFlags |= (uint)(0x01 << alarm);
										assertionFlags = 0;
										AlarmFact assertAlarm = new AlarmFact( newSite,
																			  moduleData.MdVf.bSwpW,
																			  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								setpointValue,
																								newSetpointValue ) );		
										assertAlarm.alarmNumber = _alarmNumber++;
										assertAlarm.lostAlarmCount = 0;
										alarms.Add( assertAlarm );
									}
								}
							}
						}
					}

					//====================================
					//	Process Pulse Count Input Alarms
					//====================================
					if ( datumGroupCode == (byte)AlarmFact.eMeterDatumPoint_GroupCodes.PulseCountProcessInputAlarm )
					{
						//	Build Meter Datum Point Type
						AlarmFact.eDatumType datumType = AlarmFact.eDatumType.Ulng;

						//	Build Alarms
						foreach ( AlarmFact.eMeterDatumPoint_PulseCountProcessInputAlarm_SubGroupCodes subGroupCode in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_PulseCountProcessInputAlarm_SubGroupCodes)).Cast<AlarmFact.eMeterDatumPoint_PulseCountProcessInputAlarm_SubGroupCodes>() )
						{
							// Only the General value builds records; any other pulse count
							// subgroup value adds none.
							byte datumSubGroupCode = (byte)subGroupCode;

							//==================
							//	Pulse Count
							//==================
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_PulseCountProcessInputAlarm_SubGroupCodes.General )
							{
								//	AlarmValue	
								if ( meterRun_Device )
								{
									// The old and new data source values are the same reading
									// here, so each record shows no change. These uint values go
									// into the same arguments that take setpoint floats in the
									// analog groups.
									dataSourceFlags		= moduleData.MrslList[meterNumber - 1].PlsC.Value;
									// Both values come from the single PlsC reading; a missing
									// reading throws in .Value and ends the whole call with the
									// records built so far.
									newDataSourceFlags	= moduleData.MrslList[meterNumber - 1].PlsC.Value;

									// Reached only when Device is set; with Device clear the pulse
									// count group adds nothing and takes no numbers.
									foreach ( AlarmFact.eMeterDatumPoint_PulseCountProcessInputAlarm_General_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_PulseCountProcessInputAlarm_General_Alarms)).Cast<AlarmFact.eMeterDatumPoint_PulseCountProcessInputAlarm_General_Alarms>() )
									{
										byte alarm = (byte)value;
										//--------------
										deassertionFlags = 0;
										// Same flag pattern as the analog groups; only the last
										// two arguments change to the data source pair.
										assertionFlags |= (uint)(0x01 << alarm);
										AlarmFact deassertAlarm = new AlarmFact( newSite,
																				moduleData.MdVf.bSwpW,
																				TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								dataSourceFlags,
																								newDataSourceFlags ) );
										// Numbers continue from where the previous group stopped,
										// because groups run in ascending order of their enum
										// values.
										deassertAlarm.alarmNumber = _alarmNumber++;
										deassertAlarm.lostAlarmCount = 0;
										alarms.Add( deassertAlarm );
										//--------------
										deassertionFlags |= (uint)(0x01 << alarm);
										// Zeroed, as in the analog groups, so the next pulse count
										// alarm starts with an empty assertion word.
										assertionFlags = 0;
										AlarmFact assertAlarm = new AlarmFact( newSite,
																				moduleData.MdVf.bSwpW,
																				TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								dataSourceFlags,
																								newDataSourceFlags ) );
										assertAlarm.alarmNumber = _alarmNumber++;
										assertAlarm.lostAlarmCount = 0;
										alarms.Add( assertAlarm );
									}
								}
							}
						}
					}

					//============================
					//	Calculation Alarms
					//============================
					if ( datumGroupCode == (byte)AlarmFact.eMeterDatumPoint_GroupCodes.CalculationAlarm )
					{
						// Calculation alarms carry no datum type of their own, so they are tagged
						// None.
						AlarmFact.eDatumType datumType = AlarmFact.eDatumType.None;

						//	Build Alarms
						foreach ( AlarmFact.eMeterDatumPoint_CalculationAlarm_SubGroupCodes subGroupCode in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_CalculationAlarm_SubGroupCodes)).Cast<AlarmFact.eMeterDatumPoint_CalculationAlarm_SubGroupCodes>() )
						{
							// Only the General value of the calculation subgroup enum builds
							// records.
							byte datumSubGroupCode = (byte)subGroupCode;

							//================
							//	General 
							//================
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_CalculationAlarm_SubGroupCodes.General )
							{
								//	AlarmValue
								if ( meterRun_Device )
								{
									// The data source values are zeroed so these records do not
									// carry values from an earlier group.
									dataSourceFlags		= 0;
									// Both values are zeroed here, so after a pulse count group
									// these records do not carry PlsC.
									newDataSourceFlags	= 0;

									// Reached only when Device is set; two records per calculation
									// alarm value.
									foreach ( AlarmFact.eMeterDatumPoint_CalculationAlarm_General_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_CalculationAlarm_General_Alarms)).Cast<AlarmFact.eMeterDatumPoint_CalculationAlarm_General_Alarms>() )
									{
										byte alarm = (byte)value;
										//--------------
										deassertionFlags = 0;
										// For alarm 1, for instance, the first record carries
										// assertion 0x02.
										assertionFlags |= (uint)(0x01 << alarm);
										AlarmFact deassertAlarm = new AlarmFact( newSite,
																			  moduleData.MdVf.bSwpW,
																			  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								dataSourceFlags,
																								newDataSourceFlags ) );	
										deassertAlarm.alarmNumber = _alarmNumber++;
										deassertAlarm.lostAlarmCount = 0;
										alarms.Add( deassertAlarm );
										//--------------
										deassertionFlags |= (uint)(0x01 << alarm);
										// The second record of each calculation pair carries only
										// the deassertion bit.
										assertionFlags = 0;
										AlarmFact assertAlarm = new AlarmFact( newSite,
																			  moduleData.MdVf.bSwpW,
																			  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								dataSourceFlags,
																								newDataSourceFlags ) );
										assertAlarm.alarmNumber = _alarmNumber++;
										assertAlarm.lostAlarmCount = 0;
										alarms.Add( assertAlarm );
									}
								}
							}
						}
					}


					// The acknowledge group repeats the process input logic under its own subgroup
					// and alarm enums. The datum type is still Flot, so only the
					// group code tells these records apart from the earlier ones.
					if ( datumGroupCode == (byte)AlarmFact.eMeterDatumPoint_GroupCodes.AnalogProcessInputAcknowledge )
					{
						//	Build Meter Datum Point Type
						AlarmFact.eDatumType datumType = AlarmFact.eDatumType.Flot;

						//	Build Alarms
						foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes subGroupCode in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes>() )
						{
							// The acknowledge group walks its own subgroup enum; only values equal
							// to one of the branch constants below build records.
							byte datumSubGroupCode = (byte)subGroupCode;

							//==================
							//	Analog Inputs
							//==================
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.PrimaryInput )
							{
								//	AlarmValue
								if ( !meterRun_Device && !meterRun_PrimaryInput )
								{
									// primaryInput was reset to null after the earlier Analog
									// subgroup, so the same four-way choice sets it afresh here
									// from the unchanged flags.
									primaryInput	= 0;
									setpointValue	= (float)moduleData.MrslList[meterNumber - 1].InRw_DifP.Value;
									newSetpointValue= (float)moduleData.MrslList[meterNumber - 1].InSc_DifP.Value;
								}
								//----------
								if ( !meterRun_Device )
								{
									if ( meterRun_PrimaryInput )
									{
										primaryInput	= 1;
										setpointValue	= (float)moduleData.MrslList[meterNumber - 1].InRw_Frat.Value;
										newSetpointValue= (float)moduleData.MrslList[meterNumber - 1].InSc_Frat.Value;
									}
								}
								//----------
								if ( meterRun_Device && !meterRun_PrimaryInput )
								{
									primaryInput	= 2;
									setpointValue	= (float)moduleData.MrslList[meterNumber - 1].InRw_Pfrq.Value;
									newSetpointValue= (float)moduleData.MrslList[meterNumber - 1].InSc_Pfrq.Value;
								}
								//----------
								if ( meterRun_Device )
								{
									if ( meterRun_PrimaryInput )
									{
										primaryInput	= 3;
										setpointValue	= (float)moduleData.MrslList[meterNumber - 1].InRw_Pfrq.Value;
										newSetpointValue= (float)moduleData.MrslList[meterNumber - 1].InSc_Pfrq.Value;
									}
								}

								// Two records per acknowledge primary input alarm value.
								foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_PrimaryInput_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_PrimaryInput_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_PrimaryInput_Alarms>() )
								{
									byte alarm = (byte)value;
									//--------------
									deassertionFlags = 0;
									// Same flag pattern: each pair starts with only this alarm's
									// assertion bit.
									assertionFlags |= (uint)(0x01 << alarm);
									AlarmFact deassertAlarm = new AlarmFact( newSite,
																			  moduleData.MdVf.bSwpW,
																			  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								setpointValue,
																								newSetpointValue ) );
									deassertAlarm.alarmNumber = _alarmNumber++;
									deassertAlarm.lostAlarmCount = 0;
									// As in the alarm group, the code is copied to both records of
									// each pair.
									deassertAlarm.primaryInput = primaryInput;
									alarms.Add( deassertAlarm );
									//--------------
									deassertionFlags |= (uint)(0x01 << alarm);
									assertionFlags = 0;
									AlarmFact assertAlarm = new AlarmFact( newSite,
																			moduleData.MdVf.bSwpW,
																			TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );
									assertAlarm.alarmNumber = _alarmNumber++;
									assertAlarm.lostAlarmCount = 0;
									// The second record of the acknowledge pair gets the same code
									// as the first.
									assertAlarm.primaryInput = primaryInput;
									alarms.Add( assertAlarm );
								}
								// This is cleared for the same reason as in the process input
								// group: later subgroups must not inherit the Analog primary input
								// code.
								primaryInput = null; //	Reset new alarms  
							}

							//=================
							//	Temperature
							//=================
							if (datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.Temperature)
							{
								// The pair still holds values from the earlier groups until this
								// reload.
								setpointValue		= (float)moduleData.MrslList[meterNumber - 1].InRw_Temp.Value;
								newSetpointValue	= (float)moduleData.MrslList[meterNumber - 1].InSc_Temp.Value;

								// Two records per acknowledge temperature alarm value, built
								// whatever the flags or period.
								foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_Temperature_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_Temperature_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_Temperature_Alarms>() )
								{
									byte alarm = (byte)value;
									//--------------
									deassertionFlags = 0;
									// Alarm 3, for instance, sets 0x08 on the first record.
									assertionFlags |= (uint)(0x01 << alarm);
									AlarmFact deassertAlarm = new AlarmFact( newSite,
																	  moduleData.MdVf.bSwpW,
																	  TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );	
									deassertAlarm.alarmNumber = _alarmNumber++;
									deassertAlarm.lostAlarmCount = 0;
									alarms.Add( deassertAlarm );
									//--------------
									deassertionFlags |= (uint)(0x01 << alarm);
									// Leaves assertion empty for the next acknowledge temperature
									// alarm.
									assertionFlags = 0;
									AlarmFact assertAlarm = new AlarmFact( newSite,
																			moduleData.MdVf.bSwpW,
																			TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );	
									assertAlarm.alarmNumber = _alarmNumber++;
									assertAlarm.lostAlarmCount = 0;
									alarms.Add( assertAlarm );
								}
							}

							//=================
							//	Pressure
							//=================
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.Pressure )
							{
								// Acknowledge pressure uses the Pres pair, with no flag or period
								// test.
								setpointValue		= (float)moduleData.MrslList[meterNumber - 1].InRw_Pres.Value;
								newSetpointValue	= (float)moduleData.MrslList[meterNumber - 1].InSc_Pres.Value;

								// Two records per acknowledge pressure alarm value.
								foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_Pressure_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_Pressure_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_Pressure_Alarms>() )
								{
									byte alarm = (byte)value;
									//--------------
									deassertionFlags = 0;
									// Same flag pattern as the acknowledge temperature records.
									assertionFlags |= (uint)(0x01 << alarm);
									AlarmFact deassertAlarm = new AlarmFact( newSite,
																	  moduleData.MdVf.bSwpW,
																	  TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );	
									deassertAlarm.alarmNumber = _alarmNumber++;
									deassertAlarm.lostAlarmCount = 0;
									alarms.Add( deassertAlarm );
									//--------------
									deassertionFlags |= (uint)(0x01 << alarm);
									// The second record of the pair carries only the deassertion
									// bit.
									assertionFlags = 0;
									AlarmFact assertAlarm = new AlarmFact( newSite,
																			moduleData.MdVf.bSwpW,
																			TestAlarms_CreateAlarm(	bSwapWords,
																							bSwapBytes,
																							AlarmFact.eAlarmClass.MeterDatumPoint,
																							(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																							meterNumber,
																							badDataCode,
																							datumType,
																							datumGroupCode,
																							datumSubGroupCode,
																							operationCode,
																							Util.GetEpoch(DateTime.UtcNow),
																							deassertionFlags,
																							assertionFlags,
																							setpointValue,
																							newSetpointValue ) );	
									assertAlarm.alarmNumber = _alarmNumber++;
									assertAlarm.lostAlarmCount = 0;
									alarms.Add( assertAlarm );
								}
							}

							//==============
							//	Density
							//==============
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.Density )
							{
								// This uses the same period range of 1 to 9 as the non-acknowledge
								// density branch.
								if ( meterRun_Period == 1 || meterRun_Period == 2 || meterRun_Period == 3 || meterRun_Period == 4 || meterRun_Period == 5 ||
									meterRun_Period == 6 || meterRun_Period == 7 || meterRun_Period == 8 || meterRun_Period == 9 )
								{
									// DnsF pair, loaded only when the period test passes.
									setpointValue		= (float)moduleData.MrslList[meterNumber - 1].InRw_DnsF.Value;
									newSetpointValue	= (float)moduleData.MrslList[meterNumber - 1].InSc_DnsF.Value;

									// Two records per acknowledge density alarm value.
									foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_Density_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_Density_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_Density_Alarms>() )
									{
										byte alarm = (byte)value;
										//--------------
										deassertionFlags = 0;
										// The first record carries only this alarm's assertion
										// bit.
										assertionFlags |= (uint)(0x01 << alarm);
										AlarmFact deassertAlarm = new AlarmFact( newSite,
																		  moduleData.MdVf.bSwpW,
																		  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								setpointValue,
																								newSetpointValue ) );		
										deassertAlarm.alarmNumber = _alarmNumber++;
										deassertAlarm.lostAlarmCount = 0;
										alarms.Add( deassertAlarm );
										//--------------
										deassertionFlags |= (uint)(0x01 << alarm);
										assertionFlags = 0;
										AlarmFact assertAlarm = new AlarmFact( newSite,
																			  moduleData.MdVf.bSwpW,
																			  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								setpointValue,
																								newSetpointValue ) );		
										assertAlarm.alarmNumber = _alarmNumber++;
										assertAlarm.lostAlarmCount = 0;
										alarms.Add( assertAlarm );
									}
								}
							}

							//==============
							//	Water Content
							//==============
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.WaterContent )
							{
								// This uses the same period range of 2 to 8 as the non-acknowledge
								// water content branch.
								if ( meterRun_Period == 2 || meterRun_Period == 3 || meterRun_Period == 4 || meterRun_Period == 5 ||
									 meterRun_Period == 6 || meterRun_Period == 7 || meterRun_Period == 8 )
								{
									// Wtrc pair, loaded only when the period test passes.
									setpointValue		= (float)moduleData.MrslList[meterNumber - 1].InRw_Wtrc.Value;
									newSetpointValue	= (float)moduleData.MrslList[meterNumber - 1].InSc_Wtrc.Value;

									// Two records per acknowledge water content alarm value.
									foreach ( AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_WaterContent_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_WaterContent_Alarms)).Cast<AlarmFact.eMeterDatumPoint_AnalogProcessInputAcknowledge_WaterContent_Alarms>() )
									{
										byte alarm = (byte)value;
										//--------------
										deassertionFlags = 0;
										// Same pattern: this alarm's bit alone on the first
										// record.
										assertionFlags |= (uint)(0x01 << alarm);
										AlarmFact deassertAlarm = new AlarmFact( newSite,
																		  moduleData.MdVf.bSwpW,
																		  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								setpointValue,
																								newSetpointValue ) );		
										deassertAlarm.alarmNumber = _alarmNumber++;
										deassertAlarm.lostAlarmCount = 0;
										alarms.Add( deassertAlarm );
										//--------------
										deassertionFlags |= (uint)(0x01 << alarm);
										// Clears assertion for the next acknowledge water content
										// alarm.
										assertionFlags = 0;
										AlarmFact assertAlarm = new AlarmFact( newSite,
																			  moduleData.MdVf.bSwpW,
																			  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								setpointValue,
																								newSetpointValue ) );		
										assertAlarm.alarmNumber = _alarmNumber++;
										assertAlarm.lostAlarmCount = 0;
										alarms.Add( assertAlarm );
									}
								}
							}
						}
					}


					//============================
					//	Process Pulse Count Input Alarms
					//============================
					if ( datumGroupCode == (byte)AlarmFact.eMeterDatumPoint_GroupCodes.PulseCountProcessInputAcknowledge )
					{
						//	Build Meter Datum Point Type
						AlarmFact.eDatumType datumType = AlarmFact.eDatumType.Ulng;

						//	Build Alarms
						foreach ( AlarmFact.eMeterDatumPoint_PulseCountProcessInputAcknowledge_SubGroupCodes subGroupCode in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_PulseCountProcessInputAcknowledge_SubGroupCodes)).Cast<AlarmFact.eMeterDatumPoint_PulseCountProcessInputAcknowledge_SubGroupCodes>() )
						{
							// Mirrors the pulse count alarm group: only the General subgroup
							// builds records, and only when Device is set.
							byte datumSubGroupCode = (byte)subGroupCode;

							//===================
							//	Pulse Count
							//===================
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_PulseCountProcessInputAcknowledge_SubGroupCodes.General )
							{
								//	AlarmValue 
								if ( meterRun_Device )
								{
									// Both values come from the same PlsC reading as in the pulse
									// count alarm group.
									dataSourceFlags		= moduleData.MrslList[meterNumber - 1].PlsC.Value;
									newDataSourceFlags	= moduleData.MrslList[meterNumber - 1].PlsC.Value;

									// Two records per acknowledge pulse count alarm value.
									foreach ( AlarmFact.eMeterDatumPoint_PulseCountProcessInputAcknowledge_General_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_PulseCountProcessInputAcknowledge_General_Alarms)).Cast<AlarmFact.eMeterDatumPoint_PulseCountProcessInputAcknowledge_General_Alarms>() )
									{
										byte alarm = (byte)value;
										//--------------
										deassertionFlags = 0;
										// The data source pair stays the same for every alarm of
										// this loop; only the flag words change.
										assertionFlags |= (uint)(0x01 << alarm);
										AlarmFact deassertAlarm = new AlarmFact( newSite,
																				moduleData.MdVf.bSwpW,
																				TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								dataSourceFlags,
																								newDataSourceFlags ) );
										deassertAlarm.alarmNumber = _alarmNumber++;
										deassertAlarm.lostAlarmCount = 0;
										alarms.Add( deassertAlarm );
										//--------------
										deassertionFlags |= (uint)(0x01 << alarm);
										// Clears assertion for the next acknowledge pulse count
										// alarm.
										assertionFlags = 0;
										AlarmFact assertAlarm = new AlarmFact( newSite,
																				moduleData.MdVf.bSwpW,
																				TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								dataSourceFlags,
																								newDataSourceFlags ) );
										assertAlarm.alarmNumber = _alarmNumber++;
										assertAlarm.lostAlarmCount = 0;
										alarms.Add( assertAlarm );
									}
								}
							}
						}
					}

					//============================
					//	Calculation Alarms
					//============================
					if ( datumGroupCode == (byte)AlarmFact.eMeterDatumPoint_GroupCodes.CalculationAcknowledge )
					{
						// These are tagged None, as in the calculation group above.
						AlarmFact.eDatumType datumType = AlarmFact.eDatumType.None;

						//	Build Alarms
						foreach ( AlarmFact.eMeterDatumPoint_CalculationAcknowledge_SubGroupCodes subGroupCode in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_CalculationAcknowledge_SubGroupCodes)).Cast<AlarmFact.eMeterDatumPoint_CalculationAcknowledge_SubGroupCodes>() )
						{
							// Only the General value of the calculation acknowledge subgroup enum
							// builds records.
							byte datumSubGroupCode = (byte)subGroupCode;

							//================
							//	General 
							//================
							if ( datumSubGroupCode == (byte)AlarmFact.eMeterDatumPoint_CalculationAcknowledge_SubGroupCodes.General )
							{
								//	AlarmValue
								dataSourceFlags		= 0;
								// Unlike the calculation alarm group, this subgroup has no Device
								// test, so its records are built for every meter run; the data
								// source pair is zeroed first as there.
								newDataSourceFlags	= 0;

								// Two records per calculation acknowledge alarm value.
								foreach ( AlarmFact.eMeterDatumPoint_CalculationAcknowledge_General_Alarms value in Enum.GetValues(typeof(AlarmFact.eMeterDatumPoint_CalculationAcknowledge_General_Alarms)).Cast<AlarmFact.eMeterDatumPoint_CalculationAcknowledge_General_Alarms>() )
								{
									byte alarm = (byte)value;
									//--------------
									deassertionFlags = 0;
									// For alarm 4 the first record carries assertion 0x10.
									assertionFlags |= (uint)(0x01 << alarm);
									AlarmFact deassertAlarm = new AlarmFact( newSite,
																			  moduleData.MdVf.bSwpW,
																			  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								dataSourceFlags,
																								newDataSourceFlags ) );	
									deassertAlarm.alarmNumber = _alarmNumber++;
									deassertAlarm.lostAlarmCount = 0;
									alarms.Add( deassertAlarm );
									//--------------
									deassertionFlags |= (uint)(0x01 << alarm);
									// The second record carries only the deassertion bit.
									assertionFlags = 0;
									AlarmFact assertAlarm = new AlarmFact( newSite,
																			  moduleData.MdVf.bSwpW,
																			  TestAlarms_CreateAlarm(	bSwapWords,
																								bSwapBytes,
																								AlarmFact.eAlarmClass.MeterDatumPoint,
																								(isTransactionOffline == true) ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
																								meterNumber,
																								badDataCode,
																								datumType,
																								datumGroupCode,
																								datumSubGroupCode,
																								operationCode,
																								Util.GetEpoch(DateTime.UtcNow),
																								deassertionFlags,
																								assertionFlags,
																								dataSourceFlags,
																								newDataSourceFlags ) );
									// After the last pair of the last group, _alarmNumber stands
									// one above this record, so the next call continues the
									// numbering from there.
									assertAlarm.alarmNumber = _alarmNumber++;
									assertAlarm.lostAlarmCount = 0;
									alarms.Add( assertAlarm );
								}
							}
						}
					}
				}
			}
			catch ( Exception ex )
			{
				// Any failure is shown to the user and the method still returns. The caller
				// receives whatever records were added before the failure, possibly an empty list,
				// and never receives null.
				MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: " + "\n" + ex.Message, Application.ProductName );
			}

			// The list holds two entries per alarm built, in group, subgroup and alarm order.
			return alarms;
		}
		#endregion
	}
}
