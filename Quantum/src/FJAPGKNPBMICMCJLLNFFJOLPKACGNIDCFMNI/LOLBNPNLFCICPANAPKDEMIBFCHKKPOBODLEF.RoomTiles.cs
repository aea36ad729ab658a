using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
    {
        /// <summary>
        /// The loaded room the item stands in, or null. A room id of zero or less means the item is
        /// not placed in a room, and the room manager is not asked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD()
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            if (LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK > 0 && HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK, out room))
                return room;
            return null;
        }

        /// <summary>
        /// Sets the countdown the cycle works down before the item acts, and when asked, hands the
        /// item to its room's cycle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(int cycles, bool setUpdate)
        {
            FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = cycles;
            if (setUpdate)
                KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP()
        {
            GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(true, true);
        }

        /// <summary>
        /// Saves the item's state to its items row and shows it to the room. An item with no loaded
        /// room does neither.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(bool inDb, bool inRoom)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
            if (room == null)
                return;

            if (inDb)
            {
                using (Quantum.Database.Interfaces.IQueryAdapter dbClient = Quantum.QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    dbClient.SetQuery("UPDATE `items` SET `extra_data` = @data WHERE `id` = @id LIMIT 1");
                    dbClient.AddParameter("data", HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO ?? string.Empty);
                    dbClient.AddParameter("id", LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    dbClient.RunQuery();
                }
            }

            if (!inRoom)
                return;

            if (GDMCJJFOJCBJHIEDONALLCPFDDJGGIPHPANP())
                room.SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.CMGCMNACLMHJAICPFLFEINGDMGCKMNMACMDA(this, AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ), false);
            else
                room.SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(this, AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GDMCJJFOJCBJHIEDONALLCPFDDJGGIPHPANP()
        {
            return PGEJGHNMNNECNMBHPDJMKGFFCGNOOBGJIPAK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PPPBDNGDDHLAFFIJEBADFENANKEPNMKOLBLI()
        {
            return GDFIACCJOKDJDLEPNBBFMJPIPGIIAJJABLNN;
        }

        /// <summary>
        /// The tiles the item stands on: its own tile first, then the tiles it covers, without their
        /// height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Point> FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP()
        {
            List<Point> points = new List<Point>(1) { AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() };
            if (BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM != null)
            {
                foreach (Quantum.Pathfinding.ThreeDCoord tile in BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM)
                    points.Add(new Point(tile.X, tile.Y));
            }
            return points;
        }

        /// <summary>
        /// The four tiles around the item, in the order behind, front, left, right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Point> JEJLJHKODFFNIGMAFMNFADKLALHLLKKFBJGP()
        {
            return new List<Point> { SquareBehind(), EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME(), SquareLeft(), SquareRight() };
        }

        /// <summary>
        /// The tile the item faces. Rotation 0 faces negative Y, 2 positive X, 4 positive Y and 6
        /// negative X; any other rotation gives the item's own tile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME()
        {
            Point point = AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 0) point.Y--;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 2) point.X++;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 4) point.Y++;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 6) point.X--;
            return point;
        }

        /// <summary>
        /// The tile a user stands on to use the item (the prize machine's, when it is turned): the
        /// one it faces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point COCDDIGPPGDBNEIEOPGAOFIICFDKFEFPNFHF()
        {
            return EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point SquareBehind()
        {
            Point point = AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 0) point.Y++;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 2) point.X--;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 4) point.Y--;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 6) point.X++;
            return point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point SquareLeft()
        {
            Point point = AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 0) point.X--;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 2) point.Y--;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 4) point.X++;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 6) point.Y++;
            return point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point SquareRight()
        {
            Point point = AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 0) point.X++;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 2) point.Y++;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 4) point.X--;
            else if (PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 6) point.Y--;
            return point;
        }

        /// <summary>
        /// The height a user sits or lies at on the item, and the height the next item stacks from
        /// above its Z.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GKONPFHIADCBFGCMMNHMBGGANFHFCMNEGIFO()
        {
            return HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().OIJECIGMGMCIKGCLFHDIBAAKJIOANFMMBCJA;
        }

        /// <summary>The top of the item: its Z plus its height.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD()
        {
            return GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() + GKONPFHIADCBFGCMMNHMBGGANFHFCMNEGIFO();
        }

        /// <summary>
        /// Whether the item is a roller (its furniture's kind is named so in either spelling): the
        /// room item manager's roller pass moves what lies on it, and it may be placed under users.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DIJIHJEBGBABIEFNNKENLMPILLAJCPHPABCK()
        {
            FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction = HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
            return interaction == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Roller || interaction == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ROLLER;
        }

        /// <summary>Sets the room the item stands in, as the room item manager places it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IJMKGFBLDJCHHDKMJPLPEODMLPJEOGLHCJJG(int e)
        {
            LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HNANAKHJBFOKKMABDFENGPDIFDFGMDGCPNGE(int e)
        {
            PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI = e;
        }

        /// <summary>
        /// The item's behaviour handler, made on first use from its definition's kind and then kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB()
        {
            if (GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO == null)
                GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO = MNOHLMPKMCAPLEBJHBANLIDJFJEHCODCGFHG(HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB);
            return GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NANFBCEIBPLJPECFDMCHMGBENANGNIFEEHCI(object list)
        {
            ((List<Quantum.Pathfinding.ThreeDCoord>)list).Clear();
        }

        /// <summary>
        /// The strings in a random order: each draws a key from a range about twice the list's
        /// length and they are sorted by key. The sort is stable, so strings that draw the same key
        /// keep their input order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] IGCPGGPKHHKEEHCIOBIFDAEIMJLACLLLBEHP(string[] items)
        {
            List<KeyValuePair<int, string>> keyed = new List<KeyValuePair<int, string>>(items.Length);
            foreach (string item in items)
                keyed.Add(new KeyValuePair<int, string>(Quantum.QuantumEnvironment.GetRandomNumber(0, items.Length * 2), item));
            return keyed.OrderBy(pair => pair.Key).Select(pair => pair.Value).ToArray();
        }

        /// <summary>A request to stop the item's countdown, set by its handler and cleared when the countdown stops.</summary>
        public bool BMJIHPDCDFAOLIINBOKGGEHLHGKLEGALHPBH;

        /// <summary>The wheel spins only while this is 3.</summary>
        public int IKJDOAIJLHBBPJJOGKLFIKCPIBEAKKPAHFOA;

        /// <summary>The wheel's spin ticks so far; it stops at 8.</summary>
        public int GPDOMCINFIHBKIDNIDAPAFAPEECOFJHOBODG;

        /// <summary>The power-up a freeze tile's thrown ball carries, set as it is thrown.</summary>
        public CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC.FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD;

        /// <summary>The range of a freeze tile's thrown ball.</summary>
        public int OOOGINKABPJCLIJLJGFDGLHJMEEHIIHAMJNK;

        /// <summary>A football's moves left: each tick moves it one tile and takes one off.</summary>
        public int NDIADAGOIIEEIAHEOJKIDBGOHJPJDJGPKNLL;

        /// <summary>
        /// A temporary item the room put down itself (a game's spawn, a command's marker): its
        /// users can't move it, and the room item manager takes all such items up at once.
        /// </summary>
        public bool LBOJJCNPFOADABAHLGGKFNKLEONLDPGBDNLL;

        /// <summary>The rotation a football is moving in.</summary>
        public int IKOCFDDLKKOKFIPCEIICBJNIAGHHNEKAFPOF;

        /// <summary>The avatar that last touched a football.</summary>
        public int EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA;

        /// <summary>The heading a wired mover moves the item in; none until the mover sets one.</summary>
        public FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL.NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI;

        /// <summary>
        /// The item's state read as a number; a state that is not a number reads as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN()
        {
            int value;
            int.TryParse(HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, out value);
            return value;
        }

        /// <summary>Whether the item is locked: a locked game timer is not started.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MMAFKEEGGAFALMNLIHIFCLEDCOCJDJHABHMF()
        {
            return Locked;
        }

        /// <summary>
        /// Gives the item another interaction (a wired effect turns one kind into another). The
        /// definition is shared by every item of its kind, so the item takes its own copy of it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKDLJFMMOJODAMCCCKBKJLDOMGKNINFCOIDB(FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction)
        {
            FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP definition = HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
            if (definition == null || definition.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == interaction)
                return;
            SetBaseItem(definition.WithInteraction(interaction));
        }
    }

    /// <summary>
    /// The tile checks a pressure pad makes when a user steps off it, over the room it stands in:
    /// whether a room user stands on a tile (a plain pad stays pressed while any of its tiles has
    /// one), and whether a tile is free (a bed pad is released as soon as one of its tiles is).
    /// </summary>
    internal sealed class CFBMFBONGDGMKICOCMOMOLMGNGPABFJPJPGG
    {
        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool LAEIOEHNNGNAODBJNEIMJCMDLNFGJJLNGPBJ(Point tile) =>
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP.GetGameMap().AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(tile.X, tile.Y);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool MHNOLCNJALFMMMKCJAFFOBEPFEKNLJMIFOCK(Point tile) =>
            !LAEIOEHNNGNAODBJNEIMJCMDLNFGJJLNGPBJ(tile);
    }
}
