namespace Quantum
{
    /// <summary>
    /// The console control events the kernel32 stand-in reports to Program's handler.
    /// </summary>
    public enum CtrlType
    {
        CEVENT_CLOSE = 2
    }
}
