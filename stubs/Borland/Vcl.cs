// Stand-in for Borland's VCL.NET (namespace Borland.Vcl): the Win32 structures of 32-bit Windows,
// the component model that FormSize calls (TComponentHelper over System.ComponentModel.Component)
// and its helpers. The IDE's designer, form streaming and actions are the host and are not rebuilt:
// their members here do nothing. Not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl {
	[StructLayout(LayoutKind.Sequential)]
	public struct TRect {
		public int Left, Top, Right, Bottom;
	}
	[StructLayout(LayoutKind.Sequential)]
	public struct TPoint {
		public int X, Y;
	}
	[StructLayout(LayoutKind.Sequential)]
	public struct tagWINDOWPOS {
		public uint hwnd, hwndInsertAfter;
		public int x, y, cx, cy;
		public uint flags;
	}
	[StructLayout(LayoutKind.Sequential)]
	public struct tagWINDOWPLACEMENT {
		public uint length, flags, showCmd;
		public TPoint ptMinPosition, ptMaxPosition;
		public TRect rcNormalPosition;
	}
	[StructLayout(LayoutKind.Sequential)]
	public struct _AppBarData {
		public uint cbSize, hWnd, uCallbackMessage, uEdge;
		public TRect rc;
		public int lParam;
	}
	public struct TMessage {
		public int Msg, WParam, LParam, Result;
	}
	public delegate void TWndMethod(ref TMessage Message);
	public delegate int TFNWndProc(uint hWnd, uint Msg, int wParam, int lParam);
	public delegate void TGetChildProc(Component Child);
	public enum TOperation { opInsert, opRemove }
	public enum TWindowState { wsNormal, wsMinimized, wsMaximized }
	[Flags]
	public enum TComponentState { csLoading = 1, csDestroying = 8, csDesigning = 16 }
	[AttributeUsage(AttributeTargets.All)]
	public sealed class HWNDAttribute : Attribute {
	}
	[AttributeUsage(AttributeTargets.All)]
	public sealed class TComponentNameAttribute : Attribute {
	}
	[AttributeUsage(AttributeTargets.All)]
	public sealed class VariantAttribute : Attribute {
	}
	public class TFiler {
	}
	public class TReader : TFiler {
	}
	public class TWriter : TFiler {
	}
	public class TBasicAction : Component {
	}
	public interface IDesignerNotify {
	}
	/// <summary>
	/// TComponent's virtual methods, which VCL.NET calls through this interface.
	/// </summary>
	public interface __nee4b568280f14116b953c323 {
		void Loaded();
		void SetName(string NewName);
		void GetChildren(TGetChildProc Proc, Component Root);
		Component GetChildOwner();
		Component GetChildParent();
		void Notification(Component AComponent, TOperation Operation);
		void PaletteCreated();
		void ReadState(TReader Reader);
		void SetChildOrder(Component Child, int Order);
		void Updating();
		void Updated();
		void ValidateRename(Component AComponent, string CurName, string NewName);
		void ValidateContainer(Component AComponent);
		void ValidateInsert(Component AComponent);
		void WriteState(TWriter Writer);
	}
	/// <summary>
	/// TPersistent's virtual methods.
	/// </summary>
	public interface __n529e580687b6b2426e710764 {
		void DefineProperties(TFiler Filer);
		MarshalByRefObject GetOwner();
		void AssignTo(MarshalByRefObject Dest);
	}
	/// <summary>
	/// A component's VCL state.
	/// </summary>
	public class TComponentSite {
		public Component Owner;
		public string Name = "";
		public object Tag;
		public TComponentState State;
		public readonly List<Component> Components = new List<Component>();
		public readonly List<Component> FreeNotifies = new List<Component>();
	}
	public class TComponentEnumerator {
		private readonly List<Component> FComponents;
		private int FIndex = -1;
		public TComponentEnumerator(IEnumerable<Component> AComponents) {
			FComponents = AComponents.ToList();
		}
		public Component Current {
			get { return FComponents[FIndex]; }
		}
		public bool MoveNext() {
			return ++FIndex < FComponents.Count;
		}
	}
	/// <summary>
	/// VCL.NET's TComponent laid over System.ComponentModel.Component.
	/// </summary>
	public static class TComponentHelper {
		private static readonly ConditionalWeakTable<Component, TComponentSite> Sites = new ConditionalWeakTable<Component, TComponentSite>();
		public static TComponentSite GetSiteObject(Component Self) {
			return Sites.GetValue(Self, S => new TComponentSite());
		}
		public static void Create(Component Self, Component AOwner) {
			Self.Disposed += (Sender, Args) => HandleDisposed(Self, Sender, Args);
			if (AOwner != null) {
				InsertComponent(AOwner, Self);
			}
		}
		public static Component get_Owner(Component Self) {
			return GetSiteObject(Self).Owner;
		}
		public static string get_Name(Component Self) {
			return GetSiteObject(Self).Name;
		}
		public static string GetName(Component Self) {
			return get_Name(Self);
		}
		/// <summary>
		/// Sets the name with no check, unlike VCL's TComponent.SetName, which raises
		/// EComponentError for a name that is not a valid identifier or that another component of
		/// the same owner already has.
		/// </summary>
		public static void SetName(Component Self, string NewName) {
			ChangeName(Self, NewName);
		}
		public static void ChangeName(Component Self, string NewName) {
			GetSiteObject(Self).Name = NewName;
		}
		public static void ChangeComponentName(Component Instance, string NewName) {
			ChangeName(Instance, NewName);
		}
		public static bool stored_Name(Component Self) {
			return true;
		}
		public static object GetTag(Component Self) {
			return GetSiteObject(Self).Tag;
		}
		public static void SetTag(Component Self, object Value) {
			GetSiteObject(Self).Tag = Value;
		}
		public static int get_ComponentCount(Component Self) {
			return GetSiteObject(Self).Components.Count;
		}
		public static Component get_Components(Component Self, int Index) {
			return GetSiteObject(Self).Components[Index];
		}
		public static TComponentState get_ComponentState(Component Self) {
			return GetSiteObject(Self).State;
		}
		public static void SetDesigning(Component Self, bool Value, bool SetChildren) {
			TComponentSite LSite = GetSiteObject(Self);
			LSite.State = Value ? LSite.State | TComponentState.csDesigning : LSite.State & ~TComponentState.csDesigning;
			if (SetChildren) {
				foreach (Component LChild in LSite.Components) {
					SetDesigning(LChild, Value, true);
				}
			}
		}
		public static void Loaded(Component Self) {
			GetSiteObject(Self).State &= ~TComponentState.csLoading;
		}
		/// <summary>
		/// Marks only this component, unlike VCL's TComponent.Destroying, which also marks each
		/// owned component.
		/// </summary>
		public static void Destroying(Component Self) {
			GetSiteObject(Self).State |= TComponentState.csDestroying;
		}
		/// <summary>
		/// Only links owner and child, unlike VCL's InsertComponent, which also validates the
		/// container and sends an opInsert notification.
		/// </summary>
		public static void InsertComponent(Component Self, Component AComponent) {
			GetSiteObject(AComponent).Owner = Self;
			GetSiteObject(Self).Components.Add(AComponent);
		}
		public static void RemoveComponent(Component Self, Component AComponent) {
			GetSiteObject(AComponent).Owner = null;
			GetSiteObject(Self).Components.Remove(AComponent);
		}
		public static Component FindComponent(Component Self, string AName) {
			return GetSiteObject(Self).Components.FirstOrDefault(C => string.Equals(get_Name(C), AName, StringComparison.OrdinalIgnoreCase));
		}
		public static TComponentEnumerator GetEnumerator(Component Self) {
			return new TComponentEnumerator(GetSiteObject(Self).Components);
		}
		/// <summary>
		/// Disposes each owned component, so that a component's own Dispose runs.
		/// </summary>
		public static void DestroyComponents(Component Self) {
			foreach (Component LChild in GetSiteObject(Self).Components.ToList()) {
				((IDisposable)LChild).Dispose();
			}
		}
		/// <summary>
		/// Runs when the component is disposed: it leaves its owner and tells the components
		/// that asked to be notified.
		/// </summary>
		public static void HandleDisposed(Component Self, object Sender, EventArgs Args) {
			TComponentSite LSite = GetSiteObject(Self);
			if (LSite.Owner != null) {
				RemoveComponent(LSite.Owner, Self);
			}
			foreach (Component LOther in LSite.FreeNotifies.ToList()) {
				if (LOther is __nee4b568280f14116b953c323 LVirtual) {
					LVirtual.Notification(Self, TOperation.opRemove);
				} else {
					Notification(LOther, Self, TOperation.opRemove);
				}
			}
		}
		public static void FreeNotification(Component Self, Component AComponent) {
			GetSiteObject(Self).FreeNotifies.Add(AComponent);
			GetSiteObject(AComponent).FreeNotifies.Add(Self);
		}
		public static void RemoveFreeNotification(Component Self, Component AComponent) {
			GetSiteObject(Self).FreeNotifies.Remove(AComponent);
			GetSiteObject(AComponent).FreeNotifies.Remove(Self);
		}
		public static void Notification(Component Self, Component AComponent, TOperation Operation) {
			if (Operation == TOperation.opRemove) {
				GetSiteObject(Self).FreeNotifies.Remove(AComponent);
			}
		}
		public static MarshalByRefObject GetOwner(Component Self) {
			return get_Owner(Self);
		}
		public static string GetNamePath(Component Self) {
			return get_Name(Self);
		}
		public static bool HasParent(Component Self) {
			return false;
		}
		public static Component GetParentComponent(Component Self) {
			return null;
		}
		public static Component GetChildOwner(Component Self) {
			return null;
		}
		public static Component GetChildParent(Component Self) {
			return Self;
		}
		public static void SetComponentParent(Component Instance, Component Parent) {
			SetParentComponent(Instance, Parent);
		}
		// The host's part: the designer, form streaming, actions and COM registration.
		public static void GetChildren(Component Self, TGetChildProc Proc, Component Root) {
		}
		public static void DefineProperties(Component Self, TFiler Filer) {
		}
		public static void ReadState(Component Self, TReader Reader) {
		}
		public static void WriteState(Component Self, TWriter Writer) {
		}
		public static void PaletteCreated(Component Self) {
		}
		public static void SetAncestor(Component Self, bool Value) {
		}
		public static void SetInline(Component Self, bool Value) {
		}
		public static void SetDesignInstance(Component Self, bool Value) {
		}
		public static void SetChildOrder(Component Self, Component Child, int Order) {
		}
		public static void Updating(Component Self) {
		}
		public static void Updated(Component Self) {
		}
		public static void ValidateRename(Component Self, Component AComponent, string CurName, string NewName) {
		}
		public static void ValidateContainer(Component Self, Component AComponent) {
		}
		public static void ValidateInsert(Component Self, Component AComponent) {
		}
		public static bool ExecuteAction(Component Self, TBasicAction Action) {
			return false;
		}
		public static bool UpdateAction(Component Self, TBasicAction Action) {
			return false;
		}
		public static bool IsImplementorOf(Component Self, object I) {
			return false;
		}
		public static bool ReferenceInterface(Component Self, object I, TOperation Operation) {
			return false;
		}
		public static void SetParentComponent(Component Self, Component Value) {
		}
		public static void SetSubComponent(Component Self, bool IsSubComponent) {
		}
		public static void UpdateRegistry(object Self, bool Register, string ClassID, string ProgID) {
		}
	}
	public static class TPersistentHelper {
		public static void Assign(MarshalByRefObject Self, MarshalByRefObject Source) {
			AssignTo(Source, Self);
		}
		/// <summary>
		/// Throws InvalidOperationException, where VCL's TPersistent raises EConvertError with a
		/// message of this form.
		/// </summary>
		public static void AssignTo(MarshalByRefObject Self, MarshalByRefObject Dest) {
			throw new InvalidOperationException("Cannot assign a " + (Self == null ? "nil" : Self.GetType().Name) + " to a " + Dest.GetType().Name);
		}
		public static IDesignerNotify GetRootDesigner(MarshalByRefObject Self) {
			return null;
		}
	}
}
