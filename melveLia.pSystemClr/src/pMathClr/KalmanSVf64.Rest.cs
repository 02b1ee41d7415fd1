using System;
using melveLia.pMath;

namespace melveLia.pMathClr
{
	public interface IEstimateProgress
	{
		double AverageSpeed { get; }

		void Reset();

		void Update(double newProgress, double currentTime);
	}

	public partial class KalmanSVf64
	{
		/// <summary>Constant-velocity Kalman filter of one value.</summary>
		public unsafe KalmanSVf64(double processNoise, double measurementNoise)
		{
			mKalman = KalmanFilter.New(processNoise, measurementNoise);
		}

		/// <summary>Feeds a measurement taken deltaTime after the previous one.</summary>
		public unsafe void Update(double measurement, double deltaTime)
		{
			ThrowIfDisposed();
			mKalman->Update(measurement, deltaTime);
		}

		/// <summary>The native filter is deleted by Dispose; a later use is refused.</summary>
		private unsafe void ThrowIfDisposed()
		{
			if (mKalman == null)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
		}
	}
}
