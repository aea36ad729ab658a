/*
 * Static accessors that take an offer as object, cast it to the offer type and return one of its
 * values. Alongside these sit a lowercasing helper, a check delegated to a static member, and
 * constant predicates. Each Get accessor casts without a type test, so a wrong argument type
 * throws InvalidCastException and null throws NullReferenceException when the member is read.
 */
namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK; using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO; using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI; using System;

    internal class OfferPacketComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        internal static void Initialize()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        internal static int GetOfferId(object offer)
        {
            return ((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)offer).OfferId;
        }

        internal static object GetOfferText(object offer)
        {
            return ((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)offer).CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC();
        }

        internal static int GetSecondCost(object offer)
        {
            return ((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)offer).OLPKPHIEBCOCAKCPCAFBPJJKIPOBHJMHFHGL();
        }

        internal static object GetOfferData(object offer)
        {
            return ((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)offer).BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO();
        }

        internal static object ToLowerCase(object text)
        {
            // ToLower is culture-sensitive, so the result follows the current culture's casing
            // rules. A null argument throws NullReferenceException.
            return ((string)text).ToLower();
        }

        internal static object GetOfferInfo(object offer)
        {
            return ((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)offer).LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH();
        }

        internal static int GetOfferNumberA(object offer)
        {
            return ((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)offer).JEJLNAPNGOCCGCFHCGAMNOINHKGFPDMPGFMA();
        }

        internal static int GetOfferNumberB(object offer)
        {
            return ((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)offer).DKGCEICEBABGEEBFLGEFCLECINOEGEANJGHE();
        }

        internal static bool CheckOffer(object offer)
        {
            // Unlike the accessors, this reads nothing from the offer itself. It passes the cast
            // offer to a method reached through a static member, so the result and any null
            // handling are decided there.
            return BMOFCGKAMKBPALLNNHHLEFLLONAHGAPHMOJB.DHOCPANJEECDBBNCMFOAHPALMDJBGMNDBJGP.MOAOFCAMCKEKAPPCGKHKANHJJJBEFKLAKPBB((LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)offer);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
