/*
 * Provides the shared lifecycle and messaging for a room-bound game. Concrete games supply player
 * handling, input, and the Update, Begin, Prepare, Reset and Dispose steps. This base owns the
 * int-keyed player map, the ticker and the state. Start builds the ticker once and marks the game
 * Running. Stop tears the ticker down and then either disposes the game during shutdown or
 * notifies the game type's lobby and calls OnStop. Broadcast and SendStatus send messages to the
 * room users found from the player keys, and the lobby is looked up by the game type's string
 * name.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using log4net;

namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{

    /// <summary>
    /// Players must be non-null before Broadcast or SendStatus run, because they read Players.Keys
    /// unchecked, while ReleasePlayers and ReturnPlayersToLobby return early on a null map.
    /// </summary>
    public abstract class EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA
    {
        /// <summary>
        /// Shared by every game instance and assigned in the static constructor at the end of the
        /// class, so it is set before any instance logs.
        /// </summary>
        private static readonly ILog Log;
        public bool Enabled;
        public bool DebugLogging;
        public int Id;
        /// <summary>
        /// A value of zero or below means no room, and the Room getter throws in that case. It is
        /// only written through the write-only RoomId property.
        /// </summary>
        private int roomId;
        public ConcurrentDictionary<int, IFPEOMLGPECBHHDCKDCHDNIEPBGEACHEPKAO> Players;
        /// <summary>
        /// Null before Start and again after Stop; Start treats null as meaning not yet started.
        /// </summary>
        public MPLPKEFOMBMKDPOKHFDCKLHNDCNFENIFAPJB Ticker;
        public EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB GameType;
        public OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK State;

        public abstract bool AddPlayer(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser, EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP data);
        public abstract bool RemovePlayer(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser);
        public abstract void OnPlayerLeft(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser);
        public abstract bool HandleInput(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser, string data);
        public abstract bool CanEnterRoom(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser);
        public abstract void OnStop();
        public abstract void Update();
        public abstract void Begin();
        public abstract void Prepare();
        public abstract void Reset();
        public abstract void Dispose();

        // The names the room, the user and the game events call this game's members by.
        public int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO => Id;
        public OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD => State;
        public EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO => GameType;
        public string LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH() => TypeName;
        public bool LOKOAAILBFPJJJBJPLLDHDGFPJJABOOAHOHH(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser, string data) => HandleInput(roomUser, data);
        public bool MCAJIOBGPINMGDLHGNLLAFJADDLFIDIMDGAP(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser) => RemovePlayer(roomUser);

        public void Start()
        {
            // A second Start while a ticker exists is ignored, so neither the ticker nor the state
            // is replaced.
            if (Ticker != null)
            {
                return;
            }
            Ticker = new MPLPKEFOMBMKDPOKHFDCKLHNDCNFENIFAPJB(this);
            // A ticker is still created for a game whose type is None, but this call on it is
            // skipped; the state becomes Running either way.
            if (GameType != EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB.None)
            {
                Ticker.ENEIFMPOBPKINIOLPBCPDFALADELGFHOEPFN();
            }
            State = OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK.Running;
        }

        /// <summary>
        /// The lookup key is the string from TypeName, not the enum value. The result can be null,
        /// and the callers below check for that.
        /// </summary>
        public GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP GetLobby()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().APPMKBNDKFLHHCKMOGGPGNCCIOIDAMGNNCKP().AFLKOBOOHLIMBHNPNGOKDPDJKNBFEJDMLBJC(TypeName);
        }

        public void Broadcast(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH message)
        {
            // Player keys are resolved to room users through the shared manager. Null entries are
            // skipped so that one missing user does not stop delivery to the rest.
            foreach (KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser in HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().NEPGLIIPOLPNMKEBFGOFEFMLMKPEKANNJHIF(Players.Keys))
            {
                if (roomUser == null)
                {
                    continue;
                }
                roomUser.SendMessage(message);
            }
        }

        /// <summary>
        /// Same fan-out as the overload above but with plain text; SendStatus sends through this
        /// overload.
        /// </summary>
        public void Broadcast(string message)
        {
            foreach (KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser in HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().NEPGLIIPOLPNMKEBFGOFEFMLMKPEKANNJHIF(Players.Keys))
            {
                if (roomUser == null)
                {
                    continue;
                }
                roomUser.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD(message);
            }
        }

        public void ReleasePlayers()
        {
            if (Players == null)
            {
                return;
            }
            // A player whose client is gone, or whose client lacks the component, is skipped;
            // otherwise the component is handed this game instance.
            foreach (IFPEOMLGPECBHHDCKDCHDNIEPBGEACHEPKAO player in Players.Values)
            {
                KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomUser = player.GetClient();
                if (roomUser == null)
                {
                    continue;
                }
                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI component = roomUser.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
                if (component != null)
                {
                    component.CJJMGEJNINDLDKHAAGJNANOJDLAAPBMILFEO(this);
                }
            }
        }

        public void ReturnPlayersToLobby()
        {
            if (Players == null)
            {
                return;
            }
            GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP lobby = GetLobby();
            // If no lobby exists for this game type, the players are left where they are.
            if (lobby == null)
            {
                return;
            }
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().APPMKBNDKFLHHCKMOGGPGNCCIOIDAMGNNCKP().DMAFAFHOFOBBDMMENPFNONEDIJNLNBGFIDCM().NBBLCEBLJAMFKEAFIFJKAIHOHBBPMGDGDONP(lobby, Players.Values);
        }

        public void SendStatus(int value)
        {
            // Character code 5 separates the fields. Example: Id 3, value 1 and two players whose
            // entries are a and b give 17|3·T·1·2·a·b, with · for the separator and T for
            // TypeName. With no players the text ends in a trailing separator.
            string separator = Convert.ToChar(5).ToString();
            Broadcast("17|" + string.Join(separator, new object[] { Id, TypeName, value, Players.Keys.Count }) + separator + string.Join(separator, Players.Values.Select(player => player.BPMGMCPJBKBGOLFEPNBOBDBFDIIEEOKJFLIN())));
        }

        public int RoomId
        {
            set
            {
                roomId = value;
            }
        }

        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP Room
        {
            get
            {
                // An id of zero or below means no room was ever assigned, so the getter throws
                // instead of looking one up.
                if (roomId <= 0)
                {
                    throw new IMAIGIHOCHOFAIAGIKMPGABAGHDBBGGEJKKE("Game don't have room");
                }
                return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            }
        }

        /// <summary>
        /// Subclasses may override this; the base counts only the Running state.
        /// </summary>
        public virtual bool IsRunning
        {
            get
            {
                return State == OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK.Running;
            }
        }

        public void LogError(string message)
        {
            Log.Error(message);
        }

        public void LogDebug(string message)
        {
            // Debug text is written at Info level, and only while DebugLogging is on.
            if (DebugLogging)
            {
                Log.Info(message);
            }
        }

        public string TypeName
        {
            get
            {
                return Games.GameTypeUtility.GameTypeToString(GameType);
            }
        }

        public void Stop()
        {
            // The ticker is stopped and cleared first, so a later Start builds a fresh one.
            Ticker.JLAIHIKMADILBBFLJIJJDLJCLANDEBGDAPEO();
            Ticker = null;
            // During shutdown the game is disposed and both the lobby notice and OnStop are
            // skipped.
            if (Quantum.QuantumEnvironment.ShutdownStarted)
            {
                Dispose();
                return;
            }
            GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP lobby = GetLobby();
            if (lobby != null)
            {
                lobby.CHJPJOIONLCKINKMOMCDOALPEPOPGIACGGMO();
            }
            OnStop();
        }

        static EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA()
        {
            Log = LogManager.GetLogger(typeof(EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA));
        }
    }
}
