/*
 * A staff chat command that takes a target and a page name, looks the target up among connected
 * clients, and sends that target a catalog link for the first catalog page that is enabled, within
 * the target's rank and captioned with the given name. Each outcome is reported back to the caller
 * through session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB.
 */
using System;
using System.Linq;
using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI;
using NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH;
using Quantum;
using Quantum.Commands;
using Quantum.Communication.Packets.Outgoing.Notifications;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace StaffCommands
{
    class OpenPageCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_openpage"; }
        }

        public string Parameters
        {
            get { return "%usuario% %nombredepagina%"; }
        }

        public string Description
        {
            get { return "Abrir página del cátalogo a un usuario"; }
        }

        public void Execute(GameClient session, Room room, string[] parameters)
        {
            // Index 1 holds the target and index 2 onward the page name, so an array of two
            // entries or fewer is rejected with the usage text.
            if (parameters.Length <= 2)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB(string.Concat("Parametros inválidos: :openpage ", Parameters), 1);
                return;
            }

            GameClient target = QuantumEnvironment.GetGame().GetClientManager().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(parameters[1]);

            if (target == null)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Oops! Probablemente el usuario no se encuentre en linea.", 1);
                return;
            }

            // The page name is built from the parameters starting at index 2.
            string pageName = EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA.BKMKLOJNLHKHFEGKKEMCKAACJEEOPDMFIFBO(parameters, 2);

            // The page list is fetched for the target, not the caller, and the rank filter below
            // also uses the target's value.
            foreach (CatalogPage page in QuantumEnvironment.GetGame().GetCatalog().GetPages(target))
            {
                if (!page.GetEnabled() || page.GetMinimumRank() > target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI)
                {
                    continue;
                }

                // Captions are compared ordinal and case-insensitive, and the loop returns on the
                // first match, so a later page with the same caption is never opened.
                if (!page.Caption.Equals(pageName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB(string.Concat(new string[]
                {
                    "Le has abierto el cátalogo a ", target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), " la página: ", page.Caption
                }), 1);
                // The link is the page's own link appended to "catalog/open/"; a page link
                // "frontpage" becomes "catalog/open/frontpage".
                target.SendPacket(new OpenLinkComposer(string.Format("catalog/open/{0}", page.GetPageLink())));
                return;
            }

            // Reached only when no page passes both checks, including when the caption matches but
            // the page is disabled or above the target's rank.
            session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Página no encontrada", 1);
        }
    }
}
