using System;
using System.Data.SqlClient;
using System.Linq;

namespace OBRITO
{
	public partial class EventFact
	{
		/// <summary>
		/// Retrieves the tag from a special event
		/// </summary>
		public ushort? eventTag
		{
			get
			{
				ushort? Result = null;

				// check that the event class is valid and special..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.Special)
				{
					// ..then extract the tag from the event ID
					Result = (ushort)(this._eventID & kmEvtgSpcl);
				}

				return Result;
			}
		}


		/// <summary>
		/// Retrieves the description of the tag from a special event
		/// </summary>
		public string eventTagDescription
		{
			get
			{
				string Result = string.Empty;

				// check that the event class is valid..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass))
				{
					// ..and special, then describe the tag
					if (eventClass == (byte)eEventClass.Special)
					{
						// An undefined tag value is passed to the lookup with an empty fallback,
						// so it describes as an empty string.
						Result = Util.GetEnumDescription((eSpecial_EventTags)eventTag, string.Empty);
					}
				}

				return Result;
			}
		}


		public byte? transmitterInputScalingCode
		{
			get
			{
				byte? Result = null;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					// Three bits above khEvtgXIsc hold the scaling code, so the value always falls
					// in 0-7 whatever else shares the ID.
					Result = (byte)((this._eventID >> khEvtgXIsc) & 0x07);
				}

				return Result;
			}
		}


