/*
 * Connects a managed component to a native engine command: PrvSetup creates the command once and
 * registers NativeCommand, which wraps the engine's arguments for CommandDispatcher and unwraps
 * its result; PrvDispose detaches and releases the native objects.
 */
using System;
using System.ComponentModel;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	unsafe public partial class MedullaCommandComponentClr
	{
		/// <summary>
		/// Holding the delegate here keeps it reachable while the command uses it.
		/// </summary>
		private MedullaEngine.CommandHandler mHandler;

		private void PrvSetup()
		{
			mThreadID = Medulla.GetCurrentThreadID();
			if( mCommand == null )
			{
				mCommand = Native.New<IMedullaCommand>( new MedullaEngine.Command( mCmdID ) );
				mHandler = new MedullaEngine.CommandHandler( NativeCommand );
				mCommand->SetHandler( mHandler );
			}
		}

		private void PrvDispose()
		{
			if( mCommand != null )
			{
				// The handler is cleared before the release so the command no longer calls back
				// into this object.
				mCommand->SetHandler( null );
				( (IUnknown *)mCommand )->Release();
				mCommand = null;
			}
			if( mService != null )
			{
				mService->Release();
				mService = null;
			}
			Initialized = false;
		}

		/// <summary>Called by the engine when the command is invoked (on the invoking thread).</summary>
		private int NativeCommand( object cmdSettings, object args, out object result )
		{
			ComObject settingsObject = Module1.WrapObject( cmdSettings );
			ComObject argsObject = Module1.WrapObject( args );
			ComObject resultObject;
			int hr = CommandDispatcher( settingsObject, argsObject, out resultObject );
			result = resultObject == null ? null : Native.ObjectOf( resultObject.Unknown );
			return hr;
		}

		private bool Match( FilterType filter, ComObject cmdSettings, ComObject args )
		{
			switch( filter )
			{
			case FilterType.OnlyValidStatus:
				// Passes when args is absent or not a value set, and otherwise only when neither
				// the invalid nor the error flag is set.
				MedullaEngine.ValueSet status = args == null ? null : Native.ObjectOf( args.Unknown ) as MedullaEngine.ValueSet;
				return status == null
					|| ( !status.GetBool( Medulla.ValueStatusParam_Invalid ) && !status.GetBool( Medulla.ValueStatusParam_Error ) );
			case FilterType.ClrHostReady:
				return Initialized && mCommand != null;
			default:
				return true;
			}
		}
	}
}
