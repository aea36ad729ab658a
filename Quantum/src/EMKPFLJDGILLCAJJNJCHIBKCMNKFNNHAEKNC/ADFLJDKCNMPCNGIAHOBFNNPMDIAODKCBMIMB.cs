namespace EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC
{
    /// <summary>
    /// What a quest asks of a player (the goal of <see cref="Quest"/>); the code that sees a player
    /// do one of these hands it to the quest manager.
    /// </summary>
    public enum ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB
    {
        SocialVisit,
        SocialChat,
        SocialRespect,
        RoomChat,
        RoomOwnerVisited,
        ExploreRoomCategory,
        UserSays,
        FurniSit,
        FurniSitTogether,
        TileEffect,
        HandItemGiven,
        HandItemGivenById,
        HandItemReceived,
        HorseJump,
        PetRespect,
        MonsterPlantTreat,
        PHOTO,
        cg,
        CPBMPKDGDIAEMECIMFBHADFMDFNOMOPABFNA,
        DGIBHNPKLBJICJGMBMEIOAOOOGFCLCKCDCCO,
        // A player's action in a room's game, a game counted full (ABHMHK…'s GJHDEL…), a photo bought
        // (EJDFKF…'s AIKKPI…).
        GameAction,
        GameFull,
        PHOTO_PURCHASE,
        // A furniture used in a room, with its furniture id (the use handler, UseItemEvent).
        ExploreFindItem,
        // An avatar's action and sign in a room, the wave, and an action several avatars play at
        // once (the action and sign events, ActionEvent and ApplySignEvent).
        TrackedAction,
        SocialWave,
        TrackedSign,
        AvatarSign,
        AvatarAction,
        GroupAction,
        // A link the client opened (the open link event, OpenLinkEvent).
        OpenLink,
    }
}
