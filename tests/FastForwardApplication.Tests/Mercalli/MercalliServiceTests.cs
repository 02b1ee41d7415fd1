/*
 * Drives MercalliMediaServiceComponent and MercalliProjectServiceComponent through a MercalliRig
 * with real 2 s clips of 50 frames. The tests turn stabilisation on, analyse, store settings,
 * switch the caret clip, and analyse as a transcode pre-action, both in full and aborted. Analysis
 * state is read from two places: the media service's flags for the caret clip, and the project
 * service's AnalysisRequired for a given clip and range mode. After work done outside the media
 * service, such as a pre-action, the tests call Refresh before reading its flags. RunPreAction
 * steps a pre-action by hand, and ProbeTranscoder records what the transcoder sees at Begin.
 */
using System;
using System.Collections.Generic;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace FastForwardApplication.Tests.Mercalli
{
	public class MercalliServiceTests
	{
		[Fact]
		public void EnablingStabilisationOnALoadedClipMakesAnalysisRequired()
		{
			using (MercalliRig rig = new MercalliRig())
			{
				rig.Load("a.mp4");
				MercalliMediaServiceComponent s = rig.MercalliMediaService;
				// A freshly loaded clip can be processed, but stabilisation is off and so no
				// analysis is needed.
				Assert.True(s.ProcessingEnabled);
				Assert.False(s.OperationEnabled);
				Assert.False(s.AnalysisRequired);

				// Turning stabilisation on asks for an analysis, and until one exists the render
				// path stays off.
				s.SetOperationEnabled(true);

				Assert.True(s.OperationEnabled);
				Assert.True(s.AnalysisRequired);
				Assert.False(s.ProcessingRenderEnabled);
			}
		}

		[Fact]
		public void AnalysingRunsToTheEndReportsProgressAndClearsRequired()
		{
			using (MercalliRig rig = new MercalliRig())
			{
				rig.Load("a.mp4");
				MercalliMediaServiceComponent s = rig.MercalliMediaService;
				s.SetOperationEnabled(true);
				List<float> progress = new List<float>();
				List<bool> analyzing = new List<bool>();
				// Both handlers read the service's current value at each raise, building the
				// sequence of states seen.
				s.AnalyzingProgressChanged += delegate { progress.Add(s.AnalyzingProgress); };
				s.AnalyzingChanged += delegate { analyzing.Add(s.Analyzing); };

				// Analyze runs to completion before returning true. The analysing flag goes on
				// then off, and progress is reported more than ten times, ending at exactly 1.
				Assert.True(s.Analyze());

				Assert.Equal(new[] { true, false }, analyzing);
				Assert.True(progress.Count > 10);
				Assert.Equal(1f, progress[progress.Count - 1]);
				Assert.False(s.AnalysisRequired);
				Assert.True(s.ProcessingRenderEnabled);
				// 2 s at 25 fps give 50 analysed fields, both in the service and in its pathology.
				Assert.Equal(50, s.GetAnalyzedFieldCount());
				Assert.Equal(50, s.Pathology.FieldCount);
			}
		}

		[Fact]
		public void SettingsAndRollingShutterCompensationAreStoredAndReadBack()
		{
			using (MercalliRig rig = new MercalliRig())
			{
				rig.Load("a.mp4");
				MercalliMediaServiceComponent s = rig.MercalliMediaService;
				// Compensation starts on, from the rig's default of InheritBool.True.
				Assert.True(s.RollingShutterCompenstationEnabled);
				s.SetOperationEnabled(true);
				s.SetRollingShutterCompenstationEnabled(false);
				s.SetTranslationSmoothing(0.25f);
				s.SetZRotationSmoothingEnabled(false);
				s.SetBorder(BorderMode.Suppress);
				s.SetVideoColorFilling(true);

				Assert.False(s.RollingShutterCompenstationEnabled);
				Assert.Equal(0.25f, s.TranslationSmoothing);
				Assert.False(s.ZRotationSmoothingEnabled);
				Assert.True(s.SuppressEnabled);
				Assert.True(s.VideoColorFilling);
				// the choice becomes the default of further clips (RollingShutterCompenstationEnabledSelection AsLastSelected)
				Assert.Equal(InheritBool.False, s.DefaultRollingShutterCompenstationEnabled);

				// the compensation is part of the analysis: changing it asks for a new one
				Assert.True(s.Analyze());
				// After analysis the Z rotation starts at 0, and an offset adds to it directly.
				Assert.Equal(0f, s.DeshakeFrameZRotation);
				s.AddZAxisRotationOffset(0.1f);
				Assert.Equal(0.1f, s.DeshakeFrameZRotation);
				// Switching compensation back on makes the analysis required again, yet rendering
				// stays enabled.
				s.SetRollingShutterCompenstationEnabled(true);
				Assert.True(s.RollingShutterCompenstationEnabled);
				Assert.True(s.AnalysisRequired);
				Assert.True(s.ProcessingRenderEnabled);
			}
		}

		[Fact]
		public void TheUnitFollowsTheCaretClipAndIsKeptInTheProject()
		{
			using (MercalliRig rig = new MercalliRig())
			{
				MediaClip a = rig.Load("a.mp4");
				MercalliMediaServiceComponent s = rig.MercalliMediaService;
				s.SetOperationEnabled(true);
				s.Analyze();
				// The unit belongs to clip a. Loading b makes b the caret clip with a unit of its
				// own, stabilisation off and no analysed fields.
				object unitA = s.MercalliUnit;

				MediaClip b = rig.Load("b.mp4");
				Assert.NotSame(unitA, s.MercalliUnit);
				Assert.False(s.OperationEnabled);
				Assert.Equal(0, s.GetAnalyzedFieldCount());

				// Making a the caret clip again brings back its unit with its settings and
				// analysis. The project service returns that same unit for a's GID.
				rig.MediaBinSource.CaretClip = a;
				Assert.Same(unitA, s.MercalliUnit);
				Assert.True(s.OperationEnabled);
				Assert.False(s.AnalysisRequired);
				Assert.Same(unitA, rig.MercalliProjectService.CurrentMercalliProject.GetMercalliUnitFor(a.GID));
				Assert.Same(s.MercalliUnit, rig.MercalliProjectService.MercalliUnitFor(a));
				Assert.False(rig.MercalliProjectService.AnalysisRequired(a, s.AnalyzeRangeMode));
			}
		}

		[Fact]
		public void TheTranscodePreActionAnalysesBeforeTheExport()
		{
			using (MercalliRig rig = new MercalliRig())
			{
				MediaClip clip = rig.Load("a.mp4");
				MercalliMediaServiceComponent s = rig.MercalliMediaService;
				MercalliProjectServiceComponent p = rig.MercalliProjectService;
				s.SetOperationEnabled(true);
				MediaTranscodeServiceComponent transcode = new MediaTranscodeServiceComponent(rig.Components);
				MediaClip target = new MediaClip(System.IO.Path.Combine(rig.Folder, "a-out.mp4"));

				// as FormFastForwardApplication's CreateClipTranscoder handler does
				object unit = p.MercalliUnitFor(clip);
				Assert.True(p.AnalysisRequired(clip, s.AnalyzeRangeMode));
				ProbeTranscoder probe = new ProbeTranscoder(clip, target, p, s.AnalyzeRangeMode);
				MediaTranscodeServiceComponent.TranscodeTask task = new MediaTranscodeServiceComponent.TranscodeTask();
				task.Transcoder = probe;
				// The pre-action analyses clip into unit for the range mode. PerformTranscoding
				// runs it before the transcoder's Begin, which is why the probe sees no analysis
				// required.
				task.PreAction = new MercalliClipTranscoderAnalyzeAction(clip, target, unit, s.AnalyzeRangeMode);
				transcode.PerformTranscoding(new[] { task }, null);
				// The analysis ran outside the media service, so Refresh updates its flags before
				// they are read.
				s.Refresh();

				Assert.True(probe.Began);
				Assert.False(probe.AnalysisRequiredAtBegin);
				Assert.False(s.AnalysisRequired);
				Assert.Equal(50, s.GetAnalyzedFieldCount());
			}
		}

		[Fact]
		public void AnAnalysisOfTheMarkedRangeDoesNotCoverTheWholeClip()
		{
			using (MercalliRig rig = new MercalliRig())
			{
				MediaClip clip = rig.Load("a.mp4");
				MercalliProjectServiceComponent p = rig.MercalliProjectService;
				rig.MercalliMediaService.SetOperationEnabled(true);
				// Marks frames 10 to 30 at 25 fps, which is 0.4 s to 1.2 s. A stopAfter of -1
				// never matches the step count, so the pre-action runs to its end.
				clip.SetMarkInOut(TimeCode.From(10, 1, 25), TimeCode.From(30, 1, 25));
				RunPreAction(new MercalliClipTranscoderAnalyzeAction(clip, clip, p.MercalliUnitFor(clip), MercalliAnalyzeRangeMode.MarkInOut), -1);

				Assert.False(p.AnalysisRequired(clip, MercalliAnalyzeRangeMode.MarkInOut));
				// An analysis of the mark range does not satisfy the whole clip. Moving the mark
				// in to frame 5 widens the range past what was analysed.
				Assert.True(p.AnalysisRequired(clip, MercalliAnalyzeRangeMode.ClipRange));
				clip.SetMarkInOut(TimeCode.From(5, 1, 25), TimeCode.From(30, 1, 25));
				Assert.True(p.AnalysisRequired(clip, MercalliAnalyzeRangeMode.MarkInOut));
			}
		}

		[Fact]
		public void AnAbortedPreActionKeepsNoAnalysis()
		{
			using (MercalliRig rig = new MercalliRig())
			{
				MediaClip clip = rig.Load("a.mp4");
				MercalliProjectServiceComponent p = rig.MercalliProjectService;
				rig.MercalliMediaService.SetOperationEnabled(true);
				MercalliClipTranscoderAnalyzeAction action = new MercalliClipTranscoderAnalyzeAction(clip, clip, p.MercalliUnitFor(clip), MercalliAnalyzeRangeMode.ClipRange);

				// Aborting after 10 of 50 steps leaves progress near 0.2, within the asserted 0.1
				// to 0.3. No analysis is kept in the project or, after Refresh, in the media
				// service.
				RunPreAction(action, 10);

				Assert.InRange(action.Progress, 0.1f, 0.3f);
				Assert.True(p.AnalysisRequired(clip, MercalliAnalyzeRangeMode.ClipRange));
				rig.MercalliMediaService.Refresh();
				Assert.True(rig.MercalliMediaService.AnalysisRequired);
			}
		}

		/// <summary>As MediaTranscodeServiceComponent.PerformPreAction runs a pre-action; stopAfter &gt;= 0 aborts after so many steps.</summary>
		private static void RunPreAction(MediaClipTranscoderExtraAction action, int stopAfter)
		{
			// Begin, then MoveNext until it returns false or stopAfter steps are done; with
			// stopAfter 0 the action is aborted before any step.
			try
			{
				action.Begin();
				int steps = 0;
				// The step count is checked before MoveNext, so no extra step runs once the limit
				// is reached.
				while (steps != stopAfter && action.MoveNext())
					steps++;
				// An action that ends on its own in fewer steps is not aborted; an aborted one is
				// also disposed.
				if (steps == stopAfter)
				{
					action.Abort();
					action.Dispose();
				}
			}
			finally
			{
				// Finish runs in every case, including after an abort or an exception.
				action.Finish();
			}
		}

		private sealed class ProbeTranscoder : MediaClipTranscoder
		{
			private readonly MercalliProjectServiceComponent mService;
			private readonly MercalliAnalyzeRangeMode mRangeMode;
			public bool Began;
			public bool AnalysisRequiredAtBegin;

			public ProbeTranscoder(MediaClip source, MediaClip target, MercalliProjectServiceComponent service, MercalliAnalyzeRangeMode rangeMode)
				: base(source, target)
			{
				mService = service;
				mRangeMode = rangeMode;
			}

			/// <summary>
			/// Records whether the project service still wants an analysis at the moment the
			/// transcoder begins, and does nothing else.
			/// </summary>
			public override void Begin()
			{
				Began = true;
				AnalysisRequiredAtBegin = mService.AnalysisRequired(SourceClip, mRangeMode);
			}
		}
	}
}
