namespace HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB
{
    /// <summary>
    /// Where a camera photo stands: a preview the user has taken, or a photo bought as an item.
    /// </summary>
    public enum OCIGGPHALNJOMMADAKCPHAIPNALEMIOMMOLA
    {
        Preview,
        Purchased
    }
}
