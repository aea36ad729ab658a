/*
 * Turns one bot response, stored as delimited strings, into a parsed rule: AI type, lowercased
 * keywords, text, type and beverage ids. KeywordMatched then tests a chat message against those
 * keywords without regard to case.
 */
using System.Collections.Generic;

using Quantum.Rooms.AI;

namespace Quantum.Rooms.AI.Responses
{
	public class BotResponse
	{
		private BotAIType _aiType;
		private List<string> _keywords;
		private string _responseText;
		private string _responseType;
		private List<int> _beverageIds;

		public BotAIType AIType
		{
			get { return _aiType; }
			set { _aiType = value; }
		}

		public List<string> Keywords
		{
			get { return _keywords; }
			set { _keywords = value; }
		}

		public string ResponseText
		{
			get { return _responseText; }
			set { _responseText = value; }
		}

		public string ResponseType
		{
			get { return _responseType; }
			set { _responseType = value; }
		}

		public List<int> BeverageIds
		{
			get { return _beverageIds; }
			private set { _beverageIds = value; }
		}

		public BotResponse(string aiType, string keywords, string responseText, string responseType, string beverageIds)
		{
			AIType = BotAITypeParser.Parse(aiType);

			Keywords = new List<string>(0);
			// Splits on commas, so "hi,hello" gives two keywords; an empty string gives one empty
			// keyword, which every message contains.
			foreach(string keyword in keywords.Split(','))
			{
				Keywords.Add(keyword.ToLower());
			}

			ResponseText = responseText;
			ResponseType = responseType;

			BeverageIds = new List<int>(0);
			// In a list, entries that fail to parse are skipped and zero is kept, so "0,x,4" gives
			// 0 and 4; a lone value must parse or the constructor throws, and it is kept only
			// above zero.
			if(beverageIds.Contains(","))
			{
				foreach(string beverageId in beverageIds.Split(','))
				{
					try
					{
						BeverageIds.Add(int.Parse(beverageId));
					}
					catch
					{
					}
				}
			}
			else if(!string.IsNullOrEmpty(beverageIds))
			{
				if(int.Parse(beverageIds) > 0)
				{
					BeverageIds.Add(int.Parse(beverageIds));
				}
			}
		}

		public bool KeywordMatched(string message)
		{
			message = message.ToLower();
			foreach(string keyword in Keywords)
			{
				// This is a substring test, so "tea" also matches "steam"; the first hit returns.
				if(message.Contains(keyword.ToLower()))
				{
					return true;
				}
			}
			return false;
		}
	}
}
