namespace Quantum.HabboHotel.Rooms
{
    /// <summary>
    /// An action an avatar plays, by the number the action request carries (0 to 10; declared
    /// nowhere, written from the action event, which names the wave, 1, and the idle, 5).
    /// </summary>
    public enum AvatarAction
    {
        None = 0,
        Wave = 1,
        Idle = 5,
    }
}
