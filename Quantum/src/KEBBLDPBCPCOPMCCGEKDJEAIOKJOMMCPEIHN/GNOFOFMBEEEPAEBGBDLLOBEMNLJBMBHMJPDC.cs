/*
 * Handles a packet whose first boolean, onDuty, decides whether the session's user is passed to
 * ELGDMCFKCKCPOGDFBGCHNMNKOFBGEHCDNBKE or to Remove on the manager reached through GetInstance and
 * GetManager. The handler then reports the result to the same session. Four booleans are popped,
 * and only the first one is used. Users without the "guidetool" right, and users that the manager
 * already finds by id, are dropped with no change and no reply. Otherwise the reply carries the
 * flag and the manager's count, read after that call.
 */
using KEBBLDPBCPCOPMCCGEKDJEAIOKJOMMCPEIHN;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Concurrent;
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace KEBBLDPBCPCOPMCCGEKDJEAIOKJOMMCPEIHN
{
	internal partial class GNOFOFMBEEEPAEBGBDLLOBEMNLJBMBHMJPDC : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
			// Only this first boolean is kept. The next three pops, one of them made through
			// ReadBoolean, discard their values but still consume their fields of the packet.
			Boolean onDuty = packet.PopBoolean();
			packet.PopBoolean();
			ReadBoolean(packet);
			packet.PopBoolean();

			// A missing right ends the handler with no reply, so the client gets no confirmation
			// either way.
			if(!((Quantum.HabboHotel.Users.Permissions.PermissionComponent)GetPermissions(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())).HasRight("guidetool"))
			{
				return;
			}

			// A non-null result from looking up the user's id ends the handler before any change
			// or reply, whichever value onDuty holds.
			if(FindById((Object)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG(), session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()) != null)
			{
				return;
			}

			if(onDuty)
			{
				HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().ELGDMCFKCKCPOGDFBGCHNMNKOFBGEHCDNBKE((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session));
			}
			else
			{
				Remove(GetManager(GetInstance()), GetHabbo(session));
			}

			// The count is read after the call above, so it already reflects this request. The two
			// trailing zeros are fixed arguments of the reply.
			Send(session, new DIDMFADEPCKEEKFBDPDOEOLGAMOAFPNOKCBK.NEBCIKGPCBEOJAPENJFHHFOPJHNPLDFJKCMK(onDuty, GetCount((Object)((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetInstance()).AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG()), 0, 0));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GNOFOFMBEEEPAEBGBDLLOBEMNLJBMBHMJPDC()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			hcf(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal Boolean ReadBoolean(Object packet)
		{
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopBoolean();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal Object GetPermissions(Object habbo)
		{
			return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal Object FindById(Object manager, Int32 id)
		{
			return ((JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO)manager).GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal Object GetHabbo(Object session)
		{
			return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal Object GetInstance()
		{
			return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal Object GetManager(Object instance)
		{
			return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)instance).AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG();
		}

		/// <summary>
		/// Both arguments are cast back to their concrete types, so an argument of another type
		/// throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal void Remove(Object manager, Object habbo)
		{
			((DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO)manager).DLKCMDPCILGCCACBBKHLLAHMDGKEKIAKCMHI((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal Int32 GetCount(Object manager)
		{
			return ((DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO)manager).EHMIHKDLMCNKIICGFIAOKJMIOADCGJKNOJFK();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal void Send(Object session, Object message)
		{
			((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)message);
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void hcf(GNOFOFMBEEEPAEBGBDLLOBEMNLJBMBHMJPDC instance)
		{
		}
	}
}
