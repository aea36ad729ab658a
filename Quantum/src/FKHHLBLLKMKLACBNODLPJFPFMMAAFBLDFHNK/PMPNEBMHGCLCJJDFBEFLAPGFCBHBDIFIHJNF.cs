namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// Who may enter a room: anyone, on the doorbell, with the password, or nobody but those with
    /// rights (the room is then left out of every listing); the further states RoomStates
    /// (Quantum.Util) reads from a room's stored text, which go out to the client as open.
    /// </summary>
    public enum PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF
    {
        Open = 0,
        Locked = 1,
        Password = 2,
        Invisible = 3,
        NoobsOnly = 4,
        Maintenance = 5,
        Frozen = 6,
        Friends = 7
    }
}
