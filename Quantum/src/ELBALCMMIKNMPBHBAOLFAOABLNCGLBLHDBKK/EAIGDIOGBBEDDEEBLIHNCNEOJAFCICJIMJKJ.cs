/*
 * Validates a single string read from the packet and answers with exactly one reply message that
 * carries a numeric code and a text. The checks run in a fixed order, and the first one that fails
 * sends its code and returns. A length under 2 gives code 2 with "2", and over 15 gives code 1
 * with "15". A failed static check gives code 3, and either of two lookups returning true gives
 * code 4. Only a string that passes all of them gets code 0.
 */
using System.Runtime.CompilerServices;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace ELBALCMMIKNMPBHBAOLFAOABLNCGLBLHDBKK
{
    public partial class EAIGDIOGBBEDDEEBLIHNCNEOJAFCICJIMJKJ : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            string name = packet.PopString();

            // The bounds are inclusive, so lengths 2 and 15 both pass; for example "ab" passes
            // here while "a" stops with code 2.
            if (name.Length < 2)
            {
                session.SendMessage(new LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ(2, "2"));
                return;
            }

            if (name.Length > 15)
            {
                session.SendMessage(new LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ(1, "15"));
                return;
            }

            if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.AAPIDNOJFDDFBMDCADAMCJNMOJDMKCJOFMLA(name))
            {
                session.SendMessage(new LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ(3, ""));
                return;
            }

            if (ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().CDGGBHIEAPDNAOHIFPONJBIGDHEHEDKFHAKL(name))
            {
                session.SendMessage(new LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ(4, ""));
                return;
            }

            // Reached only when the previous lookup returned false; it takes null as its second
            // argument and shares code 4, so the reply does not tell the two cases apart.
            if (ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().PDFLDDCLPJBNNLPJNANHLPGNBDJBGFIMAJKG(name, null))
            {
                session.SendMessage(new LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ(4, ""));
                return;
            }

            session.SendMessage(new LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ(0, ""));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EAIGDIOGBBEDDEEBLIHNCNEOJAFCICJIMJKJ()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            hcx(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void hcx(EAIGDIOGBBEDDEEBLIHNCNEOJAFCICJIMJKJ instance)
        {
        }
    }
}
