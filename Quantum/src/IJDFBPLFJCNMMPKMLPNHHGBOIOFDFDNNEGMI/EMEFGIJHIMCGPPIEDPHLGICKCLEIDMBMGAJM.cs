/*
 * Handles a room-entry request: a session whose user already has a current room, but no room user
 * in it yet, is admitted and then brought up to date. The instance method checks the user, the
 * room and that no room user exists for the user id, and asks the room user manager to admit the
 * session. Only then does it send room composers and raw web messages, fire the entry trigger,
 * update quests and achievements, and insert a visit row into the database. The static helpers
 * below each cast an object argument to one concrete type and make a single call, so the main
 * method casts their results back.
 */
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using System;
using System.Runtime.CompilerServices;
using EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using ODICJGAAHFBNBHLKLNCJONALCPPLBDDIKNII;
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using IJDFBPLFJCNMMPKMLPNHHGBOIOFDFDNNEGMI;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID;

namespace IJDFBPLFJCNMMPKMLPNHHGBOIOFDFDNNEGMI
{
    internal partial class EMEFGIJHIMCGPPIEDPHLGICKCLEIDMBMGAJM : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        /// <summary>
        /// Every early return comes before anything is sent or written, so a rejected request
        /// leaves no partial state on the client. After admission the order is fixed: room
        /// composers, then the entry trigger, then quest and web updates, then the visit insert,
        /// then the non-owner rewards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // GetHabbo is called again for the cast below, so both calls must return the same user
            // for the later checks to be consistent.
            if (GetHabbo(session) == null)
                return;

