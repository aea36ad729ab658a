/*
 * Runs one room's periodic work. The start method creates two stopwatches and launches a
 * long-running task that runs the room cycle. The per-tick method counts idle ticks and, after 120
 * in a row, may pass the room to the component returned by axr() and end the tick. Otherwise it
 * runs the user, handler, trax and item steps in guarded stages. Several handler getters create
 * their object with this room on first call, and the has-checks read the same fields without
 * creating anything. The tick and soccer methods also read those fields directly, so a handler
 * only runs once its getter has created it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
	public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP : BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI
	{
		/// <summary>
		/// Sets the flag, then passes both stopwatches to azl. Both stopwatch fields must already
		/// be assigned, which the start method does just before calling this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OCAFDPIAODHCEFJIADKDONGDNNFNHLEGIJHM()
		{
			BMLEGGACPFJEDEIIDIJKCDFEPFOIFIKKLMAM = true;
			azl(JHNKLJPIKLNHFDFIMJGEBLPDIKEEHDDMIAJK);
			azl(FKPDGKIEPBAAGFPEKBJCHPMLELAIODDLCKOK);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CEEJCBLGPBDFANPLPNPPMBFNCEBNIEDJFCPF()
		{
			// Start does nothing when this flag is set or a task is already stored, so a second
			// call never launches a second cycle task.
			if (MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
			{
				return;
			}
			if (FGIFLJDNIKFJOCFIMKOMIPIHEFPIALNPMALO != null)
			{
				return;
			}
			// New stopwatches are assigned before OCAFDPIAODHCEFJIADKDONGDNNFNHLEGIJHM runs, so it
			// never receives unset fields on the first start.
			JHNKLJPIKLNHFDFIMJGEBLPDIKEEHDDMIAJK = new Stopwatch();
			FKPDGKIEPBAAGFPEKBJCHPMLELAIODDLCKOK = new Stopwatch();
			OCAFDPIAODHCEFJIADKDONGDNNFNHLEGIJHM();
			// LongRunning asks the scheduler for a dedicated thread rather than a pool thread. The
			// stored task is what the null check above uses to block restarts.
			FGIFLJDNIKFJOCFIMKOMIPIHEFPIALNPMALO = ((TaskFactory)axq()).StartNew(new Action(RunRoomCycle), TaskCreationOptions.LongRunning);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[AsyncStateMachine(typeof(b))]
		private void RunRoomCycle()
		{
			// Seeds the state machine with this room, a fresh builder and state -1, meaning not
			// yet started. Start then runs the body on the calling thread until the first await
			// that does not complete at once.
			b stateMachine = default(b);
			stateMachine.bz = this;
			stateMachine.bx = AsyncVoidMethodBuilder.Create();
			stateMachine.bw = -1;
			AsyncVoidMethodBuilder builder = stateMachine.bx;
			builder.Start<b>(ref stateMachine);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DEIFCGFDHEPMCCHAJKJNJOJFLPPPHAMOJJPP()
		{
			try
			{
				// Handlers are read from their fields, not through the lazy getters, so a step is
				// skipped until something else has created that handler.
				JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH.BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ handler = BLICAPPOKCIPJGEMHEOPENPGJCIIBILEFPBM;
				if (handler != null)
				{
					handler.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
				}
				CLIPMPIOGHGPPDHPACHINGHMGBGIONOFBILD.BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD gameHandler = LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA;
				if (gameHandler != null)
				{
					gameHandler.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
				}
				PGGBHHIJIOOCFCDCEMCHCMANNELIJFKCHGEG.ABPPPHDOEDNODODBCJIPIEONHNJPPOCPIINK();
			}
			catch (Exception ex)
			{
				// An exception in any of the three steps is logged with the room id and swallowed.
				// The later steps are skipped for this call only.
				azm((object)("[SALA ID: " + RoomId + "] Error de ProcessSoccer:\n" + ex));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GENNALPBOHJDBHGDAHILNKIFKCBDHLGBJLEA()
		{
			try
			{
				// Idle counter: any active flag or a user count above 0 resets it, otherwise it
				// grows by one per tick. For example, with 0 users it reaches 120 after 120
				// straight ticks, and one user at tick 119 sends it back to 0.
				if (EHCFPOCPJGIDECPHIEIJENAONMHLALBFNMAN || JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG.HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE > 0)
				{
					MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP = 0;
				}
				else
				{
					MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP++;
				}
				// Both checks must pass. The second is made on the object returned by
				// KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB.
				if (FIEIBBMBLMPEMMOPKPKDAKHCICMAGMPGBGPO() && KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB().CJOAHHEMKLLAEGIMJFHDLFOGEOGDHKBICOEL())
				{
					LPBKBHGIONLKGJFCBPFLCFPMGDNNNKDKKFAO();
				}
				// At 120 the counter resets. If the user manager's check then passes, the room
				// goes to the axr() component, unless shutdown has started. The tick returns early
				// either way, so none of the processing below runs.
				if (MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP >= 120)
				{
					MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP = 0;
					if (JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG.PBOKOMLDKBBANPBELBKCOCFMFDCICDLKKAHN())
					{
						if (!Quantum.QuantumEnvironment.ShutdownStarted)
						{
							((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)axr()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(this, false, true, (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)null);
						}
						return;
					}
				}
				// A failure in this stage goes to GEJDNIKEMMLCJOEBNJIPDAFFEDOMEDJEKABC and ends
				// the tick, so the trax and item steps never run after the user or handler step
				// breaks.
				try
				{
					MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP handler = AMOKKOOENGNCBKCMHKGOIBGMLCAHJJENDAMK;
					if (handler != null)
					{
						handler.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
					}
					azn((object)JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG);
					azo((object)PGGBHHIJIOOCFCDCEMCHCMANNELIJFKCHGEG);
					JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG.AEHDDNPHLCDCLPJFMPBDINCNPCLHPCKAABAD();
				}
				catch (Exception e2)
				{
					GEJDNIKEMMLCJOEBNJIPDAFFEDOMEDJEKABC(e2);
					return;
				}
				// Errors in this stage are only logged with the room id. They never reach the
				// outer handler, so a failing trax or item step does not stop later ticks.
				try
				{
					FNKELGCICNJFAFBOBFBOIGPCGGKFGIONLAAJ.Cycle();
					azp((object)GNHPHKNFAGFNBJPHMJMFPGELLNGIMPABMCKM);
					MIBBNLFDBEDNLNOLCAEJGDDAPFEAOBGKDPLF.LGMHBILCDCBGJJNLHNEFEJOHFFHBDGBKPMNC itemHandler = PFPFEPOBBKBBNBIKBMOFLOLCGGBBCIPGGLIH;
					if (itemHandler != null)
					{
						itemHandler.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
					}
				}
				catch (Exception e)
				{
					AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO((string)azq(new object[] { "[SALA ID: ", RoomId, "] Error de Cycle Optional Items:\n", e.ToString() }));
				}
			}
			catch (Exception e3)
			{
				GEJDNIKEMMLCJOEBNJIPDAFFEDOMEDJEKABC(e3);
			}
		}

		/// <summary>
		/// Returns the stored list itself, so callers who change it change the room's list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<string> FAMOBKNAAFMIMCFKMKAFAAJADOJCGKHAMGGD()
		{
			return IGIFCFBLLBLKJJCHFKFNLLEIPJOMPDBIBOHB;
		}

		/// <summary>
		/// Replaces the reference outright; the old list is not copied or cleared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HLPJOEFJCKGNALPICDEJBLAHINJIIGALJAHC(List<string> value)
		{
			IGIFCFBLLBLKJJCHFKFNLLEIPJOMPDBIBOHB = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DCHILFGDPMCEGAFJCLLIJMAHKKJHMLBOBJCO()
		{
			// Same user count that resets the idle counter in the tick method.
			return JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG.HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE;
		}

		public int RoomId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int JOFIBHACHCBLINIFDPNPAOACIGBJAHGJOEGI()
		{
			return KILKEKPLAHJNJNKFKFODNEOOHAHGEOKOJCBG;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HMFEKBOKBOCAEELMLAAJLAAHNPPKGDGAHLNF(int value)
		{
			KILKEKPLAHJNJNKFKFODNEOOHAHGEOKOJCBG = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool PKHHEHELOBAFEHEIBOGFIAAMAGFIPIPOBHIA()
		{
			// True for any positive value, the same threshold NCKINFOKLLLLIEAEENCEPCACMBJGPHFJGPOP
			// uses before doing a lookup.
			return JOFIBHACHCBLINIFDPNPAOACIGBJAHGJOEGI() > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool NCKINFOKLLLLIEAEENCEPCACMBJGPHFJGPOP(out FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA result)
		{
			// Cleared first so the early false return leaves result null.
			result = null;
			if (JOFIBHACHCBLINIFDPNPAOACIGBJAHGJOEGI() <= 0)
			{
				return false;
			}
			// For positive values, both the result and the return come from this lookup chain. A
			// value of 0 or less returns false without any lookup.
			if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().OKJPKHNLBCBEIOAKHILMOOPJKAFCDKOHEOPH(JOFIBHACHCBLINIFDPNPAOACIGBJAHGJOEGI(), out result))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC GetGameMap()
		{
			return CCLEJEJIBBHJHAOBIIBHDCGALKFJBODLJPPK;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO()
		{
			return PGGBHHIJIOOCFCDCEMCHCMANNELIJFKCHGEG;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN GetRoomUserManager()
		{
			return JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG.ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE MDGILCCHDNJCMCEDNGLFBNKKAKBFCBMCPODE()
		{
			return MGJNNFJLHEFBHODPGANCNACCOHIPPOBNOGDI;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.RoomTraxManager IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE()
		{
			return FNKELGCICNJFAFBOBFBOIGPCGGKFGIONLAAJ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB.GHOFCOCKAAGNIIJCNPGGGNFLEBOFEJELDJNH ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP()
		{
			return GNHPHKNFAGFNBJPHMJMFPGELLNGIMPABMCKM;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH.BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ MMKCELOHFDNINLJINLDEKFMIBLLEIDJBLJIM()
		{
			// Created on first call with this room and reused afterwards. Only this getter creates
			// it; the tick and soccer methods merely skip it while it is null.
			if (BLICAPPOKCIPJGEMHEOPENPGJCIIBILEFPBM == null)
			{
				BLICAPPOKCIPJGEMHEOPENPGJCIIBILEFPBM = new JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH.BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ(this);
			}
			return BLICAPPOKCIPJGEMHEOPENPGJCIIBILEFPBM;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager EBIPFKAJEIJMLAHAFFOHADAOIMNENJACOJPN()
		{
			if (KBPDAMEPMNFDBOIFIMMBBDFKJFPAOFBEEGEI == null)
			{
				// Each team getter creates its own TeamManager under a different label on first
				// call and returns that same instance later.
				KBPDAMEPMNFDBOIFIMMBBDFKJFPAOFBEEGEI = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager.CreateTeam("banzai");
			}
			return KBPDAMEPMNFDBOIFIMMBBDFKJFPAOFBEEGEI;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager NHOGKPNPBGIACDFEPBDCPCBANCLIOEPJJJJM()
		{
			if (EKFENOCIAGLAOJBBCLHHHPLOGOMBJJPLDGCJ == null)
			{
				EKFENOCIAGLAOJBBCLHHHPLOGOMBJJPLDGCJ = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager.CreateTeam("freeze");
			}
			return EKFENOCIAGLAOJBBCLHHHPLOGOMBJJPLDGCJ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CLIPMPIOGHGPPDHPACHINGHMGBGIONOFBILD.BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA()
		{
			if (LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA == null)
			{
				LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA = new CLIPMPIOGHGPPDHPACHINGHMGBGIONOFBILD.BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD(this);
			}
			return LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC.DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB()
		{
			if (CELACOIAILLJGBINLAOMPPDDMCMPOINMIEGB == null)
			{
				CELACOIAILLJGBINLAOMPPDDMCMPOINMIEGB = new CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC.DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE(this);
			}
			return CELACOIAILLJGBINLAOMPPDDMCMPOINMIEGB;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MIBBNLFDBEDNLNOLCAEJGDDAPFEAOBGKDPLF.LGMHBILCDCBGJJNLHNEFEJOHFFHBDGBKPMNC GLCDAIBHJFNMIHAOFKPFLBBJONPOPOLIFMJJ()
		{
			if (PFPFEPOBBKBBNBIKBMOFLOLCGGBBCIPGGLIH == null)
			{
				PFPFEPOBBKBBNBIKBMOFLOLCGGBBCIPGGLIH = new MIBBNLFDBEDNLNOLCAEJGDDAPFEAOBGKDPLF.LGMHBILCDCBGJJNLHNEFEJOHFFHBDGBKPMNC(this);
			}
			return PFPFEPOBBKBBNBIKBMOFLOLCGGBBCIPGGLIH;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG.LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB()
		{
			if (IAPCIABJKJMDPNKJPPLKFFPEOEGAHKKLKJCM == null)
			{
				IAPCIABJKJMDPNKJPPLKFFPEOEGAHKKLKJCM = new PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG.LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK(this);
			}
			return IAPCIABJKJMDPNKJPPLKFFPEOEGAHKKLKJCM;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public INHGCBEDHDOEHNIODNOLNKDLONBGFAADNMJF PMGDGNDCEELKCDLLBJKDKFIHEGKLHHLDIFCN()
		{
			if (AAPBABLPPHIKKCOGHOFGIKBAMNHCCDNFCHOO == null)
			{
				AAPBABLPPHIKKCOGHOFGIKBAMNHCCDNFCHOO = new INHGCBEDHDOEHNIODNOLNKDLONBGFAADNMJF(this);
			}
			return AAPBABLPPHIKKCOGHOFGIKBAMNHCCDNFCHOO;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool KJKDLHDBEHEJGIELPEPAIHGKMBHGNNDFFFNN()
		{
			// Reports whether the handler exists without creating it, unlike
			// MMKCELOHFDNINLJINLDEKFMIBLLEIDJBLJIM.
			return BLICAPPOKCIPJGEMHEOPENPGJCIIBILEFPBM != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GKMALIOGCMJHGNFDMOKACEDGDPCKECDFNIMI()
		{
			// Short-circuits, so a handler that has not been created yields false instead of
			// throwing.
			return BLICAPPOKCIPJGEMHEOPENPGJCIIBILEFPBM != null && BLICAPPOKCIPJGEMHEOPENPGJCIIBILEFPBM.KLGLPOHJCMPOBPBKLCKGEBNJDMBLJAEFAMIM;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ENHLJEPDEEAPKOCMKOEMCNJMPEMLPEBLPOMB()
		{
			return LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EOMGBKLCMBOFJBCDBNOPKACEHLFJAELCIOKA()
		{
			return CELACOIAILLJGBINLAOMPPDDMCMPOINMIEGB != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HFDJFDOBDMCEHLJBLHGFJKCGHNAIPMGMDPEB()
		{
			// Same null-guarded pattern: false when the field is unset or not active.
			return MGJNNFJLHEFBHODPGANCNACCOHIPPOBNOGDI != null && MGJNNFJLHEFBHODPGANCNACCOHIPPOBNOGDI.IsActive;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FCMKOMNMPLEFCICBEGIINCAEDBDHPAFJEDOP()
		{
			// Empties the list in place; references other code holds still see the same, now
			// empty, list.
			IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DGKHMAMIOEBMJHAILEKBJGGDOAEKBGDMGKOM(List<string> items)
		{
			// Appends in order and keeps duplicates. Passing a null list throws
			// ArgumentNullException from AddRange.
			IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK.AddRange((IEnumerable<string>)items);
		}
	}
}
