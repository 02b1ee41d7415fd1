/*
 * Keeps a native undo service and a section recorder built on the same engine service. It mirrors
 * the service's undo and redo availability into UndoEnabled and RedoEnabled. A change handler
 * registered during setup refreshes these flags, and disposal removes the handler before releasing
 * the service.
 */
using System;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	unsafe public partial class MedullaUndoServiceComponentClr
	{
		/// <summary>
		/// Kept in a field so that the same delegate instance that was added can be removed in
		/// PrvDispose.
		/// </summary>
		private EventHandler mServiceChanged;

		private void PrvSetup()
		{
			if( mService == null )
			{
				MedullaEngine.UndoService service = new MedullaEngine.UndoService();
				mService = Native.New<IValueUndoService>( service );
				mSectionRecorder = Native.New<IUndoSectionRecorder>( new MedullaEngine.UndoSectionRecorder( service ) );
				mServiceChanged = new EventHandler( OnServiceChanged );
				mService->AddChangedHandler( mServiceChanged );
			}
			// Runs on every setup, not only the first, so the flags match the service even when it
			// already existed.
			UpdateBasisProperties();
		}

		private void PrvDispose()
		{
			if( mSectionRecorder != null )
			{
				( (IUnknown *)mSectionRecorder )->Release();
				mSectionRecorder = null;
			}
			if( mService != null )
			{
				mService->RemoveChangedHandler( mServiceChanged );
				( (IUnknown *)mService )->Release();
				mService = null;
			}
		}

		private void OnServiceChanged( object sender, EventArgs e )
		{
			UpdateBasisProperties();
		}

		private void UpdateBasisProperties()
		{
			bool undo = mService != null && mService->CanUndo();
			bool redo = mService != null && mService->CanRedo();
			// The event is raised only when one of the flags actually changes.
			if( undo != UndoEnabled || redo != RedoEnabled )
			{
				UndoEnabled = undo;
				RedoEnabled = redo;
				OnBasisPropertiesChanged( EventArgs.Empty );
			}
		}

		/// <summary>Starts recording the changes of a value set as one undo step.</summary>
		public void BeginSection( ValueSet values, string name )
		{
			ValueSetObject vso = values as ValueSetObject;
			if( vso == null )
			{
				throw Medulla.NewExceptionHR( -2147024809, "values" );
			}
			mSectionRecorder->Begin( vso.NativeValueSet, name );
		}

		/// <summary>Ends the recording; returns whether a change was recorded.</summary>
		public bool EndSection()
		{
			return mSectionRecorder->End();
		}

		public bool Undo()
		{
			return mService->Undo();
		}

		public bool Redo()
		{
			return mService->Redo();
		}
	}
}
