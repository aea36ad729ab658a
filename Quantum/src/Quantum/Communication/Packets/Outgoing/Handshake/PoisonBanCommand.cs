/*
 * Chat command that takes a target name and a reason, runs PoisonBan through the game's module and
 * announces the result. Execute checks in order: the argument count, the lookup of o[1], a rights
 * check, a comparison of PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI values, and whether a connected
 * client exists for the target. Each failed check replies to the caller through
 * BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB and stops. Only when all pass does it ban, broadcast a
 * notification and confirm to the caller.
 */
using System.Linq;
using System.Text;
using Quantum.Commands;
using CommandManager = NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA;
using PlusEnvironment = Quantum.QuantumEnvironment;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomNotificationComposer = KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO;

namespace Quantum.Communication.Packets.Outgoing.Handshake
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    class PoisonBanCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_poi"; }
        }

        public string Parameters
        {
            get { return "%usuario% %razón%"; }
        }

        public string Description
        {
            get { return "Poison ban. Banea, elemina parcialmente todas las cuentas con IP/MACHINE/KEY y deniega el acceso a la web."; }
        }

        public void Execute(GameClient e, Room m, string[] o)
        {
            Habbo s;
            string x = "", y;
            GameClient b;

            // With exactly one element in o, no target name was given, so the caller is prompted
            // instead; otherwise y is built from o starting at index 2 and the target is looked up
            // from o[1].
            if (o.Length != 1)
            {
                y = CommandManager.BKMKLOJNLHKHFEGKKEMCKAACJEEOPDMFIFBO(o, 2);
                s = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.LPNPILCDENAEPCAHOFLLLDDFCGPFPDNELLIL(o[1]);
            }
            else
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Introduce el usuario", 1);
                return;
            }

            if (s == null)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró ese usuario en la base de datos", 1);
                return;
            }

            // A target holding mod_tool can be banned only by a caller who also holds mod_ban_any.
            if (s.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("mod_tool") && !e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("mod_ban_any"))
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Ups, no puedes banear a ese usuario", 1);
                return;
            }

            // The target's value must be strictly lower than the caller's, so with the caller at 5
            // a target at 5 is refused and one at 4 passes.
            if (s.PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI >= e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Claro que si campeón", 1);
                return;
            }

            x = s.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();

            // The client is found by the target's NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL value, the
            // same one kept in x for the messages.
            b = PlusEnvironment.GetGame().GetClientManager().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(s.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());

            // An offline target is refused here, so PoisonBan only receives a client that was
            // found.
            if (b == null)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("El usuario no está conectado.", 1);
                return;
            }

            PlusEnvironment.GetGame().GetModule04().PoisonBan(e, b, y);

            // The broadcast text joins the target name, the reason and the caller's name, and is
            // sent only after PoisonBan returns.
            PlusEnvironment.GetGame().GetClientManager().IKODJFFAHHNFNHMPNJHAKLMIPICCHIIAFDOD(new RoomNotificationComposer("icon_banned", new StringBuilder("He destruido PERMANENTEMENTE a ").Append(x).Append(" con la razón: ").Append(y).Append("\n\n- ").Append(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL()).ToString(), "BUBBLE", "", ""), 0, 5);

            e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Listo, intentaremos que '" + x + "' no acceda más, almenos por un muy largo tiempo.'", 1);
            return;
        }
    }
}
