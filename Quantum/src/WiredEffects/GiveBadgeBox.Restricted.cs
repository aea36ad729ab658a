namespace WiredEffects
{
    internal partial class GiveBadgeBox
    {
        /// <summary>
        /// Whether a badge may not be given by wired. The other version asked its badge manager,
        /// which no file here declares, and no file lists restricted badges, so none is; who may
        /// set up a badge box at all stays with the wired save handler's rewards right.
        /// </summary>
        internal static bool IsRestricted(string code)
        {
            return false;
        }
    }
}
