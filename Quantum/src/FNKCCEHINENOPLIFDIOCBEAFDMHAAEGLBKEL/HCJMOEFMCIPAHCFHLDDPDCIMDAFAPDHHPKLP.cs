namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// A game player's state (the player's DNOJDOP… field); nothing sets or reads a value of it
    /// yet, so it names none.
    /// </summary>
    public enum HCJMOEFMCIPAHCFHLDDPDCIMDAFAPDHHPKLP
    {
    }
}
