/*
 * The native types that Module1 and the program's own core name. The C++ library's, GDI+'s,
 * Win32's, the C runtime's and HawkNL's are opaque: only pointers to them cross. The program's
 * own (GaltevikApp, WtvDevices, WtvDevice, NativeBlock, GaltevikAppProperties) are reached by
 * byte offset, so each has the size that holds the offsets its users read.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Declares field-less structs whose pointers the code passes around. The program's own five carry
/// an explicit Size so that sizeof, which each allocation of them uses, covers every offset read;
/// GaltevikApp's last field is the int at 280, which gives 284. The others have no Size and serve
/// only as pointer targets, and their nesting inside outer structs and namespaces gives the
/// qualified names that the code uses.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 284)]
public struct GaltevikApp { }

/// <summary>
/// The item array pointer comes first, then the int count at 8 and the int capacity at 12 that
/// AddDevice grows, so 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct WtvDevices { }

/// <summary>
/// 56 bytes reach past the stop flag byte at 33 and the app pointer at 40 to the end of the
/// transfer handle at 48.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
public struct WtvDevice { }

/// <summary>
/// Only the text pointer at offset 0 is read, but 28 matches the spacing of the text fields at
/// offsets 96, 124 and 152 of GaltevikApp.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct NativeBlock { }

/// <summary>
/// Twenty bytes hold the five ints that CopyProperties copies; at offset 220 of GaltevikApp they
/// end at 240, where the skin flag begins.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
public struct GaltevikAppProperties { }

/// <summary>
/// Has no Size; NativeApi only stores a pointer to it in MainWindowHandle.
/// </summary>
public struct NativeWindowHandle { }

internal struct WtvMovie { }
internal struct ILDVDAuthorMovie { }
internal struct Comparer { }
internal struct ILIniFile { }
internal struct ILIniFileValue { }
internal struct ILIniFileValueUntyped { }
internal struct ILMutex { }
internal struct IteratorHandle { }
internal struct NativeHandle { }
internal struct NativeNode { }
internal struct NodeValue { }
internal struct ValueEntry { }
internal struct IMalloc { }
internal struct HINSTANCE__ { }
internal struct HMENU__ { }
internal struct tagWNDCLASSW { }
internal struct _GUID { }
internal struct _EXCEPTION_POINTERS { }
internal struct _ITEMIDLIST { }
internal struct _NLaddress { }
internal struct _OVERLAPPED { }
internal struct _PROCESS_INFORMATION { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct _SHFILEOPSTRUCTW { }
internal struct _STARTUPINFOW { }
internal struct _WIN32_FIND_DATAW { }
internal struct _iobuf { }
internal struct _s__ThrowInfo { }

/// <summary>
/// The nested iterator types make names such as SettingsMap.iterator usable as pointer targets.
/// </summary>
internal struct SettingsMap
{
	internal struct iterator { }
	internal struct const_iterator { }
}

/// <summary>
/// Built the same way as SettingsMap, with its own iterator and const_iterator.
/// </summary>
internal struct ValueMap
{
	internal struct iterator { }
	internal struct const_iterator { }
}

namespace f
{
	internal struct Progress
	{
		internal struct State { }
	}
}

namespace Gdiplus
{
	internal struct EncoderParameters { }
	internal struct GdiplusStartupInput { }
	internal struct GdiplusStartupOutput { }
	internal struct GpImage { }
	internal struct GpPath { }
	internal struct GpStringFormat { }
	internal struct ImageCodecInfo { }
	internal struct Status { }
}

namespace std
{
	internal struct _Container_base_aux { }
	internal struct _Iterator_base_aux { }
	internal struct _Nonscalar_ptr_iterator_tag { }
	internal struct _Range_checked_iterator_tag { }
	internal struct _Unchanged_checked_iterator_base_type_tag { }
	internal struct forward_iterator_tag { }
	internal struct random_access_iterator_tag { }
	internal struct exception { }
	internal struct ios_base { }
	internal struct locale { internal struct facet { } }
	internal struct az { internal struct sentry { } }
	internal struct fb { internal struct _Node { } }
	internal struct kc { internal struct _Node { } }
	internal struct km { internal struct _Node { } }
	internal struct nj { internal struct _Node { } }
	internal struct nc
	{
		internal struct iterator { }
		internal struct const_iterator { }
	}
	internal struct al { }
	internal struct at { }
	internal struct au { }
	internal struct aw { }
	internal struct ax { }
	internal struct ay { }
	internal struct ba { }
	internal struct bb { }
	internal struct cq { }
	internal struct cr { }
	internal struct da { }
	internal struct dh { }
	internal struct dp { }
	internal struct dq { }
	internal struct eh { }
	internal struct em { }
	internal struct en { }
	internal struct eo { }
	internal struct fd { }
	internal struct fg { }
	internal struct ft { }
	internal struct fw { }
	internal struct jw { }
	internal struct jx { }
	internal struct ko { }
	internal struct kp { }
	internal struct ks { }
	internal struct kt { }
	internal struct ku { }
	internal struct kv { }
	internal struct kw { }
	internal struct ld { }
	internal struct ml { }
	internal struct nd { }
	internal struct ne { }
	internal struct nu { }
	internal struct nv { }
	internal struct nw { }
	internal struct ny { }
	internal struct nz { }
}
