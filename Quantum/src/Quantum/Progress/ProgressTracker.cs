/*
 * Tracks participants, each identified by an integer id, whose progress counts toward a shared
 * target, and raises Completed when the summed progress reaches Target times the participant
 * count. Changes and lookups take one shared lock, and the private lookup helpers take it again
 * inside callers that already hold it, which C# lock allows. UpdateProgress and RemoveParticipant
 * release the lock before checking completion, so a Completed handler runs without the lock held.
 * Serialize flattens the totals and every participant into one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quantum.Progress
{
	internal partial class ProgressTracker
	{
		public event ProgressTracker.CompletedHandler Completed;

		public string Serialize()
		{
			string separator = Convert.ToChar(5).ToString();
			// Output is RequiredTotal, ParticipantCount, then each participant's id and progress,
			// all split by the character with code 5; Target 10 with participants 1 at 4 and 2 at
			// 7 gives 20, 2, 1, 4, 2, 7. With no participants the string ends in a separator.
			return string.Join(separator, new object[] { this.RequiredTotal, this.ParticipantCount }) + separator + string.Join(separator, this._participants.Select((ProgressTracker.Participant x) => x.Serialize()));
		}

		public int Target
		{
			get
			{
				return this._target;
			}
			set
			{
				this._target = value;
			}
		}

		public int RequiredTotal
		{
			get
			{
				// Each participant must reach Target, so the goal scales with the count; with no
				// participants it is 0 and IsComplete is true.
				return this.Target * this._participants.Count;
			}
		}

		public bool IsComplete
		{
			get
			{
				return this.GetTotalProgress() >= this.RequiredTotal;
			}
		}

		public int ParticipantCount
		{
			get
			{
				return this._participants.Count;
			}
		}

		public void Reset()
		{
			lock (this._lock)
			{
				this.StartedAt = DateTime.Now;
				foreach (ProgressTracker.Participant participant in this._participants)
				{
					participant.Progress = 0;
					participant.UpdatedAt = DateTime.Now;
				}
			}
		}

		public void AddParticipant(int e)
		{
			lock (this._lock)
			{
				this._participants.Add(new ProgressTracker.Participant(e));
			}
		}

		public void RemoveParticipant(int e)
		{
			lock (this._lock)
			{
				ProgressTracker.Participant participant;
				if ((participant = this.FindParticipant(e)) != null)
				{
					this._participants.Remove(participant);
				}
			}
			// Removing a participant lowers RequiredTotal, which can complete the tracker.
			this.CheckCompletion();
		}

		private int GetTotalProgress()
		{
			int num = 0;
			lock (this._lock)
			{
				foreach (ProgressTracker.Participant participant in this._participants)
				{
					num += participant.Progress;
				}
			}
			return num;
		}

		private int GetProgress(int e)
		{
			int result;
			lock (this._lock)
			{
				foreach (ProgressTracker.Participant participant in this._participants)
				{
					if (participant.Id == e)
					{
						return participant.Progress;
					}
				}
				// -1 marks an id that is not present.
				result = -1;
			}
			return result;
		}

		private ProgressTracker.Participant FindParticipant(int e)
		{
			ProgressTracker.Participant result;
			lock (this._lock)
			{
				foreach (ProgressTracker.Participant participant in this._participants)
				{
					if (participant.Id == e)
					{
						return participant;
					}
				}
				result = null;
			}
			return result;
		}

		private void CheckCompletion()
		{
			// _completed latches, so Completed fires at most once per instance; Reset leaves the
			// flag as it is.
			if (!this._completed && this.IsComplete)
			{
				this._completed = true;
				// Copying the delegate first keeps an unsubscribe between the null check and the
				// call from causing a null invocation.
				ProgressTracker.CompletedHandler handler = this.Completed;
				if (handler != null)
				{
					handler();
				}
			}
		}

		public void UpdateProgress(int e, int m)
		{
			lock (this._lock)
			{
				ProgressTracker.Participant participant = this.FindParticipant(e);
				// A participant already exactly at Target is left unchanged.
				if (participant != null && this.Target != participant.Progress)
				{
					// m is taken as the amount still remaining: Target 10 and m 3 give progress 7,
					// and any m above Target clamps to 0.
					participant.Progress = Math.Max(0, this.Target - m);
					participant.UpdatedAt = DateTime.Now;
				}
			}
			this.CheckCompletion();
		}

		private readonly object _lock = new object();

		public DateTime StartedAt = DateTime.Now;

		private List<ProgressTracker.Participant> _participants = new List<ProgressTracker.Participant>();

		private int _target;

		private bool _completed;

		private readonly string _signature = "36D01E79D722E6B14343CE51E5461BD8E62429194E8ABC22BC40807C28D85ADC86A2C743C366";

		internal partial class Participant
		{
			public string Serialize()
			{
				// Uses the same code-5 separator as the outer Serialize, so the id and progress
				// become two fields of the joined string.
				return this.Id.ToString() + Convert.ToChar(5) + this.Progress;
			}

			public int Id;

			public int Progress;

			public DateTime UpdatedAt;
		}

		public delegate void CompletedHandler();
	}
}
