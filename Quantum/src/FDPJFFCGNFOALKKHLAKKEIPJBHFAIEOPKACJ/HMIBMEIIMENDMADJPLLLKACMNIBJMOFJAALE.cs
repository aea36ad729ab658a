namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    /// <summary>
    /// The freeze game's tile and block (kinds 95 and 94, as the freeze game names them): a player
    /// of the running game who uses the tile they stand on throws a ball there through the room's
    /// freeze game, which checks the round, the player's frozen state and ball count itself; the
    /// item's cycle sets the ball off once its fuse runs down.
    /// </summary>
    public class HMIBMEIIMENDMADJPLLLKACMNIBJMOFJAALE : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
        {
            if (session == null || session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null || item == null)
            {
                return;
            }
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
            if (room == null)
            {
                return;
            }
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            // Only a player of a team, who has the game's state, throws; as the freeze game's own
            // steps ask.
            if (roomUser == null || (int)roomUser.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0 || roomUser.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB == null)
            {
                return;
            }
            // The ball is thrown from where the player stands.
            if (roomUser.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() != item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())
            {
                return;
            }
            room.GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB().BFAOCHMICNJJJLJKPOJGPIJOJDHJEGEDECFJ(roomUser.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB, roomUser, item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HMIBMEIIMENDMADJPLLLKACMNIBJMOFJAALE()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
