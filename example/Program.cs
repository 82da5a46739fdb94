// The start: does the host's part on the stand-ins. It registers the package as the IDE does, drops
// a TFormSize on a form as the form reader would, moves the form and frees it.
// Usage: example INIFILE X Y
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

static class Program {
	[DllImport("user32.dll")]
	static extern int SendMessage(uint hWnd, uint Msg, int wParam, int lParam);

	static string Bounds(TForm Form) {
		TRect LR = Form.BoundsRect;
		return $"Left={LR.Left} Top={LR.Top} Right={LR.Right} Bottom={LR.Bottom}";
	}

	static int Main(string[] args) {
		if (args.Length != 3) {
			Console.Error.WriteLine("usage: example INIFILE X Y");
			return 2;
		}
		frmsreg.Units.frmsreg.Register();
		foreach (var LPage in Borland.Vcl.Units.Classes.Palette) {
			Console.WriteLine($"palette page \"{LPage.Key}\": {string.Join(", ", LPage.Select(TObjectHelper.ClassName))}");
		}
		TForm LForm = new TForm(null);
		TComponentHelper.SetName(LForm, "MainForm");
		LForm.BoundsRect = Borland.Vcl.Units.Types.Rect(100, 100, 500, 400);
		FormSize.TFormSize LFormSize = new FormSize.TFormSize(LForm) { Magnet = true, DragAlways = true, SaveName = args[0] };
		((__nee4b568280f14116b953c323)LFormSize).Loaded();
		Console.WriteLine($"loaded:   {Bounds(LForm)}");
		int LX = int.Parse(args[1]), LY = int.Parse(args[2]);
		LForm.BoundsRect = Borland.Vcl.Units.Types.Rect(LX, LY, LX + LForm.Width, LY + LForm.Height);
		Console.WriteLine($"moved to ({LX}, {LY}): {Bounds(LForm)}");
		int LHitX = LForm.BoundsRect.Left + LForm.Width / 2, LHitY = LForm.BoundsRect.Top + LForm.Height / 2;
		int LHit = SendMessage(LForm.Handle, 0x84, 0, LHitX | LHitY << 16);
		Console.WriteLine($"WM_NCHITTEST at ({LHitX}, {LHitY}): {LHit}{(LHit == 2 ? " (HTCAPTION)" : "")}");
		TObjectHelper.Free(LForm);
		Console.WriteLine($"{args[0]} after the form was freed:");
		Console.Write(File.ReadAllText(args[0].Replace('\\', '/')));
		return 0;
	}
}
