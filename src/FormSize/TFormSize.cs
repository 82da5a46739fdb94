/*
 * Keeps a VCL form's position, size and maximized state in an INI file, and can snap the form to
 * the screen edges or let it be dragged by its client area. The constructor requires a form owner
 * that holds no other instance, and it subclasses the form's window so HookWndProc sees each
 * message before and after the form's own procedure until Dispose restores it. LoadPlacement runs
 * from Loaded, and DoSavePlacement runs when the window is destroyed; both use the section name
 * from CreateKey. The Save* flags are state shared by both paths, and the trailing region forwards
 * the VCL component members to helper classes.
 */
using Borland.Vcl;
using FormSize.Units;
using System;
using System.Text;
using System.Reflection;
using System.Reflection.Emit;
using Borland.Delphi;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Runtime.Remoting;

namespace FormSize
{
	[Borland.Delphi.TUnitName("FormSize")]
	public partial class TFormSize : System.ComponentModel.Component, IDisposable, Borland.Vcl.__nee4b568280f14116b953c323, Borland.Vcl.__n529e580687b6b2426e710764
	{
		/// <summary>
		/// Mask tested against ComponentState; when it is set, Loaded skips LoadPlacement and the
		/// hook skips both the save on destroy and the drag override, though the magnet still
		/// applies.
		/// </summary>
		private const int CsDesigning = 16;
		/// <summary>
		/// Decides whether Left/Top are read and written, and also gates the automatic load in
		/// Loaded and the save on destroy, so with it off SaveSize is never applied automatically.
		/// </summary>
		private bool FSavePosition;
		/// <summary>
		/// Decides whether Right/Bottom are read and written; when off, LoadPlacement keeps the
		/// form's current width and height at the loaded position.
		/// </summary>
		private bool FSaveSize;
		/// <summary>
		/// INI file path passed to TIniFile; an empty value disables both loading and saving.
		/// </summary>
		private string FSaveName;
		/// <summary>
		/// Base of the INI section name, set to the owning form's Name by the constructor; an empty
		/// value also disables loading and saving.
		/// </summary>
		private string FSaveKey;
		private bool FMagnet;
		/// <summary>
		/// Snap distance in pixels used by HookWndProc; the constructor sets it to 32.
		/// </summary>
		private int FMagnetDistance;
		/// <summary>
		/// When set, a hit test inside the client area is answered as a caption hit, so the form
		/// can be dragged from anywhere inside it.
		/// </summary>
		private bool FDragAlways;
		/// <summary>
		/// Appends the Windows user name to the section name in CreateKey, so each user keeps
		/// separate placement entries.
		/// </summary>
		private bool FSaveUser;
		/// <summary>
		/// Appends the computer name to the section name in CreateKey, so each machine keeps
		/// separate placement entries.
		/// </summary>
		private bool FSaveMachine;
		/// <summary>
		/// Records which API variant installed the hook, so Dispose restores the old procedure with
		/// the matching SetWindowLong call.
		/// </summary>
		private bool FUnicode;
		/// <summary>
		/// OldWndProc is the form's window procedure from before the hook; NewWndProc is the hook
		/// itself, held here so the collector keeps it while it is installed.
		/// </summary>
		private IntPtr OldWndProc;
		private Borland.Vcl.TFNWndProc NewWndProc;
		/// <summary>
		/// Makes repeated Dispose calls do nothing, so the procedure is restored and the hook
		/// instance freed only once.
		/// </summary>
		private bool Disposed_;
		/// <summary>
		/// Builds the INI section name: SaveKey, then "-" and the user name if SaveUser is set,
		/// then "-" and the computer name if SaveMachine is set. With SaveKey "Main" and both flags
		/// on, the result is "Main-user-machine". Both names are queried even when their flags are
		/// off.
		/// </summary>
		internal string CreateKey()
		{
			System.Text.StringBuilder LName = default(StringBuilder);
			string Result;
			uint LSize;
			Result = SaveKey;
			// Buffer capacity in characters; LSize is passed by ref and overwritten by
			// GetUserName.
			LSize = 256;
			LName = new StringBuilder((int)(LSize));
			Borland.Vcl.Units.Windows.GetUserName(LName, ref LSize);
			if (FSaveUser)
			{
				Result = Result + "-" + LName.ToString();
			}
			// Reset because the previous call overwrote LSize; the computer-name buffer holds 16
			// characters.
			LSize = 16;
			LName = new StringBuilder((int)(LSize));
			Borland.Vcl.Units.Windows.GetComputerName(LName, ref LSize);
			if (FSaveMachine)
			{
				Result = Result + "-" + LName.ToString();
			}
			return Result;
		}
		internal string GetVersion()
		{
			string Result;
			int LVersion;
			LVersion = GetVersionNr();
			Result = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.Windows.HiWord((uint)(LVersion)) >> 8) + "." + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.Windows.HiWord((uint)(LVersion)) & 255) + "." + Borland.Vcl.Units.SysUtils.IntToStr((ushort)(LVersion) >> 8) + "." + Borland.Vcl.Units.SysUtils.IntToStr(LVersion & 255);
			return Result;
		}

		/// <summary>
		/// Does nothing, so assigning the Version property has no effect.
		/// </summary>
		internal void SetVersion([System.Runtime.InteropServices.In()] string Value)
		{
		}
		/// <summary>
		/// MakeWord(2, 1) puts 2 in the low byte and 1 in the high byte, giving a high word of
		/// 0x0102 over a zero low word, so the result is 0x01020000. It is virtual so a descendant
		/// can report another number.
		/// </summary>
		protected internal virtual int GetVersionNr()
		{
			int Result;
			Result = Borland.Vcl.Units.Windows.MakeLong(Borland.Vcl.Units.Windows.MakeWord(0, 0), Borland.Vcl.Units.Windows.MakeWord(2, 1));
			return Result;
		}
		/// <summary>
		/// Replacement window procedure for the owning form. It first adjusts a pending move, then
		/// passes every message to OldWndProc, then acts on the outcome by saving placement on
		/// destruction and overriding the hit-test answer. Calling the original in the middle lets
		/// it see the adjusted position, and lets the hit-test override replace the form's own
		/// answer.
		/// </summary>
		protected internal unsafe void HookWndProc(ref Borland.Vcl.TMessage Msg)
		{
			Borland.Vcl._AppBarData LSABarData = default(_AppBarData);
			int HorzBorder;
			int HorzContent;
			int VertBorder;
			int VertContent;
			short LScreenX;
			short LScreenY;
			Borland.Vcl.TPoint LPos = default(TPoint);
			Borland.Vcl.tagWINDOWPOS LWP = default(tagWINDOWPOS);
			Borland.Vcl.TRect LR = default(TRect);
			switch (Msg.Msg)
			{
				// WM_WINDOWPOSCHANGING: LParam points to the position Windows is about to apply,
				// so editing it moves the form before the move happens.
				case 70:
					if (FMagnet)
					{
						// SHAppBarMessage reads cbSize, so it is set before the taskbar's edge and
						// rectangle are queried into LSABarData.
						LSABarData.cbSize = (uint)(sizeof(_AppBarData));
						Borland.Vcl.Units.ShellAPI.SHAppBarMessage(5, ref LSABarData);
						// Starts from the full primary screen, with both borders at 0 and the
						// content extents at the screen width and height.
						HorzBorder = 0;
						HorzContent = Borland.Vcl.Units.Windows.GetSystemMetrics(0);
						VertBorder = 0;
						VertContent = Borland.Vcl.Units.Windows.GetSystemMetrics(1);
						// Removes the taskbar's thickness on its edge. A left or top edge raises
						// the border, and a right or bottom edge lowers the content extent; any
						// other edge value leaves the full screen.
						switch (LSABarData.uEdge)
						{
							case 1:
								VertBorder = VertBorder + (LSABarData.rc.Bottom - LSABarData.rc.Top);
								break;
							case 0:
								HorzBorder = HorzBorder + (LSABarData.rc.Right - LSABarData.rc.Left);
								break;
							case 2:
								HorzContent = HorzContent - (LSABarData.rc.Right - LSABarData.rc.Left);
								break;
							case 3:
								VertContent = VertContent - (LSABarData.rc.Bottom - LSABarData.rc.Top);
								break;
							default:
								break;
						}
						// The WINDOWPOS is copied out, adjusted and written back at the end; only
						// x and y change.
						LWP = (tagWINDOWPOS)Marshal.PtrToStructure((IntPtr)Msg.LParam, typeof(tagWINDOWPOS));
						// The form's size is taken from its current bounds, not from the WINDOWPOS
						// cx/cy.
						LR = ((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).BoundsRect;
						// Snaps the left edge when it is within FMagnetDistance of the border or
						// past it. For example, with a 60 px taskbar on the left and a distance of
						// 32, x = 80 is below 92 and becomes 60.
						if (LWP.x < HorzBorder + FMagnetDistance || LWP.x < HorzBorder)
						{
							LWP.x = HorzBorder;
						}
						if (LWP.y < VertBorder + FMagnetDistance || LWP.y < VertBorder)
						{
							LWP.y = VertBorder;
						}
						// Far-edge snapping runs after the near-edge checks, so a form larger than
						// the area ends up aligned to the far edge. For example, with a screen
						// width of 1280 and a form 400 wide, x = 860 gives 1260 > 1248, so x
						// becomes 880.
						if (LWP.y + (LR.Bottom - LR.Top) > VertContent - FMagnetDistance)
						{
							LWP.y = VertContent - (LR.Bottom - LR.Top);
						}
						if (LWP.x + (LR.Right - LR.Left) > HorzContent - FMagnetDistance)
						{
							LWP.x = HorzContent - (LR.Right - LR.Left);
						}
						// false because the target holds a plain struct with nothing to free
						// before it is overwritten.
						Marshal.StructureToPtr(LWP, (IntPtr)Msg.LParam, false);
					}
					break;
			}
			// Every message, including those adjusted above, goes to the form's original
			// procedure, and its return value becomes the default result.
			Msg.Result = Borland.Vcl.Units.Windows.CallWindowProc(OldWndProc, ((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Handle, (uint)Msg.Msg, Msg.WParam, Msg.LParam);
			switch (Msg.Msg)
			{
				// WM_DESTROY: the original procedure has already run; placement is saved only at
				// runtime and only when SavePosition is on.
				case 2:
					if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & CsDesigning) == 0 && FSavePosition)
					{
						DoSavePlacement();
					}
					
					break;
				case 132:
					// WM_NCHITTEST: for a point inside the client rectangle the result becomes
					// HTCAPTION (2), so Windows treats a press there as a press on the title bar.
					if (FDragAlways && ((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & CsDesigning) == 0)
					{
						// LParam holds screen coordinates as two signed 16-bit halves, x in the low word
						// and y in the high word.
						LScreenX = (short)Msg.LParam;
						LScreenY = (short)Borland.Vcl.Units.Windows.HiWord((uint)Msg.LParam);
						LPos = ((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).ScreenToClient(Borland.Vcl.Units.Types.Point(LScreenX, LScreenY));
						// Points outside the client area keep the original answer, so the borders
						// and the real caption behave as usual.
						if (Borland.Vcl.Units.Types.PtInRect(((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).ClientRect, LPos))
						{
							Msg.Result = 2;
						}
					}
					break;
			}
		}
		/// <summary>
		/// Reads stored bounds from the CreateKey section and applies them to the owning form.
		/// Entries missing from the file default to the current bounds, so a first run leaves the
		/// form where it is. Nothing happens unless both the file name and the key are non-empty.
		/// </summary>
		protected internal void LoadPlacement()
		{
			Borland.Vcl.TIniFile LIni = default(TIniFile);
			Borland.Vcl.TRect LP = default(TRect);
			string LKey;
			bool LMax;
			if (!string.IsNullOrEmpty(FSaveName) && !string.IsNullOrEmpty(FSaveKey))
			{
				LIni = new Borland.Vcl.TIniFile(FSaveName);
				try {
				// Starts from the current bounds so any field that is not read keeps its value.
				LP = ((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).BoundsRect;
				LKey = CreateKey();
				if (FSavePosition)
				{
					LP.Left = LIni.ReadInteger(LKey, "Left", LP.Left);
					LP.Top = LIni.ReadInteger(LKey, "Top", LP.Top);
				}
				if (FSaveSize)
				{
					LP.Right = LIni.ReadInteger(LKey, "Right", LP.Right);
					LP.Bottom = LIni.ReadInteger(LKey, "Bottom", LP.Bottom);
				}
				else
				{
					// Without SaveSize, the rectangle keeps the current width and height at the
					// Left/Top read above.
					LP.Right = LP.Left+((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Width;
					LP.Bottom = LP.Top+((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Height;
				}
				// A missing Maximized entry defaults to whether the form is maximized now.
				LMax = LIni.ReadBool(LKey, "Maximized", ((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).WindowState==Borland.Vcl.TWindowState.wsMaximized);
				// Pulls the rectangle back inside the desktop by shifting it while keeping its
				// size. For example, Left 1000 and Right 1400 on a 1280-wide desktop become Left
				// 880 and Right 1280. Left and top are not checked against zero.
				if (LP.Right > Borland.Vcl.Units.Forms.Screen.DesktopWidth)
				{
					LP.Left = LP.Left-(LP.Right-Borland.Vcl.Units.Forms.Screen.DesktopWidth);
					LP.Right = Borland.Vcl.Units.Forms.Screen.DesktopWidth;
				}
				if (LP.Bottom > Borland.Vcl.Units.Forms.Screen.DesktopHeight)
				{
					LP.Top = LP.Top-(LP.Bottom-Borland.Vcl.Units.Forms.Screen.DesktopHeight);
					LP.Bottom = Borland.Vcl.Units.Forms.Screen.DesktopHeight;
				}
				// A maximized form first gets bounds covering the whole desktop; its WindowState
				// is set only after BoundsRect is assigned.
				if (LMax)
				{
					LP = Borland.Vcl.Units.Types.Rect(0, 0, Borland.Vcl.Units.Forms.Screen.DesktopWidth, Borland.Vcl.Units.Forms.Screen.DesktopHeight);
				}
				((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).BoundsRect = LP;
				if (LMax)
				{
					((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).WindowState = Borland.Vcl.TWindowState.wsMaximized;
				}
				}
				finally { LIni.Free(); }
			}
		}
		/// <summary>
		/// Writes the form's normal bounds and maximized state to the INI section built by
		/// CreateKey, the mirror of LoadPlacement. Nothing is written if either the file name or
		/// the key is empty.
		/// </summary>
		protected internal void DoSavePlacement()
		{
			Borland.Vcl.TIniFile LIni = default(TIniFile);
			Borland.Vcl.tagWINDOWPLACEMENT LP = default(tagWINDOWPLACEMENT);
			string LKey;
			if (!string.IsNullOrEmpty(FSaveName) && !string.IsNullOrEmpty(FSaveKey))
			{
				LIni = new Borland.Vcl.TIniFile(FSaveName);
				try {
				LKey = CreateKey();
				// GetWindowPlacement reads the length field, so it is set before the call.
				LP.length = (uint)(Marshal.SizeOf(typeof(tagWINDOWPLACEMENT)));
				// rcNormalPosition holds the restored bounds even while the form is maximized, so
				// the saved rectangle is the one a restore should use.
				Borland.Vcl.Units.Windows.GetWindowPlacement(((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Handle, out LP);
				if (FSavePosition)
				{
					LIni.WriteInteger(LKey, "Left", LP.rcNormalPosition.Left);
					LIni.WriteInteger(LKey, "Top", LP.rcNormalPosition.Top);
				}
				if (FSaveSize)
				{
					LIni.WriteInteger(LKey, "Right", LP.rcNormalPosition.Right);
					LIni.WriteInteger(LKey, "Bottom", LP.rcNormalPosition.Bottom);
				}
				// The maximized flag is written whatever SavePosition and SaveSize say.
				LIni.WriteBool(LKey, "Maximized", ((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).WindowState==Borland.Vcl.TWindowState.wsMaximized);
				}
				finally { LIni.Free(); }
			}
		}
		/// <summary>
		/// The inherited Loaded runs first; placement is then loaded only at runtime and only when
		/// SavePosition is on.
		/// </summary>
		protected internal virtual void Loaded()
		{
			Borland.Vcl.TComponentHelper.Loaded(this);
			if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & CsDesigning) == 0 && FSavePosition)
			{
				LoadPlacement();
			}
		}
		/// <summary>
		/// Routes the VCL interface call to the virtual Loaded, so overrides in descendants are
		/// honoured.
		/// </summary>
		void Borland.Vcl.__nee4b568280f14116b953c323.Loaded()
		{
		this.Loaded();
		}
		/// <summary>
		/// Registers with the owner, then rejects an owner that is not a form or that already holds
		/// another TFormSize, and finally sets the defaults and subclasses the form's window.
		/// </summary>
		public TFormSize(System.ComponentModel.Component AOwner)
		{
			Borland.Vcl.TComponentHelper.Create(this, AOwner);
			if (!(Borland.Vcl.TComponentHelper.get_Owner(this) is Borland.Vcl.TForm))
			{
				throw new EFormSizeError("Control parent must be a form!");
			}
			int I;
			int LIndex;
			int LCount;
			LCount = 0;
			LIndex = 0;
			// Counts the TFormSize instances among the owner's components; a count above one
			// raises the second error.
			I = Borland.Vcl.TComponentHelper.get_ComponentCount(Borland.Vcl.TComponentHelper.get_Owner(this)) - 1;
			while (LIndex <= I)
			{
				if (Borland.Vcl.TComponentHelper.get_Components(Borland.Vcl.TComponentHelper.get_Owner(this), LIndex) is FormSize.TFormSize)
				{
					LCount = LCount + 1;
				}
				LIndex++;
			}
			if (LCount > 1)
			{
				throw new EFormSizeError("The form already contains a TFormSize component");
			}
			FSavePosition = true;
			FSaveSize = true;
			// SaveKey thus equals the form's Name until it is changed.
			FSaveName = @".\FORM.INI";
			FSaveKey = Borland.Vcl.TComponentHelper.get_Name(Borland.Vcl.TComponentHelper.get_Owner(this));
			FMagnetDistance = 32;
			// The Unicode flag of the window picks the W or ANSI calls, so the old procedure is
			// read and replaced with the same variant.
			FUnicode = (int)(Borland.Vcl.Units.Windows.IsWindowUnicode(((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Handle)) != 0;
			if (FUnicode)
			{
				// -4 selects the window procedure slot: the current procedure is saved,
				// HookWndProc is wrapped in a callable instance, and that instance is installed.
				// NewWndProc holds the instance until Dispose frees it.
				OldWndProc = new IntPtr(Borland.Vcl.Units.Windows.GetWindowLongW(((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Handle, (-4)));
				NewWndProc = Borland.Vcl.Units.WinUtils.MakeObjectInstance(new Borland.Vcl.TWndMethod(HookWndProc));
				Borland.Vcl.Units.Windows.SetWindowLongW(((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Handle, (-4), NewWndProc);
			}
			else
			{
				OldWndProc = new IntPtr(Borland.Vcl.Units.Windows.GetWindowLong(((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Handle, (-4)));
				NewWndProc = Borland.Vcl.Units.WinUtils.MakeObjectInstance(new Borland.Vcl.TWndMethod(HookWndProc));
				Borland.Vcl.Units.Windows.SetWindowLong(((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Handle, (-4), NewWndProc);
			}
		}
		/// <summary>
		/// Restores the saved window procedure while the owner still exists, frees the hook
		/// instance, then disposes the base. Restoring first keeps Windows from calling into a
		/// freed instance.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FUnicode)
				{
					if ((Borland.Vcl.TComponentHelper.get_Owner(this) != null) && OldWndProc != System.IntPtr.Zero)
					{
						Borland.Vcl.Units.Windows.SetWindowLongW(((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Handle, (-4), ((int)(OldWndProc)));
					}
				}
				else
				{
					if ((Borland.Vcl.TComponentHelper.get_Owner(this) != null) && OldWndProc != System.IntPtr.Zero)
					{
						Borland.Vcl.Units.Windows.SetWindowLong(((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).Handle, (-4), ((int)(OldWndProc)));
					}
				}
				if (NewWndProc != null)
				{
					Borland.Vcl.Units.WinUtils.FreeObjectInstance(NewWndProc);
				}
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Saves both position and size whatever the flags say, and restores the flags in finally
		/// even if saving throws.
		/// </summary>
		public void SaveFormSettings()
		{
			bool BackupSaveSize;
			bool BackupSavePos;
			BackupSaveSize = FSaveSize;
			BackupSavePos = FSavePosition;
			FSaveSize = true;
			FSavePosition = true;
			try {
			DoSavePlacement();
			}
			finally { FSaveSize = BackupSaveSize;
			FSavePosition = BackupSavePos; }
		}
		/// <summary>
		/// Loads both position and size on demand, outside Loaded, and restores the flags in
		/// finally afterwards.
		/// </summary>
		public void LoadFormSettings()
		{
			bool BackupSaveSize;
			bool BackupSavePos;
			BackupSaveSize = FSaveSize;
			BackupSavePos = FSavePosition;
			FSaveSize = true;
			FSavePosition = true;
			try {
			LoadPlacement();
			}
			finally { FSaveSize = BackupSaveSize;
			FSavePosition = BackupSavePos; }
		}
		/// <summary>
		/// Read on every hit-test message, so a change takes effect immediately.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short)(0))]
		public bool DragAlways
		{
			get {
				bool Result = default(bool);
				Result = FDragAlways;
				return Result;
			}
			set {
				FDragAlways = value;
			}
		}
		/// <summary>
		/// Read on every position change, so toggling it affects the next move.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute((short)(0))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool Magnet
		{
			get {
				bool Result = default(bool);
				Result = FMagnet;
				return Result;
			}
			set {
				FMagnet = value;
			}
		}
		/// <summary>
		/// With a value of 0, the form snaps only when it would cross an edge.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public int MagnetDistance
		{
			get {
				int Result = default(int);
				Result = FMagnetDistance;
				return Result;
			}
			set {
				FMagnetDistance = value;
			}
		}
		/// <summary>
		/// Besides controlling the Left/Top entries, this gates the automatic load and the save on
		/// destroy.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute((short)(-1))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool SavePosition
		{
			get {
				bool Result = default(bool);
				Result = FSavePosition;
				return Result;
			}
			set {
				FSavePosition = value;
			}
		}
		[System.ComponentModel.DefaultValueAttribute((short)(-1))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool SaveSize
		{
			get {
				bool Result = default(bool);
				Result = FSaveSize;
				return Result;
			}
			set {
				FSaveSize = value;
			}
		}
		/// <summary>
		/// Changing this changes the section name, so entries saved under the old name are no
		/// longer read.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool SaveUser
		{
			get {
				bool Result = default(bool);
				Result = FSaveUser;
				return Result;
			}
			set {
				FSaveUser = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool SaveMachine
		{
			get {
				bool Result = default(bool);
				Result = FSaveMachine;
				return Result;
			}
			set {
				FSaveMachine = value;
			}
		}
		/// <summary>
		/// An empty name disables loading and saving, including the save on destroy.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string SaveName
		{
			get {
				string Result = default(string);
				Result = FSaveName;
				return Result;
			}
			set {
				FSaveName = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public string SaveKey
		{
			get {
				string Result = default(string);
				Result = FSaveKey;
				return Result;
			}
			set {
				FSaveKey = value;
			}
		}
		/// <summary>
		/// The getter formats GetVersionNr, and the setter calls SetVersion, which ignores its
		/// value.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string Version
		{
			get {
				string Result = default(string);
				Result = GetVersion();
				return Result;
			}
			[param: System.Runtime.InteropServices.In()]
			set {
				SetVersion(value);
			}
		}
		#region TComponent, TPersistent and TObject members, forwarded to their helpers
		/// <summary>
		/// The name accessors delegate to TComponentHelper; set_Name and the interface SetName both
		/// end in the virtual SetName, so one override covers both.
		/// </summary>
		[return: Borland.Vcl.TComponentName]
		protected internal string GetName()
		{
			return Borland.Vcl.TComponentHelper.GetName(this);
		}
		[return: Borland.Vcl.TComponentName]
		public string get_Name()
		{
			string result = GetName();
			return result;
		}
		protected internal virtual void SetName([System.Runtime.InteropServices.In()] [Borland.Vcl.TComponentName] string NewName)
		{
			Borland.Vcl.TComponentHelper.SetName(this, NewName);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.SetName(string NewName)
		{
		this.SetName(NewName);
		}
		public void set_Name([System.Runtime.InteropServices.In()] [Borland.Vcl.TComponentName] string NewName)
		{
			SetName(NewName);
		}
		public bool stored_Name()
		{
			return Borland.Vcl.TComponentHelper.stored_Name(this);
		}
		/// <summary>
		/// The tag value is kept by TComponentHelper; this class has no field for it.
		/// </summary>
		[return: Borland.Vcl.Variant]
		protected internal object GetTag()
		{
			return Borland.Vcl.TComponentHelper.GetTag(this);
		}
		[Borland.Vcl.Variant]
		[System.ComponentModel.BrowsableAttribute(true)]
		public object Tag
		{
			[return: Borland.Vcl.Variant]
			get {
				Object Result = default(Object);
				Result = GetTag();
				return Result;
			}
			[param: Borland.Vcl.Variant]
			set {
				SetTag(value);
			}
		}
		protected internal void SetTag([Borland.Vcl.Variant] object Value)
		{
			Borland.Vcl.TComponentHelper.SetTag(this, Value);
		}
		protected internal void ChangeName([System.Runtime.InteropServices.In()] [Borland.Vcl.TComponentName] string NewName)
		{
			Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
		}
		/// <summary>
		/// Explicit interface members here call the virtual methods rather than the helper
		/// directly, so overrides in descendants are reached.
		/// </summary>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
		}
		void Borland.Vcl.__n529e580687b6b2426e710764.DefineProperties(Borland.Vcl.TFiler Filer)
		{
		this.DefineProperties(Filer);
		}
		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
		this.GetChildren(Proc, Root);
		}
		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			return (Borland.Vcl.TComponentHelper.GetChildOwner(this));
		}
		System.ComponentModel.Component Borland.Vcl.__nee4b568280f14116b953c323.GetChildOwner()
		{
		return this.GetChildOwner();
		}
		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			return (Borland.Vcl.TComponentHelper.GetChildParent(this));
		}
		System.ComponentModel.Component Borland.Vcl.__nee4b568280f14116b953c323.GetChildParent()
		{
		return this.GetChildParent();
		}
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return Borland.Vcl.TComponentHelper.GetOwner(this);
		}
		System.MarshalByRefObject Borland.Vcl.__n529e580687b6b2426e710764.GetOwner()
		{
		return this.GetOwner();
		}
		protected internal Borland.Vcl.TComponentSite GetSiteObject()
		{
			return Borland.Vcl.TComponentHelper.GetSiteObject(this);
		}
		/// <summary>
		/// Forwards the disposal event to the helper, which handles its effect on this component.
		/// </summary>
		protected internal void HandleDisposed(object Sender, System.EventArgs Args)
		{
			Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
		this.Notification(AComponent, Operation);
		}
		protected internal virtual void PaletteCreated()
		{
			Borland.Vcl.TComponentHelper.PaletteCreated(this);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.PaletteCreated()
		{
		this.PaletteCreated();
		}
		protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
		{
			Borland.Vcl.TComponentHelper.ReadState(this, Reader);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.ReadState(Borland.Vcl.TReader Reader)
		{
		this.ReadState(Reader);
		}
		protected internal void SetAncestor(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
		}
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren)
		{
			Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		protected internal void SetInline(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetInline(this, Value);
		}
		protected internal void SetDesignInstance(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
		}
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
		this.SetChildOrder(Child, Order);
		}
		protected internal virtual void Updating()
		{
			Borland.Vcl.TComponentHelper.Updating(this);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.Updating()
		{
		this.Updating();
		}
		protected internal virtual void Updated()
		{
			Borland.Vcl.TComponentHelper.Updated(this);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.Updated()
		{
		this.Updated();
		}
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In()] string CurName, [System.Runtime.InteropServices.In()] string NewName)
		{
			Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
		this.ValidateRename(AComponent, CurName, NewName);
		}
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.ValidateContainer(System.ComponentModel.Component AComponent)
		{
		this.ValidateContainer(AComponent);
		}
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.ValidateInsert(System.ComponentModel.Component AComponent)
		{
		this.ValidateInsert(AComponent);
		}
		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
		{
			Borland.Vcl.TComponentHelper.WriteState(this, Writer);
		}
		void Borland.Vcl.__nee4b568280f14116b953c323.WriteState(Borland.Vcl.TWriter Writer)
		{
		this.WriteState(Writer);
		}
		public void DestroyComponents()
		{
			Borland.Vcl.TComponentHelper.DestroyComponents(this);
		}
		public void Destroying()
		{
			Borland.Vcl.TComponentHelper.Destroying(this);
		}
		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
		{
			return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
		}
		public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In()] string AName)
		{
			return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
		}
		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
		}
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		public Borland.Vcl.TComponentEnumerator GetEnumerator()
		{
			return Borland.Vcl.TComponentHelper.GetEnumerator(this);
		}
		public virtual System.ComponentModel.Component GetParentComponent()
		{
			return Borland.Vcl.TComponentHelper.GetParentComponent(this);
		}
		public virtual string GetNamePath()
		{
			return Borland.Vcl.TComponentHelper.GetNamePath(this);
		}
		public virtual bool HasParent()
		{
			return Borland.Vcl.TComponentHelper.HasParent(this);
		}
		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
		}
		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
		}
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
		}
		public void SetSubComponent(bool IsSubComponent)
		{
			Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
		{
			return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
		}
		public bool IsImplementorOf([System.Runtime.InteropServices.In()] [Borland.Delphi.IInterface] object I)
		{
			return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
		}
		public bool ReferenceInterface([System.Runtime.InteropServices.In()] [Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation)
		{
			return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In()] string NewName)
		{
			Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
		}
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}
		void Borland.Vcl.__n529e580687b6b2426e710764.AssignTo(System.MarshalByRefObject Dest)
		{
		this.AssignTo(Dest);
		}
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		/// <summary>
		/// Releases the instance through TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Class-level members take a d instance in place of a class reference and pass it to
		/// TObjectHelper.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(d Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(d Self, [System.Runtime.InteropServices.In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(d Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(d Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(d Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(d Self, [System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(d Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public Object FieldAddress([System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Class-reference type for TFormSize: each instance records TFormSize's type handle, and
		/// the static constructor creates the shared instance j and forces TFormSize's class
		/// constructor to run.
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class d : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public d()
			{
				FInstanceTypeHandle = typeof(TFormSize).TypeHandle;
			}
			static d()
			{
				j = new d();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFormSize).TypeHandle);
			}
			public static d j;
			/// <summary>
			/// Creates a TFormSize for the given owner, so the constructor's owner checks and hook
			/// installation apply here too.
			/// </summary>
			public virtual Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				object LResult = new TFormSize(AOwner);
				return LResult;
			}
			/// <summary>
			/// Passes the registration request to TComponentHelper unchanged.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In()] string ClassID, [System.Runtime.InteropServices.In()] string ProgID)
			{
				Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
		#endregion
	}
}
