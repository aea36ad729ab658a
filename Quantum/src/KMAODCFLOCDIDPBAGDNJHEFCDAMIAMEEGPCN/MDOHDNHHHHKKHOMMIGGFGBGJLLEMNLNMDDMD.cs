/*
 * Processes a request carrying a string key and an integer action for the sender's current room.
 * The key selects an entry from a manager reached through the static game accessor. The request
 * ends with no reply when the session, user, room or matching entry is missing, or when either
 * check on the entry (by room id or by user id) returns true. Every other request gets exactly one
 * reply, built from the entry, the room and a status number: 5 when the room's timestamp is more
 * than six days from now, otherwise 2 or 4 for action 1, 0 for action 3 after passing the user and
 * room to the entry, and 6 or 3 for any other action.
 */
namespace KMAODCFLOCDIDPBAGDNJHEFCDAMIAMEEGPCN
{

    internal class MDOHDNHHHHKKHOMMIGGFGBGJLLEMNLNMDDMD : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM Packet)
        {
            if (Session == null || Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;

            // The string is read before the integer. Swapping these reads would take each value
            // from the other's position.
            var key = Packet.PopString();
            var action = PopInteger(Packet);
            // The user was checked for null above, so only the room can be missing at this point.
            var room = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(Session)).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();

            if (room == null)
                return;

            // Takes the manager from the game object and looks the key up in it. A null result
            // means there is no entry for that key.
            var roomData = (CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO)LookupByKey(GetManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()), key);

            if (roomData == null)
                return;

            // The room-id check runs first and short-circuits, so the user-id check runs only when
            // it returns false.
            if (HasRoom(roomData, GetRoomId(room)) || roomData.MBKFFOIOEBOPHEJLAOKOJNFGHOCOMOBBMJNK(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(Session)).GetId()))
                return;

            // The current Unix time is truncated to int before the room's stored value is
            // subtracted. The whole-day quotient is then made absolute, so past and future values
            // count alike. For example, a difference of 604800 seconds gives 7, which is over 6
            // and yields status 5. A difference of 600000 seconds gives 6 after truncation and
            // passes on.
            if (Abs(((int)GetTimestamp() - room.KMHBKGCNGAGBHGFIPODOJBMDOCLEKCKENFHF) / 86400) > 6)
            {
                SendComposer(Session, new BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM.GPEMHEAGPGFKJEOCEFJLIEGEMHCJEEDGPGGK(roomData, room, 5));
                return;
            }

            // Action 1 only reports a status and changes nothing.
            if (action == 1)
            {
                // Status is 2 when the room's value, cast to int, is 0, and 4 for any other value.
                var status = (int)room.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() == 0 ? 2 : 4;
                Session.SendMessage(new BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM.GPEMHEAGPGFKJEOCEFJLIEGEMHCJEEDGPGGK(roomData, room, status));
                return;
            }

            if (action == 3)
            {
                // The user id and room id go to the entry before the status-0 reply is built, so
                // the reply reflects that call.
                roomData.NLGOPJNHBDNHNKJGAHBMNJILMDDDLOKHDBIP(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(Session)).GetId(), room.RoomId);
                Session.SendMessage(new BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM.GPEMHEAGPGFKJEOCEFJLIEGEMHCJEEDGPGGK(roomData, room, 0));
                return;
            }

            // Actions other than 1 and 3, including any unknown code, land here. An empty
            // collection from the entry for this room gives status 6; otherwise status 3 is sent
            // below.
            if (roomData.IJPGEKFDILLPOCILHECNCIJFKPDHKHIBCNPC(room).Count == 0)
            {
                SendComposer(Session, new BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM.GPEMHEAGPGFKJEOCEFJLIEGEMHCJEEDGPGGK(roomData, room, 6));
                return;
            }

            SendComposer(Session, new BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM.GPEMHEAGPGFKJEOCEFJLIEGEMHCJEEDGPGGK(roomData, room, 3));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MDOHDNHHHHKKHOMMIGGFGBGJLLEMNLNMDDMD()
        {
            InitializeRuntime();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int PopInteger(object packet)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).HEKDBCMJKIFBPOIJFENHOKFFCPHBKGGPLLGK();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupByKey(object manager, object key)
        {
            return ((CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.KOFMJEIAEMIGKDPCLHICDIBCGMKHLHKPMLIP)manager).OPHMFDIMKFKCCPIHLNHGFHDEFBJDEDCPPIBA((string)key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRoomId(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).RoomId;
        }

        /// <summary>
        /// Wraps the entry's room-id check used in the early return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasRoom(object roomData, int roomId)
        {
            return ((CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO)roomData).JLDHAGKJJFDKPLFCEKHIDPOHHLBFMJLKILOA(roomId);
        }

        /// <summary>
        /// Returned as a double; the caller truncates it to int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetTimestamp()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
        }

        /// <summary>
        /// The argument is a whole-day count far smaller in magnitude than int.MinValue, so
        /// Math.Abs cannot throw OverflowException here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int Abs(int value)
        {
            return System.Math.Abs(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendComposer(object session, object composer)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            // This is the same static call the other handler constructors make.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
