namespace CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID
{
    /// <summary>
    /// The kind of a user's activity its friends are told about (the user sorts its events into
    /// these: kind 1 of its own events, kinds 2 to 4, everything else). The value is sent as is.
    /// </summary>
    public enum JCBPNCAFDNNOJPDOAHCGKHMBMGDCDIPHPJPE
    {
        Default = 0,
        PGHLKPNCDKJPAPOKGEECHPIMGINPCKNLKLBC = 1,
        CDJEPIFFGJNHBGCPHCAGBBOMNLLEKAONPNFB = 2
    }
}
