/*
 * Maps four game type values to lowercase names and back, so the two methods round-trip each
 * other; any other value or name throws GameTypeException.
 */
using System.Runtime.CompilerServices;
using GameType = FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB;

namespace Games
{
	public static class GameTypeUtility
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GameTypeToString(GameType e)
		{
			// Enum values outside the four listed cases, including undefined casts, reach the
			// default branch.
			switch (e)
			{
			case GameType.Basejump:
				return "basejump";
			case GameType.Snowwar:
				return "snowwar";
			case GameType.Amonggame:
				return "amonggame";
			case GameType.Battleball:
				return "battleball";
			default:
				throw new GameTypeException("Invalid game type");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GameType StringToGameType(string e)
		{
			// String equality here is exact and case-sensitive, so "Snowwar" and null both fall
			// through to the throw.
			if (e == "snowwar")
			{
				return GameType.Snowwar;
			}
			if (e == "battleball")
			{
				return GameType.Battleball;
			}
			if (e == "basejump")
			{
				return GameType.Basejump;
			}
			if (e == "amonggame")
			{
				return GameType.Amonggame;
			}
			throw new GameTypeException("Invalid game type");
		}
	}
}
