using BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace Handlers
{
    /// <summary>
    /// Opens a user's profile for a session (declared nowhere; written from its one caller, the
    /// staff's ProfileCommand). No file gives a profile reply, so the user's data goes out in the
    /// build's user data reply (LFKOLD…: name, motto, respect, whether the name may change).
    /// </summary>
    internal static class ProfileHandler
    {
        public static void OpenProfile(GameClient session, int userId)
        {
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(userId);
            if (user != null)
            {
                session.SendMessage(new LFKOLDAGHCBHJLCPNBOIIKDFCEFAHGOGHKBO(user));
            }
        }
    }
}
