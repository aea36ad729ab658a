/*
 * Runs a periodic cleanup sweep on a threading timer that fires every 90 minutes. The sweep clears
 * the console and walks two collections from the static accessor. For each entry whose check
 * returns true, it asks the owner to take that entry out by id and, on success, calls a method on
 * the returned entry. It then runs further maintenance calls and logs how long the pass took. An
 * AutoResetEvent marks a finished sweep, so the stop method can wait for one before disposing the
 * timer.
 */
using AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG;
using AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using log4net;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace AEPLBLPBMJLHHIBAFFAKACENEJBOJCPAMMOL
{
	internal sealed class NOCLCNLMBOOCPNDADCCJFBDFMPMLBKGELLGB
	{
		private static readonly ILog Log = LogManager.GetLogger("AEPLBLPBMJLHHIBAFFAKACENEJBOJCPAMMOL.NOCLCNLMBOOCPNDADCCJFBDFMPMLBKGELLGB");

		private Timer cleanupTimer;

		/// <summary>
		/// 5400 seconds is 90 minutes; it is multiplied by 1000 for the timer's millisecond due
		/// time and period, so the first sweep runs after 90 minutes, not at start.
		/// </summary>
		private const int CleanupIntervalSeconds = 5400;

		/// <summary>
		/// Starts unsignaled, is reset when a sweep begins and is set only at the end of a sweep
		/// that did not throw past its inner handlers.
		/// </summary>
		private AutoResetEvent cleanupFinished = new AutoResetEvent(initialState: false);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP()
		{
			cleanupTimer = new Timer(EOGPGFJLJNOAAPLFDOGLANNEDLKHAHAINBCD, null, CleanupIntervalSeconds * 1000, CleanupIntervalSeconds * 1000);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EOGPGFJLJNOAAPLFDOGLANNEDLKHAHAINBCD(object e)
		{
			try
			{
				cleanupFinished.Reset();
				Console.Clear();
				Log.Info("Console flushed");
				// Counts every entry whose check returned true, even when taking it out by id
				// failed.
				int removedCount = 0;
				DateTime now = DateTime.Now;
				ICollection<IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP> collection = ((EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP)((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()).GFPIKKCFJAIMBOGIGIDKHEEOPLBDJFCIFGPH()).ONJLNJDGJMJAJIOKPFDCAIHEEPOJKGHHDPNC();
				List<DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI> list;
				TimeSpan elapsed;
				if (collection.Count > 0)
				{
					foreach (IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP current in collection)
					{
						// Each entry has its own handler, so one failing entry is reported and the
						// loop goes on to the next.
						try
						{
							IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP removed = null;
							if (current.FFDDGDNPMJNFNNOOLINNPHDBPNMMKLAFBBBE())
							{
								if (((EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP)((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()).GFPIKKCFJAIMBOGIGIDKHEEOPLBDJFCIFGPH()).FGLDOEMNKIJKPKPEDFBILHOLIIKHOKBJPACN(current.GetId(), out removed))
								{
									removed.GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN();
								}
								removedCount++;
							}
						}
						catch (Exception ex)
						{
							FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO(ex.ToString());
						}
					}
				}
				collection = null;
				// ToList copies the source, so entries taken out during the loop do not change the
				// list being walked.
				list = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.AIEIIDCPIBIMHMAONNAMGOKPMJCAMOMCJCPL().ToList();
				if (list.Count > 0)
				{
					foreach (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI item in list)
					{
						try
						{
							DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI removedItem = null;
							if (item.KMLFMPPOOBDKKECDOLDFHMHOALKDCDMMMAII())
							{
								if (ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.OOMGLDIOLEEABKCJOIDOLDGBKHLJKPGBEAHA(item.GetId(), out removedItem))
								{
									removedItem.GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN();
								}
								removedCount++;
							}
						}
						catch (Exception ex)
						{
							FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO(ex.ToString());
						}
					}
				}
				// The null-conditional calls are skipped when the accessor returns null.
				ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH()?.MHPHGPPMKAELJNIPHIBBPCMHJBGJKMKODJCD();
				ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE()?.OHBEOCDKPDPBALAOICNDDAOFKAPCJAJOILFK();
				// Failures here are swallowed so the timing log and the completion signal still
				// run.
				try
				{
					((IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH()).IHKGIFPHDNFKELFHBKIJDMGDGNJOKABEGLPA();
				}
				catch
				{
				}
				elapsed = DateTime.Now - now;
				Log.Info("Done (" + elapsed.TotalMilliseconds + "ms)");
				try
				{
					((ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO)((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()).LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF()).IONANMLOHFHBGABAOIFEIIPFLDJHPIKMACNG();
				}
				catch
				{
				}
				list = null;
				cleanupFinished.Set();
			}
			catch (Exception ex)
			{
				FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO(ex.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN()
		{
			try
			{
				// Returns after two minutes even if no sweep finished. If no sweep ever ran, the
				// event is still unsignaled and stopping takes the full two minutes.
				cleanupFinished.WaitOne(TimeSpan.FromMinutes(2.0));
			}
			catch
			{
			}
			try
			{
				if (cleanupTimer != null)
				{
					cleanupTimer.Dispose();
				}
			}
			catch
			{
			}
			// Clearing the field lets a repeated stop call skip Dispose.
			cleanupTimer = null;
		}
	}
}
