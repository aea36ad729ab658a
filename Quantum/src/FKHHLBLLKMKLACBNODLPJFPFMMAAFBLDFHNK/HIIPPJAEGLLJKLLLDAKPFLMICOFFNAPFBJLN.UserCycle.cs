/*
 * Runs one update cycle over the room's users. Users that fail the membership check are removed,
 * and the rest get a behaviour tick, an idle-counter increment and a walking step. Users whose
 * update flag is set are gathered into one object, which is stored in a field and passed to the
 * room's SendMessage. When a separate flag is set, a pass over every user runs first. The cycle
 * returns at once while the stored field is null, so that field must be assigned before the first
 * call does anything.
 */
using System.Collections.Generic;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
    {
        public void AEHDDNPHLCDCLPJFMPBDINCNPCLHPCKAABAD()
        {
            if (GOFLOOJIGNKMHGNMLHDDGDAJJOGDIKIOAHMA == null)
            {
                return;
            }

            // Counts the users added to the update list, so it always equals updated.Count and
            // decides whether anything is sent.
            int step = 0;

            if (BEICCGFMFEAHOHAMJOCFIFMCPKNLFIGEJPPF)
            {
                // Clearing the flag first means the pass over all users runs once each time the
                // flag is set, not on every cycle.
                BEICCGFMFEAHOHAMJOCFIFMCPKNLFIGEJPPF = false;

                AlwaysTrue();

                if (!AlwaysFalse())
                {
                    ENPDEGGAEJDKDLOGNMGMAKMEMMOEBAPKNMFG();
                }
            }

            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> updated = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>();

            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                // A member that no longer belongs to the room (its client gone, its user in
                // another room) is taken out of it.
                if (!HKMODDJFCMHNINGHKEKAMBICNFABEAIPBIPF(user))
                {
                    OCKCHIJMGBFDIOMBNAIIEJPGCNPFDPMMNBPF(user);
                    continue;
                }

                // A bot's or pet's behaviour takes its tick, the avatar's idle time grows (a walk
                // or a wake starts it over), then the avatar takes its walking turn.
                user.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF?.FHBKLEIODOODJINAEGCMNGOFLLAANBCLFOEF();
                user.MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP++;
                StepWalkingUser(user);

                // Users without this flag are still ticked and walked but are left out of the
                // message.
                if (!user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH)
                {
                    continue;
                }

                AlwaysTrue();

                if (!AlwaysFalse())
                {
                    user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = false;
                }

                step++;

                updated.Add(user);
            }

            // With three members of which two have the flag set, step is 2 and the message is
            // built from those two. With none set, the stored field keeps its previous value and
            // nothing is sent.
            if (step > 0)
            {
                GOFLOOJIGNKMHGNMLHDDGDAJJOGDIKIOAHMA = new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.EGGCLOKGKAMAJFGPHAMHCGPGOGILJFDIJOHJ(updated);

                AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)GOFLOOJIGNKMHGNMLHDDGDAJJOGDIKIOAHMA, false);
            }
        }

        /// <summary>
        /// Public pass that calls DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG on each user with false and
        /// null. The cycle runs it when its flag is set.
        /// </summary>
        public void ENPDEGGAEJDKDLOGNMGMAKMEMMOEBAPKNMFG()
        {
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                AlwaysTrue();

                if (!AlwaysFalse())
                {
                    if (user == null)
                    {
                        continue;
                    }
                }

                DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG(user, false, null);
            }
        }

        private bool HKMODDJFCMHNINGHKEKAMBICNFABEAIPBIPF(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e)
        {
            if (AlwaysTrue())
            {
                // The order of these tests matters. This flag rejects a user before anything else,
                // overriding both the tile state and the flag below. A user passing neither of
                // those is kept only if it has a client with session data whose bjj value equals
                // the room's RoomId.
                if (e.EPLDBFEGNJNNKDKMMCIGDDCLAOPDHKKLFLOD)
                {
                    return false;
                }

                if (GetTileState(e))
                {
                    return true;
                }

                if (e.IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM)
                {
                    return true;
                }

                if (e.GetClient() != null)
                {
                    if (GetSessionData(e.GetClient()) != null)
                    {
                        if (bjj(GetSessionData(e.GetClient())) == AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            return bjj(GetSessionData(e.GetClient())) == AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId;
        }
    }
}
