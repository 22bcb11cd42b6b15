/*
 * Builds test event records as arrays of ten 16-bit register words, packing the event fields into
 * a 32-bit event ID with fixed masks and shifts. Three ID builders give three bit layouts, a tag
 * form, a group form and a transmitter-calibration form, and two helpers pack bytes into 16-bit
 * calibration sub-group and session-state values. Each CreateEvent overload first builds its ID,
 * then fills the words in order: ID, timestamp, old value, new value, Modbus address and operator
 * ID. The Util hi/lo word helpers split each value, and the caller's swap flags are passed to
 * them. Every method here catches any exception, shows a message box, and returns whatever it had
 * built, so a failed call gives a zero or partly filled result rather than throwing.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using OBRITO;

namespace DraroZo
{
    public partial class TestMethods
    {
 

        private static UInt16 _eventNumber;
        private static UInt16 _alarmNumber;

        #region EventID field Mask & shift osse parameters
        /// <summary>
        /// In the ID layout, each km mask is applied before its kh shift, so a field can't spill
        /// into its neighbour: class takes bits 29-31, the offline flag bit 28, meter bits 23-27,
        /// stream from bit 16, and the low 16 bits hold the tag or the group-form fields.
        /// </summary>
        private const UInt32 kmAltgAlcl = 0x00000007;        //  3; AleCoLass code member
        private const int khAltgAlcl = 29;
        private const UInt32 kmAltgOffl = 0x00000001;
        private const int khAltgOffl = 28;
        private const UInt32 kmAltgSpcl = 0x0000FFFF;
        private const int khAltgSpcl = 0x00;
        private const UInt32 kmAltgMtr1 = 0x0000001F;
        private const int khAltgMtr1 = 23;
        private const UInt32 kmAltgStm1 = 0x0000007F;
        private const int khAltgStm1 = 16;
        private const UInt32 kmAltgDtyp = 0x0000000F;        //  4; DATaTYPe code member
        private const int khAltgDtyp = 12;
        /// <summary>
        /// 0x00000000F has nine hex digits but still equals 0xF, so group, sub-group and item code
        /// are four bits each.
        /// </summary>
        private const UInt32 kmAltgGrup = 0x00000000F;
        private const int khAltgGrup = 8;
        private const UInt32 kmAltgSbgp = 0x00000000F;
        private const int khAltgSbgp = 4;
        private const UInt32 kmAltgMopC = 0x00000000F;
        private const int khAltgMopC = 0x00;
        #endregion

        #region MopC code field defs
        /// <summary>
        /// The ke values are consecutive codes 0-3, while the km values are single bits 1, 2, 4 and
        /// 8; the group-form ID masks its item code with kmMopC_K, so any value 0-15 passes
        /// unchanged.
        /// </summary>
        private const Int32 keMopCKm = 0x0000;  // 000; MopCKm
        private const Int32 keMopCKp = 0x0001;  // 001; MopCKp
        private const Int32 keMopCKs = 0x0002;  // 010; MopCKs
        private const Int32 keMopCKr = 0x0003;  // 011; MopCKr
        private const UInt32 kmMopCKm = 0x00000001;
        private const UInt32 kmMopCKp = 0x00000002;
        private const UInt32 kmMopCKs = 0x00000004;
        private const UInt32 kmMopCKr = 0x00000008;
        private const UInt32 kmMopC_K = 0x0000000F;  // MopCKm|MopCKp|MopCKs|MopCKr
        #endregion
        /// <summary>
        /// Tag form of the event ID. Because the masked fields never overlap, each += acts as a
        /// bitwise OR. Example: class 2, offline 1, meter 3, stream 1, tag 0x0010 gives 0x40000000
        /// + 0x10000000 + 0x01800000 + 0x00010000 + 0x10 = 0x51810010.
        /// </summary>
        private static UInt32 TestEvents_CreateEventID(
               OBRITO.EventFact.eEventClass eventClass,
               eProcessorOfflineCode plcOffline,
               byte meterNumber,
               byte streamNumber,
               UInt16 eventTag)
        {
            UInt32 eventId = 0;
            try
            {
                eventId = ((UInt32)eventClass & kmAltgAlcl) << khAltgAlcl;
                eventId += ((UInt32)plcOffline & 0x00000001) << khAltgOffl;
                // Meter is masked to the 5 bits of kmAltgMtr1, so meters 1 to 16 all keep their number.
                eventId += ((UInt32)meterNumber & kmAltgMtr1) << khAltgMtr1;
                // Stream is masked with a literal 0x3F, six bits, so it fills bits 16-21 and bit
                // 22 stays zero in this layout.
                eventId += ((UInt32)streamNumber & 0x0000003F) << khAltgStm1;
                // The whole 16-bit tag fills bits 0-15, so this form has no room for the datum
                // type or group fields.
                eventId += eventTag & kmAltgSpcl;
            }
            catch (Exception ex)
            {
                // The ID is returned as it stood when the exception occurred, which is 0 if the
                // first step failed.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
            }
            return eventId;
        }


        /// <summary>
        /// Group form of the event ID: the top 16 bits match the tag form, and the low 16 bits hold
        /// four 4-bit fields. Example: datum type value 5, group 1, sub-group 2, item 3 give 0x5000
        /// + 0x100 + 0x20 + 3 = 0x5123 in bits 0-15.
        /// </summary>
        private static UInt32 TestEvents_CreateEventID(
            OBRITO.EventFact.eEventClass eventClass,
            eProcessorOfflineCode plcOffline,
            byte meterNumber,
            byte streamNumber,
            OBRITO.EventFact.eDatumType datumtype,
            byte groupCode,
            byte subGroupCode,
            byte subGroupItemCode)
        {
            UInt32 eventId = 0;
            try
            {
                eventId = ((UInt32)eventClass & kmAltgAlcl) << khAltgAlcl;
                eventId += ((UInt32)plcOffline & 0x00000001) << khAltgOffl;
                eventId += ((UInt32)meterNumber & kmAltgMtr1) << khAltgMtr1;
                eventId += ((UInt32)streamNumber & 0x0000003F) << khAltgStm1;
                eventId += ((UInt32)datumtype & kmAltgDtyp) << khAltgDtyp;
                eventId += ((UInt32)groupCode & kmAltgGrup) << khAltgGrup;
                eventId += ((UInt32)subGroupCode & kmAltgSbgp) << khAltgSbgp;
                // The item code takes bits 0-3 with no shift, because khAltgMopC is zero.
                eventId += ((UInt32)subGroupItemCode & kmMopC_K);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
            }
            return eventId;
        }



        /// <summary>
        /// Calibration form of the event ID: class, offline and meter are as in the other forms,
        /// but bits 16-22 hold a scaling code and a group in place of the stream. The datumtype
        /// parameter is accepted but not packed into the result.
        /// </summary>
        private static UInt32 TestEvents_CreateEventID(
            OBRITO.EventFact.eEventClass eventClass,
            eProcessorOfflineCode plcOffline,
            byte meterNumber,
            OBRITO.EventFact.eDatumType datumtype,
            byte transmitterInputScalingCode,
            byte transmitterCalibrationEventGroup,
            UInt16 transmitterCalibrationEventSubGroup)
        {
            UInt32 eventId = 0;
            try
            {
                eventId = ((UInt32)eventClass & kmAltgAlcl) << khAltgAlcl;
                eventId += ((UInt32)plcOffline & 0x00000001) << khAltgOffl;
                eventId += ((UInt32)meterNumber & kmAltgMtr1) << khAltgMtr1;
                // The scaling code keeps three bits, so 3 becomes 0x00300000 in bits 20-22.
                eventId += ((UInt32)transmitterInputScalingCode & 0x000007) << 20;
                // The group uses the stream shift of 16 with a 4-bit mask, so it fills bits 16-19
                // just below the scaling code; group 2 gives 0x00020000.
                eventId += ((UInt32)transmitterCalibrationEventGroup & kmAltgGrup) << khAltgStm1;
                // The low 16 bits take the value built by
                // TestEvents_CreateTransmitterCalibrationEventSubGroup, for example 0x0382.
                eventId += transmitterCalibrationEventSubGroup & kmAltgSpcl;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
            }
            return eventId;
        }


        /// <summary>
        /// Packs a calibration entry into 16 bits: the index goes in the high byte, as-left in bit
        /// 7, as-found in bit 6, and the action in the low bits. Example: index 3, asLeft true,
        /// asFound false, action 2 gives 0x0300 + 0x80 + 0 + 2 = 0x0382.
        /// </summary>
        private static UInt16 TestEvents_CreateTransmitterCalibrationEventSubGroup(
            byte transmitterCalibrationEntryIndex,
            bool asLeft,
            bool asFound,
            byte transmitterCalibrationEntryAction)
        {
            UInt16 eventSubGroup = 0;
            try
            {
                eventSubGroup = (UInt16) ((transmitterCalibrationEntryIndex & 0x000000FF) << 8);
                eventSubGroup += (UInt16)(( asLeft ? 0x01 : 0x00) << 7);
                eventSubGroup += (UInt16)((asFound ? 0x01 : 0x00) << 6);
                // The action is added without a mask, so an action of 64 or more adds into bits 6
                // and 7 alongside the two flags.
                eventSubGroup += (UInt16)transmitterCalibrationEntryAction;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
            }
            return eventSubGroup;
        }


        /// <summary>
        /// Puts the flags byte in the high byte and the state byte in the low byte. Both inputs are
        /// bytes, so they cannot overlap: flags 0x01 and state 0x05 give 0x0105.
        /// </summary>
        private static UInt16 TestEvents_CreateTransmitterCalibrationSessionStateValue(
            byte transmitterCalibrationFileFlags,
            byte transmitterCalibrationSessionState)
        {
            UInt16 calibrationSessionState = 0;
            try
            {
                calibrationSessionState = (UInt16)((transmitterCalibrationFileFlags & 0x000000FF) << 8);
                calibrationSessionState += (UInt16)transmitterCalibrationSessionState;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
            }
            return calibrationSessionState;
        }

        /// <summary>
        /// Builds one ten-word event record, using the tag form of the ID. Here datumtype only
        /// chooses how the old and new values are converted; it is not packed into the ID.
        /// </summary>
        private static ushort[] TestEvents_CreateEvent(
     bool bSwapWords,
     bool bSwapBytes,
     OBRITO.EventFact.eEventClass eventClass,
     eProcessorOfflineCode plcOffline,
     byte meterNumber,
     byte streamNumber,
     UInt16 eventTag,
     UInt32 timestamp,
     OBRITO.EventFact.eDatumType datumtype,
     object oldItemValue,
     object newItemValue,
     UInt16 modbusAddress,
     UInt16 operatorID)
        {
            // The words are zero at creation, so any word the try block doesn't reach stays 0 in
            // the returned array.
            ushort[] regs = new ushort[10];
            try
            {
                UInt16 index = 0;
                #region EVENT IDENTIFIER
                UInt32 eventId = TestEvents_CreateEventID(
                    eventClass,
                    plcOffline,
                    meterNumber,
                    streamNumber,
                    eventTag);
                // The high word is written first, then the low word, for the ID, the timestamp and
                // each value, so each 32-bit quantity takes two words.
                regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, eventId);
                regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, eventId);
                #endregion EVENT IDENTIFIER

                #region TIMESTAMP
                regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, timestamp);
                regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, timestamp);
                #endregion TIMESTAMP

                #region EVENT ITEM VALUES
                // Each matching case writes exactly four words, at indexes 4-7. If the datum type
                // matches no case, index stays 4, so the address lands in word 4 and the operator
                // ID in word 5, and words 6-9 stay zero.
                switch (datumtype)
                {
                    case EventFact.eDatumType.UInt32:
                    case EventFact.eDatumType.eEvtProc_Ch_1_UInt32:
                    case EventFact.eDatumType.eEvtProc_Ch_1_UInt12:
                        {
                            // Convert.ToUInt32 returns 0 for null and throws OverflowException for
                            // a negative value, which sends control to the catch after words 0-3
                            // are filled.
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        } break;
                    case EventFact.eDatumType.Latin1:
                        {
                            // Convert.ToChar accepts a boxed char, ushort or other integer in
                            // range. A value outside 0-65535 throws OverflowException. The catch
                            // then shows a message box and returns the block with only words 0-3 filled.
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToChar(oldItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToChar(oldItemValue));
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToChar(newItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToChar(newItemValue));
                        } break;
                    case EventFact.eDatumType.Int16:
                        {
                            // An unboxing cast needs a boxed Int16 exactly; a boxed int or
                            // short-range long throws InvalidCastException, unlike the Convert
                            // calls in the other cases.
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, (Int16)oldItemValue);
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, (Int16)oldItemValue);
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, (Int16)newItemValue);
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, (Int16)newItemValue);
                        } break;
                    case EventFact.eDatumType.Int32:
                        {
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, (Int32)oldItemValue);
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, (Int32)oldItemValue);
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, (Int32)newItemValue);
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, (Int32)newItemValue);
                        } break;
                    case EventFact.eDatumType.UInt8:
                    case EventFact.eDatumType.UInt16:
                    case EventFact.eDatumType.eEvtProc_Ch_1_UInt8:
                    case EventFact.eDatumType.eEvtProc_Ch_1_UInt16:
                    case EventFact.eDatumType.UInt16_B12:
                        {
                            // Small unsigned values are widened to 32 bits, so a UInt8 value of 7
                            // is sent as a high word of 0 and a low word of 7, before any swap the
                            // Util helpers apply.
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        } break;
                    case EventFact.eDatumType.UInt16_B16:
                    // Convert.ToUInt32 turns true into 1 and false into 0, so a Boolean takes the
                    // same two words as any other 32-bit value.
                    case EventFact.eDatumType.Boolean:
                        {
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        } break;
                    case EventFact.eDatumType.eEvtProc_Ch_1_Real:
                        {
                            // The value is converted to float, and the float overload of the Util
                            // helpers splits it into two words.
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToSingle(oldItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToSingle(oldItemValue));
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToSingle(newItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToSingle(newItemValue));
                        } break;
                } // switch
                #endregion EVENT ITEM VALUES

                #region MODBUS ADDRESSS AND OPERATOR ID
                // With a matched datum type these last two writes fill words 8 and 9, completing
                // the ten-word record.
                regs[index++] = modbusAddress;
                regs[index++] = operatorID;
             #endregion MODBUS ADDRESSS AND OPERATOR ID

            } // try
            catch (Exception ex)
            {
                // The partly filled array is still returned after the message box, so callers get
                // a record of ten words even on failure.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
            }

            return regs;
        } // TestEvents_CreateEvent (eventclass)

        /// <summary>
        /// Builds one ten-word event record with the group form of the ID. Here datumtype is used
        /// twice: it is packed into ID bits 12-15, and it also chooses how the values are
        /// converted.
        /// </summary>
        private static ushort[] TestEvents_CreateEvent(
            bool bSwapWords,
            bool bSwapBytes,
            OBRITO.EventFact.eEventClass eventClass,
            eProcessorOfflineCode plcOffline,
            byte meterNumber,
            byte streamNumber,
            OBRITO.EventFact.eDatumType datumtype,
            byte groupCode,
            byte subGroupCode,
            byte subGroupItemCode,
            UInt32 timestamp,
            object oldItemValue,   // typeof is datumtype
            object newItemValue,   // typeof is datumtype
            UInt16 modbusAddress,
            UInt16 operatorID)
        {
            ushort[] regs = new ushort[10];

            try
            {
                UInt16 index = 0;

                #region EVENT IDENTIFIER
                // Group, sub-group and item code each keep only their low four bits inside the ID
                // builder, so a group of 17 is encoded as 1.
                UInt32 eventId = TestEvents_CreateEventID(
                    eventClass, 
                    plcOffline, 
                    meterNumber, 
                    streamNumber, 
                    datumtype, 
                    groupCode, 
                    subGroupCode, 
                    subGroupItemCode);
                regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, eventId);
                regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, eventId);
                #endregion EVENT IDENTIFIER

                #region TIMESTAMP
                regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, timestamp);
                regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, timestamp);
                #endregion TIMESTAMP

                #region EVENT ITEM VALUES
                // The value encoding matches the tag-form overload case by case, including the
                // shift of the address and operator ID to words 4 and 5 when no case matches.
                switch (datumtype)
                {
                    case EventFact.eDatumType.UInt32:
                    case EventFact.eDatumType.eEvtProc_Ch_1_UInt32:
                    case EventFact.eDatumType.eEvtProc_Ch_1_UInt12:
                        {
                            regs[index++] = Util.GetHiWord( bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetLoWord( bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetHiWord( bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                            regs[index++] = Util.GetLoWord( bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        } break;
                    case EventFact.eDatumType.Latin1:
                        {
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToChar(oldItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToChar(oldItemValue));
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToChar(newItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToChar(newItemValue));
                        } break;
                    case EventFact.eDatumType.Int16:
                        {
                            // As in the other overload, these casts throw InvalidCastException
                            // unless the object is a boxed Int16, and NullReferenceException for
                            // null.
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, (Int16) oldItemValue);
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, (Int16) oldItemValue);
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, (Int16) newItemValue);
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, (Int16) newItemValue);
                        } break;
                    case EventFact.eDatumType.Int32:
                        {
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, (Int32) oldItemValue);
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, (Int32) oldItemValue);
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, (Int32) newItemValue);
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, (Int32) newItemValue);
                        } break;
                    case EventFact.eDatumType.UInt8:
                    case EventFact.eDatumType.UInt16:
                    case EventFact.eDatumType.eEvtProc_Ch_1_UInt8:
                    case EventFact.eDatumType.eEvtProc_Ch_1_UInt16:
                    case EventFact.eDatumType.UInt16_B12:
                        {
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        } break;
                    case EventFact.eDatumType.UInt16_B16:
                    case EventFact.eDatumType.Boolean:
                        {
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        } break;
                    case EventFact.eDatumType.eEvtProc_Ch_1_Real:
                        {
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToSingle(oldItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToSingle(oldItemValue));
                            regs[index++] = Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToSingle(newItemValue));
                            regs[index++] = Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToSingle(newItemValue));
                        } break;
                } // switch
                #endregion EVENT ITEM VALUES

                #region MODBUS ADDRESSS AND OPERATOR ID
                // Words 8 and 9 hold the address and the operator ID unchanged; no swap flag is
                // applied to them.
                regs[index++] = modbusAddress;
                regs[index++] = operatorID;
                #endregion MODBUS ADDRESSS AND OPERATOR ID

            } // try
            catch (Exception ex)
            {
                // After the message box, the words filled before the failure are returned and the
                // rest stay zero.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
            }

            return regs;
        } // TestEvents_CreateEvent (group)
    } // class TestMethods
} // namespace