		public string transmitterInputScalingCodeDescription
		{
			get
			{
				string Result = string.Empty;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (this.meterNumber != null && this.transmitterInputScalingCode != null)
					{
						// Meter number 0 selects the prover code table; any other meter uses the
						// meter code table, since the same 3-bit value names different inputs in
						// each.
						Result = (this.meterNumber == 0) ?
							Util.GetEnumDescription((eTransmitterCalibration_ProverInputScalingCodes)this.transmitterInputScalingCode, string.Empty) :
							Util.GetEnumDescription((eTransmitterCalibration_MeterInputScalingCodes)this.transmitterInputScalingCode, string.Empty);
					}
				}

				return Result;
			}
		}


		public byte? transmitterCalibrationEventGroup
		{
			get
			{
				byte? Result = null;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					// The group is bits 16-19 of the event ID; e.g. 0x00031200 gives (0x00031200
					// >> 16) & 0x0F = 3.
					Result = (byte)((this._eventID >> 16) & 0x0F);
				}

				return Result;
			}
		}


		public string transmitterCalibrationEventGroupDescription
		{
			get
			{
				string Result = string.Empty;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (transmitterCalibrationEventGroup != null)
					{
						Result = Util.GetEnumDescription((eTransmitterCalibration_EventGroups)this.transmitterCalibrationEventGroup, string.Empty); ;
					}
				}

				return Result;
			}
		}


		public byte? transmitterCalibrationEventSubGroup
		{
			get
			{
				byte? Result = null;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					Result = (byte)(this._eventID & 0xFF);
				}

				return Result;
			}
		}


		public byte? transmitterCalibrationEntryIndex
		{
			get
			{
				byte? Result = null;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (transmitterCalibrationEventGroup == (int)eTransmitterCalibration_EventGroups.SessionActionRecorded)
					{
						// Bits 8-15 hold the entry index only for the session action group; the
						// session state group reuses the same byte for file flags.
						Result = (byte)((this._eventID >> 8) & 0xFF);
					}
				}

				return Result;
			}
		}


		public bool? transmitterVerificationAsLeft
		{
			get
			{
				bool? Result = null;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (transmitterCalibrationEventGroup == (int)eTransmitterCalibration_EventGroups.SessionActionRecorded)
					{
						if (transmitterCalibrationEntryAction == (byte)eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions.Verify)
						{
							// The as-left flag is bit 7 of the event ID; it is read only for a
							// Verify entry action in the session action group, and is null otherwise.
							Result = ((byte)((this._eventID >> 7) & 0x01) == (byte)1);
						}
					}
				}

				return Result;
			}
		}


		public bool? transmitterVerificationAsFound
		{
			get
			{
				bool? Result = null;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (transmitterCalibrationEventGroup == (int)eTransmitterCalibration_EventGroups.SessionActionRecorded)
					{
						if (transmitterCalibrationEntryAction == (byte)eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions.Verify)
						{
							// The as-found flag is bit 6, the neighbour of the as-left bit; both
							// share the same guards, so they are either both null or both set.
							Result = ((byte)((this._eventID >> 6) & 0x01) == (byte)1);
						}
					}
				}

				return Result;
			}
		}


		public byte? transmitterCalibrationEntryAction
		{
			get
			{
				byte? Result = null;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (transmitterCalibrationEventGroup == (int)eTransmitterCalibration_EventGroups.SessionActionRecorded)
					{
						// Only meaningful for the session action group; the low bits of the same ID
						// carry the session state in the session state group, so this getter
						// returns null for any other group.
						Result = (byte)(this._eventID & kmEvtgXcea);
					}
				}

				return Result;
			}
		}


		public string transmitterCalibrationEntryActionDescription
		{
			get
			{
				string Result = string.Empty;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (transmitterCalibrationEntryAction != null)
					{
						Result = Util.GetEnumDescription((eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions)this.transmitterCalibrationEntryAction, string.Empty); ;
					}
				}

				return Result;
			}
		}


		public byte? transmitterCalibrationFileFlags
		{
			get
			{
				byte? Result = null;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (transmitterCalibrationEventGroup == (int)eTransmitterCalibration_EventGroups.SessionStateChange)
					{
						// Same bits 8-15 as the session action entry index, read here as file flags
						// because the group differs.
						Result = (byte)((this._eventID >> 8) & 0xFF);
					}
				}

				return Result;
			}
		}


		public byte? transmitterCalibrationSessionState
		{
			get
			{
				byte? Result = null;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (transmitterCalibrationEventGroup == (int)eTransmitterCalibration_EventGroups.SessionStateChange)
					{
						// The session state shares the low byte with the calibration subgroup, so
						// both getters return the same number for a session state event.
						Result = (byte)(this._eventID & 0xFF);
					}
				}

				return Result;
			}
		}


		public string transmitterCalibrationSessionStateDescription
		{
			get
			{
				string Result = string.Empty;

				// check that the event class is valid and a transmitter calibration event..
				if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass) &&
					this.eventClass == (int)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					if (transmitterCalibrationSessionState != null)
					{
						Result = Util.GetEnumDescription((eTransmitterCalibration_SessionStateChange_CalibrationSessionState)this.transmitterCalibrationSessionState, string.Empty); ;
					}
				}

				return Result;
			}
		}



		public string eventDescription
		{
			get
			{
				string Result = string.Empty;

				// special event
				if (this.eventClass == (byte)eEventClass.Special)
				{
					Result = this.eventClassDescription;
					// Trim drops the joining space when the tag has no description, so an unknown
					// tag leaves just the class text.
					Result = (Result + " " + this.eventTagDescription).Trim();
					return Result;
				}

				// datum point
				if (this.eventClass == (byte)eEventClass.SiteDatumPoint ||
					this.eventClass == (byte)eEventClass.MeterDatumPoint ||
					this.eventClass == (byte)eEventClass.StreamDatumPoint ||
					this.eventClass == (byte)eEventClass.ProverDatumPoint)
				{
					// Each part is trimmed as it is added, so empty group, subgroup or item
					// descriptions leave no stray spaces.
					Result = this.eventClassDescription;
					Result = Result + " " + this.groupCodeDescription;
					Result = Result.Trim();
					Result = Result + " " + this.subGroupCodeDescription;
					Result = Result.Trim();
					Result = Result + " " + this.subGroupItemCodeDescription;
					Result = Result.Trim();
					return Result;
				}

				// transmitter calibration event
				if (this.eventClass == (byte)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
				{
					// session action recorded
					if (this.transmitterCalibrationEventGroup == (byte)eTransmitterCalibration_EventGroups.SessionActionRecorded)
					{
						// dp/sp transmitter
						if (this.meterNumber > (byte)eMeterNumbers.ProverSP)
						{
							// meter sp transmitter
							Result =
								Util.GetEnumDescription(eEventClass.MeterDatumPoint, "M") +
								this.meterNumber.ToString().PadLeft(2, '0');
							if (this.transmitterInputScalingCode == (byte)eTransmitterCalibration_MeterInputScalingCodes.PrimaryInput)
							{
								// sp datum point
								Result = Result + " " + Util.GetEnumDescription((eMeterInputScalingCode_PrimaryInputs)this.primaryInput, string.Empty);
							}
							else
							{
								// either meter dp datum point, or meter temperature datum point
								Result = Result + " " + Util.GetEnumDescription((eTransmitterCalibration_MeterInputScalingCodes)this.transmitterInputScalingCode, string.Empty);
							}
						}
						// Tested after the meter branch and overwrites Result, so the prover label
						// replaces anything built before it.
						if (this.meterNumber == (byte)eMeterNumbers.ProverSP)
						{
							// prover sp datum point
							Result = Util.GetEnumDescription(eEventClass.ProverDatumPoint, "Prover");
							Result = Result + " " + Util.GetEnumDescription((eTransmitterCalibration_ProverInputScalingCodes)this.transmitterInputScalingCode, string.Empty);
						}

						// The entry action is appended even when neither meter branch matched, so
						// a meter number below ProverSP yields a description that starts with a
						// space.
						Result = Result + " " + Util.GetEnumDescription((eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions)this.transmitterCalibrationEntryAction, string.Empty);
						return Result;
					}

					// transmitter calibration summary
					if (this.transmitterCalibrationEventGroup == (byte)eTransmitterCalibration_EventGroups.SessionStateChange)
					{
						// dp/sp transmitter
						if (this.meterNumber > (byte)eMeterNumbers.ProverSP)
						{
							// meter sp transmitter
							Result =
								Util.GetEnumDescription(eEventClass.MeterDatumPoint, "M") +
								this.meterNumber.ToString().PadLeft(2, '0');
							if (this.transmitterInputScalingCode == (byte)eTransmitterCalibration_MeterInputScalingCodes.PrimaryInput)
							{
								// sp datum point
								Result = Result + " " + Util.GetEnumDescription((eMeterInputScalingCode_PrimaryInputs)this.primaryInput, string.Empty);
							}
							else
							{
								// either meter dp datum point or meter temperature datum point
								Result = Result + " " + Util.GetEnumDescription((eTransmitterCalibration_MeterInputScalingCodes)this.transmitterInputScalingCode, string.Empty);
							}
						}
						if (this.meterNumber == (byte)eMeterNumbers.ProverSP)
						{
							// prover sp datum point
							Result = Util.GetEnumDescription(eEventClass.ProverDatumPoint, "Prover");
							Result = Result + " " + Util.GetEnumDescription((eTransmitterCalibration_ProverInputScalingCodes)this.transmitterInputScalingCode, string.Empty);
						}

						// Summary events end with " xmtr " and the group name, which marks them
						// apart from session action lines that end with the entry action.
						Result = Result + " xmtr " + Util.GetEnumDescription((eTransmitterCalibration_EventGroups)this.transmitterCalibrationEventGroup, string.Empty);
						return Result;
					}
				}

				// unsupported event
				Result = "Unsupported Event ID: 0x" + this._eventID.ToString("X8");
				return Result;
			}
		}


		public object oldValue
		{
			get { return this._oldValue; }
		}


		public object newValue
		{
			get { return this._newValue; }
		}


		/// <summary>
		/// Retrieves the operator number of the user who performed the operation (not stored in database)
		/// </summary>
		public ushort? operatorID
		{
			get { return this._operatorID; }
		}


		/// <summary>
		/// Retrieves the name of the user who performed the operation (not stored in database)
		/// </summary>
		public string operatorName
		{
			get
			{
				string Result;

				// A null operator gives an empty name rather than a lookup against the site list.
				if (this.operatorID == null)
				{
					return string.Empty;
				}

				Result = string.Empty;

				switch (this.operatorID)
				{
					// The built-in operator numbers are answered with fixed names and never reach
					// the site list.
					case (int)eOperatorID.System:
						Result = "System";
						return Result;
					case (int)eOperatorID.EAFC:
						Result = "EAFC";
						return Result;
					case (int)eOperatorID.Backplane:
						Result = "Backplane";
						return Result;
					default:
						break;
				}

				// otherwise look up the operator in the site's operators list
				foreach (Operator o in this.newSite.siteOperatorList)
				{
					if (o.OperatorNumber == this.operatorID)
					{
						Result = o.OperatorName;
					}
				}

				return Result;
			}
		}

		public string operatorTag
		{
			get
			{
				string Result;

				if (this.operatorID == null)
				{
					return string.Empty;
				}

				Result = string.Empty;

				switch (this.operatorID)
				{
					case (int)eOperatorID.System:
						Result = "(system)";
						return Result;
					case (int)eOperatorID.EAFC:
						Result = "(EAFC)";
						return Result;
					case (int)eOperatorID.Backplane:
						Result = "(backplane)";
						return Result;
					// DefaultAdminOperator has a fixed tag here, but its name is taken from the
					// site list in operatorName.
					case (int)eOperatorID.DefaultAdmin:
						Result = "DefaultAdmin";
						return Result;
					default:
						break;
				}

				// otherwise look up the operator in the site's operators list
				foreach (Operator o in this.newSite.siteOperatorList)
				{
					if (o.OperatorNumber == this.operatorID)
					{
						Result = o.OperatorTag;
					}
				}

				return Result;
			}
		}


		/// <summary>
		/// Retrieves the modbus address for the item modified 
		/// </summary>
		public ushort? modbusAddress
		{
			get { return this._modbusAddress; }
		}
	}
}
