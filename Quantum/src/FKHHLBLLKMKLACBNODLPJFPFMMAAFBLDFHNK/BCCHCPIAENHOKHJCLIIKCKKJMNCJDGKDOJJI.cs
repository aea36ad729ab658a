using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Quantum;
using Quantum.Database.Interfaces;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// A room's row of the rooms table (with its owner's name), as the navigator lists it and as a
    /// loaded room (LHMMHN…) carries it.
    /// </summary>
    public class BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI
    {
        public int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
        public string CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH;
        public int FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG;
        public string KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC;
        public int MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;
        public int CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
        public int FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO;
        public string GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA;
        public int JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC;
        public List<string> IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK;
        public int HLMFLGEHIAPDLEDPONDLAPKCKHIFEDAPOCIM;

        /// <summary>
        /// Non-zero when users may walk through each other in the room.
        /// </summary>
        public int LEEFGNGMEEPBFAPPBOFNJCDJHMFOHLPFPDLO;

        /// <summary>
        /// The room's trade setting (trade_settings), which the trade opening (MCHNLF…) reads: 1
        /// lets those with rights open trades, 0 only the owner, others anyone.
        /// </summary>
        public int JCKLDBEHOGHDMPOBGEFJHLBGCMAMFAPEAPEH;

        /// <summary>
        /// When the room was made (created), as a unix time: the room entry counts a room under
        /// five minutes old as new, a competition entry takes rooms under a week old.
        /// </summary>
        public int KMHBKGCNGAGBHGFIPODOJBMDOCLEKCKENFHF;

        private PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF state;
        private DateTime loaded;
        private MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group;
        private RoomPromotion promotion;

        public BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI(DataRow row)
        {
            LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = Convert.ToInt32(row["id"]);
            CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH = Convert.ToString(row["caption"]);
            FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG = Convert.ToInt32(row["owner_id"]);
            KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC = Convert.ToString(row["owner_name"]);
            MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO = Convert.ToInt32(row["category"]);
            CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC = Convert.ToInt32(row["users_now"]);
            FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO = Convert.ToInt32(row["users_max"]);
            GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA = Convert.ToString(row["model_name"]);
            JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC = Convert.ToInt32(row["score"]);
            IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK = Convert.ToString(row["tags"]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            HLMFLGEHIAPDLEDPONDLAPKCKHIFEDAPOCIM = Convert.ToInt32(row["group_id"]);
            LEEFGNGMEEPBFAPPBOFNJCDJHMFOHLPFPDLO = Convert.ToInt32(row["allow_walkthrough"]);
            JCKLDBEHOGHDMPOBGEFJHLBGCMAMFAPEAPEH = Convert.ToInt32(row["trade_settings"]);
            KMHBKGCNGAGBHGFIPODOJBMDOCLEKCKENFHF = Convert.ToInt32(row["created"]);
            state = Quantum.Util.RoomStates.GetState(Convert.ToString(row["state"]));
            if (row.Table.Columns.Contains("promotion_start") && row["promotion_start"] != DBNull.Value)
            {
                promotion = new RoomPromotion(Convert.ToDouble(row["promotion_start"]), Convert.ToDouble(row["promotion_expire"]), Convert.ToString(row["promotion_description"]));
            }
            loaded = DateTime.Now;
        }

        /// <summary>
        /// A loaded room starts from the data the room manager read for it.
        /// </summary>
        protected BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI(BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI data)
        {
            LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = data.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
            CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH = data.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH;
            FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG = data.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG;
            KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC = data.KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC;
            MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO = data.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;
            CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC = data.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
            FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO = data.FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO;
            GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA = data.GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA;
            JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC = data.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC;
            IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK = data.IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK;
            HLMFLGEHIAPDLEDPONDLAPKCKHIFEDAPOCIM = data.HLMFLGEHIAPDLEDPONDLAPKCKHIFEDAPOCIM;
            LEEFGNGMEEPBFAPPBOFNJCDJHMFOHLPFPDLO = data.LEEFGNGMEEPBFAPPBOFNJCDJHMFOHLPFPDLO;
            JCKLDBEHOGHDMPOBGEFJHLBGCMAMFAPEAPEH = data.JCKLDBEHOGHDMPOBGEFJHLBGCMAMFAPEAPEH;
            KMHBKGCNGAGBHGFIPODOJBMDOCLEKCKENFHF = data.KMHBKGCNGAGBHGFIPODOJBMDOCLEKCKENFHF;
            state = data.state;
            group = data.group;
            promotion = data.promotion;
            loaded = data.loaded;
        }

        public PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN()
        {
            return state;
        }

        /// <summary>
        /// When this room's row was read.
        /// </summary>
        public DateTime IINCGALDNNCNJKJHFGAPLAKKGGBKFEONICFJ()
        {
            return loaded;
        }

        public MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA()
        {
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(HLMFLGEHIAPDLEDPONDLAPKCKHIFEDAPOCIM, out group);
            return group;
        }

        public RoomPromotion KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB()
        {
            return promotion;
        }

        public bool FIEIBBMBLMPEMMOPKPKDAKHCICMAGMPGBGPO()
        {
            return promotion != null;
        }

        /// <summary>
        /// Ends the room's promotion: it is dropped here and from room_promotions.
        /// </summary>
        public void LPBKBHGIONLKGJFCBPFLCFPMGDNNNKDKKFAO()
        {
            promotion = null;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("DELETE FROM `room_promotions` WHERE `room_id` = @room");
                dbClient.AddParameter("room", LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                dbClient.RunQuery();
            }
        }
    }
}
