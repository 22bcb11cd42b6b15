using System;
using System.ComponentModel;
using System.Reflection;

namespace OBRITO
{
    /// <summary>
    /// Register helpers shared by the decoders and the exporter: bits and bit fields, bytes and
    /// words, 32-bit integers and IEEE floats built from two registers, text packed two characters
    /// a register, epoch conversions and enum descriptions. Used both through its static members
    /// and through an instance (Util _fn = new Util()).
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Data type of a dictionary tag, as stored in DictionaryTag.DictionaryTagDataType. The
        /// values line up with DictionaryTag.eDictionaryTagDataType (1 bit, 2 integer, 3 float);
        /// E_date takes the next value.
        /// </summary>
        public enum eDictionaryTagDataType
        {
            E_bool = 1,
            E_int,
            E_float,
            E_date
        }

        /// <summary>
        /// The module counts time in seconds from 1970-01-01 00:00 (see MdVf.kDateTime).
        /// </summary>
        private static readonly DateTime kEpoch = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// FlowCal counts time in seconds from 1969-12-31 18:00, six hours before the Unix epoch;
        /// GallaTia turns every stored time stamp back into a date from this base.
        /// </summary>
        private static readonly DateTime kEpoch_FlowCal = new DateTime(1969, 12, 31, 18, 0, 0);

        #region Bits

        public static bool GetBIT(ushort value, int bit)
        {
            return ((value >> bit) & 1) != 0;
        }

        public static bool GetBIT(uint value, int bit)
        {
            return ((value >> bit) & 1) != 0;
        }

        /// <summary>
        /// Returns count bits starting at bit start, moved down to bit 0. For example, bits 8 and
        /// 9 of 0x0300 give 3.
        /// </summary>
        public static ushort GetBITS(ushort value, int start, int count)
        {
            return (ushort)((value >> start) & ((1 << count) - 1));
        }

        public static uint GetBITS(uint value, int start, int count)
        {
            return (value >> start) & (uint)((1L << count) - 1);
        }

        #endregion

        #region Bytes and words

        public static byte GetLoByte(ushort value)
        {
            return (byte)(value & 0xFF);
        }

        public static byte GetHiByte(ushort value)
        {
            return (byte)(value >> 8);
        }

        public static ushort GetLoWord(uint value)
        {
            return (ushort)(value & 0xFFFF);
        }

        public static ushort GetHiWord(uint value)
        {
            return (ushort)(value >> 16);
        }

        private static ushort SwapBytes(ushort value)
        {
            return (ushort)((value << 8) | (value >> 8));
        }

        /// <summary>
        /// GetHiWord and GetLoWord with swap flags give the two registers of a 32-bit value in the
        /// order they are written: GetHiWord's word goes in the first register of the pair and
        /// GetLoWord's in the second. The module keeps the low word first; bSwapW puts the high
        /// word first, and bSwapB swaps the two bytes of each register. GetUInt32 and GetSingle
        /// with the same flags read the pair back.
        /// </summary>
        public static ushort GetHiWord(bool bSwapW, bool bSwapB, uint value)
        {
            ushort word = bSwapW ? GetHiWord(value) : GetLoWord(value);
            return bSwapB ? SwapBytes(word) : word;
        }

        public static ushort GetLoWord(bool bSwapW, bool bSwapB, uint value)
        {
            ushort word = bSwapW ? GetLoWord(value) : GetHiWord(value);
            return bSwapB ? SwapBytes(word) : word;
        }

        public static ushort GetHiWord(bool bSwapW, bool bSwapB, char value)
        {
            return GetHiWord(bSwapW, bSwapB, (uint)value);
        }

        public static ushort GetLoWord(bool bSwapW, bool bSwapB, char value)
        {
            return GetLoWord(bSwapW, bSwapB, (uint)value);
        }

        public static ushort GetHiWord(bool bSwapW, bool bSwapB, short value)
        {
            return GetHiWord(bSwapW, bSwapB, (uint)value);
        }

        public static ushort GetLoWord(bool bSwapW, bool bSwapB, short value)
        {
            return GetLoWord(bSwapW, bSwapB, (uint)value);
        }

        public static ushort GetHiWord(bool bSwapW, bool bSwapB, int value)
        {
            return GetHiWord(bSwapW, bSwapB, (uint)value);
        }

        public static ushort GetLoWord(bool bSwapW, bool bSwapB, int value)
        {
            return GetLoWord(bSwapW, bSwapB, (uint)value);
        }

        public static ushort GetHiWord(bool bSwapW, bool bSwapB, float value)
        {
            return GetHiWord(bSwapW, bSwapB, BitConverter.ToUInt32(BitConverter.GetBytes(value), 0));
        }

        public static ushort GetLoWord(bool bSwapW, bool bSwapB, float value)
        {
            return GetLoWord(bSwapW, bSwapB, BitConverter.ToUInt32(BitConverter.GetBytes(value), 0));
        }

