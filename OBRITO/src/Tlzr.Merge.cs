/*
 * Extends the partial Tlzr class with a Merge that always returns false.
 */
namespace OBRITO
{
    public partial class Tlzr
    {
        public bool Merge()
        {
            bool IsOK = false;
            return IsOK;
        }
    }
}
