/*
 * Holds the server's managers and drives them from one background loop. The constructor builds
 * most of them, takes two from QuantumEnvironment and adds a permission manager. StartGameLoop
 * then runs a set-up call on five of them on the caller's thread before starting a thread that
 * runs GameCycle. GameCycle polls six of them on every pass until StopGameLoop clears
 * _cycleActive, the flag that both threads share. UpdateState and ResendState broadcast through
 * the client manager only while that flag is set, and the helper-process pair starts and kills one
 * external program.
 */
using System;
using System.Runtime.CompilerServices;

namespace EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO
{
    public partial class Game
    {
        /// <summary>
        /// Assigned once in the static constructor, after the call that comes before it there.
        /// </summary>
        private static readonly log4net.ILog Log;

        /// <summary>
        /// Set to true by StartGameLoop just before the thread starts, and read at the top of every
        /// GameCycle pass and by UpdateState and ResendState. Clearing it does not interrupt a
        /// pass: the loop leaves only after the current pass and its sleep have finished.
        /// </summary>
        private bool _cycleActive;
        /// <summary>
        /// Thread.Sleep takes milliseconds, so this is the gap after each pass, not a fixed period.
        /// If a pass takes 120 ms, passes start about 620 ms apart.
        /// </summary>
        private readonly int _cycleSleepTime;
        /// <summary>
        /// Unlike most modules, this one and _module02 are fetched from QuantumEnvironment rather
        /// than created here. GetPacketManager and GetClientManager hand back whatever the
        /// environment returned at construction time.
        /// </summary>
        private readonly JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI _module01;
        private readonly KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO _module02;
        private readonly ALPLCNIFFOGOKIPLKBIGJJGMEDFFMLDKNMMG.BEHBCFJPBOMEKFNHJPEDBEPIHAKNBJMCGOPF _module03;
        private readonly IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN _module04;
        private readonly CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ.AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC _module05;
        private readonly FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.AKLJFGNLGHKHDLIIOPIKLIAMJOEDPAMOGDCN _module06;
        private readonly HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD _module07;
        private readonly LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK _module08;
        private readonly ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FFKJIICICBDPHFNOJOGKCKDHJNAKCBMDDEGL _module09;
        private readonly JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM _module10;
        private readonly HEHMMBOJJBPCBBAOHBFMLEIGBGBOPCFOMGAN.LJHCFNHFIBCGICMACGOAKHBIKKGMMOPAOAOE _module11;
        private readonly CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.HHPOCOHDJCJMOABJCIFPHKNHFJHLALLLCCEO _module12;
        private readonly FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM _module13;
        private readonly LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM.IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP _module14;
        private readonly MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL _module15;
        private readonly EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO _module16;
        private readonly ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD _module17;
        private readonly KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO _module18;
        private readonly GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.IDGAOKAHIGFIEAFCDOEHLBJBCFGCLPBJILBH _module19;
        private readonly BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.PBIMPEMJPOCPJBHCJOEGINJLDMOMEPDJLLKI _module20;
        private readonly FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.DAMJIENIPJGPIMJOKOLHBBAFCAOKGJMLIJCL _module21;
        private readonly BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.AKGMFFJCEIFENPHPKNJDAPOCLEFLFHOLIMJA _module22;
        private readonly BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.EPINMOJJBGBBIOMOOLIMPBLBILFOHCMPEHIB _module23;
        private readonly NNDONOOBAPOMIHFCBAAPHBKEFKFLKMIFALFE.BIIODNHAFAHKNJDIHODCMPGHHLFAJABAFFBE _module24;
        private readonly AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP _module25;
        private readonly AHFOMNBKBMHCMHNIBMHLGBJAJGDCBIIAFHEC.ADKOBDJKMLJFJGCKKCGDIMGCKLDKGIAIHALB _module26;
        private readonly COLGBINLMLLEBFHOKCBJBJONOKOFJNNNNILH.OLDKCHPFIDECMACNDJJAAJBHIPPCAHMCPGEH _module27;
        private readonly OKGNBIFCFJCJJEHGBFAONDNHHKIBIKNACKFM.DLFHEFMNKLBPMJEPPFAFMMJDNLGCCDFIPNKJ _module28;
        private readonly AKOKENLLEIAHLKNILMEFOICLFMNAKJJFKDHP.IBKGBKPJNIOAGFHNFBNCKLJPFJGGFFONEHEO _module29;
        private readonly CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.KOFMJEIAEMIGKDPCLHICDIBCGMKHLHKPMLIP _module30;
        private readonly HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA _module31;
        private readonly JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO _module32;
        private readonly FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.PKAEFNHCFFNGABJBJFHJDFAFIMMIPDAHMBLD _module33;
        private readonly FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.MIEIHLJDIKKCEINBDNFAGFOJDCFNPDADEIPA _module34;
        /// <summary>
        /// This field and _module36 are not readonly, unlike the other modules, so their getters
        /// return the current value rather than one fixed at construction.
        /// </summary>
        private HGIDKNDPLALGCLMOGLBEBLFNNDLOBAMCIBMP.HLPGDDLNLHIEKOLAMLIAFAGJJIFHGAOAKLJM _module35;
        private FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK.AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK _module36;
        private readonly Quantum.HabboHotel.Users.Permissions.PermissionManager _permissionManager;
        /// <summary>
        /// Stays null until the first UpdateState call made while the loop is active. Until then
        /// GetStateTracker returns null and ResendState sends nothing.
        /// </summary>
        private NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG.ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE _stateTracker;
        /// <summary>
        /// Null until StartHelperProcess is first called, and kept after that even when the program
        /// exits or is killed.
        /// </summary>
        private System.Diagnostics.Process _helperProcess;
        /// <summary>
        /// Created with a plain Thread constructor, which makes it a foreground thread, so the
        /// process keeps running until GameCycle returns after StopGameLoop.
        /// </summary>
        private System.Threading.Thread _cycleThread;

