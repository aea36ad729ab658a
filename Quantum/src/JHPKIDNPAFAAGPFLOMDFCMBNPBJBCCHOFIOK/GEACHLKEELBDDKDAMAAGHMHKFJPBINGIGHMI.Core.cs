using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using log4net;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    /// <summary>
    /// The packet manager: the handler registered for each incoming packet id, and the dispatch of
    /// a session's packets to them. The registration groups live in the other pieces of the class.
    /// </summary>
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        private static readonly ILog Log = LogManager.GetLogger("JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI");

        private readonly Dictionary<JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH, ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA> ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI()
        {
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP = new Dictionary<JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH, ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA>();
            RegisterBuiltHandlers();
            Log.Info("Registered " + ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Count + " packet handlers.");
        }

        /// <summary>
        /// Runs the handler registered for the packet's id within the session; a packet nobody
        /// handles is logged and dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryExecutePacket(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            if (!ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.TryGetValue((JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)packet.Id, out ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA handler))
            {
                Log.Debug("Unhandled packet: " + packet);
                return;
            }

            try
            {
                handler.EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(session, packet);
            }
            catch (Exception e)
            {
                Quantum.Logging.HandleException("Error in packet " + packet.Id + ": " + e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }
    }
}
