namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// The kind of a game (a game's type, a game-center category); None marks no game.
    /// </summary>
    public enum EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB
    {
        None
    }
}
