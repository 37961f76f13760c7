using System;
using System.Collections.Generic;
using System.IO;

// Opens a board class on the device stand-in, with a network file this test run writes.
static class Device
{
	static readonly string network = Path.Combine(Path.GetTempPath(), "cub_network_" + System.Diagnostics.Process.GetCurrentProcess().Id + ".txt");
	public static readonly string[] kinds = { "CUB", "NFS", "PCI1", "PCIE", "PCIL" };

	static Device()
	{
		Environment.SetEnvironmentVariable("CUB_DEVICE_NETWORK", network);
	}

	public static void stations(params string[] lines)
	{
		File.WriteAllLines(network, lines);
	}

	public static MKY_43_CTRL create(string kind)
	{
		switch (kind)
		{
			case "NFS": return new NFS_43_CTRL();
			case "PCI1": return new PCI1_43_CTRL();
			case "PCIE": return new PCIE_43_CTRL();
			case "PCIL": return new PCIL_43_CTRL();
			default: return new CUB_43_CTRL();
		}
	}

	/// <summary>Finds, opens and initialises the first board, with the network stopped.</summary>
	public static unsafe MKY_43_CTRL open(string kind)
	{
		MKY_43_CTRL board = create(kind);
		byte count = 0;
		byte* ids = stackalloc byte[16];
		board.chk_envi();
		board.board_chk(&count, ids);
		board.set_seq_id(ids[0]);
		board.init_hndl();
		board.init_reg();
		board.stp_net();
		return board;
	}

	/// <summary>Starts the network with the own area and final station given.</summary>
	public static void start(MKY_43_CTRL board, int own_sa, int width, uint final_station = 63)
	{
		board.wr_bsc_ctl((ushort)(0xC0 | width << 8 | own_sa));
		board.set_final_statn(final_station);
		board.strt_net();
	}

	public static unsafe ushort word(MKY_43_CTRL board, uint addr)
	{
		ushort value = 0;
		board.rd_word(addr, &value);
		return value;
	}

	public static unsafe ulong memory(MKY_43_CTRL board, byte sa)
	{
		ulong value = 0;
		board.rd_glb_mem(sa, &value);
		return value;
	}
}
