namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// The flag the catalog index (NBIGFF….MOFGGPFE…) writes after its pages (declared
        /// nowhere); nothing sets it, so it reads false.
        /// </summary>
        public bool PIMLPENCKIFCNEMNAKDNAKIDJFMGIMEIGAII;
    }
}
