namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    /// <summary>
    /// The game's module 21. Its only call (EBJJPIAH…, in its .User piece) comes from the avatar
    /// wall and mystery box items with a room user, the room, the item and four flags; nothing
    /// shows what it does with them.
    /// </summary>
    public partial class DAMJIENIPJGPIMJOKOLHBBAFCAOKGJMLIJCL
    {
    }
}
