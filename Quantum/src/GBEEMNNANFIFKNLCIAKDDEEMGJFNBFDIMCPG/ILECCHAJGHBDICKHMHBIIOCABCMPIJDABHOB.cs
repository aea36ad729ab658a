/*
 * Builds an outgoing message whose base type is cast from 374 and which describes one entity
 * followed by a list of ids. The constructor writes each field straight after the last, so the
 * order and number of writes fix the layout. It writes a false flag and 10, then the entity's
 * collection as a count and item values, then two integers and a string from the entity. It ends
 * with a 1/0 type flag plus a kind-dependent value, a 0, a number derived from the entity's kind,
 * and the ids prefixed by their count.
 */
namespace GBEEMNNANFIFKNLCIAKDDEEMGJFNBFDIMCPG {
    using System;
    using System.Collections.Generic;
    using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
    using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

    class ILECCHAJGHBDICKHMHBIIOCABCMPIJDABHOB : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ILECCHAJGHBDICKHMHBIIOCABCMPIJDABHOB(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client,
            NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA entity, List<int> ids) : base((DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)374)
        {


            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            this.WriteBoolean(false);
            this.WriteInteger(10);

            // The same getter is called for the count and for the loop, so the count matches the
            // written values only if the collection does not change between the two calls.
            this.WriteInteger(entity.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count);
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in entity.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values) {

                this.WriteInteger(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            }

            this.WriteInteger(entity.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FCELNGLNBHGOLNJDGLCCKAOCLKDOJIEONMEI);
            this.WriteInteger(entity.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            this.WriteString(entity.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN());



            // The flag is 1 only when the entity is an EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG; the
            // branches below decide the value that may follow it.
            this.WriteInteger(entity is EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG ? 1 : 0);

            // When the flag is 1 and the kind is neither PET nor BOT,
            // MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO is written as is. When the flag is 0 and the
            // kind is neither, neither branch writes, so no value follows the flag.
            if (entity is EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG && entity.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() != HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.PET && entity.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() != HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.BOT)
            {
                var avatar = ((EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)entity);
                this.WriteInteger(avatar.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
            }
            else if (entity.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.PET || entity.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.BOT)
            {
                var avatar = ((EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)entity);
                // This is integer math: 37 gives 18500/5000 = 3 and 2500 gives 250, so the value
                // is divided by ten and truncated toward zero.
                this.WriteInteger(avatar.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() * 500 / 5000);
            }

            this.WriteInteger(0);

            // The entity's kind is sent a second time here, mapped through
            // CJNACLAFFIBDOAHDKABNMLIHNLMKCHBBAJIB.LPEDIPAGKNAHAOKALNDBMICPECLPBFGCDMFF.
            this.WriteInteger(CJNACLAFFIBDOAHDKABNMLIHNLMKCHBBAJIB.LPEDIPAGKNAHAOKALNDBMICPECLPBFGCDMFF(entity.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()));
            // The length comes before the ids; an empty list writes 0 and nothing after it.
            this.WriteInteger(ids.Count);

            foreach (int id in ids)
            {
                this.WriteInteger(id);
            }
        }
    }
}
