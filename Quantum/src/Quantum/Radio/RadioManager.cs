namespace Quantum.Radio
{
    /// <summary>
    /// The hotel radio (declared nowhere; written from the radio status command): the broadcast on
    /// air, null while the radio is not live.
    /// </summary>
    public class RadioManager
    {
        public LiveBroadcast LiveBroadcast;
    }

    /// <summary>
    /// A live broadcast: the user who put it on air and whether it shows that user.
    /// </summary>
    public class LiveBroadcast
    {
        public PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI User { get; }

        public bool ShowUser { get; }

        public LiveBroadcast(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, bool showUser)
        {
            User = user;
            ShowUser = showUser;
        }
    }
}
