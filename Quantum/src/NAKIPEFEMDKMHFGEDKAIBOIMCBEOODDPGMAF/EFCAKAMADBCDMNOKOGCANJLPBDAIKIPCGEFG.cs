namespace NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF
{
    /// <summary>
    /// A wired box that acts after a delay: once fired it is armed, and the room's wired component
    /// counts its ticks down on each cycle and then calls it to act.
    /// </summary>
    public interface EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        /// <summary>The delay, in cycles; setting it also resets the countdown.</summary>
        int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO();
        void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e);

        /// <summary>The cycles left before the box acts.</summary>
        int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII();
        void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e);

        /// <summary>True while the box is armed.</summary>
        bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA();
        void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e);

        /// <summary>Acts when the countdown ends; false when it was not armed.</summary>
        bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
    }
}
