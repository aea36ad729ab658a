/*
 * Maps a numeric item kind to a newly created interactor object, and holds per-instance position
 * and path lists that are later cleared and released. The static switch casts the kind to int and
 * returns a fresh instance for each match, using a fallback type for any kind it does not list.
 * The predicate reads this instance's kind and tests the same three values (182, 183, 185) that
 * the switch maps to ECIKKMLLCHMCFLCIBMNIDPMOACOPOCKNNLMH. The setter stores coordinates and a
 * list, and the teardown method clears both lists before nulling the fields, so a second teardown
 * finds nothing to clear.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
    {
        /// <summary>
        /// Every call allocates a new object, so no interactor is shared between items. Several
        /// kinds map to one class: seven kinds share LDDEHMEJIFBNDMOMHOEGAFEEPLBLIONBHFLP, 65 and
        /// 165 share GOBCFDALEJNNKEABKPFCDDNGIIKNCBJBHBBG, and 174, 180 and 181 share
        /// GDIKPLFPMHDABPOPECENDHIKJIEFAMIAPCDC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC MNOHLMPKMCAPLEBJHBANLIDJFJEHCODCGFHG(
            FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB type)
        {
            // The int cast lets literal case labels match the enum. The enum-based label for
            // BOTTLE_FLIP_STATE is checked against all the literals at compile time, because C#
            // rejects duplicate case values; giving it a number already listed here would stop the
            // build.
            switch ((int)type)
            {
                // Kind 30 is the vending machine (its item cycle hands the served visitor a drink
                // from the definition's vending ids): the first commit's vending interactor.
                case 30:
                    return new Quantum.Core.InteractorVendor();
                case 36:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.IPICCLKLHNDHBGGHEBLHPAONGLGBDIHJHAPD();
                case 38:
                case 50:
                case 63:
                case 105:
                case 112:
                case 147:
                case 153:
                    // Seven unrelated kind numbers fall through to this one return, so they all
                    // get the same interactor class.
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.LDDEHMEJIFBNDMOMHOEGAFEEPLBLIONBHFLP();
                case 42:
                case 64:
                case 101:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.HCFCLBJMBCOCDHKNCNHENMMJBLMCHPHFDFJL();
                case 51:
                case 52:
                case 53:
                case 54:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.NFKCMOHNNFMKJPPMIBKGLKJNOOOMMOLIMOKE();
                case 58:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.NEIKPHELMCHEJBHEEGKLIODKCDNLOINPNGCD();
                case 60:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.FGLMMPGEMIMFJKHNKIGNHKPLKBFBJPHNIBFM();
                case 65:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.GOBCFDALEJNNKEABKPFCDDNGIIKNCBJBHBBG();
                case 66:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.DPGDJNDBDABGCLNKHMJEFEOEIDEDABGCEFPE();
                case 67:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.FPFDIIJOEPGAPNFOOPKPCBMKLKLNNIMNNHMF();
                case 70:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.KOAIJKACEAIAFLPLFBNCMMAMGHACNNJLGOJK();
                case 71:
                    return new Quantum.FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.GPIHLGADEELJHJIFEMNNNJELEGBGKNBHNFPE();
                case 72:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB();
                case 75:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.DHJLHLBIBEAGOEMHGPIMIFLBPOGGOHLNNMDN();
                case 79:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.IAOAGLKMHOILDBLIMIFOKIKAGPNDKBMBPOGB();
                case 86:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.PBIJFNAHBIADDKIEDIPHEPGPMCADCHENHLDG();
                case 87:
                case 88:
                case 89:
                case 90:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.DGOBKHAJBMBKMPHHKMNGDIIAKNNPGNOHKODH();
                case 94:
                case 95:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.HMIBMEIIMENDMADJPLLLKACMNIBJMOFJAALE();
                case 106:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.INCIEHCAFODKEAGJNKICJCIGLOLIMNDNNDBF();
                case 114:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.OIMKKIGKMKHGCBADJKGBBAPJEPHDNJPBIAAB();
                case 116:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.PKLKLBGJOPNIONEHEKCHBMLDGLNEMIKAHFGM();
                case 126:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.KJGPKCHLDKGEPKEAGELLMCBJPPMMMNCNOLLC();
                case 127:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.LMMICIINCIGFJCFCGMEJLHBABMMJLKDDCNMN();
                case 129:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.OJLMLJPOLEEIFJHIMIPNONEMGANMFKLPKJBK();
                case 130:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.EEMAMNBOGDFICONELFDDLBJPNKMIBLFJGKJL();
                case 132:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.DJGFKLHFMPAMNLFLHCNDEGIFCHNDIIOBALCE();
                case 133:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.EJNJHCCIAEOHLOKODLDAFIKKPDOINMBLNHPG();
                case 135:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.PIABDMLFOFALIMJPHBDDMIBHHPGANBIBIJHP();
                case 142:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.HEIEJFHKGCBFJALOJHHDBJJCHLHGHFCINMGB();
                case 145:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.JMBFJIMMLLJPPNFHKIONFBNCKLIHKFMDKPFO();
                case 155:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.FJLHEJGJCNBPCGAOIBADNPAFAKBNPHLEIJCJ();
                case 159:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.ICJEJIKIHGKLOKNLMMKCMONABFKOMIPNBPCM();
                case 160:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.NBEDOLIBOFCOHINJDIKOOHDJAAPDCMBGELPG();
                case 161:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.OCENELADFPDHHEHCPLAPDDJFFOFBMCDBGCCA();
                case 162:
                    return new Quantum.FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.BOGBGKFACKPEOAJHJHKEFBNCKBLKHJDCMNDN();
                case 165:
                    // Kind 165 builds the same class as kind 65, so the two kinds behave alike.
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.GOBCFDALEJNNKEABKPFCDDNGIIKNCBJBHBBG();
                case 172:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.JGBFHECAPPMGBPFCHNNFJDPEMFDNFEGEGCJK();
                case 174:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.GDIKPLFPMHDABPOPECENDHIKJIEFAMIAPCDC();
                case 175:
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN();
                case 180:
                case 181:
                    // Kinds 180 and 181 get the same class as kind 174, which has its own case
                    // just above.
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.GDIKPLFPMHDABPOPECENDHIKJIEFAMIAPCDC();
                case 182:
                case 183:
                case 185:
                    // These three kinds are exactly the ones the predicate below tests, so if this
                    // group changes, that predicate's comparison must change with it.
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.ECIKKMLLCHMCFLCIBMNIDPMOACOPOCKNNLMH();
                // CatalogEvents: the dice (43) counts up; the ball game's click (the other version's Gate) goes to the balls, kind Football (61), the kind the map hands the ball game; the high score (188) shows its score.
                case 43:
                    return new Quantum.Habbo.Commands.Items.Dice();
                case 61:
                    return new Quantum.Habbo.Commands.Items.Gate();
                case 188:
                    return new Quantum.Habbo.Commands.Items.HighScore();
                // MoreWired: the spinning bottle (Interactors.InteractorSpinningBottle) under the
                // bottle kind, whose item cycle rolls the "-1" it sets to a face.
                case (int)FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BOTTLE_FLIP_STATE:
                    return new Interactors.InteractorSpinningBottle();
                default:
                    // Any kind not listed, including numbers outside the enum's named values, gets
                    // this fallback instead of null or an exception.
                    return new FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.JHLHLELJADECJIOKADHBPAPELHNBNIAJFMAO();
            }
        }

        /// <summary>
        /// Returns true only when this instance's kind is 182, 183 or 185. For example, kind 183
        /// gives true and kind 184 gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL()
        {
            // When AlwaysTrue() reports false, this returns false without reading the kind at all.
            if (!AlwaysTrue())
                return false;

            // Reads the kind through HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() and casts it to int,
            // as the factory switch does, so the literals compare the same way.
            int type = (int)HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
            return type == 182 || type == 183 || type == 185;
        }

        /// <summary>
        /// Stores a position and a coordinate list. x and y are always written, and z only
        /// conditionally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MHMEOALHOOIMICCBIIECLLBHLMPFMKIDHEBK(
            int x,
            int y,
            double z,
            List<Quantum.Pathfinding.ThreeDCoord> items)
        {
            FDPOJLNMFPNOMGHAMPIJFLOPADCKENOCAFPK = x;
            OCCLDFCBKJIBFAFEHDJHIOFANHCMKHGBDEMJ = y;
            // Positive or negative infinity leaves the earlier z in place. NaN is not infinite, so
            // it is stored. For example, z = 1.5 replaces the old value, while z =
            // double.PositiveInfinity keeps it.
            if (!double.IsInfinity(z))
                BJBDCNDAKJGKAEHGIIHAENIGOMGHNCHBGHJM = z;
            // The list reference itself is stored, not a copy, so later changes the caller makes
            // to it show here. The teardown method passes this same list to
            // NANFBCEIBPLJPECFDMCHMGBENANGNIFEEHCI.
            BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM = items;
        }

        /// <summary>
        /// Releases the lists and references this instance holds. Each list is handled only when
        /// its field is non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HEBIHPJNMKPOBKNKODMIADNMNJFBEBGADPOC()
        {
            // Reading the field into a local allows a single null check before the list is
            // cleared.
            List<Quantum.Pathfinding.GridPoint> entries = ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO;
            if (entries != null)
                ClearList(entries);

            List<Quantum.Pathfinding.ThreeDCoord> items = BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM;
            // The coordinate list set by the setter is handed to
            // NANFBCEIBPLJPECFDMCHMGBENANGNIFEEHCI only while the field still holds it.
            if (items != null)
                NANFBCEIBPLJPECFDMCHMGBENANGNIFEEHCI(items);

            // Nulling happens after both lists are handled; doing it first would skip them.
            // Because the fields are null afterward, calling this method again clears nothing.
            ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO = null;
            IBCBFDPKMEELNMAMDMAKGJPIPCNCPFJNPGHJ = null;
            BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM = null;
            GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO = null;
            // Runs last, after all four fields have been nulled, and passes this instance.
            SuppressFinalize(this);
        }
    }
}
