namespace EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO
{
    public partial class Game
    {
        private readonly Quantum.HabboHotel.Helpers.HelperManager _helperManager = new Quantum.HabboHotel.Helpers.HelperManager();

        /// <summary>The help box's topics (declared nowhere; the help box web event reads them).</summary>
        public Quantum.HabboHotel.Helpers.HelperManager GetHelperManager() => _helperManager;
    }
}
