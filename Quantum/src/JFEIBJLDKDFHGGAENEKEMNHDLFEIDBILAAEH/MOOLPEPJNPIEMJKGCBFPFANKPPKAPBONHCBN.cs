namespace JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH
{
    /// <summary>How a football moves when a player reaches it: the plain kick, dribbled along, or shot.</summary>
    public enum MOOLPEPJNPIEMJKGCBFPFANKPPKAPBONHCBN
    {
        Default,
        Dribble,
        Shoot
    }
}
