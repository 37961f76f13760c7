// Stand-in for the board maker's C# binding of its PCIE driver: the entries that PCIE_43_CTRL calls,
// on the device stand-in library (stubs/cub_device.c).
using System;
using System.Runtime.InteropServices;

public static class PcicubCs
{
	[DllImport("cub_device")] public static extern IntPtr PCIE_CubOpenHandle(int id);
	[DllImport("cub_device")] public static extern int PCIE_CubCloseHandle(IntPtr h);
	[DllImport("cub_device")] public static extern int PCIE_CubResetBoard(IntPtr h);
	[DllImport("cub_device")] public static extern int PCIE_CubSearchBoard(ref byte count, ref byte ids);
	[DllImport("cub_device")] public static extern uint PCIE_CubGetVersion();
	[DllImport("cub_device")] public static extern uint PCIE_CubGetLastError();
	[DllImport("cub_device")] public static extern int PCIE_CubReadWord(IntPtr h, uint addr, out ushort value);
	[DllImport("cub_device")] public static extern int PCIE_CubWriteWord(IntPtr h, uint addr, ushort value);
	[DllImport("cub_device")] public static extern unsafe int PCIE_CubReadData(IntPtr h, ushort addr, ushort len, ushort* buf);
	[DllImport("cub_device")] public static extern int PCIE_CubStartAutoTrans(IntPtr h, ushort interval);
	[DllImport("cub_device")] public static extern int PCIE_CubStopAutoTrans(IntPtr h);
	[DllImport("cub_device")] public static extern int PCIE_CubGetInterrupt0StatusInfo(IntPtr h, out ushort status);
	[DllImport("cub_device")] public static extern int PCIE_CubGetInterrupt1StatusInfo(IntPtr h, out ushort status);
	[DllImport("cub_device")] public static extern int PCIE_CubClearInterrupt0StatusInfo(IntPtr h, ushort bits);
	[DllImport("cub_device")] public static extern int PCIE_CubClearInterrupt1StatusInfo(IntPtr h, ushort bits);
	[DllImport("cub_device")] public static extern int PCIE_CubGetInterrupt0Count(IntPtr h, out int count);
	[DllImport("cub_device")] public static extern int PCIE_CubGetInterrupt1Count(IntPtr h, out int count);
	[DllImport("cub_device")] public static extern int PCIE_CubClearInterrupt0Count(IntPtr h);
	[DllImport("cub_device")] public static extern int PCIE_CubClearInterrupt1Count(IntPtr h);
	[DllImport("cub_device")] public static extern int PCIE_chk();
}
