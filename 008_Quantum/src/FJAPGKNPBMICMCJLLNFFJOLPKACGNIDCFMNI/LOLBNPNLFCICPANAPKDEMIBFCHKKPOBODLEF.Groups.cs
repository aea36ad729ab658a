namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
    {
        /// <summary>
        /// The group the item belongs to, which the group item request reads (below 1 none). No
        /// column holds it and nothing sets it.
        /// </summary>
        public int GGBIMPHEHJLBPJIIOAAKGJAAJHGMDJIAAEIK;
    }
}
