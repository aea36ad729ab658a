/*
 * A chat command that bans or unbans one chat command for a target user for a given number of
 * minutes. The first three methods return its key, its parameter pattern and its description. The
 * handler checks the arguments, finds the target by name and compares ranks. It then stores an
 * expiry time for the banned command on the target's data and tells both users the result.
 */
using System;

namespace HMOIOPEACOOHKLELAIAGKAALOHCAPGKPNHIB
{
    internal class ENLONEDGHPFLAPPFJJCIDPCJBOIHPMEMEFCM : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF()
        {
            return "command_ban_command";
        }

        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD()
        {
            return "%usuario% %minutos% %comando% %razon%";
        }

        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID()
        {
            return "Banea/desbanea un comando a un usuario por minutos";
        }
        /// <summary>
        /// Params[1] is the target's name, Params[2] the minutes, Params[3] the command, and any
        /// words from index 4 onward form the reason.
        /// </summary>
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP Room, string[] Params)
        {
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Player;

            // Fewer than four entries means the command is missing, so the caller gets the usage
            // pattern instead.
            if (Params.Length < 4)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Parametros invalidos, :cmdban " + JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD(), 1);
                return;
            }
            Player = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(Params[1]);
            // A found session without user data counts the same as no match.
            if (Player == null || Player.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró ese usuario", 1);
                return;
            }

            else if (Player.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD() >= Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD() && Player != Session)
            {
                // Reached when the target's rank is equal to or above the caller's, unless the
                // target is the caller. Users can always target themselves whatever their rank.
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Buen intento parker", 1);
                return;
            }
            else
            {
                int Expiracion = 0;
                int Minutos = 0;

                if (int.TryParse(Params[2], out Minutos))
                {
                    // Accepted minutes run from 0 to 10080, one week. A negative value gets the
                    // same message as one over the limit.
                    if (Minutos >= 0)
                    {
                        //                                       Aqui es 10080 max de minutos para banearse
                        if (Minutos <= 10080)
                        {
                            // The banned command must be given with its leading ':', and it is
                            // stored with that colon included.
                            if (Params[3].StartsWith(":"))
                            {
                                // The expiry is the current Unix time plus the minutes in seconds.
                                // For example, 30 minutes adds 1800, and the largest value, 10080,
                                // adds 604800.
                                Expiracion = (int)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() + (Minutos * 60);
                                string Razon = "";

                                if (Params.Length >= 4)
                                    Razon = NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA.BKMKLOJNLHKHFEGKKEMCKAACJEEOPDMFIFBO(Params, 4);

                                // Zero minutes stores an expiry equal to the current time, so this
                                // same call also serves as the unban.
                                Player.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().SetCommandBan(Params[3], Expiracion);


                                // Only a real ban notifies the target along with the reason. An
                                // unban only confirms to the caller.
                                if (Minutos != 0)
                                {
                                    Player.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("No podrás usar el comando '" + Params[3] + "' por " + Minutos + " minutos. " + (Razon != "" ? "Razón: " + Razon : ""));
                                    Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Has baneado el comando '" + Params[3] + "' a " + Player.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), 1);
                                }
                                else
                                    Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Has desbaneado el comando '" + Params[3] + "' a " + Player.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), 1);
                            }
                            else
                                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Formato de comando inválido, añade ':'", 1);

                        }
                        else
                            Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Tiempo demasiado largo, máximo 0-10080 (7 dias)", 1);
                    }
                    else
                        Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Tiempo demasiado largo, máximo 0-10080 (7 dias)", 1);
                }
                else
                    Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Formato inválido", 1);
            }
        }
    }
}
