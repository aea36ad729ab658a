namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// The kind of a game (a game's type, a game-center category); None marks no game. The kinds
    /// are named as Games.GameTypeUtility names them.
    /// </summary>
    public enum EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB
    {
        None,
        Basejump,
        Snowwar,
        Amonggame,
        Battleball
    }
}
