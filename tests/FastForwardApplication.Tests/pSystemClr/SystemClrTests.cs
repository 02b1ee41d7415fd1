/*
 * Tests for ContainerCollection's change events, Localize's culture-name splitting, a Kalman
 * filter on a noisy line and a progress-speed estimate. Watched builds a collection and logs its
 * events as "+item" for inserted, "?item" for removing, "-item" for removed, "order" and "mod".
 */
using System;
using System.Collections.Generic;
using melveLia.pMathClr;
using melveLia.pSystemClr;
using melveLia.pSystemClr.ContainerClr;
using Xunit;

namespace FastForwardApplication.Tests.pSystemClr
{
	public class ContainerCollectionTests
	{
		/// <summary>
		/// Handlers are attached after AddRange, so the seed items leave nothing in the log.
		/// </summary>
		private static (ContainerCollection<string>, List<string>) Watched(params string[] items)
		{
			var c = new ContainerCollection<string>();
			c.AddRange(items);
			var log = new List<string>();
			c.ItemInserted += (s, e) => log.Add("+" + e.Item);
			c.ItemRemoving += (s, e) => log.Add("?" + e.Item);
			c.ItemRemoved += (s, e) => log.Add("-" + e.Item);
			c.Reordered += (s, e) => log.Add("order");
			c.Modifiled += (s, e) => log.Add("mod");
			return (c, log);
		}

		[Fact]
		public void InsertAndRemoveRaiseItemEventsThenModified()
		{
			var (c, log) = Watched("a");
			c.Insert(0, "b");
			Assert.True(c.RemoveIfExists("a"));
			Assert.False(c.RemoveIfExists("x"));
			// Removing an absent item returns false and raises no events.
			Assert.Equal(new[] { "+b", "mod", "?a", "-a", "mod" }, log);
			Assert.Equal(new[] { "b" }, c.ToArray());
		}

		[Fact]
		public void BatchOperationsReportModifiedOnce()
		{
			var (c, log) = Watched("a", "b");
			c.ClearAddRange(new[] { "c", "d" });
			// The old items go last-to-first, the new ones are added in order, and one "mod"
			// closes the batch.
			Assert.Equal(new[] { "?b", "-b", "?a", "-a", "+c", "+d", "mod" }, log);
		}

		[Fact]
		public void ExchangeKeepsCommonItemsAndTakesTheGivenOrder()
		{
			var (c, log) = Watched("a", "b", "c");
			c.Exchange(new[] { "c", "x", "a" });
			Assert.Equal(new[] { "c", "x", "a" }, c.ToArray());
			// Common items c and a are kept, with no remove or insert. Only b leaves and x enters,
			// and a single "order" covers the new arrangement.
			Assert.Equal(new[] { "?b", "-b", "+x", "order", "mod" }, log);
		}

		[Fact]
		public void OrderedExchangeOnlyReordersHeldItems()
		{
			var (c, log) = Watched("a", "b", "c");
			c.OrderedExchange(new[] { "c", "z", "a" });
			// z is not held and is ignored. b, not named, stays after the named items.
			Assert.Equal(new[] { "c", "a", "b" }, c.ToArray());
			Assert.Equal(new[] { "order", "mod" }, log);
			log.Clear();
			c.OrderedExchange(new[] { "c", "a", "b" });
			// Asking for the order already held raises nothing, not even "mod".
			Assert.Empty(log);
		}

		[Fact]
		public void ExchangeItemReplacesInPlace()
		{
			var (c, log) = Watched("a", "b", "c");
			c.ExchangeItem("b", "y");
			// An old item that is not held leaves the collection and the log unchanged.
			c.ExchangeItem("none", "z");
			Assert.Equal(new[] { "a", "y", "c" }, c.ToArray());
			Assert.Equal(new[] { "?b", "-b", "+y", "mod" }, log);
		}
	}

	public class LocalizeTests
	{
		[Fact]
		public void SetCultureNormalisesTheLanguageName()
		{
			try
			{
				// "dech" is split into language "de" and country "ch" and joined as "de-ch". A
				// bare "fr" gives an empty country.
				Localize.SetCulture("dech");
				Assert.Equal("de-ch", Localize.TwoLetterISOName);
				Assert.Equal("de", Localize.TwoLetterLanguageName);
				Assert.Equal("ch", Localize.TwoLetterCountryName);
				Localize.SetCulture("fr");
				Assert.Equal("fr", Localize.TwoLetterLanguageName);
				Assert.Equal("", Localize.TwoLetterCountryName);
			}
			finally
			{
				// Resetting to null in finally keeps the changed culture from reaching other
				// tests.
				Localize.TwoLetterISOName = null;
			}
		}
	}

	public class MathTests
	{
		[Fact]
		public void KalmanSmoothsANoisySeries()
		{
			// Seed 7 makes the noise repeatable. The truth rises by 2 per step, and the noise
			// spans ±4.
			var random = new Random(7);
			double rawError = 0, smoothError = 0;
			using (var kalman = new KalmanSVf64(0.01, 4.0))
			{
				for (int i = 0; i < 200; i++)
				{
					double truth = 2.0 * i;
					double measured = truth + (random.NextDouble() - 0.5) * 8.0;
					kalman.Update(measured, 1.0);
					// Only the second half is scored, after the filter has had 100 steps to settle
					// onto the slope.
					if (i >= 100)
					{
						rawError += Math.Abs(measured - truth);
						smoothError += Math.Abs(kalman.Value - truth);
					}
				}
				Assert.InRange(kalman.Velocity, 1.5, 2.5);
				Assert.True(kalman.Variance > 0.0);
			}
			Assert.True(smoothError < rawError / 2, $"smoothed {smoothError} raw {rawError}");
		}

		[Fact]
		public void ProgressEstimateWeighsNewSpeedAndResetsOnGoingBack()
		{
			IEstimateProgress estimate = new SimpleEstimateProgress();
			estimate.Update(0.0, 0.0);
			estimate.Update(0.2, 1.0);
			Assert.Equal(0.0, estimate.AverageSpeed);
			estimate.Update(0.2, 2.0);
			Assert.Equal(0.1, estimate.AverageSpeed, 6);
			estimate.Update(0.6, 4.0);
			// The new segment speed is (0.6 - 0.2) / (4.0 - 2.0) = 0.2. Averaged with the previous
			// 0.1, it gives 0.15.
			Assert.Equal((0.1 + 0.2 * 1.0) / 2.0, estimate.AverageSpeed, 6);
			estimate.Update(0.5, 8.0);
			// Progress going back from 0.6 to 0.5 resets the average speed to 0.
			Assert.Equal(0.0, estimate.AverageSpeed);
		}
	}
}
