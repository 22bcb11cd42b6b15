/*
 * Builds one event record as ten 16-bit words for tests: event ID, timestamp, old value, new
 * value, Modbus address and operator ID, in that order. The ID comes from
 * TestEvents_CreateEventID. Each 32-bit quantity is split into a high and a low word by
 * OBRITO.Util, using the same word-swap and byte-swap flags throughout. The datum type picks how
 * the boxed old and new values are converted before they are split. Failures are reported in a
 * message box rather than thrown.
 */
using System;
using System.Windows.Forms;

namespace DraroZo
{
    public partial class TestMethods
    {
        private static ushort[] TestEvents_CreateEvent(
            bool bSwapWords
            , bool bSwapBytes
            , OBRITO.EventFact.eEventClass eventClass
            , TestMethods.eProcessorOfflineCode plcOffline
            , byte meterNumber
            , OBRITO.EventFact.eDatumType datumtype
            , byte transmitterInputScalingCode
            , byte transmitterCalibrationEventGroup
            , ushort transmitterCalibrationEventSubGroup
            , UInt32 timestamp
            , object oldItemValue
            , object newItemValue
            , ushort modbusAddress
            , ushort operatorID
            )
        {
            // The length is fixed at ten: two ID words, two timestamp words, two words each for
            // the old and new value, then the address and the operator; any word not written stays
            // 0.
            ushort[] newEvent = new ushort[10];

            try
            {
                UInt32 id;
                // Write cursor into newEvent; every store post-increments it, so the order of the
                // statements below is the record layout.
                ushort idx = 0;


                // get the id and save
                id = TestEvents_CreateEventID(eventClass, plcOffline, meterNumber, datumtype, transmitterInputScalingCode, transmitterCalibrationEventGroup, transmitterCalibrationEventSubGroup);
                // The high word is stored before the low word; the swap flags are passed through
                // so OBRITO.Util decides the final word and byte order.
                newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, id);
                newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, id);

                // save timestamp
                newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, timestamp);
                newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, timestamp);

                // This switch fills words 4 to 7; idx moves only inside a matching case.
                switch (datumtype)
                {
                    case OBRITO.EventFact.eDatumType.UInt32:       /*! 32 bit (UNSIGNED) integer  */
                    case OBRITO.EventFact.eDatumType.eEvtProc_Ch_1_UInt32:       /*! 32 bit UNSIGNED integer  */
                    case OBRITO.EventFact.eDatumType.eEvtProc_Ch_1_UInt12:       /*! 12 bit UNSIGNED integer    */
                        // Convert.ToUInt32 accepts any convertible numeric or string value but
                        // throws OverflowException for negatives, so -1 passed here ends up in the
                        // catch.
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        break;
                    case OBRITO.EventFact.eDatumType.Latin1:       /*! character as ASCII 1 byte  */
                        // This is an unboxing cast, so the boxed value must be exactly a char; a
                        // boxed byte or string throws InvalidCastException.
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, (char)oldItemValue);
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, (char)oldItemValue);
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, (char)newItemValue);
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, (char)newItemValue);
                        break;
                    case OBRITO.EventFact.eDatumType.Int16:      /*! 16 bit SIGNED integer        */
                        // Unboxing again: a boxed int holding 5 fails here, only a boxed Int16
                        // passes.
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, (Int16)oldItemValue);
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, (Int16)oldItemValue);
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, (Int16)newItemValue);
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, (Int16)newItemValue);
                        break;
                    case OBRITO.EventFact.eDatumType.Int32:      /*! 32 bit SIGNED integer        */
                        // The boxed value must be exactly Int32; a boxed uint or long throws
                        // InvalidCastException.
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, (Int32)oldItemValue);
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, (Int32)oldItemValue);
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, (Int32)newItemValue);
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, (Int32)newItemValue);
                        break;
                    case OBRITO.EventFact.eDatumType.UInt8:
                    case OBRITO.EventFact.eDatumType.UInt16:
                    case OBRITO.EventFact.eDatumType.Boolean:
                    case OBRITO.EventFact.eDatumType.eEvtProc_Ch_1_UInt8:
                    // khAltgDtyp is cast into the enum so it shares this branch with the 8-bit,
                    // 16-bit and Boolean types.
                    case (OBRITO.EventFact.eDatumType)khAltgDtyp:
                    case OBRITO.EventFact.eDatumType.eEvtProc_Ch_1_UInt16:
                    case OBRITO.EventFact.eDatumType.UInt16_B12:
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(oldItemValue));
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToUInt32(newItemValue));
                        break;
                    case OBRITO.EventFact.eDatumType.eEvtProc_Ch_1_Real:     /*! float value                  */
                        // Values are converted to float before splitting, so a double such as 1.1
                        // is rounded to single precision first.
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToSingle(oldItemValue));
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToSingle(oldItemValue));
                        newEvent[idx++] = OBRITO.Util.GetHiWord(bSwapWords, bSwapBytes, Convert.ToSingle(newItemValue));
                        newEvent[idx++] = OBRITO.Util.GetLoWord(bSwapWords, bSwapBytes, Convert.ToSingle(newItemValue));
                        break;
                }

                // When no case matched, idx is still 4, so the address lands in word 4, the
                // operator in word 5, and words 6 to 9 stay 0.
                newEvent[idx++] = modbusAddress;
                newEvent[idx++] = operatorID;
            }
            catch (Exception exception)
            {
                // The caller gets no exception; it sees only this message with the method name and
                // the error text.
                System.Windows.Forms.MessageBox.Show(
                    System.Reflection.MethodBase.GetCurrentMethod().Name
                    + " Exception: \n" + exception.Message,
                    Application.ProductName);
            }

            // After an exception the array is still returned, with the words written before the
            // failing step filled and the rest left 0.
            return newEvent;
        }
    }

}
