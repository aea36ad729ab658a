using System;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    /// <summary>
    /// Effect 30, the wired reward: the furni move handler guards stacks holding kinds 30 and 50
    /// where the wired save handler guards stacks holding EffectGiveReward and EffectGiveRewardPoints
    /// (both refuse with the same message), so this box reports EffectGiveReward. It gives the
    /// triggering user its rewards as the reward box under the plain name (Quantum.RedeemCode, P1's
    /// remove list) does: each "kind,data,chance" row (kind 0 a badge, else a furniture id) by its
    /// chance, or every row when set to give all; the rewards left count down and at 0 none is given.
    /// A furniture is made by the item factory (JKDMAC…) into the user's inventory, logged, marked
    /// unseen, and the client told its inventory changed (the inventory's notice, as the weekly
    /// rewards do), where the plain box sends the added item and a reward alert, composers no file
    /// here declares.
    /// </summary>
    internal class NHKDMPPKLFNKEBEPFODNAEGNFMPBADMDPJPF : EffectBoxBase
    {
        public NHKDMPPKLFNKEBEPFODNAEGNFMPBADMDPJPF(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveReward)
        {
        }

        /// <summary>
        /// Reads the reward dialog's settings: the count of numbers, the time between rewards, the
        /// give-all flag (1), the rewards left, one more number, then the rewards; kept as
        /// "rewards-time-left" with the flag.
        /// </summary>
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            e.PopInt();
            int rewardTime = e.PopInt();
            bool unique = e.PopInt() == 1;
            int limit = e.PopInt();
            e.PopInt();
            string rewards = e.PopString();

            HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(unique);
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(rewards + "-" + rewardTime + "-" + limit);
        }

        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            if (Params == null || Params.Length == 0)
                return false;

            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
            if (player == null || player.GetClient() == null)
                return false;

            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = player.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager().BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK(player.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            if (user == null)
                return false;

            if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
                return false;

            string[] settings = NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split('-');
            int times = int.Parse(settings[2]);
            bool unique = PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO();

            if (times == 0)
            {
                player.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Ya no hay más premios, vuelve más tarde.");
                return true;
            }

            bool hasBeenAdded = false;
            foreach (string row in settings[0].Split(';'))
            {
                string[] values = row.Split(',');
                bool isBadge = values[0] == "0";
                string itemData = values[1];
                int itemChance = int.Parse(values[2]);
                int randomChance = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetRandomNumber(0, 100);

                if (!unique && itemChance < randomChance)
                    continue;

                hasBeenAdded = true;

                if (isBadge)
                {
                    if (!player.FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE().GiveBadge(itemData, true, player.GetClient(), true))
                        player.GetClient().SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "¡Oops, al parecer ya has recibido esta placa!", 0, 1));

                    continue;
                }

                FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP data;
                if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().NGCMMELPCLIIMEKKKBHBENDNOHHOKMEOIAAL().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(int.Parse(itemData), out data))
                {
                    player.GetClient().SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "No existe ningún item con el ID " + itemData, 0, 1));
                    return false;
                }

                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF reward = JKDMACMGADLNJDHFKAJEHFHPFDKGOCIHGLAA.JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(data, 0, player.GetId(), "");
                if (reward == null)
                    continue;

                ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().FBJGDFOEBKIBNPEEEMLDCKKBKMHNPFCNGJGB().HJANHAOGAJMLGKNDAJBCCFOIDHKFOLONJEKF(player.GetId(), reward.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, "Generated", data.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO.ToString(), Convert.ToInt32(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp()));
                player.EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().IPDONLPGBJIJPKLKLDJFJOPJAJNAMOABOMNG(reward);
                player.EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().PANDLGHCLDJGDALECKMMJFAEBLCHMCJEAHFI(false);
                ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().ONDKMGLIDMKEGCFAAAHOOHFLLMGBIAMOOILL().AddValues(player.GetId(), MIEIHLJDIKKCEINBDNFAGFOJDCFNPDADEIPA.KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN.FURNI, new int[] { reward.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO });
            }

            if (!hasBeenAdded)
            {
                player.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Suerte la proxima vez :(");
                return true;
            }

            if (times > 0)
            {
                times--;
                settings[2] = times.ToString();
                MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string.Join("-", settings));
            }

            return true;
        }
    }
}
