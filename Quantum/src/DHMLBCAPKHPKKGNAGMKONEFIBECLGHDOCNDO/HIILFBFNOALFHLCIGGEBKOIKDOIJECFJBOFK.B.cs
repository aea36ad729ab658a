/*
 * Handles one incoming packet by reading a collection of navigator entries from a manager reached
 * through the shared static entry point. It then sends four messages to the session in a fixed
 * order: a list composer built from those entries, two messages with no arguments, and one built
 * from a value of the session. The first, second and fourth go through the static Send helper,
 * which casts the message first, while the third calls SendMessage directly.
 */
using System.Runtime.CompilerServices;

using Quantum;

namespace DHMLBCAPKHPKKGNAGMKONEFIBECLGHDOCNDO
{
   partial class OHJPNFIOFCGHPPCMNOFKLHIDEOBBPIJLOHNM : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
   {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
      {
         // The collection goes to the composer as returned, with no copying or filtering here.
         System.Collections.Generic.ICollection<CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.NavigatorEntry> items = ((CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.HHPOCOHDJCJMOABJCIFPHKNHFJHLALLLCCEO) GetManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).JOAPMNDPACILPOLDFLHDMBNFGKDPMJMCFBMA();

         Send(session, new Quantum.Outgoing.Lists.NameListComposer(items));
         Send(session, new MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE.IOFBGMKDKNEJLAHHLILMAAKHJNELOLJPOCEP());
         session.SendMessage(new MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE.BCBCOJJOLIMMODBACOBBHOGEHKJHKGNEOEJB());
         Send(session, new MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE.IHCODKLADJGAIJFFFDKGMJGMJPLLHMGLJLFL(session.PNNLPOFPLCFKOLBFBLOBEFBJIFFMGNMFMPJI));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public OHJPNFIOFCGHPPCMNOFKLHIDEOBBPIJLOHNM()
      {
         JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
         // fat has an empty body, so the static call above is the constructor's only effect.
         fat(this);
      }

      /// <summary>
      /// The per-instance hook the constructor calls; the handler holds no state of its own.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static void fat(OHJPNFIOFCGHPPCMNOFKLHIDEOBBPIJLOHNM instance)
      {
      }

      /// <summary>
      /// Calls a different member on the game object than the offer handler's GetManager does; the
      /// handler casts the result before reading entries.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static object GetManager(object game)
      {
         return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) game).BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN();
      }

      /// <summary>
      /// A message that is not of the expected outgoing type makes the cast throw
      /// InvalidCastException before anything is sent.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static void Send(object session, object message)
      {
         ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK) message);
      }
   }
}
