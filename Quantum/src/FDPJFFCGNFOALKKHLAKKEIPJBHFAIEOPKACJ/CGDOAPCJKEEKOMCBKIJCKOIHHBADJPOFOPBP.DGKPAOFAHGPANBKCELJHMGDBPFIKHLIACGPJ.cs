/*
 * Flips a two-state value on an object and pushes the change to the room's map, but only when
 * nothing stands in the way. Both working methods apply the same gate: the object must exist, its
 * definition must report kind 106, no flagged room entity may share its coordinates, and the map's
 * own check on those coordinates must return false. Once past the gate, the state becomes "0" or
 * "1", the map is updated, and the object's own follow-up method runs. Only the four-argument
 * method then raises an event on the room.
 */
using System.Linq;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    /// <summary>
    /// Of the interface methods implemented here, only the two that take a single object plus state
    /// arguments do any work.
    /// </summary>
    class INCIEHCAFODKEAGJNKICJCIGLOLIMNDNNDBF : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FPGJDFANCAFKLBJIBAMCLCBBAEMAALOFABDD(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {

        }

        /// <summary>
        /// Runs the toggle when the flag s is true; the room, map and entity list are all reached
        /// through m.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m, int o, bool s)
        {
            int x;

            // Any failed condition ends the call with nothing changed, including s being false or
            // the definition kind not equal to 106.
            if (!s || m == null || m.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() == null || m.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)106)
            {
                return;
            }

            // Null entries and entities whose flag is false are filtered out, so they never block
            // the toggle. The result is copied into a list before the loop starts.
            foreach (var entity in m.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE()
                .Where(t => t != null && t.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
                .ToList())
            {
                // The first flagged entity found at m's exact coordinates ends the call without
                // any change.
                if (entity.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB == m.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD()
                    && entity.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC == m.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA())
                {
                    return;
                }
            }

            // A true result from the map's check at the same coordinates also stops the toggle.
            if (((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)m.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetGameMap()).AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(
                m.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(),
                m.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
            {
                return;
            }

            // Only a current value of 1 maps to 0. Every other value maps to 1, so 0 becomes 1 and
            // 2 also becomes 1.
            if (m.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN() == 1)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            // The new state is stored in its text form, "0" or "1".
            m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (x).ToString();

            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)m.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetGameMap()).AJNNPIAMIEAMPECEPEINNNJDFAHGONOMBAJN(m);

            // Runs only after the map has been given the updated object.
            m.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();

            // Raises room event 4 with the value from e followed by m, in that order.
            m.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(
                (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)4,
                new object[] { e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), m });
        }

        /// <summary>
        /// Performs the same gate and toggle as the four-argument method, but it has no s flag to
        /// check and raises no room event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            int m;

            if (e == null || e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() == null || e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)106)
            {
                return;
            }

            foreach (var s in e.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE()
                .Where(t => t != null && t.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
                .ToList())
            {
                if (s.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB == e.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD()
                    && s.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC == e.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA())
                {
                    return;
                }
            }

            if (((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)e.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetGameMap()).AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(
                e.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(),
                e.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
            {
                return;
            }

            if (e.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN() == 1)
            {
                m = 0;
            }
            else
            {
                m = 1;
            }

            e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (m).ToString();
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)e.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetGameMap()).AJNNPIAMIEAMPECEPEINNNJDFAHGONOMBAJN(e);
            // Ends the call after the object's follow-up method, with no notification step.
            e.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
            return;
        }
    }
}
