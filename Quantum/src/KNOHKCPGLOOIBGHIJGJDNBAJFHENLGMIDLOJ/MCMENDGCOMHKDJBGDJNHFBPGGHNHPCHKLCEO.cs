namespace KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ
{
    /// <summary>
    /// One member of a group's member list, by user id: its status in the group (1 to 4), which
    /// the member list request counts.
    /// </summary>
    public class MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO
    {
        public int GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO;
    }
}
