namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        private bool _staffAlertsAsWhisper;

        /// <summary>
        /// Whether the staff alert command (StaffAlertCommand) whispers this staff member the alert
        /// rather than showing it in a window (declared nowhere); nothing sets it, so it reads false.
        /// </summary>
        public bool StaffAlertsAsWhisper() => _staffAlertsAsWhisper;

        /// <summary>
        /// Whether the user turned away the publicity alerts (PublicityAlertCommand; declared
        /// nowhere); nothing sets it, so it reads false.
        /// </summary>
        public bool IgnorePublicityAlerts;
    }
}
