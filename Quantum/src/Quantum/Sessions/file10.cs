/*
 * Declares the contract a client session offers: state about its room, user, data and readiness, a
 * packet entry point and a send method. It also declares an internal counter with a value, a
 * ceiling, an enabled switch and a validity test.
 */
using System.Collections.Concurrent;

namespace Quantum.Sessions
{
	public interface IClientSession
	{
		FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP CurrentRoom { get; set; }

		FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF User { get; set; }

		NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Data { get; }

		ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> Users { get; set; }

		string Name { get; set; }

		bool IsActive { get; set; }

		bool IsReady { get; }

		bool IsDisposed { get; }

		void HandlePacket(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet);

		bool TrySend(params object[] Params);

		string Identifier { get; set; }
	}
	internal interface ICountedState
	{
		int Value { get; set; }

		int MaxValue { get; set; }

		bool IsValid();

		bool Enabled { get; set; }
	}
}
