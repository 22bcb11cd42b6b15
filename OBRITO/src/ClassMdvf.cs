namespace OBRITO
{
    /// <summary>
    /// Module firmware versions (MdVf.Vrsn) that the exporter compares against. Vrsn holds the
    /// major revision in the high byte and the minor in the low byte, so 1026 is 0x0402 (V4.02)
    /// and 1029 is 0x0405 (V4.05).
    /// </summary>
    public class ClassMdvf
    {
        public enum eVersion : ushort
        {
            Version1026 = 1026,
            Version1029 = 1029,
        }
    }
}
