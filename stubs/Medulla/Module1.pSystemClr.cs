// Stand-in for the native Medulla engine (C++), the part of it that melveLia.pSystemClr calls:
// compiled into it. Debug output, timers and the native Kalman filter (KalmanFilter) that KalmanSVf64 wraps.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace melveLia.pMath
{
	/// <summary>Native scalar Kalman filter state (value, velocity, variance) of the engine stand-in.</summary>
	internal struct KalmanFilter
	{
		public double Value;
		public double Velocity;
		public double Variance;
		public double ProcessNoise;
		public double MeasurementNoise;
		public double P00, P01, P11;
		public int Count;

		public static unsafe KalmanFilter* New(double processNoise, double measurementNoise)
		{
			KalmanFilter* k = (KalmanFilter*)Marshal.AllocHGlobal(sizeof(KalmanFilter));
			*k = default(KalmanFilter);
			k->ProcessNoise = processNoise;
			k->MeasurementNoise = measurementNoise;
			return k;
		}

		/// <summary>Constant-velocity Kalman step with time delta dt.</summary>
		public void Update(double measurement, double dt)
		{
			if (Count++ == 0)
			{
				Value = measurement;
				Velocity = 0.0;
				P00 = MeasurementNoise; P01 = 0.0; P11 = MeasurementNoise;
				Variance = P00;
				return;
			}
			// predict
			Value += Velocity * dt;
			P00 += dt * (2.0 * P01 + dt * P11) + ProcessNoise * dt;
			P01 += dt * P11;
			P11 += ProcessNoise * dt;
			// correct
			double s = P00 + MeasurementNoise;
			double k0 = P00 / s, k1 = P01 / s;
			double r = measurement - Value;
			Value += k0 * r;
			Velocity += k1 * r;
			P11 -= k1 * P01;
			P01 -= k0 * P01;
			P00 -= k0 * P00;
			Variance = P00;
		}
	}
}

internal static class Module1
{
	private static readonly Stopwatch mClock = Stopwatch.StartNew();

	internal static unsafe void WriteDebugText(sbyte* text)
	{
		System.Diagnostics.Debug.Write(new string(text));
	}

	internal static double GetPerformanceTime()
	{
		return mClock.ElapsedTicks / (double)Stopwatch.Frequency;
	}

	internal static uint GetTickCount()
	{
		return (uint)Environment.TickCount;
	}

	internal static unsafe void delete(void* p)
	{
		if (p != null)
			Marshal.FreeHGlobal((IntPtr)p);
	}

	internal static unsafe double* GetKalmanValue(melveLia.pMath.KalmanFilter* k) { return &k->Value; }

	internal static unsafe double* GetKalmanVelocity(melveLia.pMath.KalmanFilter* k) { return &k->Velocity; }

	internal static unsafe double* GetKalmanVariance(melveLia.pMath.KalmanFilter* k) { return &k->Variance; }
}
