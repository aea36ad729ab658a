namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    /// <summary>
    /// How a navigator category shows its rooms: as a list, or as thumbnails (the search result
    /// composer sends 1 for thumbnails, 0 otherwise); stored as its number.
    /// </summary>
    public enum ECAFLLNDHLHPLGKFHIKOAKBJBIBGNPPAKDEG
    {
        ADEDFJPFNLMPKMBFILIIBEJMFEBOBPGGMJMB = 0,
        BCFHDAAFOBJKJFFKCOBFLEMKPICDJGCGMLBO = 1
    }
}
