using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using FormSize;
using Xunit;

// The window tests share one desktop and one taskbar.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FormSize.Tests {
	public class FormSizeTests : IDisposable {
		[DllImport("user32.dll")]
		static extern int SendMessage(uint hWnd, uint Msg, int wParam, int lParam);
		[DllImport("user32.dll")]
		static extern int GetWindowLongW(uint hWnd, int nIndex);
		[DllImport("shell32.dll")]
		static extern uint SHAppBarMessage(uint dwMessage, ref _AppBarData pData);

		const uint WM_NCHITTEST = 0x84;
		/// <summary>
		/// The folder is created when the instance is built, so each test starts with no form.ini.
		/// </summary>
		readonly string Folder = Directory.CreateTempSubdirectory("formsize").FullName;
		string IniName => Path.Combine(Folder, "form.ini");

		public void Dispose() {
			Directory.Delete(Folder, true);
		}

		/// <summary>
		/// A form named MainForm at (100, 100, 500, 400) with a TFormSize on it, as a program
		/// builds it before the form reader calls Loaded.
		/// </summary>
		TFormSize Drop(out TForm Form) {
			// Loaded is left to the caller, so each test can set properties first, as the form
			// reader would before it calls Loaded.
			Form = new TForm(null);
			TComponentHelper.SetName(Form, "MainForm");
			Form.BoundsRect = Rect(100, 100, 500, 400);
			return new TFormSize(Form) { SaveName = IniName };
		}

		static TRect Rect(int Left, int Top, int Right, int Bottom) => Borland.Vcl.Units.Types.Rect(Left, Top, Right, Bottom);

		static void Loaded(TFormSize FormSize) => ((__nee4b568280f14116b953c323)FormSize).Loaded();

		static void MoveTo(TForm Form, int X, int Y) => Form.BoundsRect = Rect(X, Y, X + Form.Width, Y + Form.Height);

		/// <summary>
		/// X is masked to 16 bits so that a negative coordinate does not fill the high word, while
		/// Y &lt;&lt; 16 keeps its sign there; for example, (-200, -50) packs to 0xFFCEFF38.
		/// </summary>
		static int HitTest(TForm Form, int X, int Y) => SendMessage(Form.Handle, WM_NCHITTEST, 0, (X & 0xFFFF) | Y << 16);

		/// <summary>
		/// The section name matches the default SaveKey, which is the form's name.
		/// </summary>
		void WriteIni(string Text) => File.WriteAllText(IniName, "[MainForm]\n" + Text);

		[Fact]
		public void RegisterPutsTFormSizeOnItsPalettePage() {
			frmsreg.Units.frmsreg.Register();
			Assert.Contains(TFormSize.d.j, Borland.Vcl.Units.Classes.Palette["BRIRENEX System"]);
		}

		[Fact]
		public void DroppingOnAFormSetsTheDefaultsAndHooksTheWindowProcedure() {
			TForm LForm = new TForm(null);
			TComponentHelper.SetName(LForm, "MainForm");
			int LOriginal = GetWindowLongW(LForm.Handle, -4);
			TFormSize LFormSize = new TFormSize(LForm);
			Assert.True(LFormSize.SavePosition && LFormSize.SaveSize);
			Assert.Equal(@".\FORM.INI", LFormSize.SaveName);
			Assert.Equal("MainForm", LFormSize.SaveKey);
			Assert.Equal(32, LFormSize.MagnetDistance);
			Assert.NotEqual(LOriginal, GetWindowLongW(LForm.Handle, -4));
		}

		[Fact]
		public void DroppingOnAnythingButAFormOrTwiceRaises() {
			Assert.Equal("Control parent must be a form!", Assert.Throws<EFormSizeError>(() => new TFormSize(new TBasicAction())).Message);
			Drop(out TForm LForm);
			Assert.Equal("The form already contains a TFormSize component", Assert.Throws<EFormSizeError>(() => new TFormSize(LForm)).Message);
		}

		[Fact]
		public void LoadedRestoresTheSavedBounds() {
			// Right and Bottom hold edges, so this is a 400 by 300 window at (10, 20).
			WriteIni("Left=10\nTop=20\nRight=410\nBottom=320\nMaximized=0\n");
			Loaded(Drop(out TForm LForm));
			Assert.Equal(Rect(10, 20, 410, 320), LForm.BoundsRect);
		}

		[Theory]
		[InlineData("Left=10\n", true, 10, 100, 500, 400)]                                 // missing values: the current bounds
		[InlineData("Left=50\nTop=60\nRight=900\nBottom=700\n", false, 50, 60, 450, 360)]  // SaveSize off: the current size
		[InlineData("Left=800\nTop=600\nRight=1100\nBottom=900\n", true, 724, 468, 1024, 768)] // past the desktop: shifted back
		public void LoadPlacementFallsBackAndKeepsTheWindowOnTheDesktop(string Ini, bool SaveSize, int Left, int Top, int Right, int Bottom) {
			WriteIni(Ini);
			TFormSize LFormSize = Drop(out TForm LForm);
			LFormSize.SaveSize = SaveSize;
			Loaded(LFormSize);
			Assert.Equal(Rect(Left, Top, Right, Bottom), LForm.BoundsRect);
		}

		[Fact]
		public void LoadPlacementMaximizesOverTheWholeDesktop() {
			// Only Maximized is saved, yet the window covers the whole 1024 by 768 desktop.
			WriteIni("Maximized=1\n");
			Loaded(Drop(out TForm LForm));
			Assert.Equal(TWindowState.wsMaximized, LForm.WindowState);
			Assert.Equal(Rect(0, 0, 1024, 768), LForm.BoundsRect);
			TObjectHelper.Free(LForm);
			// Maximized stays on its own line, and the four bounds keys are added after it at the
			// end of the section.
			Assert.Equal("[MainForm]\nMaximized=1\nLeft=0\nTop=0\nRight=1024\nBottom=768\n", File.ReadAllText(IniName));
		}

		[Fact]
		public void NothingIsReadOrWrittenWithoutSaveNameOrSaveKey() {
			WriteIni("Left=10\nTop=20\n");
			TFormSize LFormSize = Drop(out TForm LForm);
			// An empty SaveKey turns off both the load in Loaded and the save on free, so the file
			// keeps its two lines.
			LFormSize.SaveKey = "";
			Loaded(LFormSize);
			Assert.Equal(Rect(100, 100, 500, 400), LForm.BoundsRect);
			LFormSize.SaveFormSettings();
			TObjectHelper.Free(LForm);
			Assert.Equal("[MainForm]\nLeft=10\nTop=20\n", File.ReadAllText(IniName));
			LFormSize = Drop(out LForm);
			LFormSize.SaveName = "";
			LFormSize.LoadFormSettings();
			Assert.Equal(Rect(100, 100, 500, 400), LForm.BoundsRect);
		}

		[Theory]
		[InlineData(true, true, "[MainForm]\nLeft=200\nTop=150\nRight=600\nBottom=450\nMaximized=0\n")]
		[InlineData(true, false, "[MainForm]\nLeft=200\nTop=150\nMaximized=0\n")]
		[InlineData(false, true, "")]
		public void FreeingTheFormSavesItsPlacement(bool SavePosition, bool SaveSize, string Saved) {
			TFormSize LFormSize = Drop(out TForm LForm);
			LFormSize.SavePosition = SavePosition;
			LFormSize.SaveSize = SaveSize;
			Loaded(LFormSize);
			MoveTo(LForm, 200, 150);
			TObjectHelper.Free(LForm);
			Assert.Equal(Saved, File.Exists(IniName) ? File.ReadAllText(IniName) : "");
		}

		[Fact]
		public void FormSettingsAreSavedAndLoadedWhateverTheFlags() {
			TFormSize LFormSize = Drop(out TForm LForm);
			LFormSize.SavePosition = false;
			LFormSize.SaveSize = false;
			// SaveFormSettings writes (100, 100, 500, 400) although both flags are off, and
			// LoadFormSettings then brings the form back from (300, 300).
			LFormSize.SaveFormSettings();
			MoveTo(LForm, 300, 300);
			LFormSize.LoadFormSettings();
			Assert.Equal(Rect(100, 100, 500, 400), LForm.BoundsRect);
			Assert.False(LFormSize.SavePosition || LFormSize.SaveSize);
		}

		[Fact]
		public void SaveFormSettingsKeepsTheFlagsWhenTheFileCannotBeWritten() {
			TFormSize LFormSize = Drop(out TForm LForm);
			// The folder does not exist, so the write fails with DirectoryNotFoundException, which
			// is an IOException; the flags must still be off afterwards.
			LFormSize.SaveName = Path.Combine(Folder, "missing", "form.ini");
			LFormSize.SavePosition = false;
			LFormSize.SaveSize = false;
			Assert.ThrowsAny<IOException>(() => LFormSize.SaveFormSettings());
			Assert.False(LFormSize.SavePosition || LFormSize.SaveSize);
		}

		[Fact]
		public void SaveUserAndSaveMachineNameTheSection() {
			TFormSize LFormSize = Drop(out TForm LForm);
			LFormSize.SaveUser = true;
			LFormSize.SaveMachine = true;
			LFormSize.SaveFormSettings();
			string LHost = System.Net.Dns.GetHostName();
			// The host name is cut to 15 characters, for example "WORKSTATION-0042" to
			// "WORKSTATION-004".
			string LSection = "[MainForm-" + Environment.UserName + "-" + LHost.Substring(0, Math.Min(15, LHost.Length)) + "]";
			Assert.Equal(LSection, File.ReadLines(IniName).First());
		}

		[Fact]
		public void MagnetSnapsToTheScreenAndTheTaskbar() {
			TFormSize LFormSize = Drop(out TForm LForm);
			LFormSize.Magnet = true;
			// (20, 20) lies within the 32-pixel magnet distance of both screen edges, so the form
			// snaps to (0, 0).
			MoveTo(LForm, 20, 20);
			Assert.Equal(Rect(0, 0, 400, 300), LForm.BoundsRect);
			// The right edge at 1000 lies 24 from 1024, and the bottom edge at 740 lies 2 below
			// the taskbar's top edge at 738, so the form snaps to (624, 438).
			MoveTo(LForm, 600, 440);
			Assert.Equal(Rect(624, 438, 1024, 738), LForm.BoundsRect);
		}

		[Theory]
		[InlineData(0u, 0, 0, 40, 768, 50, 50, 40, 50)]     // left
		[InlineData(1u, 0, 0, 1024, 30, 50, 50, 50, 30)]    // top
		[InlineData(2u, 984, 0, 1024, 768, 560, 50, 584, 50)] // right
		public void MagnetFollowsTheTaskbarOnEachEdge(uint Edge, int Left, int Top, int Right, int Bottom, int X, int Y, int SnappedX, int SnappedY) {
			_AppBarData LBar = new _AppBarData { uEdge = Edge, rc = Rect(Left, Top, Right, Bottom) };
			_AppBarData LBottom = new _AppBarData { uEdge = 3, rc = Rect(0, 738, 1024, 768) };
			// The taskbar is moved to the given edge, and the finally block puts it back at the
			// bottom, because every other test expects it there.
			SHAppBarMessage(3, ref LBar);
			try {
				TFormSize LFormSize = Drop(out TForm LForm);
				LFormSize.Magnet = true;
				MoveTo(LForm, X, Y);
				Assert.Equal(Rect(SnappedX, SnappedY, SnappedX + 400, SnappedY + 300), LForm.BoundsRect);
			} finally {
				SHAppBarMessage(3, ref LBottom);
			}
		}

		[Fact]
		public void WithoutMagnetNothingSnaps() {
			Drop(out TForm LForm);
			MoveTo(LForm, 20, 20);
			Assert.Equal(Rect(20, 20, 420, 320), LForm.BoundsRect);
		}

		[Fact]
		public void DragAlwaysMakesTheClientAreaACaption() {
			TFormSize LFormSize = Drop(out TForm LForm);
			LFormSize.DragAlways = true;
			// (300, 250) lies inside the form at (100, 100, 500, 400), and 2 is HTCAPTION.
			Assert.Equal(2, HitTest(LForm, 300, 250));
			// The hook must read signed coordinates from lParam, or a point left of or above the
			// screen's origin would miss the window.
			MoveTo(LForm, -400, -100); // on a monitor left of and above the primary one
			Assert.Equal(2, HitTest(LForm, -200, -50));
		}

		[Theory]
		[InlineData(false, 300, 250, 1)] // HTCLIENT, as DefWindowProc answers
		[InlineData(false, 600, 250, 0)] // HTNOWHERE
		[InlineData(true, 600, 250, 0)]  // outside the window: no caption
		public void HitTestsOutsideDragAlwaysAreLeftToTheWindow(bool DragAlways, int X, int Y, int Expected) {
			TFormSize LFormSize = Drop(out TForm LForm);
			LFormSize.DragAlways = DragAlways;
			Assert.Equal(Expected, HitTest(LForm, X, Y));
		}

		[Fact]
		public void VersionIsFixed() {
			TFormSize LFormSize = Drop(out TForm LForm);
			LFormSize.Version = "9.9";
			Assert.Equal("1.2.0.0", LFormSize.Version);
		}

		[Fact]
		public void DisposePutsTheWindowProcedureBack() {
			TForm LForm = new TForm(null);
			LForm.BoundsRect = Rect(100, 100, 500, 400);
			int LOriginal = GetWindowLongW(LForm.Handle, -4);
			TFormSize LFormSize = new TFormSize(LForm) { DragAlways = true };
			LFormSize.Dispose();
			// A second Dispose must not fail or hook the window procedure again.
			LFormSize.Dispose();
			Assert.Equal(LOriginal, GetWindowLongW(LForm.Handle, -4));
			// Once the window procedure is restored, DragAlways no longer turns the client area
			// into a caption.
			Assert.Equal(1, HitTest(LForm, 300, 250));
		}

		[Fact]
		public void FreeingTheFormDisposesItsFormSize() {
			TFormSize LFormSize = Drop(out TForm LForm);
			bool LDisposed = false;
			// The form's Dispose disposes the components it owns, and TFormSize raises Disposed
			// then.
			LFormSize.Disposed += (Sender, Args) => LDisposed = true;
			TObjectHelper.Free(LForm);
			Assert.True(LDisposed);
		}

		[Fact]
		public void ClassReferencesMakeAndDescribeTheirClasses() {
			TForm LForm = new TForm(null);
			// The class reference builds a TFormSize with the form as its owner.
			TFormSize LFormSize = (TFormSize)TFormSize.d.j.__n44d8890f883820620ec58307(LForm);
			Assert.Same(LForm, TComponentHelper.get_Owner(LFormSize));
			Assert.Same(TFormSize.d.j, LFormSize.ClassType());
			Assert.True(TFormSize.ClassNameIs(TFormSize.d.j, "tformsize"));
			// TFormSize's parent class is System.ComponentModel.Component.
			Assert.Equal("Component", TObjectHelper.ClassName(TFormSize.ClassParent(TFormSize.d.j)));
			Assert.True(TFormSize.InheritsFrom(TFormSize.d.j, TFormSize.ClassParent(TFormSize.d.j)));
			Assert.False(TFormSize.InheritsFrom(TFormSize.d.j, EFormSizeError.c.i));

			// "%s" and "%d" each take the next argument and "%%" gives a single percent sign, so
			// the message is "Left is 5%".
			Exception LError = EFormSizeError.CreateFmt(EFormSizeError.c.i, "%s is %d%%", "Left", 5);
			Assert.IsType<EFormSizeError>(LError);
			Assert.Equal("Left is 5%", LError.Message);
			Assert.Equal(7, EFormSizeError.CreateHelp(EFormSizeError.c.i, "Help", 7).Data["HelpContext"]);
			LError = EFormSizeError.CreateFmtHelp(EFormSizeError.c.i, "%d", new object[] { 3 }, 8);
			Assert.Equal(("3", 8), (LError.Message, (int)LError.Data["HelpContext"]));
			Assert.Same(EFormSizeError.c.i, ((EFormSizeError)LError).ClassType());
			Assert.Equal("EFormSizeError", EFormSizeError.ClassName(EFormSizeError.c.i));
			Assert.True(EFormSizeError.InheritsFrom(EFormSizeError.c.i, EFormSizeError.ClassParent(EFormSizeError.c.i)));
		}

		[Fact]
		public void NothingIsLoadedSavedOrDraggedAtDesignTime() {
			WriteIni("Left=10\nTop=20\n");
			TFormSize LFormSize = Drop(out TForm LForm);
			LFormSize.DragAlways = true;
			// The form's csDesigning flag is passed on to the TFormSize it owns, so Loaded, the
			// hit-test hook and the save on free all leave the form and the file as they were.
			TComponentHelper.SetDesigning(LForm, true, true);
			Loaded(LFormSize);
			Assert.Equal(Rect(100, 100, 500, 400), LForm.BoundsRect);
			Assert.Equal(1, HitTest(LForm, 300, 250));
			TObjectHelper.Free(LForm);
			Assert.Equal("[MainForm]\nLeft=10\nTop=20\n", File.ReadAllText(IniName));
		}
	}
}