        /// <summary>
        /// Runs once, before the first use of Game, and makes its call before the logger is
        /// fetched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Game()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            // The logger is taken by a fixed name string rather than by type, so log output is
            // filed under that name.
            Log = log4net.LogManager.GetLogger("EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO");
        }

        /// <summary>
        /// Creates every module before StartGameLoop runs their start-up calls. The packet manager
        /// and the client manager are the environment's, made before the listeners open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Game()
        {
            // A pause of half a second between passes of the game loop.
            _cycleSleepTime = 500;
            _module01 = Quantum.QuantumEnvironment.GetPacketManager();
            _module02 = Quantum.QuantumEnvironment.GetClientManager();
            // The remaining modules are built with parameterless constructors in field order. An
            // exception from any of them aborts the whole Game construction, and nothing is
            // started.
            _module03 = new ALPLCNIFFOGOKIPLKBIGJJGMEDFFMLDKNMMG.BEHBCFJPBOMEKFNHJPEDBEPIHAKNBJMCGOPF();
            _module04 = new IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN();
            _module05 = new CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ.AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC();
            _module06 = new FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.AKLJFGNLGHKHDLIIOPIKLIAMJOEDPAMOGDCN();
            _module07 = new HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD();
            _module08 = new LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK();
            _module09 = new ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FFKJIICICBDPHFNOJOGKCKDHJNAKCBMDDEGL();
            _module10 = new JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM();
            _module11 = new HEHMMBOJJBPCBBAOHBFMLEIGBGBOPCFOMGAN.LJHCFNHFIBCGICMACGOAKHBIKKGMMOPAOAOE();
            _module12 = new CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.HHPOCOHDJCJMOABJCIFPHKNHFJHLALLLCCEO();
            _module13 = new FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM();
            _module14 = new LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM.IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP();
            _module15 = new MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL();
            _module16 = new EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO();
            _module17 = new ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD();
            _module18 = new KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO();
            _module19 = new GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.IDGAOKAHIGFIEAFCDOEHLBJBCFGCLPBJILBH();
            _module20 = new BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.PBIMPEMJPOCPJBHCJOEGINJLDMOMEPDJLLKI();
            _module21 = new FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.DAMJIENIPJGPIMJOKOLHBBAFCAOKGJMLIJCL();
            _module22 = new BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.AKGMFFJCEIFENPHPKNJDAPOCLEFLFHOLIMJA();
            _module23 = new BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.EPINMOJJBGBBIOMOOLIMPBLBILFOHCMPEHIB();
            _module24 = new NNDONOOBAPOMIHFCBAAPHBKEFKFLKMIFALFE.BIIODNHAFAHKNJDIHODCMPGHHLFAJABAFFBE();
            _module25 = new AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP();
            _module26 = new AHFOMNBKBMHCMHNIBMHLGBJAJGDCBIIAFHEC.ADKOBDJKMLJFJGCKKCGDIMGCKLDKGIAIHALB();
            _module27 = new COLGBINLMLLEBFHOKCBJBJONOKOFJNNNNILH.OLDKCHPFIDECMACNDJJAAJBHIPPCAHMCPGEH();
            _module28 = new OKGNBIFCFJCJJEHGBFAONDNHHKIBIKNACKFM.DLFHEFMNKLBPMJEPPFAFMMJDNLGCCDFIPNKJ();
            _module29 = new AKOKENLLEIAHLKNILMEFOICLFMNAKJJFKDHP.IBKGBKPJNIOAGFHNFBNCKLJPFJGGFFONEHEO();
            _module30 = new CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.KOFMJEIAEMIGKDPCLHICDIBCGMKHLHKPMLIP();
            _module31 = new HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA();
            _module32 = new JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO();
            _module33 = new FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.PKAEFNHCFFNGABJBJFHJDFAFIMMIPDAHMBLD();
            _module34 = new FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.MIEIHLJDIKKCEINBDNFAGFOJDCFNPDADEIPA();
            _module35 = new HGIDKNDPLALGCLMOGLBEBLFNNDLOBAMCIBMP.HLPGDDLNLHIEKOLAMLIAFAGJJIFHGAOAKLJM();
            _module36 = new FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK.AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK();
            // Created here and returned by GetPermissionManager; nothing else in Game calls it.
            _permissionManager = new Quantum.HabboHotel.Users.Permissions.PermissionManager();
        }

