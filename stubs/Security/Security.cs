// Stand-in for the licence check WELBEVIO's Program.Main runs before any window (the licence
// host is not part of this tree). It always refuses: a negative result ends the program.
namespace WELBEVIO
{
    internal static class Security
    {
        internal static int TestSecurity()
        {
            return -1;
        }
    }
}
