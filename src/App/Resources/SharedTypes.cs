/*
 * Enumerations, two plain result structs, event handler delegates and three imported COM
 * interfaces; apart from the COM members nothing here holds logic. A runtime COM object cast to
 * IHtmlDocument exposes a collection of IBrowserInfo entries, a document mode, two storage handler
 * slots, element lookup by id and a settings refresh. These interfaces default to dual, so
 * early-bound calls go through the vtable in declaration order, and member order and DispIds must
 * match the native type.
 */
namespace App.Resources
{
	using System;

	public enum ToggleState
	{
		Zero = 0,
		One = 1
	}

	public enum Density
	{
		Zero = 0,
		One = 1,
		Two = 2
	}

	public enum Priority
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3,
		Four = 4,
		Five = 5
	}

	public enum CompatibilityLevel
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3
	}

	/// <summary>
	/// Backed by byte, so a value takes one byte and only 0 through 255 can be stored, even by
	/// cast.
	/// </summary>
	public enum EncodingMode : byte
	{
		Zero = 0,
		One = 1,
		Two = 2
	}

	public enum ViewMode
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3
	}

	public enum Orientation
	{
		Zero = 0,
		One = 1
	}

	public enum Theme
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3
	}

	/// <summary>
	/// Values are declared out of numeric order and with gaps, so Enum.GetValues returns them
	/// sorted as 4, 5, 45. A cast from any other int, such as 6, gives an unnamed value that
	/// Enum.IsDefined rejects.
	/// </summary>
	public enum StatusCode
	{
		Four = 4,
		FortyFive = 45,
		Five = 5
	}

	public enum ZoomLevel
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3
	}

	public enum Stage
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3,
		Four = 4,
		Five = 5
	}

	public enum Phase
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3,
		Four = 4
	}

	public enum Alignment
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3,
		Four = 4,
		Five = 5
	}

	public enum Visibility
	{
		Zero = 0,
		One = 1,
		Two = 2
	}

	public enum Direction
	{
		Zero = 0,
		One = 1,
		Two = 2
	}

	public enum ScaleMode
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3
	}

	public enum LoadState
	{
		Zero = 0,
		One = 1,
		Two = 2
	}

	public enum Transition
	{
		Zero = 0,
		One = 1,
		Two = 2
	}

	public enum Placement
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3,
		Four = 4
	}

	public enum Anchor
	{
		Zero = 0,
		One = 1,
		Two = 2
	}

	/// <summary>
	/// No explicit values, so Error is 0 and Warning is 1, and a default ParseResult reports Error.
	/// </summary>
	public enum LogLevel
	{
		Error,
		Warning
	}

	/// <summary>
	/// Mutable value type with public fields, so assigning or passing it copies every field and a
	/// changed copy leaves the original alone. In default(ParseResult), Line and Column are 0 and
	/// all four strings are null.
	/// </summary>
	public struct ParseResult
	{
		public LogLevel Severity;
		public int Line;
		public int Column;
		public string Message;
		public string Source;
		public string Target;
		public string Detail;

	}

	public enum ErrorKind
	{
		Zero = 0,
		One = 1,
		Two = 2
	}

	/// <summary>
	/// Byte-backed like EncodingMode, so stored values are limited to 0 through 255.
	/// </summary>
	public enum PrintMode : byte
	{
		Zero = 0,
		One = 1,
		Two = 2,
		Three = 3
	}

	public struct ValidationIssue
	{
		public MessageSeverity Severity;
		public int Line;
		public string Source;
		public string Message;

	}

	/// <summary>
	/// Separate from LogLevel although shaped the same, so converting between them needs a cast,
	/// which maps by number.
	/// </summary>
	public enum MessageSeverity
	{
		Error,
		Warning
	}

	/// <summary>
	/// An internal delegate cannot appear in a public member's signature, so events of this type
	/// must stay internal.
	/// </summary>
	internal delegate void ElementEventHandler(object sender, RequestFailedEventArgs e);

	internal delegate void NoticeEventHandler(object sender, ErrorDetailsEventArgs e);

	public delegate void ValueChangedEventHandler(object sender, ElementsChangedEventArgs e);

	public delegate void SourceEventHandler(object source, ClipboardTextEventArgs e);

	public enum Sizing
	{
		Zero = 0,
		One = 1
	}

	internal delegate void DataEventHandler(object sender, DataEventArgs e);

	internal delegate void StateEventHandler(object sender, ProcessExitEventArgs e);

	internal delegate void ProgressEventHandler(object sender, ProcessEventArgs e);

	public delegate void RequestEventHandler(object sender, TextEventArgs e);

	/// <summary>
	/// Same shape as the Windows Forms MouseEventHandler but a distinct type: a method group
	/// converts to either, yet an existing MouseEventHandler instance must be wrapped before it can
	/// be assigned here.
	/// </summary>
	public delegate void PointerEventHandler(object sender, System.Windows.Forms.MouseEventArgs e);

	/// <summary>
	/// A cast from a runtime COM object succeeds only if this Guid equals the native interface
	/// identifier. DefaultMember makes item the default member for late-bound callers.
	/// </summary>
	[System.Runtime.InteropServices.Guid("30510418-98B5-11CF-BB82-00AA00BDCE0B")]
	[System.Reflection.DefaultMember("item")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)(0x1040))]
	[System.Runtime.InteropServices.ComImport]
	public interface IBrowserCollection
	{
		[System.Runtime.InteropServices.DispId((System.Int32)(0x3E9))]
		System.Int32 length
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId((System.Int32)(0x3E9))]
			get;
		}
		/// <summary>
		/// The interface pointer comes back wrapped as IBrowserInfo, and length gives the count to
		/// loop over.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId((System.Int32)(0x0))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IBrowserInfo
		item([System.Runtime.InteropServices.In] System.Int32 index);
	}

	[System.Runtime.InteropServices.Guid("30510417-98B5-11CF-BB82-00AA00BDCE0B")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)(0x1040))]
	[System.Runtime.InteropServices.ComImport]
	public interface IHtmlDocument
	{
		[System.Runtime.InteropServices.DispId((System.Int32)(0x44F))]
		IBrowserCollection compatible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId((System.Int32)(0x44F))]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// UnmanagedType.Struct marshals the VARIANT result to object, so callers must check its
		/// runtime type before converting it.
		/// </summary>
		[System.Runtime.InteropServices.DispId((System.Int32)(0x450))]
		System.Object documentMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId((System.Int32)(0x450))]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}
		/// <summary>
		/// Get and set share one DispId, and the VARIANT value crosses as object in both
		/// directions.
		/// </summary>
		[System.Runtime.InteropServices.DispId((System.Int32)(-2147412012))]
		System.Object onstorage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId((System.Int32)(-2147412012))]
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)(0x14))]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId((System.Int32)(-2147412012))]
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)(0x14))]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			set;
		}
		[System.Runtime.InteropServices.DispId((System.Int32)(-2147412011))]
		System.Object onstoragecommit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId((System.Int32)(-2147412011))]
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)(0x14))]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId((System.Int32)(-2147412011))]
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)(0x14))]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			set;
		}
		/// <summary>
		/// The id is passed as a BSTR, and the element comes back as an mshtml.IHTMLElement2
		/// interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId((System.Int32)(0x453))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		mshtml.IHTMLElement2
		getElementById([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
			System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrId);
		/// <summary>
		/// No PreserveSig is set, so a failing HRESULT surfaces as a COMException rather than a
		/// return value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId((System.Int32)(0x455))]
		void
		updateSettings();
	}

	/// <summary>
	/// One entry of IBrowserCollection; both properties convert BSTRs to System.String.
	/// </summary>
	[System.Runtime.InteropServices.Guid("3051041A-98B5-11CF-BB82-00AA00BDCE0B")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)(0x1040))]
	[System.Runtime.InteropServices.ComImport]
	public interface IBrowserInfo
	{
		[System.Runtime.InteropServices.DispId((System.Int32)(0x3E9))]
		System.String userAgent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId((System.Int32)(0x3E9))]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		[System.Runtime.InteropServices.DispId((System.Int32)(0x3EA))]
		System.String version
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId((System.Int32)(0x3EA))]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
	}
}
