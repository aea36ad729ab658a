namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// State of one tile of a room model: open floor, blocked (no tile), a seat, or pool water.
    /// </summary>
    public enum MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP
    {
        Open = 0,
        AMNOPDIGKPKHKCBPFGOAENHOBJJIFGOBCFNE = 1,
        Seat = 2,
        Pool = 3
    }
}
