namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// The team colour of a game item (gates, scoreboards, goals) and of the team it counts for;
    /// None for every other item. The map hands the numbers 1 to 4 to the game manager.
    /// </summary>
    public enum IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP
    {
        None = 0,
        Red = 1,
        Green = 2,
        Blue = 3,
        Yellow = 4
    }
}
