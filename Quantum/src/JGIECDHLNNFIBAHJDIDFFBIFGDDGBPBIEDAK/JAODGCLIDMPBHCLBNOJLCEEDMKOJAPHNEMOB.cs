namespace JGIECDHLNNFIBAHJDIDFFBIFGDDGBPBIEDAK
{
    /// <summary>
    /// A user's component (DEGLBF…'s _component3). No file creates one or reads a member of it, so
    /// it holds nothing.
    /// </summary>
    public class JAODGCLIDMPBHCLBNOJLCEEDMKOJAPHNEMOB
    {
    }
}
