/*
 * Handles one incoming packet by popping an int and then a string from it, and passing both, with
 * the session, to PPMGKLFAJIPIMPDDNMLGEJCBLKENGPPLMDGO on the manager object. The manager is
 * reached in two steps: GetInstance returns a shared object from a static accessor, and GetManager
 * casts that object and asks it for the manager. The static helpers take Object parameters and
 * cast them back, so an argument of the wrong type fails with an InvalidCastException at run time.
 */
using KEBBLDPBCPCOPMCCGEKDJEAIOKJOMMCPEIHN;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA;
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Concurrent;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace KEBBLDPBCPCOPMCCGEKDJEAIOKJOMMCPEIHN
{
	internal class ADDJCOGIOBGPAHNGMFPBKECGDLCHODHFMEAL : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
			// The int is popped before the string, so the two values come from the packet's fields
			// in that order.
			int number = ReadInt(packet);
			String text = (String)ReadString(packet);
			((DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO)GetManager(GetInstance())).PPMGKLFAJIPIMPDDNMLGEJCBLKENGPPLMDGO(session, number, text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ADDJCOGIOBGPAHNGMFPBKECGDLCHODHFMEAL()
		{
			// This static call runs on every construction, before the handler can be used.
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal int ReadInt(Object packet)
		{
			return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static internal Object ReadString(Object packet)
		{
			return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopString();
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
	}
}
