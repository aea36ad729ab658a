using System;

namespace Games
{
	public partial class GameTypeException : Exception
	{
	}
}
