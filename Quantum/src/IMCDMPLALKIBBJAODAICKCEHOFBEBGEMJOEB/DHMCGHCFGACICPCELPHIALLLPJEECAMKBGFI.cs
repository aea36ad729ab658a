/*
 * Runs a chat bot inside a room: it greets recently timestamped users, raises a flag and notifies
 * the room when a user with the "guidetool" right enters, and answers chat. Chat is handled in one
 * of two ways. A message that matches the lookup at the chat handler triggers a say, shout or
 * whisper. A message that starts with the configured prefix is posted to an HTTP service, and the
 * reply is sent after a typing pause. A periodic tick method counts down random speech and the
 * pending greeting. Shared fields carry state between these paths: _greeting passes from the entry
 * handler to the tick, and _pendingResponse and _isTyping pass between the chat handler and the
 * delayed sender.
 */
using Fleck;
using BBBILHNBDLHBIPCAENCJOLAKFKLIKFGEECEK;
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH;
using PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using OGHHDEOKOAKFACPECLLBMDOKIOALOJDBOBJN;
using LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM;
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace IMCDMPLALKIBBJAODAICKCEHOFBEBGEMJOEB
{
    class DHMCGHCFGACICPCELPHIALLLPJEECAMKBGFI : NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF
    {
        /// <summary>
        /// _speechTimer counts ticks until the next random speech, and _greetingDelay counts ticks
        /// until _greeting is shouted.
        /// </summary>
        int _virtualId,
            _speechTimer,
            _greetingDelay;

        string _greeting;
        bool _isTyping;
        /// <summary>
        /// Filled by the chat handler just before SendDelayedResponse starts, then cleared to ""
        /// once the reply has gone out.
        /// </summary>
        string _pendingResponse;
        /// <summary>
        /// Set only when a message matches the lookup. A repeat of that exact text is then ignored,
        /// but prefixed questions never update it.
        /// </summary>
        string _lastMessage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHMCGHCFGACICPCELPHIALLLPJEECAMKBGFI(int virtualId)
        {
            _virtualId = virtualId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CCGCMHCPMJHEDEGJIPLILIOKGLPFPKLNGHKI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LEEFOJMEFAJFLCJADCOBAMIPBHJNOGGJGBKK(bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void KNLAOHCADFJEFOCPHILCFAFOGFDCMEINPPAN(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            // Users for which FGANL… returns true are ignored, both here and in the other
            // room-user loops.
            if (user.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
            {
                return;
            }
            if (GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN() == null)
            {
                return;
            }
            GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(187);

            // The greeting is queued only when fewer than 900 seconds separate now from the user's
            // stored timestamp. At 300 seconds the greeting is set with an 8-tick delay; at 1000
            // seconds it is not.
            if (System.Math.Ceiling(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GPOGFECBFIOCDAGBCKKIAIOINJBIIJDFPJBH()) < 900)
            {
                _greetingDelay = 8;
                _greeting = "¡Hola " + user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + "! Bienvenid@ a Habbo. Disfruta de tu estancia ;)";
            }

            // While this flag is set, later entries by guidetool users send no second
            // notification.
            if (GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP)
            {
                return;
            }
            if (!user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("guidetool"))
            {
                return;
            }
            // The flag is raised before the room message goes out. The flag also silences the
            // bot's answers in the chat handler.
            GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP = true;
            LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().SendMessage(
                new FLCINODBLGBHNILINOODLCFMBGPDMIPNPOLO(GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN(), true), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void IJBNAKFCMFKGLCJFFDJLNNENJOMKEHONPJAP(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client)
        {
            // If any room user with a client, the "guidetool" right and FGANL… false is still
            // present, the method returns and the bot's state stays unchanged.
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser in LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                if (roomUser.GetClient() == null)
                    continue;
                if (!roomUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("guidetool"))
                    continue;
                if (roomUser.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
                    continue;
                return;
            }

            if (GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN() == null)
            {
                return;
            }
            // Runs only when the loop found no such user.
            GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();
        }

        /// <summary>
        /// Being async void, it returns to the caller at the first await, and its exceptions cannot
        /// be caught there. It reads _pendingResponse.Length before awaiting, so the field must
        /// already be set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        async void SendDelayedResponse()
        {
            _isTyping = true;

            // The pause is 100 ms per character, so a 20-character answer waits 2 seconds.
            await Task.Delay(_pendingResponse.Length * 100);

            // Room and bot are fetched again after the delay because either may have gone away in
            // the meantime.
            var room = LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
            var botUser = GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN();
            if (room == null || botUser == null)
                return;

            room.SendMessage(new OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(botUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, _pendingResponse, 0, MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA()), false);
            // Sends the same message type as the chat handler, with false instead of true, after
            // the answer itself.
            room.SendMessage(new CMGOBLHAPFBEMPPFIMJOBAHBMDAHGPIGPFEN(botUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, false), false);
            _pendingResponse = "";
            _isTyping = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AJHFPIGFGIECOAAOBLGPLILMNNBOGJPCDBNL(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, string message)
        {
            if (user == null || user.GetClient() == null || user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return;
            }

            // Here the prefix test is case-sensitive. A message without the exact prefix is
            // dropped when the value PFBLCL… computes from the bot's and the user's NFJM…/JAEE…
            // fields is 5 or more.
            if (!message.StartsWith(MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH)
                && AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) >= 5)
            {
                return;
            }

            // The lookup is keyed by EALPCO… and the full message text. A null result sends the
            // message down the remote-question path.
            IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE o = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().JOCLJDMMLGGLINBKEPOCKFGOOOLNBHJDJKPF().LJLABIGPDFNKLKBIMPDGCILJLGPIOEDIINPI(MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().EALPCOOADKCGAFJONMEHJMEAJACLAAPBAIEL, message);
            if (message == _lastMessage)
            {
                return;
            }

            if (o == null)
            {
                // A message that is only the prefix, for example 4 characters against a
                // 4-character prefix, leaves no question to ask.
                if (message.Length <= MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH.Length)
                {
                    return;
                }

                // This check ignores case, so a differently cased prefix gets this far only if it
                // passed the value check above.
                if (!message.StartsWith(MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                // Only one question is in flight at a time. While a reply is pending, new
                // questions are dropped rather than queued.
                if (_isTyping)
                {
                    return;
                }

                // This call blocks the chat handler until the service answers or its timeout
                // expires.
                string answer = AskRemoteBot(message.Substring(MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH.Length));
                // An empty answer means the service failed. The asker then gets a whisper naming
                // the first guidetool user in the room; with none present, nothing is sent.
                if (answer.Length == 0)
                {
                    foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser in LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
                    {
                        if (roomUser.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
                            continue;
                        if (roomUser.GetClient() == null)
                            continue;
                        if (!roomUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("guidetool"))
                            continue;
                        user.GetClient().SendMessage(new LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "¿Por qué no le preguntas a " + roomUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + "? Podría ayudarte", 0, MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA()));
                        return;
                    }
                    return;
                }

                if (LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD() == null || GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN() == null)
                    return;

                // This message goes out with true before the pause, and SendDelayedResponse sends
                // it with false afterwards.
                LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().SendMessage(
                    new CMGOBLHAPFBEMPPFIMJOBAHBMDAHGPIGPFEN(GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, true), false);
                _pendingResponse = answer;
                SendDelayedResponse();
                return;
            }

            // Once a guidetool user has raised the flag, matched replies are suppressed. Prefixed
            // questions get a whisper saying humans are covering.
            if (GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP)
            {
                if (message.StartsWith(MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH, StringComparison.OrdinalIgnoreCase))
                {
                    user.GetClient().SendMessage(
                        new LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "Disculpa, no estoy de servicio. Hay humanos reemplazándome.", 0, MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA()));
                }
                return;
            }

            _lastMessage = message;

            // The action is lowercased first. An action other than "say", "shout" or "whisper"
            // sends no text, but it can still apply the random value below.
            string action = ((string)o.JOALACFNNMJGOGPPKGEABFMGAHLOBIGAKNOH()).ToLower();
            if (action.Equals("say"))
            {
                // Every "{username}" placeholder is replaced with the asker's name before the bot
                // speaks.
                string n = ((string)o.PJCOBPKJLEJHCHPPLMEOPFLJKKHMLGLMELED()).Replace("{username}", user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());

                GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(n, false, MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA());
            }
            else if (action == "shout")
            {
                GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(((string)o.PJCOBPKJLEJHCHPPLMEOPFLJKKHMLGLMELED()).Replace("{username}", user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL()),
                    true, MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA());
            }
            else if (action.Equals("whisper"))
            {
                user.GetClient().SendMessage(new LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, ((string)o.PJCOBPKJLEJHCHPPLMEOPFLJKKHMLGLMELED()).Replace("{username}", user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL()), 0, MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA()));
            }

            // The index runs from 0 to Count-1 inclusive, so a list of 3 picks index 0, 1 or 2.
            if (o.PGDEKLEEKFFFHBAPKOKBFDDIFFAAPPGLPCII().Count > 0)
                user.CKCNIPAJLFHKOOIILMPJINBPMNCJDICDMLFG(o.PGDEKLEEKFFFHBAPKOKBFDDIFFAAPPGLPCII()[Quantum.Core.Util.RandomUtil.NextInclusive(0, o.PGDEKLEEKFFFHBAPKOKBFDDIFFAAPPGLPCII().Count - 1)]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string AskRemoteBot(string msg)
        {
            HttpWebRequest
                cleverRequest;
            // Builds a form-encoded body with a fixed username and the escaped question. Because
            // of the escaping, the ASCII encoding below loses nothing.
            string requestData = "username=helper-bot";
            requestData += "&question=" + Uri.EscapeDataString(msg);
            // The endpoint comes from the "bots.visitor.ask.url" configuration key.
            cleverRequest = (HttpWebRequest)WebRequest.Create(Quantum.QuantumEnvironment.GetConfig().GetValue("bots.visitor.ask.url"));
            cleverRequest.ContentType = "application/x-www-form-urlencoded";
            cleverRequest.Method = "POST";
            byte[] postBytes = Encoding.ASCII.GetBytes(requestData);
            cleverRequest.ContentLength = postBytes.Length;
            // The asker's chat waits for this request, so a slow or unreachable service fails it
            // after 5 seconds instead of the default 100.
            cleverRequest.Timeout = 5000;

            try
            {
                using (Stream stream = cleverRequest.GetRequestStream())
                    stream.Write(postBytes, 0, postBytes.Length);

                HttpWebResponse
                    cleverResponse = (HttpWebResponse)cleverRequest.GetResponse();

                string
                    cleverResponseString = "";

                using (Stream stream = cleverResponse.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                    cleverResponseString = reader.ReadToEnd();

                // The raw response body is returned without trimming or parsing.
                return cleverResponseString;
            }
            catch (Exception e)
            {
                // Any network or HTTP error, a timeout included, is logged to the console and
                // reported as "", which callers treat as "no answer".
                Console.WriteLine(e.ToString());
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CDECJDIKOBLOPCPNBIGECJCGKABNDJBCEILA(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, string message)
        {
            // Messages arriving through this override are handled exactly like ordinary chat.
            AJHFPIGFGIECOAAOBLGPLILMNNBOGJPCDBNL(user, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FHBKLEIODOODJINAEGCMNGOFLLAANBCLFOEF()
        {
            if (MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI() == null)
            {
                return;
            }

            // The speech branch runs only on ticks where the timer has already reached 0.
            if (_speechTimer > 0)
            {
                _speechTimer--;
            }
            // If random speech is disabled, this branch is skipped before the timer is reset, so
            // the check repeats every tick until it is enabled.
            else if (MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG.Count == 0 || MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().ONDHBEHCJJPNADDMLCLMPAKGJDKBCBFOAIBG)
            {
                // The outer condition is also true when the list is empty. In that case only the
                // timer is reset, and nothing is said.
                if (MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG.Count > 0)
                {
                    OGHHDEOKOAKFACPECLLBMDOKIOALOJDBOBJN.LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG speech = MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().AGJJLEFGLPOEKHIMECPMBCILGBMODAMMFPKO();
                    // The spoken text is looked up using the chosen entry's ILPC… value, not taken
                    // from the entry directly.
                    string msg = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().MJGLILAMGNJJLOJFLKMAOAOIJNPIJCCFDKPI(speech.ILPCNFHBAFDDIADLGCACOBADOHDDPHOCJEKC);
                    GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(
                        msg, false, MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA());

                    int num = Quantum.Core.Util.RandomUtil.NextLocked(1, 4);
                    // A result of 3 from NextLocked(1, 4) triggers the extra call with a random
                    // value from 1 to 120.
                    if (num == 3)
                    {
                        int num2 = Quantum.Core.Util.RandomUtil.NextInclusive(1, 120);
                        GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().CKCNIPAJLFHKOOIILMPJINBPMNCJDICDMLFG(num2);
                    }
                }
                // After speaking, or after finding the list empty, the countdown restarts from the
                // configured interval.
                _speechTimer = MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().CFEBCFOMKANLDFDMFFGOJBBEMHMBFPKFMEIL;
            }

            // A greeting set with delay 8 is shouted on the ninth tick after entry: eight ticks
            // bring the delay down to 0, and the next tick fires it.
            if (_greetingDelay <= 0 && !string.IsNullOrEmpty(_greeting))
            {
                GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(
                    _greeting, true, MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA());
                _greeting = "";
                // Returning here skips the decrement, and clearing _greeting stops it from
                // repeating.
                return;
            }

            // This decrement runs on every tick without a greeting, so the counter goes below zero
            // until the next entry sets it back to 8.
            _greetingDelay--;
        }
    }
}
