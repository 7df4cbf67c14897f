/*
 * Walks one session of the non-AR car scene through App. Each click names a button by its style,
 * and Show reads back the controls on screen. The checks cover panels replacing each other, the
 * body colour texture, help and specs paging, the safety frame swapping with the car, a snapshot
 * saved as PNG, and two scene loads that fail.
 */
using System.IO;
using System.Linq;
using Xunit;

public class CarScreenTests
{
	[Fact]
	public void PanelsPagesColoursSafetyFrameAndSnapshotWork()
	{
		using (App app = new App())
		{
			Assert.Contains("material Body: texture colour2", app.Start("Scene2-MainSceneNonAR"));
			app.Do("click btnAlloyStyle");
			Assert.Contains(app.Show(), c => c.Style == "lblAlloy");
			app.Do("click btnEngineStyle");
			var screen = app.Show();
			Assert.Contains(screen, c => c.Style == "lblEngine");
			Assert.DoesNotContain(screen, c => c.Style == "lblAlloy");

			Assert.Contains("material Body: texture colour4", app.Do("click btnColorStyle", "click btnColor4Style"));

			// Help opens on page 1, and two Next clicks reach help3, where Next is no longer
			// drawn.
			app.Do("click btnHelpStyle", "click btnNextStyle", "click btnNextStyle");
			screen = app.Show();
			Assert.Equal("help3", screen.Single(c => c.Style == "helpLabelStyle").Picture);
			Assert.DoesNotContain(screen, c => c.Style == "btnNextStyle");
			app.Do("click btnPrevStyle");
			Assert.Equal("help2", app.Show().Single(c => c.Style == "helpLabelStyle").Picture);
			// Closing and reopening help starts again at help1.
			app.Do("click btnClose2Style", "click btnHelpStyle");
			Assert.Equal("help1", app.Show().Single(c => c.Style == "helpLabelStyle").Picture);
			app.Do("click btnClose2Style", "click btnSpecsStyle", "click btnDownStyle");
			Assert.Equal("specs2", app.Show().Single(c => c.Style == "specsLabelStyle").Picture);
			app.Do("click btnUpStyle");
			Assert.Equal("specs1", app.Show().Single(c => c.Style == "specsLabelStyle").Picture);

			string frame = app.Do("click btnSafetyFrameStyle");
			Assert.Contains("Frame: active", frame);
			Assert.Contains("Car: inactive", frame);
			Assert.DoesNotContain(app.Show(), c => c.Style == "specsLabelStyle");
			string closed = app.Do("click btnClose2Style");
			Assert.Contains("Car: active", closed);
			Assert.Contains("Frame: inactive", closed);

			Assert.Contains("sound MainScreenGUI: play", app.Do("click btnSnapshotStyle"));
			screen = app.Show();
			Assert.DoesNotContain(screen, c => c.Style == "TopRectStyle");
			Assert.Contains(screen, c => c.Style == "btnGalleryStyle");
			app.Do("click btnGalleryStyle");
			// The snapshot must leave exactly one screen_*.png in App.Dcim, under the test's
			// temporary root.
			string png = Assert.Single(Directory.GetFiles(app.Dcim, "screen_*.png"));
			// These are the first four bytes of the standard PNG signature.
			Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(png).Take(4));
			app.Do("click btnClose2Style");
			Assert.Contains(app.Show(), c => c.Style == "TopRectStyle");

			Assert.Contains("Level 'Scene3-Interior360' (-1) couldn't be loaded", app.Do("click btnInterior360Style"));
			Assert.Contains("Level 'Scene' (-1) couldn't be loaded", app.Do("click btnTouchPanelStyle", "click btnTouchPanel1Style"));
		}
	}
}