        /// <summary>
        /// The set-up calls run in this order on the caller's thread, so each one has finished
        /// before the cycle thread can poll any module. If one of them throws, the exception
        /// reaches the caller, _cycleActive stays false and no thread is started.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartGameLoop()
        {
            // _module30 receives _module13, the same instance that GetRoomManager returns and that
            // UpdateState walks.
            _module30.INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP(_module13);
            // _module18 gets a set-up call here and is then polled on every GameCycle pass.
            _module18.INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP();
            _module12.HOAHNFIJNOECGCALIAJKOJJAKLCLJHOMPPHE();
            _module20.INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP();
            _module31.INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP();

            // This must be set before Start, or the new thread would find the flag false at its
            // first check and return at once.
            _cycleActive = true;
            _cycleThread = new System.Threading.Thread(new System.Threading.ThreadStart(GameCycle));
            _cycleThread.Start();
        }

        /// <summary>
        /// Sets the console window title to the text after "Loading ", so "rooms" gives "Loading
        /// rooms".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLoadingTitle(string text)
        {
            System.Console.Title = "Loading " + text;
        }

        /// <summary>
        /// Returns true once the helper program has been started or is still running, and false if
        /// any step throws. The first call creates the Process, starts it with a minimized window
        /// style and stores it. Later calls restart the same object only if it has exited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool StartHelperProcess()
        {
            try
            {
                if (_helperProcess == null)
                {
                    // The Process is stored before Start is called. If Start throws on the first
                    // call, later calls take the HasExited path instead of creating a new object.
                    _helperProcess = new System.Diagnostics.Process();
                    _helperProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
                    // The program path comes from another type's call at the moment of first
                    // creation and is not read again on restarts.
                    _helperProcess.StartInfo.FileName = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.KJCBKGIONNJCDCMGAKLIPJLFBEEHGCOGAJCN();
                    _helperProcess.Start();
                    return true;
                }
                // A restart reuses the same StartInfo, so the path and window style stay as they
                // were first set.
                if (_helperProcess.HasExited)
                    _helperProcess.Start();
                return true;
            }
            catch
            {
                // Every exception is swallowed here, so callers learn only the false result, not
                // the cause.
                return false;
            }
        }

        /// <summary>
        /// Kills the helper only if it was created and has not exited, and ignores every error.
        /// _helperProcess is kept, so a later StartHelperProcess restarts the same object through
        /// its HasExited check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopHelperProcess()
        {
            try
            {
                if (_helperProcess != null)
                    if (_helperProcess.HasExited)
                        return;
                    else
                        _helperProcess.Kill();
            }
            catch { }
        }

