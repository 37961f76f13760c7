// Stand-in for the board maker's C# binding of its PCI1 driver: the entries that PCI1_43_CTRL calls,
// on the device stand-in library (stubs/cub_device.c).
using System;
using System.Runtime.InteropServices;

public static class Pci1cubCs
{
	[DllImport("cub_device")] public static extern IntPtr PCI1_CubOpenHandle(int id);
	[DllImport("cub_device")] public static extern int PCI1_CubCloseHandle(IntPtr h);
	[DllImport("cub_device")] public static extern int PCI1_CubResetBoard(IntPtr h);
	[DllImport("cub_device")] public static extern int PCI1_CubSearchBoard(ref byte count, ref byte ids);
	[DllImport("cub_device")] public static extern uint PCI1_CubGetVersion();
	[DllImport("cub_device")] public static extern uint PCI1_CubGetLastError();
	[DllImport("cub_device")] public static extern int PCI1_CubReadWord(IntPtr h, uint addr, out ushort value);
	[DllImport("cub_device")] public static extern int PCI1_CubWriteWord(IntPtr h, uint addr, ushort value);
	[DllImport("cub_device")] public static extern unsafe int PCI1_CubReadData(IntPtr h, ushort addr, ushort len, ushort* buf);
	[DllImport("cub_device")] public static extern int PCI1_CubStartAutoTrans(IntPtr h, ushort interval);
	[DllImport("cub_device")] public static extern int PCI1_CubStopAutoTrans(IntPtr h);
	[DllImport("cub_device")] public static extern int PCI1_CubGetInterrupt0StatusInfo(IntPtr h, out ushort status);
	[DllImport("cub_device")] public static extern int PCI1_CubGetInterrupt1StatusInfo(IntPtr h, out ushort status);
	[DllImport("cub_device")] public static extern int PCI1_CubClearInterrupt0StatusInfo(IntPtr h, ushort bits);
	[DllImport("cub_device")] public static extern int PCI1_CubClearInterrupt1StatusInfo(IntPtr h, ushort bits);
	[DllImport("cub_device")] public static extern int PCI1_CubGetInterrupt0Count(IntPtr h, out int count);
	[DllImport("cub_device")] public static extern int PCI1_CubGetInterrupt1Count(IntPtr h, out int count);
	[DllImport("cub_device")] public static extern int PCI1_CubClearInterrupt0Count(IntPtr h);
	[DllImport("cub_device")] public static extern int PCI1_CubClearInterrupt1Count(IntPtr h);
}
