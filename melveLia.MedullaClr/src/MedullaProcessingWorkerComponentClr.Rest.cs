/*
 * Drives a native processing task from managed code. The first Start creates the task and fetches
 * its settings, interface dictionary and target stack. Start then applies the performer, the
 * pending limit and the finish command before starting the task. PushSource feeds sources only
 * while the worker is started, and TryPopLastTarget reads results from the target stack. Disposal
 * stops the task and releases each fetched pointer before the task itself.
 */
using System;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	unsafe public partial class MedullaProcessingWorkerComponentClr
	{
		/// <summary>
		/// Runs once; later calls to Start reuse the task and the three objects fetched from it.
		/// </summary>
		private void PrvSetupTask()
		{
			if( mSTPTask == null )
			{
				mSTPTask = Native.New<ISTProcessingTask>( new MedullaEngine.STProcessingTask() );
				mSettings = mSTPTask->GetSettings();
				mItfDic = mSTPTask->GetInterfaces();
				mTargetStack = mSTPTask->GetTargets();
			}
		}

		/// <summary>Starts the processing thread with the performer of PerformerClsid.</summary>
		public void Start()
		{
			if( mStarted )
			{
				return;
			}
			PrvSetupTask();
			ExchangePerformer();
			mSTPTask->SetMaxPendings( mMaxPendings );
			// When there is no finish command value or no command object, null is passed to the
			// task.
			ComObject command = mFinishCommandValue != null ? mFinishCommandValue.CommandObject : null;
			mSTPTask->SetFinishCommand( command != null ? (IMedullaCommand *)command.Unknown : null );
			if( command != null )
			{
				command.Dispose();
			}
			mSTPTask->Start();
			// Set last, so if any setup step throws, the worker stays not started and Start can be
			// called again.
			mStarted = true;
		}

		public void Stop()
		{
			if( mStarted )
			{
				mSTPTask->Stop();
				mStarted = false;
			}
		}

		private void ExchangePerformer()
		{
			if( mSTPTask != null )
			{
				mSTPTask->SetPerformer( mPerformerClsid );
			}
		}

		/// <summary>Queues a source object for the performer.</summary>
		public void PushSource( ComObject source )
		{
			if( !mStarted )
			{
				// Pushing before Start is rejected with an HRESULT error.
				throw Medulla.NewExceptionHR( -2147418113, "processing worker not started" );
			}
			mSTPTask->Push( source.Unknown );
		}

		/// <summary>The newest performed result (older ones are dropped), or null.</summary>
		public ComObject TryPopLastTarget()
		{
			if( mTargetStack == null )
			{
				return null;
			}
			return Module1.AttachComObject( mTargetStack->TryPopLast() );
		}

		private void PrvDispose()
		{
			// Stopping comes first, so the task is stopped before any of its objects are released.
			Stop();
			if( mTargetStack != null )
			{
				( (IUnknown *)mTargetStack )->Release();
				mTargetStack = null;
			}
			if( mItfDic != null )
			{
				( (IUnknown *)mItfDic )->Release();
				mItfDic = null;
			}
			if( mSettings != null )
			{
				( (IUnknown *)mSettings )->Release();
				mSettings = null;
			}
			if( mSTPTask != null )
			{
				( (IUnknown *)mSTPTask )->Release();
				mSTPTask = null;
			}
		}
	}
}
