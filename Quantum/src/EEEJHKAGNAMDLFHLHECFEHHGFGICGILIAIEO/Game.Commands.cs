namespace EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO
{
    public partial class Game
    {
        private readonly Quantum.Radio.RadioManager _radioManager = new Quantum.Radio.RadioManager();

        /// <summary>
        /// The hotel radio (the radio status command; declared nowhere).
        /// </summary>
        public Quantum.Radio.RadioManager GetRadioManager()
        {
            return _radioManager;
        }
    }
}
