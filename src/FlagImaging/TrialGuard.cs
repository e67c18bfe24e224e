/*
 * Holds a single shared flag, Expired, which starts out false.
 */
namespace FlagImaging
{
    class TrialGuard
    {
        public static bool Expired = false;
    }
}
