/*
 * Runs a command that stages a scripted "kill" of another user in the same room. The handler
 * passes the parameters and the target through a chain of early-return checks, each of which sends
 * the caller a message through the session. It then sets a cooldown on the caller, turns the
 * caller toward the target and broadcasts messages to the room. Finally it starts PlayDeath
 * without awaiting it, and PlayDeath changes the target over two delays and may place a configured
 * item near the target.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;

namespace NOGDFNDNNIDGNHAPCFABBBNIEPNKDCHEPGGP {
    class OIIPEKBAKKCLMMNLMKIKEHPCEBLLALGCLFOJ : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF()
        {
            return "command_restricted_dead";
        }

        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD()
        {
            return "%usuario%";
        }

        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID()
        {
            return "'Asesinar' a un usuario";
        }

        /// <summary>
        /// Because this is async void and is not awaited, the handler returns at once and cannot
        /// see when this finishes or any exception it throws. State can change during each delay,
        /// so the target is checked again after every Task.Delay.
        /// </summary>
        private static async void PlayDeath(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI ThisUser, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI TargetUser, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP Room)
        {
            await Task.Delay(1200);
            if (TargetUser == null || TargetUser.EPLDBFEGNJNNKDKMMCIGDDCLAOPDHKKLFLOD)
                return;

            TargetUser.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
            // Uses the same "lay" key that the handler tests for when it refuses a target that is
            // already dead.
            TargetUser.CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI("lay", "0.65");
            TargetUser.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;

            await Task.Delay(1000);
            if (TargetUser == null || TargetUser.EPLDBFEGNJNNKDKMMCIGDDCLAOPDHKKLFLOD)
                return;

            // The handler set this flag to false just before starting this method, and it is set
            // back to true here after both delays.
            TargetUser.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = true;
            // Only draws of 0 to 74 go on to place an item. For example, a draw of 74 continues
            // and a draw of 75 stops.
            if (Quantum.Core.Util.RandomUtil.NextLocked(0, 100) >= 75)
                return;

            // Needs a count above 2 from the room user manager, so a count of exactly 2 stops
            // here.
            if (Room.GetRoomUserManager().HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE <= 2)
                return;

            if (Room.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
                return;

            int addItem;
            // Takes the item id from the "deadcommand_item" setting. If the setting cannot be
            // read, no item is placed.
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK("deadcommand_item", out addItem))
                return;

            // The point is derived from the target's value plus 7, and it must pass the map check
            // before anything is placed.
            Point TargetPoint = Room.GetGameMap().GANOIKDCKOGOFFJEHBDEMDLENMILCFPDEPCA(TargetUser.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), 7);
            if (!Room.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(TargetPoint.X, TargetPoint.Y, true))
                return;

            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF FurniCommand = Room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().PANIPHDOBMKAOPHKBNFFHNJPJIBANMMPGCKG(addItem, TargetPoint.X, TargetPoint.Y, 2, true, false, "0");
            // A null result or an id of zero or less means the item was not created, so it is not
            // tagged.
            if (FurniCommand == null || FurniCommand.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK <= 0)
                return;

            // Stores the caller's and the target's ids on the new item before the final call with
            // true.
            FurniCommand.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = ThisUser.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP;
            FurniCommand.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = TargetUser.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP;
            FurniCommand.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
        }

        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP Room, string[] Params)
        {
            // Params[0] holds the command word, so a length of 1 means no target name was given.
            if (Params.Length == 1)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Escribe el nombre de tu victima.", 1);
                return;
            }

            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN TargetClient = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(Params[1]);
            if (TargetClient == null)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Oops! Probablemente el usuario no se encuentre en linea.", 1);
                return;
            }

            // Resolves the target by user id within this room, so an online user who is elsewhere
            // gives null.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI TargetUser = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(TargetClient.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (TargetUser == null)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Oops! Probablemente no se encuentre en la sala", 1);
                return;
            }

            if (TargetUser.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("sit") || TargetUser.KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("NO", 1);
                return;
            }

            if (TargetUser.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("lay"))
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Este usuario ya está muerto.", 1);
                return;
            }

            // Only a PetId of -1 or lower lets the command go on.
            if (TargetUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PetId > -1)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Dile NO al maltrato animal.", 1);
                return;
            }

            if (TargetUser.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() || TargetUser.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != 0)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes hacer eso ahora mismo con este usuario.", 1);
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI ThisUser = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            // The caller must also be in the room. If not, the command stops without any message.
            if (ThisUser == null)
                return;

            if (TargetUser == ThisUser)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("El impostor no se mata a si mismo", 1);
                return;
            }

            // The target's value must equal the caller's value from the same method that PlayDeath
            // uses for item placement, and the message asks the caller to stand behind the target.
            if (TargetUser.NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE() != ThisUser.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB(string.Concat("Necesitas estar de espaldas de  ", Params[1], "."), 1);
                return;
            }

            // The cooldown is in seconds on the Unix clock. For example, a timestamp of 1,000,000
            // gives 1,001,200. The 1200 here is separate from the 1200 ms delay in PlayDeath.
            int Cooldown = Convert.ToInt32(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp()) + 1200;
            // The cooldown is set before any effect is sent, so it applies even if PlayDeath later
            // stops early.
            Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().SetCommandBan(":kill", Cooldown);

            // Computes the rotation from the caller's coordinates to the target's coordinates, so
            // the caller faces the target.
            ThisUser.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Quantum.Pathfinding.Rotation.Calculate(ThisUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, ThisUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ), false, true);
            Room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB(ThisUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, 999999999), false);
            Room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.BGNKCHDLIHCMABKAGNHOKAJIALDKLJAOBFHM(ThisUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, " *Calma su sed de sangre y acuchilla a " + TargetUser.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + " 6 veces por la espalda*", 0, 3), false);
            Room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(TargetUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "*Sus órganos no resisten, cae al suelo*", 0, 32), false);

            TargetUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(129);
            TargetUser.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = false;
            // Starts the delayed sequence and returns without waiting for it.
            PlayDeath(ThisUser, TargetUser, Room);
        }

    }
}
