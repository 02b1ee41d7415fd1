/*
 * Contract for polling an asynchronous task's pending state and progress counts.
 */
using System;

namespace melveLia.MedullaClr
{
	public interface IAsyncProgress
	{
		bool Pending { get; }

		bool Assessable { get; }

		void GetProgress(out long current, out long maximum);
	}
}
