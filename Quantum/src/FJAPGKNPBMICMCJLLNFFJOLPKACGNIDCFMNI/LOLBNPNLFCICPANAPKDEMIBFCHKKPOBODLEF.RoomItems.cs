namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
    {
        /// <summary>
        /// The id of the rental (MIKFLL….JJEPFF…) whose space a renter without rights last moved the
        /// item into (the move handler IJDFBP….PJEIHA… sets it, declared nowhere); 0 until then.
        /// </summary>
        public int EBBJBCLHAEMGLJLENMPKDDIJFNMGGNMGANCM;
    }
}
