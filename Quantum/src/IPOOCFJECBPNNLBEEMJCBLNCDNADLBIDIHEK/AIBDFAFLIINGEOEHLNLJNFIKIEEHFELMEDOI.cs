namespace IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK
{
    /// <summary>
    /// Where a pet's record stands against the database: saved as it is, changed since, or in
    /// the third state plant breeding leaves both parents in.
    /// </summary>
    public enum AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI
    {
        Updated,
        NeedsUpdate,
        HJGPAMAFHDMFGEOHALPBMPKLLGDHEHFMMLKP
    }
}
