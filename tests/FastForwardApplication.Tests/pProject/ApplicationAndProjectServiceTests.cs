/*
 * Tests the application service's interface locator, the project's per-clip unit store, and saving
 * and restoring form bounds in the registry. The three test classes share the "pProject windows"
 * collection, so xUnit runs them one after another rather than in parallel.
 * ProjectManagerComponentHost opens a project, hands the manager to a callback and closes the
 * project afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using melveLia.pApplication;
using melveLia.pProject;
using Xunit;

namespace FastForwardApplication.Tests.pProject
{
	[Collection("pProject windows")]
	public class ApplicationServiceTests
	{
		/// <summary>
		/// A minimal activation object that records whether the application service disposed it.
		/// </summary>
		private sealed class Activation : IProductActivaten, IDisposable
		{
			public bool Disposed;
			public bool AddSerial(string serialText) { return false; }
			public LicenseKind LicensedAs { get { return LicenseKind.Tryout; } }
			public void Dispose() { Disposed = true; }
		}

		[Fact]
		public void LocatorRegistersAndFindsApplicationObjects()
		{
			Activation activation = new Activation();
			using (ApplicationServiceComponent service = new ApplicationServiceComponent(new System.ComponentModel.Container())) {
				int changed = 0;
				service.ApplicationChanged += (s, e) => changed++;
				// Registering raises ApplicationChanged once; registering the same interface type
				// a second time throws.
				service.RegisterInterface(typeof(IProductActivaten), activation);

				IApplicationService locator = service;
				Assert.Same(activation, locator.GetApplicationObject(typeof(IProductActivaten)));
				Assert.Same(activation, locator.Application.GetObject(typeof(IProductActivaten)));
				Assert.Null(locator.GetApplicationObject(typeof(IProject)));
				Assert.Equal(1, changed);
				// Assert.Throws passes only for the exact type Exception, not for a subclass.
				Assert.Throws<Exception>(() => service.RegisterInterface(typeof(IProductActivaten), new Activation()));
			}
			// Disposing the service also disposes the objects registered with it.
			Assert.True(activation.Disposed);
		}
	}

	[Collection("pProject windows")]
	public class ProjectServiceTests
	{
		/// <summary>
		/// Records its disposal, so the test can check that the store frees the units it drops.
		/// </summary>
		private sealed class Unit : IDisposable
		{
			public bool Disposed;
			public void Dispose() { Disposed = true; }
		}

		[Fact]
		public void TheProgramsProjectKeepsPerClipUnits()
		{
			Guid clip = Guid.NewGuid(), other = Guid.NewGuid();
			Unit first = new Unit(), second = new Unit();
			DefaultProject project = new DefaultProject();
			ProjectManagerComponentHost.Open(project, pm => {
				IProjectExtensionUnits units = (IProjectExtensionUnits)pm.GetProjectObject(typeof(IProjectExtensionUnits));
				Assert.NotNull(units);
				Assert.False(units.ContainsUnit(clip));
				Assert.Null(units.GetUnit(clip, false));
				units.SetUnit(clip, first);
				Assert.True(units.ContainsUnit(clip));
				Assert.Same(first, units.GetUnit(clip, false));
				Assert.Null(units.GetUnit(other, false));
				units.SetUnit(clip, second);                                   // replaced: the old one is freed
				Assert.True(first.Disposed);
				Assert.Same(second, units.GetUnit(clip, false));
			});
			project.Dispose();
			// Disposing the project frees the units it still holds.
			Assert.True(second.Disposed);
		}

		[Fact]
		public void AskingWithCreateMakesAnEmptyValueUnitOnce()
		{
			Guid clip = Guid.NewGuid();
			using (DefaultProject project = new DefaultProject()) {
				IProjectExtensionUnits units = (IProjectExtensionUnits)project.GetObject(typeof(IProjectExtensionUnits));
				// With create set to true, a missing unit is made as an empty ComObject; asking
				// again returns that same object rather than a new one.
				object unit = units.GetUnit(clip, true);
				Assert.IsType<melveLia.MedullaClr.ComObject>(unit);
				Assert.True(units.ContainsUnit(clip));
				Assert.Same(unit, units.GetUnit(clip, true));
			}
		}
	}

	internal static class ProjectManagerComponentHost
	{
		public static void Open(IProject project, Action<ProjectManagerComponent> use)
		{
			using (ProjectManagerComponent pm = new ProjectManagerComponent()) {
				pm.OpenProject(project);
				use(pm);
				// The project is closed before the manager is disposed, and the caller still
				// disposes the project itself.
				pm.CloseProject();
			}
		}
	}

	[Collection("pProject windows")]
	public class ApplicationWindowLayoutTests
	{
		/// <summary>
		/// The subkey under "form" that these tests write and then delete.
		/// </summary>
		private const string Name = "ApplicationWindowLayoutTest";

		private static Form NewForm()
		{
			// With a manual start position, Windows Forms does not place the form itself, so the
			// bounds set by a test stand.
			return new Form { StartPosition = FormStartPosition.Manual };
		}

		private static void DeleteKey()
		{
			// Opened writable; a missing "form" key is skipped, and DeleteSubKeyTree with false
			// does not throw when the subtree is absent.
			using (Microsoft.Win32.RegistryKey key = Application.UserAppDataRegistry.OpenSubKey("form", true)) {
				if (key != null) key.DeleteSubKeyTree(Name, false);
			}
		}

		[Fact]
		public void SavesBoundsAndStateAndRestoresThem()
		{
			try {
				using (Form form = NewForm()) {
					form.SetBounds(50, 40, 300, 200);
					form.WindowState = FormWindowState.Maximized;
					// Saved while maximized; the test expects the bounds set before maximizing to
					// come back together with the maximized state.
					ApplicationWindowLayout.RegistrySaveFormBounds(Name, form);
				}
				using (Form form = NewForm()) {
					// The last argument gives the default bounds, which apply when no layout is
					// saved.
					ApplicationWindowLayout.RegistryLoadFormBounds(Name, form, new Rectangle(0, 0, 100, 100));
					Assert.Equal(new Rectangle(50, 40, 300, 200), form.Bounds);
					Assert.Equal(FormWindowState.Maximized, form.WindowState);
				}
			} finally {
				DeleteKey();
			}
		}

		[Fact]
		public void AWindowOffTheScreenComesBackMaximizedInsideIt()
		{
			try {
				using (Form form = NewForm()) {
					// A left edge at -500 with a width of 300 puts the whole window off the
					// screen.
					form.SetBounds(-500, 40, 300, 200);
					ApplicationWindowLayout.RegistrySaveFormBounds(Name, form);
				}
				using (Form form = NewForm()) {
					Rectangle area = Screen.FromControl(form).WorkingArea;
					ApplicationWindowLayout.RegistryLoadFormBounds(Name, form, new Rectangle(0, 0, 100, 100));
					Assert.Equal(FormWindowState.Maximized, form.WindowState);
					// The restored window is maximized and lies inside the working area of its
					// screen.
					Assert.True(area.Contains(form.Bounds));
				}
			} finally {
				DeleteKey();
			}
		}

		[Fact]
		public void WithoutSavedLayoutTheDefaultBoundsApply()
		{
			DeleteKey();
			using (Form form = NewForm()) {
				Rectangle defaults = ApplicationWindowLayout.GetDefaultBounds(form);
				ApplicationWindowLayout.RegistryLoadFormBounds(Name, form, defaults);
				Assert.Equal(defaults, form.Bounds);
				// The default bounds are expected to lie inside the primary screen's working area.
				Assert.True(Screen.PrimaryScreen.WorkingArea.Contains(defaults));
			}
		}
	}
}