        /// <summary>
        /// Runs on _cycleThread. Each pass calls six modules in a fixed order. The first exception
        /// skips the rest of that pass, its ToString text goes to the logging call in the catch,
        /// and the loop carries on with the next pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GameCycle()
        {
            while (_cycleActive)
            {
                try
                {
                    _module02.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
                    _module11.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
                    // _module17 is polled with false on every pass.
                    _module17.FBFDPODBKOOCFNBMCGEOJACHCKIJACHNIOJO(false);
                    _module18.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
                    // _module14's call is made again on each pass, and the call after it goes to
                    // whatever object it returns at that moment.
                    _module14.CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF().KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG();
                    _module36.KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG();
                }
                catch (Exception exception)
                {
                    AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.LDIFNPKENCAHDBLCKKIECJFCIPDNFMDBMGEF(exception.ToString());
                }
                // The sleep is outside the try block, so it also runs after a failed pass. A
                // module that throws every time therefore fails about twice a second instead of
                // spinning the thread.
                System.Threading.Thread.Sleep(_cycleSleepTime);
            }
        }

        /// <summary>
        /// Only clears the flag. It does not wait for the thread, stop the helper process or undo
        /// the set-up calls, and the loop ends after its current pass and sleep.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopGameLoop()
        {
            _cycleActive = false;
        }

