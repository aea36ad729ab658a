/*
 * Adds a public, writable Active flag to its base type.
 */
namespace Quantum.HabboHotel.WebSockets
{
    public class WebUser : AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP
    {
        public bool Active;
    }
}
