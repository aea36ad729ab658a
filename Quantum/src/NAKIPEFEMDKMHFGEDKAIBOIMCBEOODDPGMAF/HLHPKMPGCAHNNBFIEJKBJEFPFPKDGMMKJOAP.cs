namespace NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF
{
    /// <summary>
    /// The kind of a wired box. A furniture's wired interaction is read as this type and the room's
    /// wired component builds its box by the number (PBGPEELJ….KJCAOCGM…), so each member carries the
    /// number of the box that returns it as its own kind, except where the room fires the kind by
    /// number (a user walking onto furniture fires 9, with the player and the item, which the
    /// walk-on box reads); the kinds no box there returns follow on after the last of them.
    /// </summary>
    public enum HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP
    {
        APEJIAIGOEMGKMFGNHKFFLKECHBOEANKMEDI = 1,
        // The kind the room fires when a user has entered it, with the user: the box of kind 1
        // (PCJBJA…) reads that user and its name setting.
        TriggerUserEntersRoom = APEJIAIGOEMGKMFGNHKFFLKECHBOEANKMEDI,
        Triggers = 2,
        TriggerWalkOnFurni = 9,
        IIMAGIAMLJEKODLMCPGFFOGMKMGHECDBCJEBE = 11,
        CHNHDGGJBBJLNDOILDEHNFMEBCBOUNDHMEILC = 12,
        HHDDJEFCBLEJELECKEJPFAKCFFPNAGIPJHNA = 14,
        HANCNCAEIFJNGFEKOAOBGBNDMDIFBLCIMLC = 16,
        OMILFEAEIEEJNOHMCLBGAOFAMMDJJCACALOD = 18,
        BKEOFCFBKNEHLDJBFNLDBFEBFALHIFBJBLHK = 21,
        EffectGiveScore = 22,
        Ph = 25,
        EffectMoveFurniFromNearestUser = 28,
        EffectExecuteWiredStacks = 34,
        MKLKPCDKHKGLPDOBGEGNDMJDEENEJKAIFCGK = 35,
        BotChangeFigure = 36,
        AJCFHEJIFGOFKMPMFODIKLJCHJNKFLFEEPBA = 37,
        RollerCycle = 38,
        AKIGKIBLNGGPKGAPMLOFDAPJGCEAIMCDFD = 39,
        GGHIJLLPKGEFGMNPCBPCAOCCPACBHLMCMLOF = 42,
        EffectJoinTeam = 43,
        EffectSetRollerSpeed = 45,
        EffectGiveUserEnable = 49,
        HPDALEJCGIOIAHLFKAJDJBKKFJPEJPCGIIK = 51,
        AIKLEIIKKMFPFCOFNIIGNGCMIGOPCFKCOBDI = 54,
        ConditionFurniHasUsers = 55,
        FIEEMCHIHAHGLBCBGOPFLFNFMEGGPMGPGCHI = 56,
        IPHBJLDDOAJFJNEGPFOGFIPOOPNPAFJMECHG = 61,
        KGOEJHFKDEHJLKDBOLELCCJMJIMPGBGHLHLB = 63,
        IMFINJMMIKANNNPLMBCLJPJLDEPKFEGNGECM = 66,
        NEKECHBCAGPKCGOMEEIFCFLLPDBLPAINGBG = 67,
        RANGE_CHECK = 68,
        JGDJNLNPIOHONFLBBKLALJAKNPAHLBKCCFEJ = 69,
        DCNPKLHEPFHGFFKHCKJLGENGKENNMDIPKHKA = 73,
        ActorInTeam = 75,
        HIPADLIJAPMLAGENLIOKGPFDFMPCJGPODPGP = 80,
        IACOANGCGKFDNIHFKAOGFBADIHLKCDMDCMLL = 81,
        ConditionFurniIsNotSelected = 82,

        TriggerUserSaysCommand = 85,
        PHECIHHFNJHIMIKMLAJHIPPLPIAAHFKDEIIAB,
        UserClicksFurni,
        BotSpawn,
        EffectGiveReward,
        EffectGiveRewardPoints,
        // The badge box (WiredEffects.GiveBadgeBox) returns it; the factory builds that box under
        // this number.
        EffectGiveUserBadge,
        EffectSetFurniBranding,
        PET,
        BOT,
        HORSE,
        MONSTERPLANT,
        // The random add-on the wired component's random pick (EDCIOA…) looks for stacked with a
        // trigger; no box here returns it, so each trigger runs all its effects.
        AddonRandomEffect,
        // The kind the item use handler (UseItemEvent) fires with the user and the item used; no
        // box here returns it.
        TriggerStateChanges,

        // MoreWired: the other versions' boxes whose kind had no member; numbers no factory case
        // used, from 120 on (the factory builds each box under its kind's number).
        TriggerWalkOffFurni = 120,
        EffectTeleportToFurni = 121,
        ConditionTimeLessThan = 122,
        EffectProgressUserAchievement = 123,
        EffectMatchPosition = 124,
        ConditionRandomChance = 125,
        ConditionIsGroupMember = 126,
        ConditionIsNotGroupMember = 127,
        ConditionFurniHasNoFurni = 129,
        ConditionIsWearingBadge = 130,
        EffectBotFollowsUserBox = 131,
        EffectKickUser = 132,

        // CatalogEvents: the freeze-for-a-while effect (WiredEffectTempOnly) returns it; the factory
        // builds that box under this number, which no case used (after MoreWired's 120–132).
        EffectTempOnly = 133
    }
}
