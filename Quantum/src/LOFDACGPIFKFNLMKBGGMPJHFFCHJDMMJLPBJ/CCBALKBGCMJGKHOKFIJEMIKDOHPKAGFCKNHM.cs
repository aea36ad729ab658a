/*
 * Handles a packet that asks for one page of a room's song list: it reads a room id, page number,
 * name prefix and list type, then looks the room up and returns silently if it is unknown. The
 * list type picks one of three id sequences on the room, and each id is resolved to a song object
 * through a shared lookup. The songs may be narrowed by the prefix through SongNameFilter, then a
 * 14-item window chosen by the page number is sent back. The reply also carries the total matching
 * count, the page, the type, the prefix and a flag computed from the session user's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
    internal class CCBALKBGCMJGKHOKFIJEMIKDOHPKAGFCKNHM : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            CCBALKBGCMJGKHOKFIJEMIKDOHPKAGFCKNHM.SongNameFilter filter = new CCBALKBGCMJGKHOKFIJEMIKDOHPKAGFCKNHM.SongNameFilter();
            // The fields are popped in a fixed order (room id, page, prefix, type), so reordering
            // these reads would misread the packet.
            int roomId = packet.PopInt();
            int page = packet.PopInt();
            filter.Prefix = packet.PopString();
            int type = packet.PopInt();
            MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM room;
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(roomId, out room))
            {
                return;
            }
            List<AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP> musicData = new List<AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP>();
            // Only types 0, 1 and 2 fill the list; any other value leaves it empty, so the reply
            // reports zero songs.
            switch (type)
            {
                case 0:
                    foreach (int num in room.GALLBOINPGFBOOAKKOIHCNHOLCMPMBLNFEPI())
                    {
                        AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP song = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().GFPIKKCFJAIMBOGIGIDKHEEOPLBDJFCIFGPH().PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(num);
                        // Ids that resolve to null are skipped, so the count sent reflects only
                        // songs that were found.
                        if (song != null)
                        {
                            musicData.Add(song);
                        }
                    }
                    break;
                case 1:
                    foreach (int num2 in room.LCMKOAMKEHPGMFHJFIAKMBHOKIFHPNJAEGAJ())
                    {
                        AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP song = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().GFPIKKCFJAIMBOGIGIDKHEEOPLBDJFCIFGPH().PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(num2);
                        if (song != null)
                        {
                            musicData.Add(song);
                        }
                    }
                    break;
                case 2:
                    foreach (int num3 in room.KCKFIDINDOFEGKEJNCMNLNLGJPFLKIHLDNMG())
                    {
                        AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP song = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().GFPIKKCFJAIMBOGIGIDKHEEOPLBDJFCIFGPH().PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(num3);
                        if (song != null)
                        {
                            musicData.Add(song);
                        }
                    }
                    break;
            }
            // A null or empty prefix skips filtering, so every collected song is kept.
            if (!string.IsNullOrEmpty(filter.Prefix))
            {
                musicData = musicData.Where(filter.Matches).ToList<AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP>();
            }
            // This simplifies to page * 14: page 1 gives 14 and page 3 gives 42.
            int offset = (page - 1) * 14 + 14;
            int max = musicData.Count;
            int ownerId = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
            // When offset is at or past the count, Take gets a count of zero or less and returns
            // an empty list. The total sent is the whole filtered count, not the page size. The
            // flag is true when either room check passes for the session user's id.
            session.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.HMPPCGCLEJJEDDJNGNAHJCHHLLAOMOHKDJED(room, musicData.Skip(offset).Take(max - offset).ToList<AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP>(), musicData.Count, page, room.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK() == ownerId || room.OACAHEJBFOFMIKPCKAKGAIGNKIPKMIPNKBJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()), type, filter.Prefix));
        }

        private sealed class SongNameFilter
        {
            public string Prefix;

            internal bool Matches(AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP song)
            {
                // string.StartsWith(string) is case-sensitive and culture-aware here, and a null
                // name would throw.
                return song.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL().StartsWith(this.Prefix);
            }
        }
    }
}
