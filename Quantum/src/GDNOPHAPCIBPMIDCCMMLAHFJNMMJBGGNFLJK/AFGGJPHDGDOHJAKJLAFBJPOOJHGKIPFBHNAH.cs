/*
 * Configures and runs a room effect that changes a bot's appearance, and always reports its type
 * as BotChangeFigure. Configuration goes through FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM, which
 * stores one string read from the incoming message in _stringData and clears _setItems. Running it
 * through EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN splits that string into a bot name and a look,
 * finds the bot in the room, tells the room about the new look, and saves the look and gender to
 * the bots table. The room must be set through KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP before the
 * effect runs.
 */
namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    using System.Collections.Concurrent;

    internal class AFGGJPHDGDOHJAKJLAFBJPOOJHGKIPFBHNAH : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        /// <summary>
        /// Room that GetRoom returns; the effect uses it to find the bot and to send the update
        /// packet.
        /// </summary>
        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _instance;
        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        /// <summary>
        /// Items keyed by integer; configuring the effect empties this map.
        /// </summary>
        private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
        /// <summary>
        /// Bot name and look separated by a tab, for example "Helper\thd-180-1", which splits into
        /// the name "Helper" and the look "hd-180-1".
        /// </summary>
        private string _stringData;
        private bool _boolData;
        private string _itemsData;

        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return _instance;
        }

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
        {
            _instance = e;
        }


        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return _item;
        }

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            _item = e;
        }

        /// <summary>
        /// The type is fixed and does not depend on any stored state.
        /// </summary>
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.BotChangeFigure;
        }

        public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return _setItems;
        }

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
        {
            _setItems = e;
        }

        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return _stringData;
        }

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
        {
            _stringData = e;
        }

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return _boolData;
        }

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
        {
            _boolData = e;
        }

        /// <summary>
        /// Both of these flags are hard-coded to false.
        /// </summary>
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return false;
        }

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return _itemsData;
        }

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
        {
            _itemsData = e;
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            string m;
            // The leading integer is read and thrown away so that the next read gets the string.
            e.PopInt();
            var coords = e.PopString();
            if (_setItems.Count > 0)
            {
                _setItems.Clear();
            }
            m = coords;
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(m);
        }

        /// <summary>
        /// Params is ignored, and only the stored string drives the result.
        /// </summary>
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // A null or empty configuration ends the run at once with false.
            if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
                return false;

            var parts = NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split('\t');
            // Only exactly one tab is accepted; "a\tb\tc" gives three parts and no tab gives one,
            // and both return false.
            if (parts.Length == 2)
            {
                var botName = parts[0];
                // Looks the bot up by its name; if no room user matches, the method returns false
                // and changes nothing.
                var pet = GetRoom().GetRoomUserManager().BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK(botName);

                if (pet != null)
                {
                    var look = parts[1];

                    // The packet carries the user's integer field, the new look, the gender "M", a
                    // string field from the bot data, and a trailing 0.
                    DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH packet = new DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.AMCHNKDBFPECCPGODKALGHCAODEEGIGPBAAO);
                    packet.WriteInteger(pet.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
                    packet.WriteString(look);
                    packet.WriteString("M");
                    packet.WriteString(pet.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.EPCPCEJDFHBLACHOPMBBDOGPJNPCNEDOMPJP);
                    packet.WriteInteger(0);

                    // The packet is sent before the in-memory values change, and the gender is set
                    // to "M" whatever it was before.
                    GetRoom().SendMessage(packet, false);
                    pet.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.DJKPBJCLLMFBAIGLAOPGFKKHDKMCNIILKOBG = look;
                    pet.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.AFJNFGCPAAPHOCDKIFGPHKNEIODEGFFLCJBJ = "M";

                    // Writes the same look and gender to the bots table, using the bot data's id
                    // as a string parameter.
                    using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK sql = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
                    {
                        sql.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE("UPDATE `bots` SET `look` = @look, `gender` = @gender WHERE `id` = @id LIMIT 1");
                        sql.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("look", pet.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.DJKPBJCLLMFBAIGLAOPGFKKHDKMCNIILKOBG);
                        sql.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("gender", pet.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.AFJNFGCPAAPHOCDKIFGPHKNEIODEGFFLCJBJ);
                        sql.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("id", pet.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO.ToString());
                        sql.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
                    }

                    // The result is true only after the packet has been sent and the database
                    // write has run.
                    return true;
                }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
    }
}
