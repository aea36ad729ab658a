using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Rooms.Competitions;

namespace CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM
{
    /// <summary>
    /// The room competitions (the game's module 30) under the names the game and the obfuscated
    /// callers use: loaded with the room manager at start-up, the first competition (navigator,
    /// room lists) and a competition by its name.
    /// </summary>
    public class KOFMJEIAEMIGKDPCLHICDIBCGMKHLHKPMLIP : RoomCompetitionManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM roomManager) => Init(roomManager);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoomCompetition MDPLGPJCMONFDLOEHGOCDBADNMJFJOKALMAK() => GetFirstCompetition();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoomCompetition OPHMFDIMKFKCCPIHLNHGFHDEFBJDEDCPPIBA(string name) => GetCompetition(name);
    }
}
