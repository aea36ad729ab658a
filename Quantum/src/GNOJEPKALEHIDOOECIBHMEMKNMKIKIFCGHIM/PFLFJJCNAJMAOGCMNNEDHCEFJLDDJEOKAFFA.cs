namespace GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM
{
    using System;
    using System.Runtime.CompilerServices;
    using Quantum;

    /// <summary>
    /// A user's membership, its user_subscription row: the pack (membership level), when it first
    /// began and when it runs out.
    /// </summary>
    public class PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA
    {
        /// <summary>The membership level, the row's pack (subscription_id).</summary>
        public int FIGJDOIJGJIEHAOKFLGCCKHPPMFLGNLEPDAO;

        /// <summary>When the first membership began (timestamp_first).</summary>
        public int LFFLCNEADPPEJMCDCDBACBLJPLIDBMCKNFNB;

        /// <summary>When the membership runs out (timestamp_expire).</summary>
        public int GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH;

        /// <summary>Whether the user has ever had a membership.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OFIKDLMKAHNDPPMDNBKFEAOIKGMDPBGKLCLN() => LFFLCNEADPPEJMCDCDBACBLJPLIDBMCKNFNB > 0;

        /// <summary>Whether the membership is running now.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CCGDPGMINMBEOADCFHHDMFPIHIBFCNFPEAIF() =>
            OFIKDLMKAHNDPPMDNBKFEAOIKGMDPBGKLCLN() && GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH > QuantumEnvironment.GetUnixTimestamp();

        /// <summary>Days left of a running membership, any part of a day counting as one; 0 when it is not running.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int JMJPAPIGNEEILDIBGJCBKHDOPIEOGOALGKBI()
        {
            if (!CCGDPGMINMBEOADCFHHDMFPIHIBFCNFPEAIF())
                return 0;
            return (int)Math.Ceiling((GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH - QuantumEnvironment.GetUnixTimestamp()) / 86400);
        }
    }
}
