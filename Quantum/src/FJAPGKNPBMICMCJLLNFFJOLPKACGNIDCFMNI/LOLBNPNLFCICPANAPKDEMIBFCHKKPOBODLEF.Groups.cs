namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
    {
        /// <summary>
        /// The group the item belongs to (its row's group_id), which the group item request reads
        /// (below 1 none).
        /// </summary>
        public int GGBIMPHEHJLBPJIIOAAKGJAAJHGMDJIAAEIK => GroupId;
    }
}
