/*
 * Tracks one user's mystery box: the box item's id, a box colour and a key colour, kept in the
 * user_mysterybox table. The constructor loads the saved row and raises a pending-update flag.
 * Update later acts on that flag once the session passes its checks. If the items table has no row
 * for the stored id, it creates a new box item, stores its id and gives it to the user. If the box
 * sits in a loaded room, it calls the box's interactor instead. AssignColors, SendKeys and Save
 * pick, push and persist the colours, and GetBoxState reads the box's current state back from the
 * room or the database.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG;
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM;

namespace FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG
{
    public sealed partial class CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI
    {
        /// <summary>
        /// Base id passed to the item factory when Update has to create a new box item; it is set
        /// once in the static constructor.
        /// </summary>
        private static readonly int MysteryBoxBaseId;

        /// <summary>
        /// Owner of this box; Save, SendKeys and the item factory take its id and client from here.
        /// </summary>
        private readonly DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI _user;

        /// <summary>
        /// Id of the box row in the items table; 0 means no box yet. GetBoxState resets it to 0
        /// when that row is gone.
        /// </summary>
        public int ItemId;

        public string BoxColor;

        public string KeyColor;

        /// <summary>
        /// Set by the constructor (only when the feature is enabled), by AssignColors and by
        /// GetBoxState when the item row is missing. Update clears it before its database work, so
        /// a failed attempt is not retried until something sets it again.
        /// </summary>
        private bool _needsUpdate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsKeyMissing()
        {
            // Null and empty both count as missing, so a freshly constructed instance with no
            // saved row reports a missing key.
            return string.IsNullOrEmpty(KeyColor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearKey(bool value)
        {
            // Changes KeyColor in memory only; call Save to persist it.
            KeyColor = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBoxUncolored()
        {
            // True only for a box item that exists (ItemId above 0) but has no colour yet.
            return IsEmpty(BoxColor) && ItemId > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearBox(bool value)
        {
            // Only a true argument empties the colour, and nothing is saved here.
            if (value)
            {
                BoxColor = string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssignColors()
        {
            // Both colours index the same colour array. The box uses an index from that class's
            // own method, and the key uses NextKeyColorIndex.
            BoxColor = KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.HEGGEONIILGDHKAEMEFHANFFKPDKEDDBIDLF[KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.JIAMEDHFDCHFCCMABPPKGENIBMGIIOCIAMIG()];
            KeyColor = KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.HEGGEONIILGDHKAEMEFHANFFKPDKEDDBIDLF[NextKeyColorIndex()];
            // Flags the box for the next Update before the colours are sent and written out.
            _needsUpdate = true;
            SendKeys();
            // Runs even when SendKeys returned early because the feature is off, so the colours
            // are still stored.
            Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendKeys()
        {
            // Every entry point checks this setting. When it is off, nothing is sent, and the
            // constructor never loads or flags the box.
            if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().GetBool("mysterytracker_enabled"))
            {
                return;
            }
            // Users with no connected client get no message; the colours still stay in this
            // instance.
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session = _user.GetClient();
            if (session == null)
            {
                return;
            }
            session.SendMessage(new BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM.HLGBOEPAIGLMHPICAEPDIGFEOPCMBHFHOILE(BoxColor, KeyColor));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session)
        {
            if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().GetBool("mysterytracker_enabled"))
            {
                return;
            }
            if (session == null)
            {
                return;
            }
            if (!_needsUpdate)
            {
                return;
            }
            // The checks run in order: setting, session, pending flag, user eligibility, a session
            // flag, then elapsed time. The first one that fails leaves _needsUpdate set, so a
            // later call can try again.
            if (!IsUserEligible(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
            {
                return;
            }
            if (session.PNNLPOFPLCFKOLBFBLOBEFBJIFFMGNMFMPJI)
            {
                return;
            }
            // Seconds since the user's timestamp, rounded up. Example: now 1000.2 and user time
            // 700.5 gives 299.7, which rounds up to 300. That is not below 300, so the update goes
            // ahead.
            if (Convert.ToInt32(RoundUp(GetTimestamp() - Convert.ToDouble(GetUserTime(GetHabbo(session))))) < 300)
            {
                return;
            }
            // Cleared before the queries, so an exception in the try block does not leave the box
            // pending.
            _needsUpdate = false;
            try
            {
                CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK connection = (CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)GetQueryReactor(GetDatabase());
                DataRow dataRow;
                try
                {
                    // ItemId is an int, so concatenating it into the query yields only digits.
                    connection.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE((string)Concat((object)"SELECT id, room_id FROM items WHERE id='", (object)ItemId, (object)"' LIMIT 1"));
                    dataRow = (DataRow)GetRow((object)connection);
                }
                finally
                {
                    // The connection is disposed before the row is used, so everything below works
                    // on the detached DataRow.
                    if (connection != null)
                    {
                        Dispose((object)connection);
                    }
                }
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)null;
                if (dataRow == null)
                {
                    // No items row exists for ItemId, either because it is 0 or because the item
                    // was removed, so a new box item is created for _user.
                    item = JKDMACMGADLNJDHFKAJEHFHPFDKGOCIHGLAA.JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(MysteryBoxBaseId, 0, GetUserId((object)_user), "0");
                    if (item == null)
                    {
                        // The factory returned null, so ItemId and the saved row stay unchanged
                        // and the user only gets a notification.
                        SendNotification((object)session, (object)"unexpected error generating box");
                    }
                    else
                    {
                        ItemId = item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
                        // The new id is saved before anything is sent, so a reload finds this box
                        // rather than creating another one.
                        Save();
                        // Added to the inventory of the session's user; GetInventory and
                        // AddToInventory are thin wrappers over that user's inventory.
                        AddToInventory(GetInventory((object)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), (object)item);
                        session.SendMessage(new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI(item));
                        // Records the new item id under the FURNI kind for the session's user.
                        ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().ONDKMGLIDMKEGCFAAAHOOHFLLMGBIAMOOILL().AddValues(GetUserId((object)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), MIEIHLJDIKKCEINBDNFAGFOJDCFNPDADEIPA.KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN.FURNI, new int[1]
						{
							item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO
						});
                        // Shows a pop-up telling the user they received a mystery box and how to
                        // activate and open it.
                        SendComposer((object)session, (object)new LLLABHGKGKFCHJDGFPAJHDAKPJFOJFCKHKOO.ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM("", "<b><font color =\"#c40404\">¡Has recibido una Caja Misteriosa!</font></b><br><br><b>Para activar tu caja y recibir una llave,</b> necesitarás completar los Retos del Calendario de Adviento (ícono de Retos) Luego de activarla, necesitarás a un amig@ que tenga una Llave del mismo color para abrirla.<br><br>También puedes ayudar a un amig@ a abrir su caja misteriosa con tu Llave.<br>", "box_notification", "Enterado", "event:noevent"));
                    }
                }
                else
                {
                    // The box already exists. It is acted on only when room_id is above 0 and that
                    // room is loaded. A box with room_id 0 gets no further handling here.
                    if (Convert.ToInt32(GetColumn((object)dataRow, (object)"room_id")) > 0)
                    {
                        LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = default(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP);
                        if (((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(ToInt(GetColumn((object)dataRow, (object)"room_id")), out room))
                        {
                            // Looks up the live room item by the id column of the fetched row.
                            item = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetRoomItem(GetRoomItemManager((object)room), ToInt(GetColumn((object)dataRow, (object)"id")));
                            if (item != null)
                            {
                                ((MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC)GetInteractor((object)item)).DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(session, item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The user sees a generic message while the full exception text goes to the error
                // log.
                session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("unexpected error updating box");
                LogError((object)("Fail while updating user mysterybox (component) " + ex.ToString()));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD GetBoxState()
        {
            // ItemId of 0 or less means there is no box to inspect.
            if (ItemId <= 0)
            {
                return KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.INVALID_DATA;
            }
            int roomId = 0;
            string m = "0";
            CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK connection = (CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)GetQueryReactor(GetDatabase());
            try
            {
                SetQuery((object)connection, Concat((object)"SELECT room_id,extra_data FROM items WHERE id='", (object)ItemId, (object)"' LIMIT 1"));
                DataRow dataRow = (DataRow)GetRow((object)connection);
                if (dataRow == null)
                {
                    // The box item was deleted, so the id is dropped and _needsUpdate is raised;
                    // Update will then create a replacement item.
                    ItemId = 0;
                    _needsUpdate = true;
                    return KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.INVALID_DATA;
                }
                roomId = ToInt(dataRow["room_id"]);
                // The stored extra_data is the fallback value. It is overridden below when the box
                // is found in a loaded room.
                m = GetColumn((object)dataRow, (object)"extra_data").ToString();
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            if (roomId > 0)
            {
                LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
                // The room is only looked up, not loaded. If it is not in memory, the database
                // value read above is used.
                if (((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out room))
                {
                    LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetRoomItem(GetRoomItemManager((object)room), ItemId);
                    if (item != null)
                    {
                        // The loaded room item's value takes precedence over the stored column.
                        m = item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO;
                    }
                }
            }
            // The chosen extra_data string is turned into the returned state value by the colour
            // class.
            return KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.BDDHKMEADJHGHPOPPOLIJDBFHJDLAIBGNOLK(m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
            // Nothing is written while either colour is null. Empty strings are still saved.
            if (BoxColor == null)
            {
                return;
            }
            if (KeyColor == null)
            {
                return;
            }
            CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK connection = ((DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO)GetDatabase()).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
            try
            {
                // User id and item id are concatenated as integers, while both colours are bound
                // through the @boxcolor and @keycolor parameters.
                connection.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE((string)ConcatAll((object)new object[5]
				{
					"REPLACE INTO user_mysterybox (user_id,item_id,box_color,key_color) VALUES (",
					_user.GetId(),
					",",
					ItemId,
					",@boxcolor,@keycolor)"
				}));
                connection.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("boxcolor", BoxColor);
                connection.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("keycolor", KeyColor);
                // Executes the statement. The finally block below disposes the connection even if
                // the statement throws.
                RunQuery((object)connection);
            }
            finally
            {
                if (connection != null)
                {
                    Dispose((object)connection);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI(DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user)
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            atq((object)this);
            _user = user;
            BoxColor = string.Empty;
            KeyColor = string.Empty;
            // When the feature is off, the instance keeps ItemId 0 and empty colours, and
            // _needsUpdate stays false.
            if (!IsSettingEnabled(GetSettings(), (object)"mysterytracker_enabled"))
            {
                return;
            }
            CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK connection = (CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)GetQueryReactor(GetDatabase());
            try
            {
                DataRow dataRow;
                // Only the first row for this user is read.
                connection.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE((string)Concat((object)"SELECT * FROM user_mysterybox WHERE user_id='", (object)user.GetId(), (object)"' LIMIT 1"));
                dataRow = connection.KFNPLFECDGFFFIKJLBNLGINBFMKOPNJMHCOO();
                // With no saved row, the colours stay empty and ItemId stays 0. _needsUpdate is
                // still set below, so Update will create a box.
                if (dataRow != null)
                {
                    ItemId = Convert.ToInt32(dataRow["item_id"]);
                    // Convert.ToString turns a database null into an empty string, so the colours
                    // are not set to null here.
                    BoxColor = (string)ToStringValue(GetColumn((object)dataRow, (object)"box_color"));
                    KeyColor = (string)ToStringValue(dataRow["key_color"]);
                }
            }
            finally
            {
                if (connection != null)
                {
                    Dispose((object)connection);
                }
            }
            // Every enabled load marks the box for the next Update call.
            _needsUpdate = true;
        }
        /// <summary>
        /// The per-instance hook the constructor calls; the mystery box needs nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void atq(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            // Set once per type, before any instance is built.
            MysteryBoxBaseId = 4797;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmpty(object e)
        {
            // Throws InvalidCastException for any non-string argument; null and empty both give
            // true.
            return string.IsNullOrEmpty((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextKeyColorIndex()
        {
            return KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.LFLKBJHILBPCKCEGLIGNDOBADHGDIILKHBCB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsUserEligible(object e)
        {
            // Eligibility is decided entirely by the user object's own method.
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).HAIJKAFFFGBAOPPLPCCFFEOLMFCJFHKEAALN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetTimestamp()
        {
            // Update subtracts the user's time from this value, so both are taken to be in the
            // same units.
            return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object e)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetUserTime(object e)
        {
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).GPOGFECBFIOCDAGBCKKIAIOINJBIIJDFPJBH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundUp(double e)
        {
            // Rounds toward positive infinity, so any fractional part counts as a full unit in the
            // 300 threshold.
            return Math.Ceiling(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabase()
        {
            return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQueryReactor(object e)
        {
            // Each call obtains a fresh connection, and every caller disposes it in a finally
            // block.
            return ((DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO)e).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object e, object m, object o)
        {
            // string.Concat treats a null argument as an empty string.
            return string.Concat(e, m, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRow(object e)
        {
            return ((DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)e).KFNPLFECDGFFFIKJLBNLGINBFMKOPNJMHCOO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Dispose(object e)
        {
            ((IDisposable)e).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserId(object e)
        {
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).GetId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendNotification(object e, object m)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO((string)m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInventory(object e)
        {
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddToInventory(object e, object m)
        {
            // The inventory's boolean result is returned, but Update ignores it.
            return ((AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK)e).IPDONLPGBJIJPKLKLDJFJOPJAJNAMOABOMNG((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendComposer(object e, object m)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).SendMessage((IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object e, object m)
        {
            // Indexing by a column name the row lacks throws ArgumentException.
            return ((DataRow)e)[(string)m];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object e)
        {
            // Convert.ToInt32 throws for non-numeric strings and returns 0 for null.
            return Convert.ToInt32(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomItemManager(object e)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomItem(object e, int m)
        {
            // Returns null when the room holds no item with that id; both callers check for null
            // before using the result.
            return ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)e).ILGPIICGENCMKLJBMFMFJJGPNONHADGCNEIA(m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInteractor(object e)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object e)
        {
            AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.LDIFNPKENCAHDBLCKKIECJFCIPDNFMDBMGEF((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQuery(object e, object m)
        {
            ((DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)e).IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE((string)m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatAll(object e)
        {
            // Concatenates the element strings in order, as used to build Save's REPLACE
            // statement.
            return string.Concat((object[])e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunQuery(object e)
        {
            ((CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)e).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettings()
        {
            return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSettingEnabled(object e, object m)
        {
            // Reads the named flag as a boolean from the server settings.
            return ((Quantum.Core.ServerSettings)e).GetBool((string)m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringValue(object e)
        {
            // Convert.ToString returns an empty string for DBNull, which the constructor relies on
            // to keep the colours non-null.
            return Convert.ToString(e);
        }
    }
}
