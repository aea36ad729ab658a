namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// The state of a game, in the order a game passes through them: queueing in its lobby, open
    /// to players, running, stopped.
    /// </summary>
    public enum OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK
    {
        Queueing,
        Open,
        Running,
        Stopped
    }
}
