extern alias app008;
using System;
using app008::melveLia.MedullaClr.MediaClr.Krypton;
using UpdateCheckComponentClr = app008::melveLia.MedullaClr.UpdateCheckComponentClr;
using Xunit;

namespace FastForwardApplication.Tests.Part008
{
	/// <summary>Rules of the window's helpers: time code texts, version texts, an unreachable update server.</summary>
	[Collection("Part008 window")]
	public class RulesTests
	{
		[Theory]
		[InlineData("00:00:01:12", 25.0, 1.48)]
		[InlineData("01:00:00;00", 29.97, 3600.0)]
		[InlineData("2:05", 25.0, 2.2)]
		public void SmpteTextsAreReadAtTheFrameRate(string text, double rate, double seconds)
		{
			double value;
			Assert.True(TimeCodeEditControl.TryParseSmpte(text, rate, out value));
			Assert.Equal(seconds, value, 6);
		}

		[Theory]
		[InlineData("1:2:3:4:5")]
		[InlineData("00:x0:01:00")]
		[InlineData("")]
		public void BadSmpteTextsAreRefused(string text)
		{
			double value;
			Assert.False(TimeCodeEditControl.TryParseSmpte(text, 25.0, out value));
		}

		[Fact]
		public void ShortClockTextsGoBothWays()
		{
			double value;
			Assert.True(TimeCodeEditControl.TryParseShortClock("1:02,5", out value));
			Assert.Equal(62.5, value, 6);
			Assert.Equal("1:02.500", TimeCodeEditControl.ShortClockText(62.5));
			Assert.Equal("1:00:00.040", TimeCodeEditControl.ShortClockText(3600.04));
			Assert.False(TimeCodeEditControl.TryParseShortClock("1.5:03", out value));
		}

		[Fact]
		public void TheVersionIsTheFirstDottedNumberOfTheText()
		{
			Assert.Equal(new Version(1, 2, 3), UpdateCheckComponentClr.ParseVersion("ReSpeedr version=1.2.3\r\n"));
			Assert.Null(UpdateCheckComponentClr.ParseVersion("<html>not found</html>"));
		}

		[Fact]
		public void AnUnreachableUpdateServerIsNotedWithoutAskingTheUser()
		{
			using (Scene008 s = new Scene008())
			{
				s.Start("--update-server=http://127.0.0.1:9");
				var checker = s.Get<UpdateCheckComponentClr>("updateChecker");
				Assert.True(Scene008.PumpUntil(() => checker.LastError != null));
				Assert.Null(checker.LatestVersion);
				Assert.Empty(s.Dialogs);
			}
		}
	}
}
