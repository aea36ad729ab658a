namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// The height the user builds at (the setz command; declared nowhere): set there, read by
        /// no furniture placement of the build.
        /// </summary>
        public BuildHeightSetting BuildHeight = new BuildHeightSetting();

        /// <summary>
        /// The seconds until which the user's commands with a cooldown wait (the burn command;
        /// declared nowhere).
        /// </summary>
        public double CommandCooldown;

        /// <summary>
        /// When the account was made, in Unix seconds (the usernew command; declared nowhere), from
        /// the users row's account_created.
        /// </summary>
        public double AccountCreated;

        /// <summary>
        /// The alerts the user turned away (the radio alert; declared nowhere): nothing sets it, so 0.
        /// </summary>
        public int getIgnoreAlerts() => 0;

        /// <summary>
        /// Whether the user's client is joined to the HTML interface by a WebSocket (the radio
        /// alert; declared nowhere), which the web socket texts ("45|…") go over.
        /// </summary>
        public bool isWebConnected() => GetClient()?.OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI() != null;

        /// <summary>
        /// The face the user's line toward another user takes (the burn command; declared
        /// nowhere): nothing records a user's feeling toward another, so the plain face, 0.
        /// </summary>
        public int GetEmotionForUser(int userId, bool action) => 0;

        public class BuildHeightSetting
        {
            public bool Active;

            public double Height;
        }
    }
}