            // A null current room means the session has no room to enter, and the request is
            // dropped.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetCurrentRoom(GetHabbo(session));
            if (room == null)
                return;

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session);

            // A room user already registered under this user id means the entry has already run;
            // returning here stops a repeated packet from sending the room data twice or adding a
            // second room user.
            if (GetRoomUserByHabbo(room.GetRoomUserManager(), habbo.GetId()) != null)
                return;

            // When the room user manager refuses the session, the method returns before the entry
            // task or any message is touched.
            if (!room.GetRoomUserManager().MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI(session))
                return;

            // The entry task is optional; when the user has none, the call with true is skipped.
            CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE entryTask = habbo.GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK();
            if (entryTask != null)
                entryTask.JBEIPNIADAFEJNDBHBGJHHCHDNFPNFBABFMF(true);

            // The first composer carries the room object and goes out before the model-name
            // composer below. Both go through the same session send method that SendComposer
            // wraps.
            SendComposer(session, new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.HAKHFONINKMOCEADLFDDCMLNMBLGJGECMOLF(room));
            session.IIHAOGHEJEKHCANEHLEFLJBPFHDDIEAFJBMB(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.CLDAAMFPLNCAPDENBCJNHBHHEODHEHKLJEKJ((string)GetModelName(room), room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
            NotifyRoomEntered(session);

            // The trigger handler comes from an out parameter and is used only when the call
            // returns true; TriggerRoomEvent's bool result is discarded.
            FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA room_enter;
            if (habbo.NCKINFOKLLLLIEAEENCEPCACMBJGPHFJGPOP(out room_enter))
                TriggerRoomEvent(room_enter, session, "RE_ROOM_ENTER");

            room.ENGCCLHDCKKLPKFKAJDGBHALKHMIIKKGCPCH(session);

            // Four cases: quest id above 0 with the room flag false applies the quest to the
            // session. When the flag is true, the message with false is sent whatever the quest
            // id. When the quest id is 0 or less and the flag is false, nothing is sent.
            if (habbo.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetQuestId() > 0 && !room.PKHHEHELOBAFEHEIBOGFIAAMAGFIPIPOBHIA())
            {
                ApplyToSession(((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG(), session, GetEntityId(habbo.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA()));
            }
            else if (room.PKHHEHELOBAFEHEIBOGFIAAMAGFIPIPOBHIA())
            {
                session.SendMessage(new ODICJGAAHFBNBHLKLNCJONALCPPLBDDIKNII.JMFHICPPENLMHHIFEFJHOKHHJALOLFOAKHDP(false));
            }

            // Progress for the ExploreRoomCategory quest uses the room's category value, the same
            // call that GetRoomCategory wraps for the owner's progress below.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.ExploreRoomCategory, room.DCHILFGDPMCEGAFJCLLIJMAHKKJHMLBOBJCO(), "");

            // The client lookup uses the room's owner id; quest progress for the owner is recorded
            // only when that lookup returns a client.
            JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN ownerSession = (JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetClientByUserId(GetClientManager(GetGame()), room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG);
            if (ownerSession != null)
                ((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)GetQuestManager(GetGame())).LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(ownerSession, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.RoomOwnerVisited, GetRoomCategory(room), "");

            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetRoomUserManager(room)).BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK((string)GetUsername(habbo));
            // The room settings object is cast to RoomPromotion before being handed to the
            // composer with the room.
            session.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.NAEFEENJJDNKAHGHGNCMCHLALAGAGLBJNECD(room, (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.RoomPromotion)GetRoomSettings(room)));

            session.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.BCJACFLADJMGEPPCOHECAHCBFAKJEFGEAIGJ(GetRoomId(room), room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false)));
            // The third argument is the enum value's name, converted to bool by EnumToBool through
            // HasSetting.
            session.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.MDPJCDMOEDOCANOIMHHIIPEMGJCCPKCFNGPK(room.AAEFBCCNCLADPIBKJGCBPDOEHIDMNAPCIBMG, room.BPKBNJBNKOEAEGHOHGFNKFEHMOIEFPFCNLIM, HasSetting(room.LOPOFGHDBEMEJGAPNMJNHOPIFMMOKCOGIFND.ToString())));

            // The mute message is sent only when the expiry is non-zero and still ahead of now.
            // Each value is truncated to int before subtracting: expiry 1000.0 and now 940.7 give
            // 1000 - 940 = 60 seconds.
            if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() < GetMuteExpiry(habbo) && habbo.LENMOODFBLJCCOAPHHHLLDMAHKFMAFDEAJLG() != 0.0)
                session.IIHAOGHEJEKHCANEHLEFLJBPFHDDIEAFJBMB(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO((int)habbo.LENMOODFBLJCCOAPHHHLLDMAHKFMAFDEAJLG() - (int)GetUnixTimestamp()));

            // The user flag is cleared before the web message is sent, so the message goes out
            // once for each time the flag was set.
            if (habbo.AIPMCFEFDCFCNPGJGOAHMKMHPMBMFICGANNO() && room.GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().IELEDEMELHDFNNOMHEOEAHAOADMCBGGJILEE(":expwalking"))
            {
                SetHabboFlag(habbo, false);
                SendWebMessage(session, "33|d");
            }

            // Everything in this block writes raw web messages and runs only when the web-client
            // check on the user is true.
            if (IsWebClientEnabled(habbo))
            {
                // Sent when the user's home room equals the room's id field passed to the
                // model-name composer.
                if (GetHomeRoom(habbo) == room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
                    SendWebMessage(session, "66|");

                // A set flag is cleared whenever a non-owner enters. It is set again only by the
                // branch below, which needs an owner entering a room other than their home room.
                if (habbo.LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.NEOBNIJFJFGDHFJAPABNCBOMGABHAGKFOCLP && room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != habbo.GetId())
                {
                    habbo.LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.NEOBNIJFJFGDHFJAPABNCBOMGABHAGKFOCLP = false;
                    session.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("35|2;-1");
                }
                else if (!habbo.LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.NEOBNIJFJFGDHFJAPABNCBOMGABHAGKFOCLP && room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG == habbo.GetId() && GetRoomId(room) != GetHomeRoom(habbo))
                {
                    // Elapsed seconds since the room's timestamp field, rounded up: now 10000.2
                    // and stamp 9800 give 200.2, then 201, which is below 300 and passes.
                    if (ToInt32(Math.Ceiling(GetUnixTimestamp() - ToDouble(room.KMHBKGCNGAGBHGFIPODOJBMDOCLEKCKENFHF))) < 300)
                    {
                        // Both the flag and its web message also depend on the bcpanel_enabled
                        // server setting; with it off nothing changes here.
                        if (((Quantum.Core.ServerSettings)GetSettings()).GetBool("bcpanel_enabled"))
                        {
                            habbo.LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.NEOBNIJFJFGDHFJAPABNCBOMGABHAGKFOCLP = true;
                            session.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("35|0;-1");
                        }
                    }

                    // Independent of the 300-second check: the help bubble is sent when the user's
                    // last-tip timestamp is under 3600 seconds old. For example, now 5000 and last
                    // tip 2000 give 3000 and send it.
                    if (ToInt32(Ceiling(GetUnixTimestamp() - Convert.ToDouble(GetLastTipTimestamp(habbo)))) < 3600)
                        session.IIHAOGHEJEKHCANEHLEFLJBPFHDDIEAFJBMB(new BELNJHICDOMNCGOKBFHCGBFCMEMOPMFIPALF.EHLGJMJBJCHBGLEJCKOHIPGDNKCOIJGDNAHL($"helpBubble/add/CHAT_HISTORY_BUTTON/Cuando quieras cambiar los ajustes de tu sala, despliega este panel y pulsa el botón 'Ajustes'"));
                }
            }

            // The query reactor is released in the finally block, so it is disposed even when the
            // insert throws.
            BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)GetQueryReactor(GetDatabase());
            try
            {
                // The row records the entry time as a Unix timestamp with exit_timestamp 0, plus
                // the hour and minute of local time.
                RunQuery(dbClient, ConcatValues(new object[] { "INSERT INTO user_roomvisits (user_id,room_id,entry_timestamp,exit_timestamp,hour,minute) VALUES ('", GetUserId(habbo), "','", GetRoomId(room), "','", HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp(), "','0','", GetNow().Hour, "','", DateTime.Now.Minute, "');" }));
            }
            finally
            {
                if (dbClient != null)
                    DisposeObject(dbClient);
            }

            // Room owners entering their own room get neither the social-visit quest progress nor
            // the ACH_RoomEntry increment of 1.
            if (room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != habbo.GetId())
            {
                ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().IBKJGFOGKPEIFPPPGJDCDGNHIKHPADOPBHCD(session);
                ((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)GetQuestManager(GetGame())).LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.SocialVisit, 0, "");
                ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, "ACH_RoomEntry", 1, false);
            }

            // A random number is drawn on every entry before the user flag is checked. Only a
            // result of exactly 2, together with the flag, sends the web message.
            if (RandomNumber(0, 3) == 2 && habbo.PBKPNNGCLCBIAHDLHNLECEDJDKJJFMLIAFOP)
                session.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("65|3");
        }

        /// <summary>
        /// The constructor calls a static method on another class and then gdw, whose body is
        /// empty, so construction sets no fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EMEFGIJHIMCGPPIEDPHLGICKCLEIDMBMGAJM()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            gdw(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            // Returns the session's user as object; the main method treats null as a session
            // without a user.
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object habbo)
        {
            // Returns the user's current room, or whatever the call yields, unconverted.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUserByHabbo(object roomUserManager, int userId)
        {
            // Looks up a room user by user id; a non-null result stops the entry.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)roomUserManager).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId);
        }

        /// <summary>
        /// The composer is cast to the message base type, so passing anything else throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendComposer(object session, object composer)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).IIHAOGHEJEKHCANEHLEFLJBPFHDDIEAFJBMB((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGameMap(object room)
        {
            // Returns the room's game map as object.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetGameMap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModelName(object room)
        {
            // The map's model keeps no name; it is built from the room's model_name.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA;
        }

        /// <summary>
        /// Tells the session it has entered the room; the main method calls it right after the two
        /// room composers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyRoomEntered(object session)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNFJJIBLFEEJNDFMHAODAGCONMIAAFELAMNK();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TriggerRoomEvent(object handler, object session, object eventName)
        {
            // Casts the event name to string and returns the handler's bool result.
            return ((FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA)handler).LOKOAAILBFPJJJBJPLLDHDGFPJJABOOAHOHH((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session, (string)eventName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            // Every game-level lookup in this class starts from this static accessor.
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEntityId(object entity)
        {
            // Expects the user-statistics object, not the user, and returns its quest id.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics)entity).GetQuestId();
        }

        /// <summary>
        /// Applies the quest with the given id to the session through the quest manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyToSession(object questManager, object session, int id)
        {
            ((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)questManager).HLDAKEAPIMNBFLDLDJAKMPNBJDEPICGACDLN((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session, id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClientManager(object game)
        {
            // Returns the game's client manager as object.
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClientByUserId(object clientManager, int userId)
        {
            // Finds a connected client by user id; the caller checks the result for null.
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO)clientManager).EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQuestManager(object game)
        {
            // Returns the game's quest manager, the same member the main method also reaches
            // directly.
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRoomCategory(object room)
        {
            // Returns the room's category id used for quest progress.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).DCHILFGDPMCEGAFJCLLIJMAHKKJHMLBOBJCO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUserManager(object room)
        {
            // Same call as room.GetRoomUserManager(), returned as object.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUsername(object habbo)
        {
            // Returns the user's name, which the caller casts to string.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomSettings(object room)
        {
            // Casts the room to a different room type than the other helpers before reading its
            // settings.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI)room).KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRoomId(object room)
        {
            // The room id used for the visit row, the home-room comparison and a composer.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).RoomId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasSetting(object value)
        {
            // Converts a string to bool through the static EnumToBool.
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.EnumToBool((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMuteExpiry(object habbo)
        {
            // Returns the mute expiry as a Unix timestamp; 0.0 is handled by the caller as no
            // mute.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).LENMOODFBLJCCOAPHHHLLDMAHKFMAFDEAJLG();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetUnixTimestamp()
        {
            // All elapsed-time checks above compare against this value.
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHabboFlag(object habbo, bool value)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).CMJICNNANMBPCOBCAPMNNDHGCOHIDHCGHBHD(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendWebMessage(object session, object message)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWebClientEnabled(object habbo)
        {
            // Gates the whole web-message block in the main method.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).HAIJKAFFFGBAOPPLPCCFFEOLMFCJFHKEAALN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHomeRoom(object habbo)
        {
            // Returns the user's home room id, compared with two different room fields above.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).MBDNCNDMNGNOKDAKLCKCKNGKDMNPKJCIAFOB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(int value)
        {
            // The int to double conversion is exact, so the elapsed-time subtraction loses
            // nothing.
            return Convert.ToDouble(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(double value)
        {
            // Convert.ToInt32 rounds to the nearest integer, halves to even, and throws
            // OverflowException outside the int range. After Ceiling its input is already whole.
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettings()
        {
            // Returns the settings manager, cast to ServerSettings by the caller.
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetLastTipTimestamp(object habbo)
        {
            // Returns the last-tip timestamp used for the 3600-second window.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GPOGFECBFIOCDAGBCKKIAIOINJBIIJDFPJBH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Ceiling(double value)
        {
            // Rounds up, so any fraction of a second counts as a full second.
            return Math.Ceiling(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabase()
        {
            // Returns the database manager as object.
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQueryReactor(object database)
        {
            // Returns a query reactor that the caller must dispose.
            return ((LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO)database).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserId(object habbo)
        {
            // Same value as habbo.GetId(), used for the visit row.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetNow()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatValues(object values)
        {
            // string.Concat turns null elements into empty strings; an argument that is not an
            // object array throws InvalidCastException.
            return string.Concat((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunQuery(object dbClient, object query)
        {
            ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)dbClient).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA((string)query);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((System.IDisposable)value).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int RandomNumber(int min, int max)
        {
            // The bounds 0 and 3 are passed on unchanged.
            return Quantum.Core.Util.RandomUtil.NextInclusive(min, max);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void gdw(object instance)
        {
        }
    }
}