        /// <summary>
        /// Does nothing unless the loop is running. The first active call creates the tracker with
        /// -2 and feeds it "1" then "0", in that order. Every call then makes one call on each
        /// room-manager item whose flag is false, and broadcasts the tracker's result for state
        /// through the client manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateState(string state)
        {
            if (!_cycleActive)
                return;

            if (_stateTracker == null)
            {
                // This block runs only once, because afterwards the tracker is non-null. Later
                // calls reuse it, so its state carries over between calls.
                _stateTracker = new NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG.ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE(-2);
                _stateTracker.MCOMEPNOEMBMDPFENFIBEEOMCACDEPDNBOEL("1");
                _stateTracker.MCOMEPNOEMBMDPFENFIBEEOMCACDEPDNBOEL("0");
            }

            // The collection is read from GetRoomManager on each call. Items whose flag is true
            // are skipped and the others each get one call.
            foreach (var item in GetRoomManager().BKKJEDCEHPKIKJPJGGDJIEDMLAFNDEILFEPM())
            {
                if (item.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
                    continue;
                item.BFHJEPPKGCPIFCJCBKGIAAADCGGFBCKDIADK();
            }

            // The tracker's result for state is cast to the message type and sent through
            // SendMessage, with an empty string as the second argument.
            GetClientManager().SendMessage((DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)_stateTracker.CEKPOBHBHEAKJCAEHOJMCMJOIBEPDGKAHKBB(state), "");
        }

        /// <summary>
        /// Sends the tracker's other result again without touching rooms or feeding the tracker. It
        /// sends nothing if the loop is stopped or UpdateState has never created the tracker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResendState()
        {
            if (!_cycleActive)
                return;

            if (_stateTracker != null)
                GetClientManager().SendMessage((DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)_stateTracker.BBONGGDDMOHPOHAFEIFKLLOBNGCIGHKJJNEI(), "");
        }

        /// <summary>
        /// Can return null before the first UpdateState call made while the loop is active.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG.ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE GetStateTracker()
        {
            return _stateTracker;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Quantum.HabboHotel.Users.Permissions.PermissionManager GetPermissionManager()
        {
            return _permissionManager;
        }

        /// <summary>
        /// Returns the current value of the non-readonly _module36, the module polled last on each
        /// GameCycle pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK.AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK GetModule36()
        {
            return _module36;
        }

        /// <summary>
        /// Returns the instance taken from QuantumEnvironment in the constructor, not one created
        /// by Game.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI GetPacketManager()
        {
            return _module01;
        }

        /// <summary>
        /// Returns the environment's client manager. GameCycle also polls it first on every pass,
        /// and UpdateState and ResendState send through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO GetClientManager()
        {
            return _module02;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA GetModule31()
        {
            return _module31;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK GetCatalog()
        {
            return _module08;
        }

        /// <summary>
        /// Returns _module12, which gets its set-up call in StartGameLoop, between _module18 and
        /// _module20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.HHPOCOHDJCJMOABJCIFPHKNHFJHLALLLCCEO GetNavigator()
        {
            return _module12;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.AKLJFGNLGHKHDLIIOPIKLIAMJOEDPAMOGDCN GetItemManager()
        {
            return _module06;
        }

        /// <summary>
        /// Returns the current value of the non-readonly _module35, which nothing else in Game
        /// reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HGIDKNDPLALGCLMOGLBEBLFNNDLOBAMCIBMP.HLPGDDLNLHIEKOLAMLIAFAGJJIFHGAOAKLJM GetModule35()
        {
            return _module35;
        }

        /// <summary>
        /// Returns _module13, which StartGameLoop passes to _module30 and UpdateState walks on each
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM GetRoomManager()
        {
            return _module13;
        }

        /// <summary>
        /// Returns _module30, whose set-up call is the first one in StartGameLoop and needs
        /// _module13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.KOFMJEIAEMIGKDPCLHICDIBCGMKHLHKPMLIP GetModule30()
        {
            return _module30;
        }

        /// <summary>
        /// Returns _module17, which GameCycle calls with false on every pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD GetAchievementManager()
        {
            return _module17;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.PBIMPEMJPOCPJBHCJOEGINJLDMOMEPDJLLKI GetModule20()
        {
            return _module20;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ.AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC GetModerationManager()
        {
            return _module05;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN GetModule04()
        {
            return _module04;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public COLGBINLMLLEBFHOKCBJBJONOKOFJNNNNILH.OLDKCHPFIDECMACNDJJAAJBHIPPCAHMCPGEH GetModule27()
        {
            return _module27;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OKGNBIFCFJCJJEHGBFAONDNHHKIBIKNACKFM.DLFHEFMNKLBPMJEPPFAFMMJDNLGCCDFIPNKJ GetModule28()
        {
            return _module28;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO GetQuestManager()
        {
            return _module16;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL GetGroupManager()
        {
            return _module15;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.PKAEFNHCFFNGABJBJFHJDFAFIMMIPDAHMBLD GetModule33()
        {
            return _module33;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AKOKENLLEIAHLKNILMEFOICLFMNAKJJFKDHP.IBKGBKPJNIOAGFHNFBNCKLJPFJGGFFONEHEO GetModule29()
        {
            return _module29;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO GetModule32()
        {
            return _module32;
        }

        /// <summary>
        /// Returns _module18, which gets a set-up call in StartGameLoop and a poll on every
        /// GameCycle pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO GetModule18()
        {
            return _module18;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FFKJIICICBDPHFNOJOGKCKDHJNAKCBMDDEGL GetModule09()
        {
            return _module09;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.DAMJIENIPJGPIMJOKOLHBBAFCAOKGJMLIJCL GetModule21()
        {
            return _module21;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM GetModule10()
        {
            return _module10;
        }

        /// <summary>
        /// Returns _module14. GameCycle does not call this module directly, but calls the object
        /// that its call returns on each pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM.IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP GetChatManager()
        {
            return _module14;
        }

        /// <summary>
        /// Returns _module11, polled second on every GameCycle pass, right after the client
        /// manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HEHMMBOJJBPCBBAOHBFMLEIGBGBOPCFOMGAN.LJHCFNHFIBCGICMACGOAKHBIKKGMMOPAOAOE GetModule11()
        {
            return _module11;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.IDGAOKAHIGFIEAFCDOEHLBJBCFGCLPBJILBH GetModule19()
        {
            return _module19;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.MIEIHLJDIKKCEINBDNFAGFOJDCFNPDADEIPA GetUnseenItemsManager()
        {
            return _module34;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.AKGMFFJCEIFENPHPKNJDAPOCLEFLFHOLIMJA GetModule22()
        {
            return _module22;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.EPINMOJJBGBBIOMOOLIMPBLBILFOHCMPEHIB GetModule23()
        {
            return _module23;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NNDONOOBAPOMIHFCBAAPHBKEFKFLKMIFALFE.BIIODNHAFAHKNJDIHODCMPGHHLFAJABAFFBE GetModule24()
        {
            return _module24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP GetModule25()
        {
            return _module25;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AHFOMNBKBMHCMHNIBMHLGBJAJGDCBIIAFHEC.ADKOBDJKMLJFJGCKKCGDIMGCKLDKGIAIHALB GetModule26()
        {
            return _module26;
        }

        /// <summary>
        /// Returns the instance built in the constructor; Game itself only creates this module and
        /// hands it out here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ALPLCNIFFOGOKIPLKBIGJJGMEDFFMLDKNMMG.BEHBCFJPBOMEKFNHJPEDBEPIHAKNBJMCGOPF GetModule03()
        {
            return _module03;
        }

        /// <summary>
        /// Returns the instance built in the constructor; as with _module03, Game makes no other
        /// call on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD GetModule07()
        {
            return _module07;
        }
    }
}
