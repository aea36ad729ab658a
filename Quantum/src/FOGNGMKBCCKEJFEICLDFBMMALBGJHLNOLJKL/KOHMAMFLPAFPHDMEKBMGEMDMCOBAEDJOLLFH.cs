namespace FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL
{
    /// <summary>
    /// What a wired mover does with an item whose next tile is blocked: a random heading, the
    /// opposite heading, stop, or turn to the first free neighbour to the left or right (all
    /// eight, or only the four straight ones for the square turns). The client sends the number
    /// as the mover's second setting; a setting that can't be read gives 0.
    /// </summary>
    public enum KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH
    {
        Random = 0,
        Reverse = 1,
        TurnRightSquare = 2,
        TurnLeftSquare = 3,
        Stop = 4,
        TurnLeft = 5,
        TurnRight = 6
    }
}
