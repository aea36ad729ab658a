namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    /// <summary>
    /// A user's builder panel settings, set through the panel's commands and read when the user
    /// places furniture: whether the panel is open, a fixed stacking height, a state and a
    /// rotation to place with, and the state and rotation copied from an item.
    /// </summary>
    public class JLGNGJEFPIOLDJBJKEAABFPDCFGPEOKHOGPN
    {
        /// <summary>Whether the builder panel is open.</summary>
        public bool NEOBNIJFJFGDHFJAPABNCBOMGABHAGKFOCLP;

        /// <summary>Whether placed items go at the fixed height below instead of on the stack.</summary>
        public bool JDKHJOJIEAFEBCOOIPKFHEAOHBNJLMHPMPPO;

        /// <summary>The fixed height above the floor (-12 to 64).</summary>
        public double KPNKGHPFJJDCDFENNNMDJCIIGJMDNOLCMHIP;

        /// <summary>The state to place items with (0 to 10).</summary>
        public int DPKNDMNCJEMABEIJMAOHHCLBJHLCBGILHACI;

        /// <summary>The rotation to place items with (-1 for the item's own).</summary>
        public int DINFCOOJKHKKMIKPDAMDEBNIBOHELONMHNJB;

        /// <summary>Whether copying an item's state and rotation is on.</summary>
        public bool IFHIHGACCACFCEIGDPKNDJGGLCHPKFFHEJNJ;

        /// <summary>The furniture the copied state belongs to; 0 for none.</summary>
        public int HOMJFHGGKDAKJHHFCMNCNMOPHFEOCANLFNFH;

        /// <summary>The copied state.</summary>
        public string GFIFNONLMMELCOMBFFDGOKDBGADMCAGFJPHA = "";

        /// <summary>The copied rotation.</summary>
        public int NCGPIECLNGDDGGFHJLGGLAFEBMPPMONNBLJA;

        /// <summary>Set by the panel's seventh command.</summary>
        public bool FCCKGDAKOCIGACCIOFBNFEMEEILNJJECCOPC;
    }
}
