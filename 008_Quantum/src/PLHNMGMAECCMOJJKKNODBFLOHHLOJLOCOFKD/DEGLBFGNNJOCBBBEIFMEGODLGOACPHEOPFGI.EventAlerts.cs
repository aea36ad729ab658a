namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        private bool _alertsTurnedOff;

        private bool _ignoringEvents;

        private int _alertMuteTime;

        /// <summary>
        /// Whether the user takes the hotel's alerts (RoomEventAlertCommand; declared nowhere);
        /// nothing turns them off, so it reads true.
        /// </summary>
        public bool AllowsAlerts() => !_alertsTurnedOff;

        /// <summary>
        /// Whether the user turned away the event alerts (RoomEventAlertCommand; declared nowhere);
        /// nothing sets it, so it reads false.
        /// </summary>
        public bool IsIgnoringEvents() => _ignoringEvents;

        /// <summary>
        /// The seconds the user's alerts are muted for (RoomEventAlertCommand; declared nowhere);
        /// above 0 the alerts pass it by. Nothing sets it, so it reads 0.
        /// </summary>
        public int GetAlertMuteTime() => _alertMuteTime;
    }
}
