/*
 * Turns one stream event (event class 3) into readable EventFactDetail rows by comparing its old
 * and new values. GetStreamEventFactDetails picks a handler by groupCode. Group 0 decodes option
 * words bit by bit or byte by byte, while groups 1–3 compare the values as floats. Each detected
 * change adds a pair of rows: one describing the change and one naming the operator. Any exception
 * is logged, and the rows built before it are still returned.
 */
using System;
using System.Collections.Generic;

namespace OBRITO
{
	public partial class EventFact
	{
		/// <summary>
		/// Only these bit positions of the option word are compared, and each position is cast
		/// directly to eStreamDatumPoint_StreamOptions_Events to name the setting.
		/// </summary>
		private static readonly byte[] streamOptionBits = { 0, 1, 2, 3, 5, 7, 8, 9, 15 };

		private List<EventFactDetail> GetStreamEventFactDetails()
		{
			List<EventFactDetail> details = new List<EventFactDetail>();
			try
			{
				// Any other event class, a missing group code or a group code above 3 returns an
				// empty list.
				if (eventClass == 3 && groupCode.HasValue)
				{
					switch (groupCode.Value)
					{
						case 0:
							AddStreamOptionDetails(details);
							break;
						case 1:
							AddStreamGroup1Details(details);
							break;
						case 2:
							AddStreamGroup2Details(details);
							break;
						case 3:
							AddStreamGroup3Details(details);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// Putting eventID in the source text ties the log entry to the failing event.
				string source = "OBRITO.EventFact.GetStreamEventFactDetails(" + eventID.ToString() + ")";
				WELBERIA.ExceptionLog.AddExceptionLog(ex, source);
			}
			return details;
		}

		private void AddStreamOptionDetails(List<EventFactDetail> details)
		{
			// Example: old 0x0001 and new 0x0003 differ only in bit 1, so one pair is added, from
			// "clr" to "set". Changes in bits missing from streamOptionBits, such as 4 or 10, add
			// nothing.
			if (subGroupCode == 0 && subGroupItemCode == 0)
			{
				// A value outside 0–65535 makes the conversion throw, and the catch in
				// GetStreamEventFactDetails then ends processing.
				ushort oldBits = Convert.ToUInt16(oldValue);
				ushort newBits = Convert.ToUInt16(newValue);
				foreach (byte bit in streamOptionBits)
				{
					bool oldSet = Util.GetBIT(oldBits, bit);
					bool newSet = Util.GetBIT(newBits, bit);
					if (oldSet != newSet)
					{
						AddStreamSettingDetails(details, oldSet ? "set" : "clr", newSet ? "set" : "clr",
							(eStreamDatumPoint_StreamOptions_Events)bit);
					}
				}
			}

			// The low byte holds the Rd method and the high byte the Eg method. Example: 0x0102 to
			// 0x0202 leaves the low byte at 2 and moves the high byte from 1 to 2, giving one Eg
			// pair, "AGA 8 Detail" to "ISO 6976".
			if (subGroupCode == 1 && subGroupItemCode == 0)
			{
				ushort oldWord = Convert.ToUInt16(oldValue);
				ushort newWord = Convert.ToUInt16(newValue);

				byte oldLo = Util.GetLoByte(oldWord);
				byte newLo = Util.GetLoByte(newWord);
				if (oldLo != newLo)
				{
					AddStreamSettingDetails(details, GetCalcMethodText(oldLo), GetCalcMethodText(newLo),
						eStreamDatumPoint_CalcMethods_Events.Rd);
				}

				byte oldHi = Util.GetHiByte(oldWord);
				byte newHi = Util.GetHiByte(newWord);
				if (oldHi != newHi)
				{
					AddStreamSettingDetails(details, GetCalcMethodText(oldHi), GetCalcMethodText(newHi),
						eStreamDatumPoint_CalcMethods_Events.Eg);
				}
			}

			// Only the low byte is compared, so a change in the high byte alone adds no rows.
			if (subGroupCode == 2 && subGroupItemCode == 0)
			{
				byte oldBasis = Util.GetLoByte(Convert.ToUInt16(oldValue));
				byte newBasis = Util.GetLoByte(Convert.ToUInt16(newValue));
				if (oldBasis != newBasis)
				{
					AddStreamSettingDetails(details, GetBasisText(oldBasis), GetBasisText(newBasis),
						eStreamDatumPoint_StreamOptions_SubGroup2_SubGroupItemCodes.SubGroupItem0);
				}
			}
		}

		private void AddStreamGroup1Details(List<EventFactDetail> details)
		{
			if (!subGroupCode.HasValue || subGroupCode.Value > 12 || subGroupItemCode != 0)
			{
				return;
			}

			byte code = subGroupCode.Value;
			// Only the operator row's wording depends on the code: listed codes read " changed by
			// " and the rest read " by ".
			string byText = (code == 1 || code == 3 || code == 4 || code == 5 || code == 9 || code == 10 || code == 12)
				? " changed by "
				: " by ";
			AddFloatChangeDetails(details, GetStreamDescriptionPrefix(subGroupCodeDescription), byText);

			// Codes 9 and 10 add a second pair whose prefix also includes the item description,
			// giving four rows in total.
			if (code == 9 || code == 10)
			{
				AddFloatChangeDetails(details, GetTrimmedStreamDescriptionPrefix(), " changed by ");
			}
		}

		private void AddStreamGroup2Details(List<EventFactDetail> details)
		{
			if (subGroupCode == 0 && subGroupItemCode <= 9)
			{
				AddFloatChangeDetails(details, GetTrimmedStreamDescriptionPrefix(), " by ");
			}
		}

		private void AddStreamGroup3Details(List<EventFactDetail> details)
		{
			if (subGroupCode == 0 && subGroupItemCode <= 31)
			{
				AddFloatChangeDetails(details, GetStreamDescriptionPrefix(subGroupItemCodeDescription), " by ");
			}
		}

		private void AddStreamSettingDetails(List<EventFactDetail> details, string oldText, string newText, Enum setting)
		{
			// Each part is appended after a space and then trimmed, so an empty part leaves no
			// doubled space. Example: eventNumber 12 becomes "0012".
			string description = eventNumber.ToString().PadLeft(4, '0');
			description = (description + " " + eventClassDescription).Trim();
			description = (description + " " + Util.GetEnumDescription(setting, string.Empty)).Trim();
			description = (description + " " + newText).Trim();
			AddStreamDetail(details, oldText, newText, description);
			AddStreamDetail(details, oldText, newText, description + " by " + operatorTag);
		}

		private void AddFloatChangeDetails(List<EventFactDetail> details, string prefix, string byText)
		{
			// The comparison is made on the formatted strings, so a difference that does not show
			// in the float text adds no rows.
			string oldText = Convert.ToSingle(oldValue).ToString();
			string newText = Convert.ToSingle(newValue).ToString();
			if (oldText != newText)
			{
				AddStreamDetail(details, oldText, newText, prefix + " from " + oldText + " to " + newText);
				AddStreamDetail(details, oldText, newText, prefix + byText + operatorTag);
			}
		}

		private string GetStreamDescriptionPrefix(string itemDescription)
		{
			// Unlike GetTrimmedStreamDescriptionPrefix, nothing is trimmed here, so an empty
			// description leaves a trailing space.
			return eventNumber.ToString().PadLeft(4, '0') + " " + eventClassDescription + " " + itemDescription;
		}

		private string GetTrimmedStreamDescriptionPrefix()
		{
			string description = eventNumber.ToString().PadLeft(4, '0');
			description = (description + " " + eventClassDescription).Trim();
			description = (description + " " + subGroupCodeDescription).Trim();
			description = (description + " " + subGroupItemCodeDescription).Trim();
			return description;
		}

		private void AddStreamDetail(List<EventFactDetail> details, string oldText, string newText, string description)
		{
			details.Add(new EventFactDetail((long?)meterNumber, oldText, newText, description));
		}

		private static string GetCalcMethodText(byte method)
		{
			switch (method)
			{
				case 0:
					return "Override";
				case 1:
					return "AGA 8 Detail";
				case 2:
					return "ISO 6976";
				case 3:
					return "API 14.5";
				default:
					// Unknown codes are shown as hex, for example 10 gives "0x0A".
					return "0x" + method.ToString("X2");
			}
		}

		private static string GetBasisText(byte basis)
		{
			switch (basis)
			{
				case 0:
					return "as delivered";
				case 1:
					return "dry";
				case 2:
					return "wet";
				default:
					return "0x" + basis.ToString("X2");
			}
		}
	}
}
