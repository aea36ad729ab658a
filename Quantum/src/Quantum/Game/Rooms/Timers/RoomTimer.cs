namespace Quantum.Game.Rooms.Timers
{
    /// <summary>
    /// A room's timer (declared nowhere; written from its callers, the room timer's get, save and
    /// toggle events): the timer furniture it stands for, whether it is on, its mode, and the text,
    /// length and repeat the save sets; the furniture keeps them as its extra data.
    /// </summary>
    public class RoomTimer
    {
        public RoomTimer(int itemId)
        {
            ItemId = itemId;
            Text = string.Empty;
        }

        public int ItemId { get; }

        public bool Enabled { get; set; }

        public int Mode { get; set; }

        public string Text { get; private set; }

        public int Length { get; private set; }

        public bool Repeat { get; private set; }

        public void Configure(int mode, string text, int length, bool repeat)
        {
            Mode = mode;
            Text = text ?? string.Empty;
            Length = length;
            Repeat = repeat;
        }

        public void Enable()
        {
            Enabled = true;
        }

        public void Disable()
        {
            Enabled = false;
        }

        /// <summary>
        /// The state as the furniture stores it: on (1 or 0), mode, length, repeat (1 or 0) and the
        /// text last, separated by ';'.
        /// </summary>
        public string GetExtraData()
        {
            return string.Join(";", Enabled ? 1 : 0, Mode, Length, Repeat ? 1 : 0, Text);
        }
    }
}
