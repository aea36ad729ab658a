using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK
{
    /// <summary>
    /// A bot's record in a room (pets carry one too): ids, owner, looks, where it stands, how it
    /// walks and talks, the user it follows and the point it is sent to, and the behaviour its
    /// kind gets when it is deployed.
    /// </summary>
    public class DGNPFEAGAGBJILIGAJBCBIBPOJBMLGNNGIHM
    {
        public int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
        public int HICMBCEJGILMHIAIJOHKNGLCNHCJFKKMOLAA;
        public int HNBLAFJJLIOFBHLANDLJGANCMCJNIHLFFGCN;
        public int MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
        public NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG EALPCOOADKCGAFJONMEHJMEAJACLAAPBAIEL;
        public string CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH;
        public string EPCPCEJDFHBLACHOPMBBDOGPJNPCNEDOMPJP;
        public string DJKPBJCLLMFBAIGLAOPGFKKHDKMCNIILKOBG;
        public string AFJNFGCPAAPHOCDKIFGPHKNEIODEGFFLCJBJ;
        public int NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
        public int JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ;
        public double LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM;
        public int OIIAFFDLOCCFKODCLLEHBIPDDOPHGCBKGFLM;
        public int ELAILNGMMNIDKCKFEALKPGMCLNDGJAIENHLO;
        public string FBEFJFCPKFGKNOAMAJPJLDAAAINNCPOJDHAL;
        public List<OGHHDEOKOAKFACPECLLBMDOKIOALOJDBOBJN.LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG> LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG;
        public bool ONDHBEHCJJPNADDMLCLMPAKGJDKBCBFOAIBG;
        public int CFEBCFOMKANLDFDMFFGOJBBEMHMBFPKFMEIL;

        private int _chatBubble;
        private int _followingUserId;
        private int _targetUserId;
        private bool _forcedMovement;
        private Point _targetPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA()
        {
            return _chatBubble;
        }

        /// <summary>One of the bot's own lines, picked at random.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OGHHDEOKOAKFACPECLLBMDOKIOALOJDBOBJN.LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG AGJJLEFGLPOEKHIMECPMBCILGBMODAMMFPKO()
        {
            return LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG[Quantum.QuantumEnvironment.GetRandomNumber(0, LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG.Count - 1)];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int INPIPOKLAAHDLKOCJCKABBDBACEAHNAKGKJK()
        {
            return _followingUserId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IJHNHGKHEDNFDLBMIELJOEOAEOALCDEOKDNB(int userId)
        {
            _followingUserId = userId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GLMEACFLILCCEMDCJPEGJBIGOCMLCODAFDLM()
        {
            return _targetUserId;
        }

        /// <summary>Whether the bot is being sent to a point rather than roaming.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KBOFLLFFBILOLLMDALDICAGKIEGHBNKMCGKH()
        {
            return _forcedMovement;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AJOJNNICEEPLJAFKBELOICHMGENHFBFKHALG(bool forced)
        {
            _forcedMovement = forced;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point LAKOPJDJLPLAABBPFDKIGLFIDKAFEFKAHKFN()
        {
            return _targetPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DCPBJNAFMLFOGNMHLJIBMFCEBHMNLHGEAHNM(Point target)
        {
            _targetPoint = target;
        }

        /// <summary>The behaviour the bot's kind gets, under the virtual id the room shows it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF MJCLPHHNMPHDCEGHMLDJHLPIAJMJBGKPLKON(int virtualId)
        {
            switch (EALPCOOADKCGAFJONMEHJMEAJACLAAPBAIEL)
            {
                case NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG.Visitor:
                    return new IMCDMPLALKIBBJAODAICKCEHOFBEBGEMJOEB.DHMCGHCFGACICPCELPHIALLLPJEECAMKBGFI(virtualId);
                default:
                    return new IMCDMPLALKIBBJAODAICKCEHOFBEBGEMJOEB.HELLLAFGFKFLPDCCMCBJMJJNMNLJEBHKNDOH(virtualId);
            }
        }
    }
}
