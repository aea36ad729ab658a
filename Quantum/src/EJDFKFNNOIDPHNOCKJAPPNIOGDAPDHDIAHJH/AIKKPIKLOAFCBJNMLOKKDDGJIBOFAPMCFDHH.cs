/*
 * Handles buying the photo preview held by the requesting user's room user. It checks
 * MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN, both camera prices against the user's credits and duckets,
 * and that the room, room user and preview exist. It then deducts each nonzero price, marks the
 * photo row purchased, builds a photo item whose extra data is a JSON object, and adds that item
 * to the inventory. The static helpers below each do one cast-and-call or one string or file
 * operation. All guards return before any balance or row changes.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace EJDFKFNNOIDPHNOCKJAPPNIOGDAPDHDIAHJH
{
	/// <summary>
	/// Subclass of ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA; of its second argument m, only one boolean
	/// is read, when the item is created.
	/// </summary>
	public class AIKKPIKLOAFCBJNMLOKKDDGJIBOFAPMCFDHH : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
		{
			// If this check fails, nothing is changed or sent, not even the closing packet at the
			// end of the method.
			if (!((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(e)).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
			{
				return;
			}

			// Both balances are checked before either is charged, so a user short on duckets loses
			// no credits. A price of zero passes this check for any balance of zero or more.
			if (GetCredits(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()) < GetPurchaseCreditsPrice(GetCameraManager(GetGame())))
			{
				return;
			}

			if (GetDuckets(GetHabbo(e)) < GetPurchaseDucketsPrice(GetCameraManager(GetGame())))
			{
				return;
			}

			// Not being in a room ends the request here, before any money moves.
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(e)).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
			if (room == null)
			{
				return;
			}

			// Looks up the caller's room user by user id in the room's user manager.
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetRoomUserManager(room)).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetHabboId(GetHabbo(e)));
			if (roomUser == null)
			{
				return;
			}

			// The value held in MLNLIFFHGOBJPEPKBIPALLOFMFMGIJOFPACD supplies the id and creation
			// value used for the database row and both file paths.
			if (roomUser.MLNLIFFHGOBJPEPKBIPALLOFMFMGIJOFPACD == null)
			{
				return;
			}

			HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.AEJPAOIFACHOACFGFILOALONJIEMHLCOKKCE preview = roomUser.MLNLIFFHGOBJPEPKBIPALLOFMFMGIJOFPACD;

			// A charge happens only for a positive price. At price 0 no credits are deducted and
			// no balance packet is sent.
			if (((HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD)GetCameraManager(GetGame())).FJDPICOHEDILELHFLFHAGOLMIMKHMGKECDOG() > 0)
			{
				PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
				// Sets credits to the balance minus the same camera price checked above, e.g. 10
				// credits at price 3 become 7. The guard above keeps the result non-negative.
				habbo.KPKEFMGBBEPDLKMBIAPEFEELPFBLNEBPHJJE(GetCredits(habbo) - ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).HPLLIPINELDEEEHODIJGCBFBOAFIJKEAPBPI().FJDPICOHEDILELHFLFHAGOLMIMKHMGKECDOG());
				// Sends a packet built from the credits getter, so it carries the balance after
				// the deduction.
				e.SendMessage(new DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD.DLPFBFOAACJIKAJDNGJPOFMOBCBELEKLHGFM(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(e)).LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO()));
			}

			if (GetPurchaseDucketsPrice(GetCameraManager(GetGame())) > 0)
			{
				object habbo = GetHabbo(e);
				// Writes the duckets balance minus the duckets price through SetDuckets, e.g. 25
				// at price 5 becomes 20.
				SetDuckets(habbo, ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).ODDJKJCPINKPHLBCEACHKCMKOJPOGDCKKNFH() - ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).HPLLIPINELDEEEHODIJGCBFBOAFIJKEAPBPI().KLMEKENFMNGEKKJCLOMPODOMFCBGIJNFJOFI());
				// The first two arguments both read the duckets getter after the update, so both
				// carry the new balance.
				SendPacket(e, new DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD.OCLAKJAPKEHPJNMMBLOJJODKAJBLPCGFAFPD(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().ODDJKJCPINKPHLBCEACHKCMKOJPOGDCKKNFH(), GetDuckets(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), 0));
			}

			// The client comes from the database manager. The finally block disposes it whether or
			// not the update throws.
			BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = ((LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO)GetDatabase()).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
			try
			{
				// The preview id is an int, so the concatenated WHERE value contains digits only.
				dbClient.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA("UPDATE `items_photos` SET `file_state` = 'purchased' WHERE `id` = '" + GetPreviewId(preview).ToString() + "' LIMIT 1");
			}
			finally
			{
				if (dbClient != null)
				{
					DisposeObject(dbClient);
				}
			}

			// Built with kind Purchased. The move below builds the source name with the same
			// method and kind Preview, using the same id and creation value.
			string purchasedPath = ((HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD)GetCameraManager(GetGame())).CPNLDNKBAKEJHNHEKCAPPBKAFIJNJAMHPNOG(HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.OCIGGPHALNJOMMADAKCPHAIPNALEMIOMMOLA.Purchased, GetPreviewId(preview), GetPreviewCreatedAt(preview));

			// The extra data is JSON with keys w (purchased path), n (escaped username), s (user
			// id), u (preview id) and t. The t value is the timestamp rounded to int by
			// Convert.ToInt32, which throws OverflowException past int.MaxValue, followed by the
			// literal digits 168.
			FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF photoItem = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.JKDMACMGADLNJDHFKAJEHFHPFDKGOCIHGLAA.FLPOFHDKAOOOCMAAKLLINCPLBENMLPPJOEAB(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().HPLLIPINELDEEEHODIJGCBFBOAFIJKEAPBPI().HGIMGHHKHDMAKKODNKDPOHFFBGIKNBEKIHCN(m.PopBoolean()), e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), "{\"w\":\"" + Quantum.Core.Util.StringCleaner.EscapeQuotes(purchasedPath) + "\", \"n\":\"" + Quantum.Core.Util.StringCleaner.EscapeQuotes((string)GetUsername(GetHabbo(e))) + "\", \"s\":\"" + GetHabboId(GetHabbo(e)) + "\", \"u\":\"" + preview.GetId() + "\", \"t\":\"" + Convert.ToInt32(GetUnixTimestamp()) + "168\"}", "", 0, 0, 0);
			// A null item skips the inventory, packets, achievement and file move, but not the
			// closing packet.
			if (photoItem != null)
			{
				// The bool returned by TryAddItem is ignored, so both packets are sent even if the
				// add fails.
				TryAddItem(GetInventory(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), photoItem);
				e.SendMessage(new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI(photoItem));
				e.SendMessage(new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.OBBFDMNGLIMPAKMMOLDCLHBENNNFJMGIHELC());
				// Runs only while CHFAAILEPDFLFIOHLHFNNNFGDPHLPAIDANPA returns false for the user.
				// It progresses ACH_CameraPhotoCount by 1 for the client taken from the room user.
				if (!e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().CHFAAILEPDFLFIOHLHFNNNFGDPHLPAIDANPA())
				{
					HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetClient(roomUser), "ACH_CameraPhotoCount", 1, false);
					((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(e)).MKECPHDDCNKEBBADAOFFDGIFEMCHMAPIHAHB(true);
					// Any exception from reading the directory or from File.Move is caught and
					// discarded, so the purchase still completes. File.Move throws if the
					// destination already exists.
					try
					{
						string photoDirectory = (string)GetPhotoDirectory(GetCameraManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()));
						// An empty or null directory skips the move entirely.
						if (!IsNullOrEmpty(photoDirectory))
						{
							// Moves the preview file to the purchased name, both relative to the
							// configured photo directory.
							MoveFile(Concat(photoDirectory, ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).HPLLIPINELDEEEHODIJGCBFBOAFIJKEAPBPI().CPNLDNKBAKEJHNHEKCAPPBKAFIJNJAMHPNOG(HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.OCIGGPHALNJOMMADAKCPHAIPNALEMIOMMOLA.Preview, GetPreviewId(preview), preview.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK())), string.Concat(photoDirectory, purchasedPath));
						}
					}
					catch
					{
					}
				}
				((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(e, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.PHOTO_PURCHASE, 0, "");
			}

			// Sent for every request that passes all guards, whether or not a photo item was
			// created.
			SendPacket(e, new MDPGIDECCBKOAGHLACPCKMPAPMJCNMDPJEEJ.KHNFNEFDEPONJMIKOFLJFCNJAIOOEGOLCHIP());
		}

		/// <summary>
		/// Runs Initialize on each construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AIKKPIKLOAFCBJNMLOKKDDGJIBOFAPMCFDHH()
		{
			Initialize();
		}

		/// <summary>
		/// Casts the argument to JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN and returns the user object
		/// from it. A wrong type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object session)
		{
			return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCredits(object habbo)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO();
		}

		/// <summary>
		/// Returns the object that the camera manager, purchase prices and logging calls are read
		/// from.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGame()
		{
			return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCameraManager(object game)
		{
			return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).HPLLIPINELDEEEHODIJGCBFBOAFIJKEAPBPI();
		}

		/// <summary>
		/// Credits price. The same getter supplies the amount deducted, so the check and the charge
		/// cannot differ.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPurchaseCreditsPrice(object cameraManager)
		{
			return ((HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD)cameraManager).FJDPICOHEDILELHFLFHAGOLMIMKHMGKECDOG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDuckets(object habbo)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).ODDJKJCPINKPHLBCEACHKCMKOJPOGDCKKNFH();
		}

		/// <summary>
		/// Duckets price. The same getter is read again for the deduction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPurchaseDucketsPrice(object cameraManager)
		{
			return ((HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD)cameraManager).KLMEKENFMNGEKKJCLOMPODOMFCBGIJNFJOFI();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomUserManager(object room)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHabboId(object habbo)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId();
		}

		/// <summary>
		/// Replaces the duckets balance; callers compute the new value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuckets(object habbo, int amount)
		{
			((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GFOEKHNPFJOMEJBGADFLDEACKLDMEHGBKKEN(amount);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendPacket(object session, object composer)
		{
			((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
		}

		/// <summary>
		/// Returns the manager whose LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK call opens the client
		/// used for the update.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDatabase()
		{
			return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPreviewId(object preview)
		{
			return ((HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.AEJPAOIFACHOACFGFILOALONJIEMHLCOKKCE)preview).GetId();
		}

		/// <summary>
		/// Throws InvalidCastException if the object does not implement IDisposable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		/// <summary>
		/// Returns the preview's creation value, used as the third argument of the path builder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPreviewCreatedAt(object preview)
		{
			return ((HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.AEJPAOIFACHOACFGFILOALONJIEMHLCOKKCE)preview).HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUsername(object habbo)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
		}

		/// <summary>
		/// Returns a double; the caller rounds it to int for the t field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetUnixTimestamp()
		{
			return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInventory(object habbo)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB();
		}

		/// <summary>
		/// Adds the item to the inventory and returns its bool result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryAddItem(object inventory, object item)
		{
			return ((POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK)inventory).IPDONLPGBJIJPKLKLDJFJOPJAJNAMOABOMNG((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetClient(object roomUser)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)roomUser).GetClient();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPhotoDirectory(object cameraManager)
		{
			return ((HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD)cameraManager).JIHOCCKGNMFGGEJPNHGPPPPDHDKJEGPHGBMN();
		}

		/// <summary>
		/// A non-string argument throws InvalidCastException. A null argument counts as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object value)
		{
			return string.IsNullOrEmpty((string)value);
		}

		/// <summary>
		/// String concatenation; a null side acts as an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat(object left, object right)
		{
			return (string)left + (string)right;
		}

		/// <summary>
		/// Casts both arguments to string and calls File.Move, which throws if the source is
		/// missing or the destination exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveFile(object source, object destination)
		{
			File.Move((string)source, (string)destination);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
