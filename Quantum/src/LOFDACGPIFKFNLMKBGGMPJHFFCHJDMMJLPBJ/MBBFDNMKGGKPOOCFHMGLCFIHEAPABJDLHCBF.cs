/*
 * Answers a request for one group's data. It pops a group id, looks the group up through
 * PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG, and sends a message built from the group only when the
 * group's HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK() equals the caller's id or the caller holds the
 * group_management_override right. An unknown id or a failed check sends nothing back.
 */
namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
    using System.Runtime.CompilerServices;
    using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
    using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

    internal class MBBFDNMKGGKPOOCFHMGLCFIHEAPABJDLHCBF : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            int groupId = m.PopInt();
            MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group = null;

            // group is read only when the lookup returns true.
            if (ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(groupId, out group))
            {
                // Either test is enough, so holding the override right skips the id match
                // entirely.
                if (group.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK() == e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() || e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("group_management_override"))
                {
                    e.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.PHECFDAJECCMHCHMIDCMMNKJLFEGCPLKMHML(group));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MBBFDNMKGGKPOOCFHMGLCFIHEAPABJDLHCBF()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
