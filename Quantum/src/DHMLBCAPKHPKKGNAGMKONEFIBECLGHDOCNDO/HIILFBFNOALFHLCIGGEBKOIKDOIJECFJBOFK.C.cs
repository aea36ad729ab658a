/*
 * Handles a navigator search packet that carries two strings, a category and a search text, and
 * answers with one result message. Non-empty search text takes priority: the category is replaced
 * and the results come from the fixed "query" lookup. Otherwise the manager's lookup by category
 * is tried first, and a second lookup on the same category is used only when the first returns
 * nothing. The last two numbers in the reply are 2 and 48 when the second lookup supplies the
 * rooms, and 1 and 12 on every other path.
 */
using System.Runtime.CompilerServices;

using Quantum;

namespace DHMLBCAPKHPKKGNAGMKONEFIBECLGHDOCNDO
{
   class CEGILJIOKGFGICBOOJJNAIKDHOPHJDHGCIIG : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
   {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
      {
         // Both strings are popped before the null checks, so the packet is read in this order
         // even when the handler returns early.
         string category = packet.PopString();
         string search = (string) ReadString(packet);

         // The session is checked first, so GetUser is never called with null; a session without a
         // user gets no reply.
         if (session == null || GetUser(session) == null)
         {
            return;
         }

         // Any non-empty search text replaces the requested category; the categories come from the
         // fixed "query" lookup, and the reply lists under them the rooms that match the text.
         if (!IsNullOrEmpty(search))
         {
            category = "hotel_view";
            System.Collections.Generic.ICollection<CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.NavigatorCategory> results = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN().OCOAIIBOMGOHMPKLLEEBCGJFHEFCANMEEIPF("query");
            // The return right after keeps a search from also running the category lookups below.
            session.SendMessage(new MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE.FEJODLIPKLHLOHMOAJIDANLHCFOIFDDHONMO(category, search, results, session, 1, 12));
            return;
         }

         // The first lookup goes through the manager accessor cast to its concrete type; a
         // non-empty result goes straight to the final reply.
         System.Collections.Generic.ICollection<CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.NavigatorCategory> rooms = ((CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.HHPOCOHDJCJMOABJCIFPHKNHFJHLALLLCCEO) GetManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).OCOAIIBOMGOHMPKLLEEBCGJFHEFCANMEEIPF(category);

         if (rooms.Count == 0)
         {
            // The fallback uses the same accessor but a different lookup; for example, 0 items
            // from the first and 3 from this one sends those 3 with 2 and 48.
            rooms = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN().FEDBGIHMLAIIBGOHNEFJNDOKFOFLFFNBNKKF(category);

            if (Count(rooms) > 0)
            {
               Send(session, new MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE.FEJODLIPKLHLOHMOAJIDANLHCFOIFDDHONMO(category, search, rooms, session, 2, 48));
               return;
            }
         }

         // Reached when the first lookup found rooms, or when both lookups came back empty, in
         // which case the empty fallback collection is sent with 1 and 12.
         session.SendMessage(new MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE.FEJODLIPKLHLOHMOAJIDANLHCFOIFDDHONMO(category, search, rooms, session, 1, 12));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public CEGILJIOKGFGICBOOJJNAIKDHOPHJDHGCIIG()
      {
         Initialize();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static object ReadString(object packet)
      {
         return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM) packet).PopString();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static object GetUser(object session)
      {
         return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static bool IsNullOrEmpty(object value)
      {
         // The cast throws if value is not a string; null passes and counts as empty.
         return string.IsNullOrEmpty((string) value);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static object GetManager(object game)
      {
         return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static int Count(object rooms)
      {
         // Used only on the fallback result; the first lookup's Count is read directly in the
         // handler.
         return ((System.Collections.Generic.ICollection<CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.NavigatorCategory>)rooms).Count;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static void Send(object session, object message)
      {
         ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK) message);
      }

      /// <summary>
      /// The constructor's only step; it makes the same static call the other handlers'
      /// constructors make inline.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static void Initialize()
      {
         JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
      }
   }
}