        #endregion

        #region 32-bit values

        /// <summary>
        /// Builds a 32-bit value from its high and low word. Callers pass the register after the
        /// first one as hiWord, since the module keeps the low word first; bSwapW means the first
        /// register holds the high word instead.
        /// </summary>
        public static uint GetUInt32(bool bSwapW, ushort hiWord, ushort loWord)
        {
            return bSwapW ? (((uint)loWord << 16) | hiWord) : (((uint)hiWord << 16) | loWord);
        }

        /// <summary>
        /// As above, with bSwapB swapping the two bytes of each register first.
        /// </summary>
        public static uint GetUInt32(bool bSwapW, bool bSwapB, ushort hiWord, ushort loWord)
        {
            if (bSwapB)
            {
                hiWord = SwapBytes(hiWord);
                loWord = SwapBytes(loWord);
            }
            return GetUInt32(bSwapW, hiWord, loWord);
        }

        /// <summary>
        /// Builds an IEEE single from two registers. Unlike GetUInt32 it takes the low word
        /// (the first register) first.
        /// </summary>
        public static float GetSingle(bool bSwapW, ushort loWord, ushort hiWord)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(GetUInt32(bSwapW, hiWord, loWord)), 0);
        }

        private static float GetSingle(bool bSwapW, bool bSwapB, ushort loWord, ushort hiWord)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(GetUInt32(bSwapW, bSwapB, hiWord, loWord)), 0);
        }

        #endregion

        #region Text

        /// <summary>
        /// Reads count registers from regValues[start] as text, two characters a register: the
        /// low byte first, or the high byte first when bSwapB is set. The text ends at the first
        /// NUL. Vrsn is taken for the callers' version rules; no version reads text differently.
        /// </summary>
        public static string GetString(ushort Vrsn, bool bSwapB, int count, int start, ushort[] regValues)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder(count * 2);
            for (int i = start; i < start + count; i++)
            {
                ushort value = bSwapB ? SwapBytes(regValues[i]) : regValues[i];
                foreach (byte b in new byte[] { GetLoByte(value), GetHiByte(value) })
                {
                    if (b == 0) return text.ToString();
                    text.Append((char)b);
                }
            }
            return text.ToString();
        }

        #endregion

        #region Time

        /// <summary>
        /// Seconds from 1970-01-01 00:00 as a date.
        /// </summary>
        public static DateTime GetDateTime(uint value)
        {
            return kEpoch.AddSeconds(value);
        }

        /// <summary>
        /// A date as seconds from 1970-01-01 00:00; the inverse of GetDateTime.
        /// </summary>
        public static uint GetEpoch(DateTime value)
        {
            return (uint)((value.Ticks - kEpoch.Ticks) / TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// A date as a FlowCal time stamp, seconds from 1969-12-31 18:00, so that FlowCal shows
        /// the same date and time. For example, 1970-01-01 00:00 gives 21600.
        /// </summary>
        public static uint GetEpoch_FlowCal(DateTime value)
        {
            return (uint)((value.Ticks - kEpoch_FlowCal.Ticks) / TimeSpan.TicksPerSecond);
        }

        #endregion

        #region Enums

        /// <summary>
        /// The [Description] text of an enum value, or value.ToString() when it has none.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            return GetEnumDescription(value, value.ToString());
        }

        /// <summary>
        /// The [Description] text of an enum value, or defaultValue when the value is not a member
        /// or the member has no Description.
        /// </summary>
        public static string GetEnumDescription(Enum value, string defaultValue)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field == null) return defaultValue;
            DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : defaultValue;
        }

        #endregion

        #region Instance members

        public float _FLOAT(bool bSwapW, ushort loWord, ushort hiWord)
        {
            return GetSingle(bSwapW, loWord, hiWord);
        }

        public float _FLOAT(bool bSwapW, bool bSwapB, ushort loWord, ushort hiWord)
        {
            return GetSingle(bSwapW, bSwapB, loWord, hiWord);
        }

        public uint _DWORD(bool bSwapW, ushort hiWord, ushort loWord)
        {
            return GetUInt32(bSwapW, hiWord, loWord);
        }

        public uint _DWORD(bool bSwapW, bool bSwapB, ushort hiWord, ushort loWord)
        {
            return GetUInt32(bSwapW, bSwapB, hiWord, loWord);
        }

        public bool BIT(ushort value, int bit)
        {
            return GetBIT(value, bit);
        }

        public byte LOBYTE(int value)
        {
            return (byte)(value & 0xFF);
        }

        public byte HIBYTE(ushort value)
        {
            return GetHiByte(value);
        }

        public DateTime _DateTime(uint value)
        {
            return GetDateTime(value);
        }

        public uint _Epoch_FlowCal(DateTime value)
        {
            return GetEpoch_FlowCal(value);
        }

        #endregion
    }
}
