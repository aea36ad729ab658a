using System;

namespace Quantum.Progress
{
	internal partial class ProgressTracker
	{
		internal partial class Participant
		{
			/// <summary>
			/// A participant joins with no progress, stamped now (AddParticipant).
			/// </summary>
			public Participant(int id)
			{
				this.Id = id;
				this.UpdatedAt = DateTime.Now;
			}
		}
	}
}
