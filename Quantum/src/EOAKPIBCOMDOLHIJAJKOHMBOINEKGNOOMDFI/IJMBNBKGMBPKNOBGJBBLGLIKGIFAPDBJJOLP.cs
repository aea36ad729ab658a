namespace EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI
{
    /// <summary>
    /// The team of a game player or game item: none, or one of the four colours. Its number is
    /// the index into per-team tables and the base of team effect ids (colour + 32, + 39). The
    /// game code names the same values several ways: the gates and counters by slot or item
    /// number, the score board by its own names.
    /// </summary>
    public enum IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP
    {
        None = 0,
        Red = 1,
        Green = 2,
        Blue = 3,
        Yellow = 4,

        Room = None,
        HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ = None,
        Slot1 = Red,
        Slot2 = Green,
        Slot3 = Blue,
        Slot4 = Yellow,
        Item1 = Red,
        Item2 = Green,
        Item3 = Blue,
        Item4 = Yellow,
        INMPJHAMDCEHAJFCEPKOHOKEJJIIAFAEPPGB = Red,
        GCPNCBIBAFPPEFFNBLIMEAONDKENMLHMFELD = Green,
        HMKACFGLOBNEMOEOPOGMKAHMGPGOHBEJJIJ = Blue,
        HHOLIJLBGLCADDDLHMNCLPFMCIICBIFDFKDC = Yellow
    }
}
