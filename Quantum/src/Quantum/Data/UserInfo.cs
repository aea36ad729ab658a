/*
 * Holds a username with credit and pixel balances; the constructor increments a diagnostics
 * counter, passes the new instance to Track, then stores its three arguments.
 */
using HabboEncryption;

namespace Quantum.Data
{
    internal partial class UserInfo
    {
        private string _username;
        private int _credits;
        private int _pixels;

        public string GetUsername()    => _username;
        public void SetUsername(string e)  => _username = e;

        public int GetCredits()    => _credits;
        public void SetCredits(int e)     => _credits = e;

        public int GetPixels()   => _pixels;
        public void SetPixels(int e)      => _pixels = e;

        public UserInfo(string e, int m, int o)
        {
            Diagnostics.Counters.Increment();
            if (IsEnabled())
            {
                // IsEnabled always returns true, so every instance reaches Track, and before the
                // setters run, while its fields still hold null and zero.
                Track(this);
            }
            SetUsername(e);
            SetCredits(m);
            SetPixels(o);
        }

        internal static bool IsEnabled() => true;

        internal static bool IsDisabled() => false;
    }
}
