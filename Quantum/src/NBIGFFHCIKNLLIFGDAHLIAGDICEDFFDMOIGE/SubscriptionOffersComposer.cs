/*
 * Writes a count, then one fixed-layout block per offer. Each block combines values from the offer
 * with its subscription's name and length, plus several constant fields. It ends with an expiry
 * date computed as the current local time plus the subscription length.
 */
namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK; using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO; using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI; using System;using System.Collections.Generic;

    internal class SubscriptionOffersComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        public SubscriptionOffersComposer(List<LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> offers) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BCCBDBNOMHEOKCKOJFGPDCKJDDENPDFAMIJA)
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();

            WriteInteger(offers.Count);
            foreach (LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP offer in offers)
            {
                Quantum.Catalog.SubscriptionOffer subscription = offer.CFMPLFABLAIADLGPEJEHBKFMBFHMJDAIILLE();
                int durationSeconds = subscription.LengthInSeconds;

                // DateTime.Now is local time, so the year, month and day written below follow the
                // host's clock and time zone.
                DateTime expiry = DateTime.Now.AddSeconds(durationSeconds);

                int totalSeconds = durationSeconds;

                WriteInteger(offer.GetId());
                WriteString(subscription.Name);
                WriteBoolean(false);

                WriteInteger(offer.BAFBMMLCJJONEEIENIKNMNDKDBGIALGECNBN());
                WriteInteger(offer.OLPKPHIEBCOCAKCPCAFBPJJKIPOBHJMHFHGL());

                WriteInteger(5);
                WriteBoolean(true);

                // Months are approximated as 31-day blocks using integer division. For example,
                // 2,678,400 seconds writes 1 month and 31 days, while 2,592,000 seconds writes 0
                // months and 30 days.
                WriteInteger(totalSeconds / 86400 / 31);
                WriteInteger(totalSeconds / 86400);

                WriteBoolean(false);

                WriteInteger(3);
                WriteInteger(expiry.Year);
                WriteInteger(expiry.Month);
                WriteInteger(expiry.Day);

                WriteInteger(6);
            }
        }
    }
}
