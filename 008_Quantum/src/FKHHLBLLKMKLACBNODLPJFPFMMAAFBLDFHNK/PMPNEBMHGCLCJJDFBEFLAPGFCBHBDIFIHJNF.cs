namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// Who may enter a room: anyone, on the doorbell, with the password, or nobody but those with
    /// rights (the room is then left out of every listing).
    /// </summary>
    public enum PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF
    {
        Open = 0,
        Locked = 1,
        Password = 2,
        Invisible = 3
    }
}
