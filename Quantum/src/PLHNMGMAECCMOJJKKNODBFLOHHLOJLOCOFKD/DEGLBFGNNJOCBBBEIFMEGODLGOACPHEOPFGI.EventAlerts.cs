namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// Whether the user takes the hotel's alerts (RoomEventAlertCommand; declared nowhere);
        /// nothing turns them off, so every user does.
        /// </summary>
        public bool AllowsAlerts() => true;

        /// <summary>
        /// Whether the user turned away the event alerts (RoomEventAlertCommand; declared nowhere);
        /// nothing sets it, so no user has.
        /// </summary>
        public bool IsIgnoringEvents() => false;

        /// <summary>
        /// The seconds the user's alerts are muted for (RoomEventAlertCommand; declared nowhere);
        /// above 0 the alerts pass it by. Nothing mutes them, so it is 0.
        /// </summary>
        public int GetAlertMuteTime() => 0;
    }
}
