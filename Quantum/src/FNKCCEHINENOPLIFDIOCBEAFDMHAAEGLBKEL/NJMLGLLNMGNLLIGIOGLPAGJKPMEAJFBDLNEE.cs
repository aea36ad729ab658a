namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// The team a game player or game item belongs to. Callers only compare it with 0 (no team)
    /// and use its number, e.g. as an index into per-team tables or in effect ids.
    /// </summary>
    public enum NJMLGLLNMGNLLIGIOGLPAGJKPMEAJFBDLNEE
    {
    }
}
