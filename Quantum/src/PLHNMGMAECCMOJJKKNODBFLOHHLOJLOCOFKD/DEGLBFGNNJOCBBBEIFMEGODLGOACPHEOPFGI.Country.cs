namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// The user's country code, which the developer-tools web event (DeveloperToolsEvent) reads
        /// to decide whether a user who opened them is banned as well (declared nowhere). Nothing
        /// gives a user's country, so it reads null and the event only alerts staff.
        /// </summary>
        public string Country;
    }
}
