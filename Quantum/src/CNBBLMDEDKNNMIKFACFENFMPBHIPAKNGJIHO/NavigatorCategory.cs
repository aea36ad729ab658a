/*
 * Holds one navigator category's settings and can pull the rooms filed under it into the room
 * manager. The constructor stores its arguments, turning the category-type and search-allowance
 * strings into enum values once so later reads do no parsing. LoadRooms does nothing for a
 * required rank of 1 or less; otherwise it reads matching room ids from the database and hands
 * each to a method on the object GetRoomManager returns. GetCanDoActions computes its answer from
 * the category type and a lookup through the game object rather than returning a stored field. The
 * static helpers at the end fetch the game object and cast results to the concrete types the
 * methods call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data;

namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
	public partial class NavigatorCategory
	{
		/// <summary>
		/// LoadRooms matches this value against the category column of the `rooms` table.
		/// </summary>
		private int id;

		private string category;

		private string categoryIdentifier;

		private string publicName;

		private bool canDoActions;

		private bool enabled;

		private int colour;

		/// <summary>
		/// LoadRooms compares this value against 1 to decide whether to query the database.
		/// </summary>
		private int requiredRank;

		private ECAFLLNDHLHPLGKFHIKOAKBJBIBGNPPAKDEG viewMode;

		private NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF categoryType;

		private DEEKCNCKPBCLDNLALMAANGNKFKNOAEOBAHOK searchAllowance;

		private int orderId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NavigatorCategory(int id, string category, string categoryIdentifier, string publicName, bool canDoActions, int colour, int requiredRank, ECAFLLNDHLHPLGKFHIKOAKBJBIBGNPPAKDEG viewMode, string categoryType, string searchAllowance, int orderId, bool enabled)
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			this.id = id;
			this.category = category;
			this.categoryIdentifier = categoryIdentifier;
			this.publicName = publicName;
			this.canDoActions = canDoActions;
			this.colour = colour;
			this.enabled = enabled;
			this.requiredRank = requiredRank;
			this.viewMode = viewMode;
			// The category type arrives as a string and is converted here by ParseCategoryType,
			// which casts its argument back to string before converting.
			this.categoryType = ParseCategoryType(categoryType);
			// The search allowance is likewise converted from its string form to an enum value
			// once, at construction.
			this.searchAllowance = GPFKEAOHHFGDADBJBINPMKJGMNGNGMCJOOAL.JNHNIIGOALILPCMCDGOOIGCCCFABDNALIADF(searchAllowance);
			this.orderId = orderId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadRooms()
		{
			// Rank 1 or below returns with no database work; for example, rank 1 returns here and
			// rank 2 runs the query.
			if (requiredRank <= 1)
			{
				return;
			}
			// The client is obtained before the try block so the finally block can dispose of it
			// however the query or the row loop ends.
			BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
			try
			{
				// For id 5 the query text built by ConcatQuery reads SELECT id FROM `rooms` WHERE
				// category ='5'.
				dbClient.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE((string)ConcatQuery("SELECT id FROM `rooms` WHERE category ='", id, "'"));
				using (DataTable dataTable = dbClient.KAMPFHMAIDBEGJOOCOKEDHOBHHGHOPPPMMMG())
				{
					// Each row's id column is turned into text and parsed with int.Parse, which
					// throws on text that is not a whole number; that ends the loop early, but the
					// finally block still runs.
					foreach (DataRow row in dataTable.Rows)
					{
						((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)GetRoomManager(GetGame())).JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(int.Parse(row["id"].ToString()));
					}
				}
			}
			finally
			{
				// DisposeObject casts to IDisposable, so it is called only when a client was
				// actually obtained.
				if (dbClient != null)
				{
					DisposeObject(dbClient);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetId()
		{
			return id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetId(int value)
		{
			id = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetCategory()
		{
			return category;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCategory(string value)
		{
			category = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetCategoryIdentifier()
		{
			return categoryIdentifier;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCategoryIdentifier(string value)
		{
			categoryIdentifier = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetPublicName()
		{
			return publicName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPublicName(string value)
		{
			publicName = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetCanDoActions()
		{
			// The result is true whenever categoryType differs from that one enum member; for that
			// member only, it is true when LookupManagerEntry returns non-null. The ||
			// short-circuits, so the lookup runs only in that case.
			return categoryType != NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF.HCCKFNJJCDEEEIAFIGCDCMIDDGLOCNGPEFFFI || LookupManagerEntry(((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).HEKDBCMJKIFBPOIJFENHOKFFCPHBKGGPLLGK()) != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetEnabled()
		{
			return enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetEnabled(bool value)
		{
			enabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetColour()
		{
			return colour;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetColour(int value)
		{
			colour = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetRequiredRank()
		{
			return requiredRank;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetRequiredRank(int value)
		{
			requiredRank = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECAFLLNDHLHPLGKFHIKOAKBJBIBGNPPAKDEG GetViewMode()
		{
			return viewMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetViewMode(ECAFLLNDHLHPLGKFHIKOAKBJBIBGNPPAKDEG value)
		{
			viewMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF GetCategoryType()
		{
			return categoryType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCategoryType(NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF value)
		{
			categoryType = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DEEKCNCKPBCLDNLALMAANGNKFKNOAEOBAHOK GetSearchAllowance()
		{
			return searchAllowance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSearchAllowance(DEEKCNCKPBCLDNLALMAANGNKFKNOAEOBAHOK value)
		{
			searchAllowance = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetOrderId()
		{
			return orderId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetOrderId(int value)
		{
			orderId = value;
		}

		/// <summary>
		/// The argument is cast to string, so anything else throws InvalidCastException, while null
		/// passes the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF ParseCategoryType(object value)
		{
			return JKNKMOIJCAHMBCPBBHFMDHHAENIDGMOFPEHG.KEHLGDHEOJHBBMGLMNBCOLMAJGNGABDMFDHH((string)value);
		}

		/// <summary>
		/// string.Concat treats a null piece as empty and calls ToString on the others, so an int
		/// id is formatted in the current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatQuery(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGame()
		{
			return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
		}

		/// <summary>
		/// The cast throws InvalidCastException if the object passed in is not the expected game
		/// type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomManager(object game)
		{
			return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
		}

		/// <summary>
		/// Throws InvalidCastException if the object does not implement IDisposable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		/// <summary>
		/// The manager is cast before the call, so passing another type throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupManagerEntry(object manager)
		{
			return ((CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.KOFMJEIAEMIGKDPCLHICDIBCGMKHLHKPMLIP)manager).MDPLGPJCMONFDLOEHGOCDBADNMJFJOKALMAK();
		}
	}
}
