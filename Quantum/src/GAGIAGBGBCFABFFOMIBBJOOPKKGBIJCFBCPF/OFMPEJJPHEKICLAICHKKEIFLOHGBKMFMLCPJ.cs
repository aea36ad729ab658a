using System;
using Fleck;
using HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
    class OFMPEJJPHEKICLAICHKKEIFLOHGBKMFMLCPJ : BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {

        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, string m, IWebSocketConnection o)
        {
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN(o))
                return;

            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().ContainsKey("globalevent_data"))
                return;

            // The stored value is split on ';' and indexes 0, 1 and 2 are read with no length
            // check, so it needs at least three fields or the indexing throws.
            string[] array = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF("globalevent_data").Split(';');

            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.EnumToBool(array[0]))
                return;

            // Remaining seconds are field 1 minus the current value; for example 1000 - 940 gives
            // 60. int.Parse throws if field 1 is not an integer.
            int timeUp = int.Parse(array[1]) - Convert.ToInt32(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp());

            // An event that has already expired, with zero or negative time left, sends nothing.
            if (timeUp > 0)
                e.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("63|" + timeUp + ";" + array[2]);
        }
    }
}
