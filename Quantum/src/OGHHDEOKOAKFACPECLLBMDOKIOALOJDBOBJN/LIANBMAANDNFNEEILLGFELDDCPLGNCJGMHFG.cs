namespace OGHHDEOKOAKFACPECLLBMDOKIOALOJDBOBJN
{
    /// <summary>One line a bot says by itself now and then.</summary>
    public class LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG
    {
        public string ILPCNFHBAFDDIADLGCACOBADOHDDPHOCJEKC;
    }
}
