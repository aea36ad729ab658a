/*
 * Tracks the scores of four teams in a room and the items tied to each team, and keeps some of
 * those items' data strings in step with the scores. Scores live in a five-slot array indexed by
 * the team enum value cast to int. Each team has its own item dictionary keyed by the item's
 * LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value. AddPointsToTeam changes a score, floors it at 0 and
 * writes the result into that team's matching items, while ResetScores and ResetTeamItems bring
 * scores and items back to 0. UpdateGates uses the same dictionaries to make map calls, and
 * Dispose clears and drops all of this state.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.IO.Compression;

using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;

namespace PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG
{
    public partial class LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK 
    {
		private readonly LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
		/// <summary>
		/// Slot 0 belongs to team value 0, which AddPointsToTeam refuses and GetWinningTeam skips,
		/// so the array needs length 5 to hold values 1 to 4.
		/// </summary>
		private int[] _teamPoints;
		
		/// <summary>
		/// AddItem, RemoveItem and GetTeamItems choose among these four dictionaries with the same
		/// switch on the team value.
		/// </summary>
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _blueTeamItems; 
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _greenTeamItems;
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _redTeamItems;
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _yellowTeamItems;

		/// <summary>A room's games start with every team at 0 points (slots 1 to 4) and no team items.</summary>
		public LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
		{
			_room = room;
			_teamPoints = new int[5];
			_blueTeamItems = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
			_greenTeamItems = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
			_redTeamItems = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
			_yellowTeamItems = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
		}
		
		/// <summary>
		/// The getter hands out the live array, so a caller's writes change scores directly. A
		/// replacement array needs at least 5 slots, or indexing by a team value up to 4 throws.
		/// </summary>
		public int[] TeamPoints
		{
			get
			{
				return _teamPoints;
			}
			set
			{
				_teamPoints = value;
			}
		}
		
		public IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP GetWinningTeam()
		{
			// Because highest starts at 1, a team is picked only with more than 1 point. If every
			// team has 0 or 1 point, the result is 0.
			int winner = 0, highest = 1;
			for(int team = 1; team < 5; team++)
			{	
				if(_teamPoints[team] > highest)
				{
					highest = _teamPoints[team];
					winner = team;
				}
			}

			// Ties give 0. For example, with points 5, 3, 5, 0 for teams 1 to 4, the first loop
			// keeps team 1, since team 3's 5 is not greater. Here team 3 also has 5, so winner
			// becomes 0.
			for(int team = 1; team < 5; team++)
			{
				if(winner != team && highest == _teamPoints[team])
				{
					winner = 0;
					break;
				}
			}

			return (IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP)winner;
		}
		
		public void AddPointsToTeam(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP team, int points, bool subtract = false)
		{	
			// Team value 0 returns before any score or item is touched.
			if((int)team == 0)
				return;

			int index = (int)team;
			int newPoints;
			// Both branches first store the raw result, for example 3 - 5 = -2, and the clamp
			// below then overwrites it with 0.
			if(subtract)
				newPoints = _teamPoints[index] = _teamPoints[index] - points;
			else
				newPoints = _teamPoints[index] = _teamPoints[index] + points;

			if(newPoints < 0)
				newPoints = 0;

			_teamPoints[index] = newPoints;

			// Only items whose interaction code is in the list below get the clamped score as
			// their data string. Each of them is then passed through
			// GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true), the same call the item reset
			// uses.
			foreach(var item in GetTeamItems(team).Values)
			{
				FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction = ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC()).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
				int interactionValue = (int)interaction;
					
				if((interactionValue >= 51 && interactionValue <= 54) || (interactionValue >= 87 && interactionValue <= 90) || interactionValue == 97 || interactionValue == 99 || interactionValue == 100 || interactionValue == 102)
				{
					item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = newPoints.ToString();
					item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
				}
			}
		}
		
		public void ResetScores()
		{
			// Adding the negative of the current score without subtract leaves 0, for example 7 +
			// (-7) = 0. Going through AddPointsToTeam also writes "0" into each team's matching
			// items.
			AddPointsToTeam(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.INMPJHAMDCEHAJFCEPKOHOKEJJIIAFAEPPGB, GetTeamPoints(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.INMPJHAMDCEHAJFCEPKOHOKEJJIIAFAEPPGB) * -1, false);
			AddPointsToTeam(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.GCPNCBIBAFPPEFFNBLIMEAONDKENMLHMFELD, GetTeamPoints(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.GCPNCBIBAFPPEFFNBLIMEAONDKENMLHMFELD) * -1, false);
			AddPointsToTeam(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HMKACFGLOBNEMOEOPOGMKAHMGPGOHBEJJIJ, GetTeamPoints(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HMKACFGLOBNEMOEOPOGMKAHMGPGOHBEJJIJ) * -1, false);
			AddPointsToTeam(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HHOLIJLBGLCADDDLHMNCLPFMCIICBIFDFKDC, GetTeamPoints(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HHOLIJLBGLCADDDLHMNCLPFMCIICBIFDFKDC) * -1, false);
		}
		
		private int GetTeamPoints(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP team)
		{
			return _teamPoints[(int)team];
		}
		
		/// <summary>
		/// Any team value outside the four cases gives null.
		/// </summary>
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> GetTeamItems(IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP team)
		{
			switch(team)
			{
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.INMPJHAMDCEHAJFCEPKOHOKEJJIIAFAEPPGB:
					return _blueTeamItems;
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.GCPNCBIBAFPPEFFNBLIMEAONDKENMLHMFELD:
					return _greenTeamItems;
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HMKACFGLOBNEMOEOPOGMKAHMGPGOHBEJJIJ:
					return _redTeamItems;
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HHOLIJLBGLCADDDLHMNCLPFMCIICBIFDFKDC:
					return _yellowTeamItems;
				default:
					return null;
			}
		}
		
		public void AddItem(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP team)
		{
			// The team is set on the item before the switch, so a team value outside the four
			// cases still changes the item but stores it nowhere.
			item.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = team;

			switch(team)
			{
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.INMPJHAMDCEHAJFCEPKOHOKEJJIIAFAEPPGB:
					// TryAdd keeps the existing entry when the key is already present, so a second
					// item with the same key is not stored.
					_blueTeamItems.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
					break;
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.GCPNCBIBAFPPEFFNBLIMEAONDKENMLHMFELD:
					_greenTeamItems.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
					break;
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HMKACFGLOBNEMOEOPOGMKAHMGPGOHBEJJIJ:
					_redTeamItems.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
					break;
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HHOLIJLBGLCADDDLHMNCLPFMCIICBIFDFKDC:
					_yellowTeamItems.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
					break;
			}			
		}
		
		public void RemoveItem(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP team)
		{
			switch(team)
			{
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.INMPJHAMDCEHAJFCEPKOHOKEJJIIAFAEPPGB:
					// The out argument only overwrites the local parameter. A missing key leaves
					// the dictionary unchanged, and the item's team value set by AddItem stays as
					// it was.
					_blueTeamItems.TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out item);
					break;
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.GCPNCBIBAFPPEFFNBLIMEAONDKENMLHMFELD:
					_greenTeamItems.TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out item);
					break;
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HMKACFGLOBNEMOEOPOGMKAHMGPGOHBEJJIJ:
					_redTeamItems.TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out item);
					break;
				case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HHOLIJLBGLCADDDLHMNCLPFMCIICBIFDFKDC:
					_yellowTeamItems.TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out item);
					break;
				default:
					break;
			}
		}
		
		public void UpdateGates()
		{
			// Every item of all four teams is passed on, in the order red, green, blue, yellow.
			// UpdateGateTile then ignores items whose code is not listed.
			foreach(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in _redTeamItems.Values)
			{
				UpdateGateTile(item);
			}
			
			foreach(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in _greenTeamItems.Values)
			{
				UpdateGateTile(item);
			}
			
			foreach(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in _blueTeamItems.Values)
			{
				UpdateGateTile(item);
			}
			
			foreach(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in _yellowTeamItems.Values)
			{
				UpdateGateTile(item);
			}
		}
		
		public void ResetTeamItems()
		{
			// Unlike AddPointsToTeam, this resets every item of every team, whatever its
			// interaction code.
			foreach(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in _redTeamItems.Values)
			{
				DEDHMDAPIHMGGJNIJGMLALKJCKOGDEJBIDBL(item);
			}
			
			foreach(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in _greenTeamItems.Values)
			{
				DEDHMDAPIHMGGJNIJGMLALKJCKOGDEJBIDBL(item);
			}

			foreach(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in _blueTeamItems.Values)
			{
				DEDHMDAPIHMGGJNIJGMLALKJCKOGDEJBIDBL(item);
			}

			foreach(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in _yellowTeamItems.Values)
			{
				DEDHMDAPIHMGGJNIJGMLALKJCKOGDEJBIDBL(item);
			}
		}
		
		/// <summary>A team item goes back to its starting state, "0", and the room sees it.</summary>
		private void DEDHMDAPIHMGGJNIJGMLALKJCKOGDEJBIDBL(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
			item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
		}
		
		private void UpdateGateTile(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction = ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC()).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
			int interactionValue = (int)interaction;

			// Only these eight interaction codes lead to the map call, and any other item is left
			// alone.
			if(interactionValue == 91 || interactionValue == 92 || interactionValue == 93 || interactionValue == 96 || interactionValue == 45 || interactionValue == 47 || interactionValue == 46 || interactionValue == 48)
			{
				// Passes the result of the map's IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN, the item's
				// KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD and JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA
				// values, and 0.
				AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(_room.GetGameMap().IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN(), item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), 0);
			}
		}
		
		/// <summary>
		/// The game is over: the gates its start closed (UpdateGates) take their tiles from the map
		/// again, as it reads them from the items.
		/// </summary>
		public void JIJHHAFFMFLPCFPECPAMONFLFCFKLHJCDOGA()
		{
			_room.GetGameMap().BIBLILBMCLLKMDEKBAFOGGKBIDDDDPGALAKK();
		}

		public void Cycle()
		{
		}
		
		public void Dispose()
		{
			// The dictionaries are emptied before the references are dropped. After this, any
			// method that reads scores or team items throws NullReferenceException.
			_redTeamItems.Clear();
			_blueTeamItems.Clear();
			_greenTeamItems.Clear();
			_yellowTeamItems.Clear();
			
			_teamPoints = null;
			_redTeamItems = null;
			_blueTeamItems = null;
			_greenTeamItems = null;
			_yellowTeamItems = null;
			
			GC.SuppressFinalize(this);
		}
	}
}
