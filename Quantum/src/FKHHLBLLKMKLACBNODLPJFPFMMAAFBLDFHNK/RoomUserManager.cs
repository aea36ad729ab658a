/*
 * Keeps track of the units in one room. It builds a unit for each bot or pet, gives it two ids,
 * places it on a tile and announces it to the room. The constructor binds the manager to its room
 * and zeroes the counters that DeployBot later pre-increments. LoadBots reads the room's saved
 * bots from the database and passes each row to DeployBot, which registers the unit in two
 * concurrent dictionaries. GetActivePercentage scans the internally keyed dictionary to report
 * what share of the filtered units count as active. NextSequenceId hands out rising numbers, and
 * ToggleExecutionMode flips a mode flag and notifies units that have a client.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            // RunInitializer and AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this) run before any field
            // below is assigned, so whatever they do sees these fields at their type defaults.
            RunInitializer();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE = room;
            // The salt of this manager's tile keys: the room it serves.
            this.DMCNAEDCJNLKHPCALOEFGKPBEKOLOBCFOFKP = (uint)room.RoomId;
            // NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG is keyed by the internal id assigned when a unit is deployed, and KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM
            // is keyed by the bot's or pet's own id.
            this.NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG = new ConcurrentDictionary<int, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>();
            this.KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM = new ConcurrentDictionary<int, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>();
            this._userList = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>(0);
            this.GOFLOOJIGNKMHGNMLHDDGDAJJOGDIKIOAHMA = new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.EGGCLOKGKAMAJFGPHAMHCGPGOGILJFDIJOHJ(new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>(0));
            this.EPBBNBOKJKEDNENJNOGLJGEELIMEFAJHALFO = 0;
            this.MNLGAHJMFBABOCHLHJNCEGKLGGPHGDDIINHF = 0;
            this.HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE = 0;
            this._extraCount = 0;
            // With _sequenceId at 0, the first NextSequenceId call returns 0.
            this._sequenceId = 0u;
            // The manager starts in normal mode; ToggleExecutionMode inverts this flag.
            this._normalExecutionMode = true;
            this.BEICCGFMFEAHOHAMJOCFIFMCPKNLFIGEJPPF = false;
            this.BCONGDPDENELKECJGCBFEOOGNMOMFHBMMLJE = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToggleExecutionMode()
        {
            // The flag is flipped before the loop so that every message describes the new mode
            // rather than the old one.
            this._normalExecutionMode = !this._normalExecutionMode;
            using (IEnumerator<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> enumerator = this.ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = enumerator.Current.GetClient();
                    // A unit with no client gets no message and the loop moves on.
                    if (client == null)
                    {
                        continue;
                    }
                    client.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB(this._normalExecutionMode ? "[HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN] Modo normal de ejecución activado" : "[HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN] Modo antiguo de ejecución (orden de entrada) activado", 0);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetActivePercentage()
        {
            // When HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE is below 1, the method returns 0 without
            // scanning the dictionary.
            if (this.HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE < 1)
            {
                return 0;
            }
            // It also returns 0 while the room's MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD flag is set.
            if (this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
            {
                return 0;
            }
            int total = 0;
            int active = 0;
            // The predicate delegate is created on first use and cached in a static field through
            // ??, so later calls reuse it. Only units that pass it count toward total.
            using (IEnumerator<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> enumerator = this.NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG.Values.Where(HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.KHFFINJNLMFLIBLMDJDEGCMMBNIAHOFKLNHC ?? (HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.KHFFINJNLMFLIBLMDJDEGCMMBNIAHOFKLNHC = new Func<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, bool>(HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.DBDBADDIIHHPOLAMFFLBFHIHCKCGHCAACPLE))).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = enumerator.Current;
                    total++;
                    // A unit counts as active when MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP is below
                    // 120, so 119 is active and 120 is not.
                    if (user.MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP < 120)
                    {
                        active++;
                    }
                }
            }
            // Even when HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE is positive, the filter may leave nobody. This check prevents
            // dividing by zero in that case.
            if (total == 0)
            {
                return 0;
            }
            // Both counts are cast to double so that 1 of 3 gives 33.33 rather than an integer 0.
            // Example: 3 active of 4 gives 3.0 / 4.0 * 100 = 75.0, which RoundValue and
            // ToInt32Value turn into the returned int.
            return ToInt32Value(RoundValue((double)active / (double)total * 100.0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public uint NextSequenceId()
        {
            // The post-increment returns the current value and then advances it, so calls yield 0,
            // 1, 2 and so on.
            return this._sequenceId++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI DeployBot(IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.DGNPFEAGAGBJILIGAJBCBIBPOJBMLGNNGIHM bot, IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP pet, bool useSpawnItem = false, int spawnValue = 10)
        {
            // Each deployed bot or pet gets two ids: a virtual id from EPBBNBOKJKEDNENJNOGLJGEELIMEFAJHALFO, which is
            // also written back onto the bot, and an internal id from MNLGAHJMFBABOCHLHJNCEGKLGGPHGDDIINHF, which
            // keys NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG. Both counters start at 0 and are pre-incremented, so the first
            // deployment gets 1 for each.
            int roomId = GetRoomId(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
            this.EPBBNBOKJKEDNENJNOGLJGEELIMEFAJHALFO++;
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = new BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI(0, roomId, this.EPBBNBOKJKEDNENJNOGLJGEELIMEFAJHALFO, this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
            // The bot record is given the same virtual id that the unit was just built with.
            bot.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ = this.EPBBNBOKJKEDNENJNOGLJGEELIMEFAJHALFO;

            int internalId = ++this.MNLGAHJMFBABOCHLHJNCEGKLGGPHGDDIINHF;
            user.BKCENFLOBNFLCNHGOMKALJAMBICHPFOJCBGH = internalId;
            // The key comes straight from the pre-increment, so it differs from every internal id
            // this manager handed out before.
            this.NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG.TryAdd(internalId, user);

            // Spawn fields are set only on request. The unit is flagged, remembers the bot's id,
            // and stores spawnValue, which defaults to 10.
            if (useSpawnItem)
            {
                user.IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM = true;
                user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP = bot.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
                user.GBEGOEHDIAKGFHDJNNCPHKFGGBKDEOFMIGMD = spawnValue;
            }

            KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD model = ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetRoom(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB();
            // The saved position is used only when both coordinates lie strictly inside the
            // model's limits, above 0 and below the two model values. With a limit of 10, x = 9 is
            // kept, while x = 0 or x = 10 falls through to the other placement.
            if (bot.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK > 0 && bot.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ > 0 && bot.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK < model.KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE && bot.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ < model.OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH)
            {
                SetTileLocation(user, bot.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, bot.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, bot.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM);
                user.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(bot.OIIAFFDLOCCFKODCLLEHBIPDDOPHGCBKGFLM, false, true);
            }
            else
            {
                bool placed = false;
                if (useSpawnItem)
                {
                    List<NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> spawnItems = null;
                    // The spawn items are looked up through GetUserInfo on the room with the
                    // BotSpawn key. A null key leaves spawnItems null, and placement falls back.
                    NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA spawnKey = ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetUserInfo(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).KFFHACBGOBJPAPENIBOFICKJLKCBDOABAHPA(NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.BotSpawn);
                    if (spawnKey != null)
                    {
                        // ToList runs the filter once, so the Count and First calls below work on
                        // a fixed list instead of re-querying.
                        spawnItems = ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetUserInfo(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(spawnKey).Where(HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.PPCOOBLFBLICKJOFJPNICGKGIFJOHGHGLOLH ?? (HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.PPCOOBLFBLICKJOFJPNICGKGIFJOHGHGLOLH = new Func<NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, bool>(HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.JDNPLHNOHOOCOMENGKICNKKNOEHJCNIMGCEE))).ToList<NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA>();
                    }
                    // Only the first filtered item is examined. If its dictionary is empty, later
                    // items are not tried and the model fallback is used.
                    if (spawnItems != null && spawnItems.Count > 0 && spawnItems.First<NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA>().LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Keys.Count > 0)
                    {
                        // The unit goes to the first value in that item's dictionary, at the
                        // height GetHeight gives for that tile, and turns to that tile's
                        // PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI value.
                        FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF tile = spawnItems.First<NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA>().LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values.First<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
                        SetTileLocation(user, tile.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), tile.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), GetHeight(tile));
                        user.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(tile.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI, false, true);
                        placed = true;
                    }
                }
                if (!placed)
                {
                    // As the fallback, the unit takes the model's three stored coordinates. It is
                    // then given the model's DGJIILBEADBMMFMIJDGBOHFIGICFNBLEEDJE through the same
                    // call that receives the bot's saved rot above.
                    user.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(model.GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI, model.FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL, model.LJKOPEJIJJPGDNOJKIAMOCJNANECLDHABOLO);
                    user.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(model.DGJIILBEADBMMFMIJDGBOHFIGICFNBLEEDJE, false, true);
                }
            }

            // The bot is attached only after placement, and its
            // MJCLPHHNMPHDCEGHMLDJHLPIAJMJBGKPLKON result is built from the unit's own
            // MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ value.
            user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF = bot;
            user.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF = bot.MJCLPHHNMPHDCEGHMLDJHLPIAJMJBGKPLKON(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
            ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetRoom(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).CHKDCPHHJEBDBAGODGMKNLJDNOFLLLAPJJMK(user, GetTilePoint(user));

            // Pets are counted in BCONGDPDENELKECJGCBFEOOGNMOMFHBMMLJE and take the virtual id of their room unit. Non-pets
            // go through the other initializer with the same id and room.
            if (pet != null)
            {
                // For a pet, that result is initialised in place with the bot's
                // HICMBCEJGILMHIAIJOHKNGLCNHCJFKKMOLAA, which LoadBots sets to the row id, along
                // with the unit and the room.
                user.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF.INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP(bot.HICMBCEJGILMHIAIJOHKNGLCNHCJFKKMOLAA, user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId, user, this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
                user.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI = pet;
                user.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ = user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
                this.BCONGDPDENELKECJGCBFEOOGNMOMFHBMMLJE++;
            }
            else
            {
                // InvokeHandler gets the same values, except that the room id is read through
                // GetRoomId instead of RoomId.
                InvokeHandler(user.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF, bot.HICMBCEJGILMHIAIJOHKNGLCNHCJFKKMOLAA, user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, GetRoomId(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), user, this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
            }

            // The flag is set before the room message is sent, so the unit already carries it when
            // it is announced.
            user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
            // The message wraps a one-element array that holds only this unit.
            this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.MLGMOGDAIIFEOJNEMGFAJLOJGECEACIEIAOJ(new[] { user }), false);
            // KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM is keyed by the pet's id for pets and by the bot's id otherwise. TryAdd
            // leaves an existing entry in place, so a second deployment with the same id is not
            // registered here, but it is still added to NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG and sent to the room.
            this.KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.TryAdd(CheckTile(user) ? user.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL : user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, user);

            // When CheckTile is false, a second message is built from the unit and the bot's
            // ELAILNGMMNIDKCKFEALKPGMCLNDGJAIENHLO value.
            if (!CheckTile(user))
            {
                this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.IFFKJIJDFGGKEAJPPKCJGNBIFDNDCCCANOEI(user, user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.ELAILNGMMNIDKCKFEALKPGMCLNDGJAIENHLO), false);
            }
            // This call runs last, after both dictionaries and the room already hold the unit.
            this.DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG(user, false, null);
            return user;
        }

        /// <summary>
        /// Deploys the room's saved bots from the bots table; a bot with a bots_petdata row is a
        /// pet, its owner's name read from the users table. A bot's own lines are its chat_text
        /// split at '|'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadBots()
        {
            DataTable table;
            // The result is copied into a DataTable and the adapter is disposed before any bot is
            // deployed, so the database connection is not held during deployment.
            using (Quantum.Database.Interfaces.IQueryAdapter dbClient = Quantum.QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                // Both joins are LEFT JOINs. A bot with no bots_petdata or users match still
                // yields a row, and its missing columns come back as DBNull.
                dbClient.SetQuery("SELECT `bots`.*, `pet`.`id` AS `pet_id`, `pet`.`type`, `pet`.`energy`, `pet`.`experience`, `pet`.`plant_state`, `pet`.`breeding_done`, `users`.`username` FROM `bots` LEFT JOIN `bots_petdata` `pet` ON `pet`.`id` = `bots`.`id` LEFT JOIN `users` ON `users`.`id` = `bots`.`user_id` WHERE `bots`.`room_id` = @room");
                // The room id is bound as @room rather than written into the SQL text.
                dbClient.AddParameter("room", this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId);
                table = dbClient.GetTable();
            }

            foreach (DataRow row in table.Rows)
            {
                // The TryParse result is ignored. When ai names no member of the enum, kind keeps
                // the enum's default value.
                Enum.TryParse(Convert.ToString(row["ai"]), true, out IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG kind);
                // The row id goes into both LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO and
                // HICMBCEJGILMHIAIJOHKNGLCNHCJFKKMOLAA. Convert.ToInt32 throws on DBNull, so the
                // integer columns read here must be filled. For chat_text, "hi||bye|" gives two
                // lines, hi and bye, because RemoveEmptyEntries drops the empty pieces.
                var bot = new IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.DGNPFEAGAGBJILIGAJBCBIBPOJBMLGNNGIHM
                {
                    LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = Convert.ToInt32(row["id"]), HICMBCEJGILMHIAIJOHKNGLCNHCJFKKMOLAA = Convert.ToInt32(row["id"]), HNBLAFJJLIOFBHLANDLJGANCMCJNIHLFFGCN = Convert.ToInt32(row["user_id"]),
                    EALPCOOADKCGAFJONMEHJMEAJACLAAPBAIEL = kind, CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH = Convert.ToString(row["name"]), EPCPCEJDFHBLACHOPMBBDOGPJNPCNEDOMPJP = Convert.ToString(row["motto"]),
                    DJKPBJCLLMFBAIGLAOPGFKKHDKMCNIILKOBG = Convert.ToString(row["gender"]), AFJNFGCPAAPHOCDKIFGPHKNEIODEGFFLCJBJ = Convert.ToString(row["look"]),
                    NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK = Convert.ToInt32(row["x"]), JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ = Convert.ToInt32(row["y"]), LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = Convert.ToDouble(row["z"]), OIIAFFDLOCCFKODCLLEHBIPDDOPHGCBKGFLM = Convert.ToInt32(row["rot"]),
                    FBEFJFCPKFGKNOAMAJPJLDAAAINNCPOJDHAL = Convert.ToString(row["walk_mode"]), ONDHBEHCJJPNADDMLCLMPAKGJDKBCBFOAIBG = Convert.ToInt32(row["chat_enabled"]) == 1, CFEBCFOMKANLDFDMFFGOJBBEMHMBFPKFMEIL = Convert.ToInt32(row["chat_seconds"]),
                    LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG = Convert.ToString(row["chat_text"]).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(line => new OGHHDEOKOAKFACPECLLBMDOKIOALOJDBOBJN.LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG { ILPCNFHBAFDDIADLGCACOBADOHDDPHOCJEKC = line }).ToList()
                };
                // A pet is built only when the join found a bots_petdata row. Its id, owner and
                // look are copied from the bot just built.
                IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP pet = row["pet_id"] == DBNull.Value ? null : new IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP
                {
                    NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL = bot.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG = bot.HNBLAFJJLIOFBHLANDLJGANCMCJNIHLFFGCN, LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK = this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId,
                    GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = Convert.ToInt32(row["type"]), KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE = Convert.ToInt32(row["energy"]), Experience = Convert.ToInt32(row["experience"]),
                    PlantState = Convert.ToString(row["plant_state"]), IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB = Convert.ToInt32(row["breeding_done"]) == 1, Look = bot.AFJNFGCPAAPHOCDKIFGPHKNEIODEGFFLCJBJ, OwnerName = Convert.ToString(row["username"])
                };
                // Each row is deployed with the default arguments, so saved bots never use
                // spawn-item placement. They go to their saved position or to the model's
                // fallback.
                DeployBot(bot, pet);
            }
        }

        /// <summary>
        /// The room this manager serves, fixed in the constructor. DeployBot and LoadBots read the
        /// room id from here.
        /// </summary>
        public readonly LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE;

        public ConcurrentDictionary<int, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG;

        public ConcurrentDictionary<int, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM;

        private List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> _userList;

        private DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.EGGCLOKGKAMAJFGPHAMHCGPGOGILJFDIJOHJ GOFLOOJIGNKMHGNMLHDDGDAJJOGDIKIOAHMA;

        /// <summary>
        /// The last virtual id DeployBot handed out, 0 until the first deployment.
        /// </summary>
        private int EPBBNBOKJKEDNENJNOGLJGEELIMEFAJHALFO;

        /// <summary>
        /// The last internal id DeployBot handed out, which is also the latest key added to
        /// NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG.
        /// </summary>
        private int MNLGAHJMFBABOCHLHJNCEGKLGGPHGDDIINHF;

        /// <summary>
        /// While this is below 1, GetActivePercentage returns 0 without scanning.
        /// </summary>
        public int HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE;

        /// <summary>
        /// DeployBot increments this once for each pet it deploys.
        /// </summary>
        public int BCONGDPDENELKECJGCBFEOOGNMOMFHBMMLJE;

        private int _extraCount;

        /// <summary>
        /// The counter behind NextSequenceId, which holds the next value to return.
        /// </summary>
        private uint _sequenceId;

        private uint DMCNAEDCJNLKHPCALOEFGKPBEKOLOBCFOFKP;

        private bool _normalExecutionMode;

        public bool BEICCGFMFEAHOHAMJOCFIFMCPKNLFIGEJPPF;
    }
}
