/*
 * Collects, in one class, the native entry points the program calls: Win32 kernel, user and setup
 * calls, C runtime memory and string routines, and a device library loaded as cub_device. It also
 * holds three small C# helpers. The cub_device imports form parallel families: one without a
 * prefix and others prefixed NFS_, PCI1_, PCIE_ and PCIL_. In each family, an OpenHandle call
 * returns a void* handle, which that family's per-board calls take as their first argument until
 * CloseHandle is called. Parameters are raw pointers, so callers work in unsafe code and must pin
 * or stack-allocate every buffer they pass. The helpers turn a language code into int flags, show
 * a message box for a mail error register, and invert chosen nibbles of a 32-bit value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using System.Security.Permissions;

/// <summary>
/// Has only static members: the helpers plus extern methods, each bound by name to the export in
/// the DLL its DllImport names. SetLastError is set on every import, so Marshal.GetLastWin32Error
/// can be read right after any of them.
/// </summary>
internal class Module1
{
	/// <summary>
	/// Writes the cursor position, in screen coordinates, into the tagPOINT that p0 addresses.
	/// Returns nonzero on success and zero on failure.
	/// </summary>
	[DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetCursorPos(tagPOINT* p0);

	/// <summary>
	/// Blocks the calling thread for p0 milliseconds; on the UI thread the form stops repainting
	/// and answering input for that long.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0. The two regions must not overlap, and the uint
	/// count keeps a single copy under 4 GiB.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// Takes a null-terminated UTF-16 path. Returns its attribute flags, or 0xFFFFFFFF
	/// (INVALID_FILE_ATTRIBUTES) when the path cannot be found or queried, so existence is tested
	/// by comparing with that value.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetFileAttributesW(char* p0);

	/// <summary>
	/// Passes all six arguments unchanged to GetPrivateProfileStringW and returns its count of
	/// characters written, not counting the terminating null. nSize counts chars, not bytes. When
	/// the section or key is absent, lpDefault is copied instead. A value too long for the buffer
	/// is cut off; for example, nSize 8 and a stored value of ten characters yields the first seven
	/// and returns 7.
	/// </summary>
	internal unsafe static uint GetPrivateProfileString(char* lpAppName, char* lpKeyName, char* lpDefault, char* lpReturnedString, uint nSize, char* lpFileName)
	{
		uint result = Module1.GetPrivateProfileStringW(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
		return result;
	}

	/// <summary>
	/// Arguments are section, key, value and file name. Returns nonzero on success and creates the
	/// file if it does not exist. A null key removes the whole section, and a null value removes
	/// just that key.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WritePrivateProfileStringW(char* p0, char* p1, char* p2, char* p3);

	/// <summary>
	/// Returns 1 only when gui_lang is 0, and 0 for every other value, as an int flag rather than a
	/// bool.
	/// </summary>
	internal static int is_japanese(uint gui_lang)
	{
		int num;
		if (gui_lang != 0u)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// Returns 1 only when gui_lang is 1. For values of 2 or more, both this and is_japanese return
	/// 0, so a caller testing them in turn needs a third branch.
	/// </summary>
	internal static int is_english(uint gui_lang)
	{
		int num;
		if (gui_lang != 1)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// The UTF-16 import behind GetPrivateProfileString, with its arguments in the same order.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetPrivateProfileStringW(char* p0, char* p1, char* p2, char* p3, uint p4, char* p5);

	//------------------------------------------------------------
	// 関数名:	msg_err_disp
	// 機能概要:	メール送信失敗エラーメッセージボックス表示
	// 補足説明:	
	// 引数:	mer_val		メール送信エラーレジスタの値
	//------------------------------------------------------------

	internal static void msg_err_disp(ushort mer_val)
	{
		// Starts as null, but both branches assign it before MessageBox.Show.
		string text = null;
		// Zero means no error bit is set, so only the completion text is shown.
		if (mer_val != 0)
		{
			text = "メール送信エラーが発生した。";
			// Walks bits 0 to 5 from the lowest up, so the reasons appear in bit order; bits 6 to
			// 15 are never examined. For example, mer_val 0x0005 sets bits 0 and 2 and gives the
			// header plus two reason lines. A value with only higher bits, such as 0x0040, shows
			// the header alone.
			for (byte b = 0; b < 6; b += 1)
			{
				// Shifting right by b and masking with 1 isolates bit b, whatever the other bits
				// hold.
				if ((mer_val >> b & 1) != 0)
				{
					switch (b)
					{
					case 0:
						// Each reason is preceded by a newline so it gets its own line under the
						// header.
						text += "\n";
						text += "送信先の受信バッファが受信許可されていなかった";
						break;
					case 1:
						text += "\n";
						text += "送信先のCUnet ステーションが存在しなかった";
						break;
					case 2:
						text += "\n";
						text += "サイクル回数を経過してもメール送信が完了しなかった";
						break;
					case 3:
						text += "\n";
						text += "メール送信サイズが不正値であった";
						break;
					case 4:
						text += "\n";
						text += "MSLRに設定した値が不正であった";
						break;
					case 5:
						text += "\n";
						text += "メール送信中のネットワーク停止";
						break;
					default:
						break;
					}
				}
			}
		}
		else
		{
			text = "メール送信が完了した";
		}
		// Shown without an owner window; the call is modal and returns only after the user closes
		// the box.
		MessageBox.Show(text);
	}

	//------------------------------------------------------------
	// 関数名:	mky46_inv_cal
	// 機能概要:	MKY46 Ｉｎｖｅｒｓｅ値演算
	// 補足説明:	
	// 引数:	inverse:		反転指定（1ビットごとに4ビット単位）
	//		mky46_dio:		入力データ
	// 戻り値:	unsigned int:	演算後のデータ
	//------------------------------------------------------------

	internal static uint mky46_inv_cal(byte inverse, uint mky46_dio)
	{
		// Counts the eight 4-bit groups of the input, lowest group first; it also sets the shift
		// of 0, 4, …, 28 bits.
		ushort nibble = 0;
		uint result = 0u;
		// Eight passes cover all 32 bits, and only the low 8 bits of inverse are used, one per
		// nibble. Worked example: inverse 0x01 and mky46_dio 0x12345678 complement only the lowest
		// nibble, 8 becoming 7, giving 0x12345677. Inverse 0xFF returns the full complement, and 0
		// returns the input unchanged.
		while (nibble < 8)
		{
			if ((inverse & 1) != 0)
			{
				// The shift binds tighter than the AND, so only that nibble of the complement is
				// kept. Each pass adds a different, non-overlapping nibble, so the sum never
				// carries and acts as a bitwise OR.
				result += (~mky46_dio & 15u << nibble * 4);
			}
			else
			{
				// An unselected nibble is copied through the same mask, so every nibble of the
				// result is set exactly once.
				result += (mky46_dio & 15u << nibble * 4);
			}
			// Moves the next selection bit into bit 0 for the next pass.
			inverse = (byte)(inverse >> 1);
			nibble += 1;
		}
		return result;
	}

	/// <summary>
	/// With a null module handle, copies the full path of the process's executable. p2 is the
	/// buffer size in chars. Returns the length copied without the null, or p2 when the path was
	/// cut off.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	/// <summary>
	/// A null name returns the handle of the executable that created the process. The call adds no
	/// reference, so the handle is not freed.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

	/// <summary>
	/// Takes no arguments and returns a uint. Each prefixed family declares its own counterpart.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint CubGetLastError();

	/// <summary>
	/// Takes a handle, a ushort and a buffer pointer; CubReadProtect has the same shape, and the
	/// caller owns the buffer for the duration of the call.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubWriteProtect(void* p0, ushort p1, void* p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubReadProtect(void* p0, ushort p1, void* p2);

	/// <summary>
	/// Takes a handle, two ushort values and a buffer pointer. The buffer must stay pinned until
	/// the call returns; CubWriteData has the same shape.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubReadData(void* p0, ushort p1, ushort p2, void* p3);

	/// <summary>
	/// Takes the handle that CubOpenHandle returned.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubCloseHandle(void* p0);

	/// <summary>
	/// Needs only the handle, while CubStartAutoTrans also takes a ushort.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubStopAutoTrans(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubStartAutoTrans(void* p0, ushort p1);

	/// <summary>
	/// The 16-bit result is written through p2, so the caller supplies the ushort location.
	/// CubWriteWord passes the value directly instead.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubReadWord(void* p0, uint p1, ushort* p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubWriteWord(void* p0, uint p1, ushort p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubWriteData(void* p0, ushort p1, ushort p2, void* p3);

	/// <summary>
	/// Takes only the handle.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubResetMKY43(void* p0);

	/// <summary>
	/// Needs no handle, so it can be called before any board is opened.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint CubGetVersion();

	/// <summary>
	/// Fills p2 bytes at p0 with the low byte of p1 and returns p0; for example, (buf, 0, 16)
	/// zeroes 16 bytes.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memset(void* p0, int p1, uint p2);

	/// <summary>
	/// Counts UTF-16 units before the first null, excluding it; p0 must be null-terminated.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint wcslen(char* p0);

	/// <summary>
	/// p1 is the total capacity of p0 in chars, including the terminator. Returns zero on success.
	/// For example, with capacity 10 holding "abc", appending "def" needs 7 chars and fits.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int wcscat_s(char* p0, uint p1, char* p2);

	/// <summary>
	/// Ends the process through the C runtime and never returns to its caller, so managed finally
	/// blocks after the call do not run.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void exit(int p0);

	/// <summary>
	/// The int argument goes straight to the library; the returned void* is the handle the
	/// unprefixed calls take first.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* CubOpenHandle(int p0);

	/// <summary>
	/// Takes two byte pointers and, like OpenHandle, no handle.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CubSearchBoard(byte* p0, byte* p1);

	/// <summary>
	/// Rounds halves away from zero: 2.5 gives 3 and -2.5 gives -3. Math.Round's default gives 2
	/// for 2.5.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double round(double p0);

	/// <summary>
	/// Starts the NFS_ family. It matches the unprefixed signatures call for call and uses its own
	/// handle from NFS_CubOpenHandle.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NFS_CubReadData(void* p0, ushort p1, ushort p2, void* p3);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint NFS_CubGetLastError();

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NFS_CubWriteProtect(void* p0, ushort p1, void* p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NFS_CubReadProtect(void* p0, ushort p1, void* p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NFS_CubCloseHandle(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NFS_CubStopAutoTrans(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NFS_CubStartAutoTrans(void* p0, ushort p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NFS_CubReadWord(void* p0, uint p1, ushort* p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NFS_CubWriteWord(void* p0, uint p1, ushort p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint NFS_CubGetVersion();

	/// <summary>
	/// Opens the handle that the NFS_ calls above take as their first argument.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* NFS_CubOpenHandle(int p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NFS_CubSearchBoard(byte* p0, byte* p1);

	/// <summary>
	/// Starts the PCI1_ family. Besides reads, words and auto transfer, it has status and count
	/// calls for interrupts 0 and 1, and PCI1_CubResetBoard.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubReadData(void* p0, ushort p1, ushort p2, void* p3);

	/// <summary>
	/// The status is written as one ushort through p1, while the matching Clear call passes a
	/// ushort by value.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubGetInterrupt1StatusInfo(void* p0, ushort* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubClearInterrupt1StatusInfo(void* p0, ushort p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubGetInterrupt0StatusInfo(void* p0, ushort* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubClearInterrupt0StatusInfo(void* p0, ushort p1);

	/// <summary>
	/// The count is written as a single byte, so it holds 0 to 255.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubGetInterrupt1Count(void* p0, byte* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubGetInterrupt0Count(void* p0, byte* p1);

	/// <summary>
	/// The count Clear calls take only the handle.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubClearInterrupt1Count(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubClearInterrupt0Count(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint PCI1_CubGetLastError();

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubCloseHandle(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubStopAutoTrans(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubStartAutoTrans(void* p0, ushort p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubReadWord(void* p0, uint p1, ushort* p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubWriteWord(void* p0, uint p1, ushort p2);

	/// <summary>
	/// Takes only the handle.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubResetBoard(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint PCI1_CubGetVersion();

	/// <summary>
	/// Opens the handle used by every PCI1_ call that takes a void* first.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* PCI1_CubOpenHandle(int p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCI1_CubSearchBoard(byte* p0, byte* p1);

	/// <summary>
	/// Starts the PCIE_ family, whose calls and argument shapes match the PCI1_ set one for one.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubReadData(void* p0, ushort p1, ushort p2, void* p3);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubGetInterrupt1StatusInfo(void* p0, ushort* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubClearInterrupt1StatusInfo(void* p0, ushort p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubGetInterrupt0StatusInfo(void* p0, ushort* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubClearInterrupt0StatusInfo(void* p0, ushort p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubGetInterrupt1Count(void* p0, byte* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubGetInterrupt0Count(void* p0, byte* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubClearInterrupt1Count(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubClearInterrupt0Count(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint PCIE_CubGetLastError();

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubCloseHandle(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubStopAutoTrans(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubStartAutoTrans(void* p0, ushort p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubReadWord(void* p0, uint p1, ushort* p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubWriteWord(void* p0, uint p1, ushort p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubResetBoard(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint PCIE_CubGetVersion();

	/// <summary>
	/// Opens the handle used by the PCIE_ calls.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* PCIE_CubOpenHandle(int p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIE_CubSearchBoard(byte* p0, byte* p1);

	/// <summary>
	/// Arguments are the device set, the device entry and a property code. p3 receives the registry
	/// data type, p4 is a buffer of p5 bytes, and p6 receives the size needed. A first call with a
	/// null buffer and size 0 fails with ERROR_INSUFFICIENT_BUFFER and reports that size, so the
	/// buffer can be allocated before calling again.
	/// </summary>
	[DllImport("setupapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetupDiGetDeviceRegistryPropertyW(void* p0, _SP_DEVINFO_DATA* p1, uint p2, uint* p3, byte* p4, uint p5, uint* p6);

	/// <summary>
	/// p1 is a zero-based index. The cbSize of the struct p2 addresses must be set before the call.
	/// Returns zero once the index passes the last device, with last error ERROR_NO_MORE_ITEMS
	/// (259), which ends an enumeration loop.
	/// </summary>
	[DllImport("setupapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetupDiEnumDeviceInfo(void* p0, uint p1, _SP_DEVINFO_DATA* p2);

	/// <summary>
	/// Arguments are a class GUID, an enumerator string, a parent window and DIGCF flags. Returns a
	/// device set handle, or INVALID_HANDLE_VALUE (all bits set) on failure, so the result is
	/// compared with that value and not with null.
	/// </summary>
	[DllImport("setupapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* SetupDiGetClassDevsW(_GUID* p0, char* p1, HWND__* p2, uint p3);

	/// <summary>
	/// Starts the PCIL_ family. It has interrupt status and count calls shaped like PCI1_'s, plus
	/// PCIL_CubBoardID and PCIL_CubCountDevice.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubGetInterrupt1StatusInfo(void* p0, ushort* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubClearInterrupt1StatusInfo(void* p0, ushort p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubGetInterrupt0StatusInfo(void* p0, ushort* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubGetInterrupt1Count(void* p0, byte* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubGetInterrupt0Count(void* p0, byte* p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubClearInterrupt1Count(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubClearInterrupt0Count(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint PCIL_CubGetLastError();

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubStopAutoTrans(void* p0);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubStartAutoTrans(void* p0, ushort p1);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubReadWord(void* p0, uint p1, ushort* p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubWriteWord(void* p0, uint p1, ushort p2);

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint PCIL_CubGetVersion();

	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubCloseHandle(void* p0);

	/// <summary>
	/// Takes the handle and returns an int.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PCIL_CubBoardID(void* p0);

	/// <summary>
	/// Opens the handle used by the PCIL_ calls.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* PCIL_CubOpenHandle(int p0);

	/// <summary>
	/// Needs no arguments, so it can run before PCIL_CubOpenHandle.
	/// </summary>
	[DllImport("cub_device", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int PCIL_CubCountDevice();
}

// Windows API structures named by the declarations above, in their Windows layouts.
internal struct tagPOINT
{
	/// <summary>
	/// Screen pixels; both coordinates can be negative for monitors placed left of or above the
	/// primary one.
	/// </summary>
	public int x;
	public int y;
}

internal struct HINSTANCE__
{
	/// <summary>
	/// Only pointers to this struct appear in the declarations; the pointer value itself is the
	/// module handle.
	/// </summary>
	public int unused;
}

internal struct HWND__
{
	/// <summary>
	/// Typed pointers to this struct carry window handles; SetupDiGetClassDevsW accepts a null one.
	/// </summary>
	public int unused;
}

internal unsafe struct _GUID
{
	/// <summary>
	/// Data1, Data2, Data3 and Data4 take 4 + 2 + 2 + 8 bytes, for the 16-byte GUID layout.
	/// </summary>
	public uint Data1;
	public ushort Data2;
	public ushort Data3;
	/// <summary>
	/// The fixed buffer keeps the eight bytes inline, so the struct holds no references and can be
	/// passed by pointer as is.
	/// </summary>
	public fixed byte Data4[8];
}

internal struct _SP_DEVINFO_DATA
{
	/// <summary>
	/// Must equal the struct's size before SetupDiEnumDeviceInfo. The first three fields take 4 +
	/// 16 + 4 = 24 bytes; Reserved then adds 8 in a 64-bit process (32 total) or 4 in a 32-bit one
	/// (28 total).
	/// </summary>
	public uint cbSize;
	/// <summary>
	/// Filled by SetupDiEnumDeviceInfo with the device's setup class.
	/// </summary>
	public _GUID ClassGuid;
	/// <summary>
	/// Filled with the device instance handle for the enumerated entry.
	/// </summary>
	public uint DevInst;
	/// <summary>
	/// UIntPtr tracks the process's pointer size, which is why cbSize differs between 32-bit and
	/// 64-bit runs.
	/// </summary>
	public System.UIntPtr Reserved;
}
