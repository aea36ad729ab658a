namespace FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL
{
    /// <summary>
    /// The heading a wired mover moves an item in: none (the item takes the mover's default
    /// heading), then the eight compass directions clockwise from north. Default is none.
    /// </summary>
    public enum NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM
    {
        None = 0,
        North = 1,
        NorthEast = 2,
        East = 3,
        SouthEast = 4,
        South = 5,
        SouthWest = 6,
        West = 7,
        NorthWest = 8,

        Default = None
    }
}
