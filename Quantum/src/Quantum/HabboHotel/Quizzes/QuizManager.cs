/*
 * Holds two quizzes built in code and runs a send-then-grade exchange with a player. SendQuiz
 * picks QuestionCount questions from a named quiz, stores them under the player's Habbo id and
 * sends them. CheckAnswers later grades the submitted answers against that stored set and sends
 * the results. On a perfect score for either of the two known quiz names, it also progresses an
 * achievement. The per-player entry in _userQuestions links the two calls, so nothing is graded
 * unless a quiz was sent first.
 */
using log4net;
using Quantum.Communication.Packets.Outgoing.Quizzes;
using Quantum.HabboHotel.GameClients;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace Quantum.HabboHotel.Quizzes
{
	public sealed class QuizManager
	{
		private static readonly ILog Log;

		private readonly Dictionary<string, Quiz> _quizzes;

		/// <summary>
		/// Question ids last sent to each player, keyed by Habbo id; there is one entry per player,
		/// so a second SendQuiz replaces the first set.
		/// </summary>
		private readonly Dictionary<int, int[]> _userQuestions;

		private static readonly int QuestionCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QuizManager()
		{
			_quizzes = new Dictionary<string, Quiz>();
			_userQuestions = new Dictionary<int, int[]>();
			LoadQuizzes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SendQuiz(string quizName, GameClient session)
		{
			// An unknown quiz name is ignored: no packet is sent and nothing is stored.
			if (_quizzes.TryGetValue(quizName, out var quiz))
			{
				int[] questionIds = quiz.GetRandomQuestions(QuestionCount);
				_userQuestions[session.GetHabbo().Id] = questionIds;
				session.SendPacket(new QuizDataComposer(quiz, questionIds));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckAnswers(string quizName, GameClient session, int[] answers)
		{
			if (_quizzes.TryGetValue(quizName, out var quiz) && _userQuestions.TryGetValue(session.GetHabbo().Id, out var questionIds))
			{
				// The entry is removed before grading, so each sent set is graded at most once; a
				// repeat submission finds no entry and does nothing.
				_userQuestions.Remove(session.GetHabbo().Id);
				List<int> wrongAnswers = quiz.CheckAnswers(questionIds, answers);
				session.SendPacket(new QuizResultsComposer(quiz.Name, wrongAnswers));
				if (wrongAnswers.Count == 0)
				{
					if (quizName == "SafetyQuiz1")
					{
						QuantumEnvironment.GetGame().GetAchievementManager().ProgressAchievement(session, "ACH_SafetyQuizGraduate", 1, false);
					}
					else if (quizName == "HabboWay1")
					{
						QuantumEnvironment.GetGame().GetAchievementManager().ProgressAchievement(session, "ACH_HabboWayGraduate", 1, false);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadQuizzes()
		{
			Quiz quiz = new Quiz("HabboWay1");
			quiz.AddQuestion(0, 2);
			quiz.AddQuestion(1, 1);
			quiz.AddQuestion(2, 2);
			quiz.AddQuestion(3, 0);
			quiz.AddQuestion(4, 1);
			quiz.AddQuestion(5, 3);
			quiz.AddQuestion(6, 1);
			quiz.AddQuestion(7, 3);
			quiz.AddQuestion(8, 0);
			quiz.AddQuestion(9, 0);
			// Dictionary.Add throws on a duplicate key, so calling this public method again after
			// the constructor fails here.
			_quizzes.Add(quiz.Name, quiz);
			quiz = new Quiz("SafetyQuiz1");
			quiz.AddQuestion(0, 1);
			quiz.AddQuestion(1, 1);
			quiz.AddQuestion(2, 1);
			quiz.AddQuestion(3, 1);
			quiz.AddQuestion(4, 1);
			quiz.AddQuestion(5, 0);
			quiz.AddQuestion(6, 1);
			quiz.AddQuestion(7, 1);
			quiz.AddQuestion(8, 2);
			quiz.AddQuestion(9, 2);
			quiz.AddQuestion(10, 0);
			quiz.AddQuestion(11, 0);
			quiz.AddQuestion(12, 0);
			_quizzes.Add(quiz.Name, quiz);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static QuizManager()
		{
			QuestionCount = 6;
			Log = LogManager.GetLogger("Quantum.HabboHotel.Quizzes.QuizManager");
		}
	}
}
