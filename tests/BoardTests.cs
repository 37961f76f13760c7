/*
 * Runs each board job once per board class named in Device.kinds, through the shared MKY_43_CTRL
 * members, against the cub_device library and the network file Device writes. The device's state
 * lives in that file and in process environment variables such as CUB_DEVICE_BOARDS, which all
 * test classes share. The assembly-wide attribute therefore turns off parallel runs, so one test's
 * settings cannot leak into another's. Most tests begin with Device.open, which leaves the board
 * initialised with the network stopped, then call Device.start to set own area, width and final
 * station.
 */
using System;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The board classes on the device stand-in, each job through every board class.
public unsafe class BoardTests
{
	/// <summary>
	/// These are the theories' data, so adding a name to Device.kinds, with a matching case in
	/// Device.create, runs every test here on the new class.
	/// </summary>
	public static TheoryData<string> kinds()
	{
		TheoryData<string> data = new TheoryData<string>();
		foreach (string kind in Device.kinds)
			data.Add(kind);
		return data;
	}

	[Theory, MemberData(nameof(kinds))]
	public void Board_is_found_opened_initialised_and_closed(string kind)
	{
		MKY_43_CTRL board = Device.open(kind);
		// After Device.open, the basic control word at 0x356 reads 0x01C0. That is 0xC0 | 1 << 8 |
		// 0, the value Device.start would write for width 1 and own SA 0.
		Assert.Equal(0x0100, board.dll_version);
		Assert.Equal(0, board.hndl_is_null());
		Assert.Equal(0x01C0, Device.word(board, 0x356));
		Assert.NotEqual(0, board.clr_hndl());
		Assert.Equal(1, board.hndl_is_null());
		board.init_hndl();
		Assert.Equal(0, board.hndl_is_null());
		Assert.NotEqual(0, board.close_hndl());
		Assert.Equal(1, board.hndl_is_null());
		// A call on the closed handle fails and leaves its error.
		Assert.Equal(0, board.wr_word(0x350, 1));
		Assert.NotEqual(0u, board.get_lst_err());
	}

	[Theory, MemberData(nameof(kinds))]
	public void Search_counts_the_boards_and_an_id_not_found_opens_as_minus_one(string kind)
	{
		MKY_43_CTRL board = Device.create(kind);
		byte count = 0;
		byte* ids = stackalloc byte[16];
		try
		{
			// CUB_DEVICE_BOARDS sets how many boards the search finds. With 2 the boards get ids 0
			// and 1, and the missing id 2 opens as the handle value -1.
			Environment.SetEnvironmentVariable("CUB_DEVICE_BOARDS", "2");
			board.board_chk(&count, ids);
			Assert.Equal(new byte[] { 2, 0, 1 }, new byte[] { count, ids[0], ids[1] });
			Assert.True(Module1.CubOpenHandle(2) == (void*)-1);
			Environment.SetEnvironmentVariable("CUB_DEVICE_BOARDS", "0");
			board.board_chk(&count, ids);
			Assert.Equal(0, count);
		}
		finally
		{
			// Cleared in finally so that a failed assertion cannot leave later tests with a
			// changed board count.
			Environment.SetEnvironmentVariable("CUB_DEVICE_BOARDS", null);
		}
	}

	[Theory, MemberData(nameof(kinds))]
	public void Network_control_writes_the_control_registers(string kind)
	{
		MKY_43_CTRL board = Device.open(kind);
		ushort value = 0;
		// Own SA 1 and width 2 give 0xC0 | 2 << 8 | 1 = 0x02C1 in the basic control word. The
		// system control word then reads 0x0100 after strt_net, 0x8000 after strt_gmm and 0 after
		// stp_net.
		Device.start(board, 1, 2, 10);
		board.rd_bsc_ctl(&value);
		Assert.Equal(0x02C1, value);
		board.rd_fnl_stn(&value);
		Assert.Equal(10, value);
		board.rd_sys_ctl(&value);
		Assert.Equal(0x0100, value);
		board.set_qcr(5);
		// A setting of 5 reads back as 0x45 at 0x350.
		Assert.Equal(0x45, Device.word(board, 0x350));
		board.strt_gmm();
		board.rd_sys_ctl(&value);
		Assert.Equal(0x8000, value);
		board.stp_net();
		board.rd_sys_ctl(&value);
		Assert.Equal(0, value);
		Assert.NotEqual(0, board.rst_sys_sts());
		board.rd_sys_sts(&value);
		Assert.Equal(0, value);
	}

	[Theory, MemberData(nameof(kinds))]
	public void Station_memory_and_frame_registers_follow_the_network_file(string kind)
	{
		ulong value = 0, rfr = 0;
		ushort* data = stackalloc ushort[4];
		Device.stations("3 AD16A 0 0x1122334455667788", "9 DA16A 1 0x42");
		MKY_43_CTRL board = Device.open(kind);
		// Own SA 0 and width 2 make stations 0 and 1 the own area, and station 3 lies inside final
		// station 8.
		Device.start(board, 0, 2, 8);
		Assert.Equal(0x1122334455667788UL, Device.memory(board, 3));
		board.rd_prot(3, &value);
		Assert.Equal(0x1122334455667788UL, value);
		board.rd_mky44_sts(3, &value);
		Assert.Equal(0x1122334455667788UL, value);
		// Station 9 lies beyond the final station.
		board.rd_mfr(&value);
		board.rd_rfr(&rfr);
		// rd_mfr gives 0xB, bits 0, 1 and 3: the own area plus station 3. rd_rfr gives 0x8,
		// station 3 alone. Station 9 appears in neither.
		Assert.Equal(new ulong[] { 0xB, 0x8 }, new[] { value, rfr });
		// wr_slv_io writes the memory of station 1, which lies in the own area.
		board.wr_slv_io(1, 0xAABBCCDD00112233);
		Assert.Equal(0xAABBCCDD00112233UL, Device.memory(board, 1));
		board.wr_word(0x0A, 0x5A5A);
		Assert.Equal(0x5A5A, Device.word(board, 0x0A));
		// The PCIL class counts its read address in stations, the others in bytes.
		board.rd_data((ushort)(kind == "PCIL" ? 3 : 24), 4, data);
		// Station 3 starts at byte 24 (3 × 8). The four words come back low word first, so 0x7788
		// comes first and 0x1122 last.
		Assert.Equal(0x7788, data[0]);
		Assert.Equal(0x1122, data[3]);
		// A rewrite of the network file shows in the next read without restarting the network.
		Device.stations("3 AD16A 0 0x99");
		Assert.Equal(0x99UL, Device.memory(board, 3));
	}

	[Theory, MemberData(nameof(kinds))]
	public void Status_request_mail_is_answered_and_send_errors_are_flagged(string kind)
	{
		byte* mail = stackalloc byte[256];
		Device.stations("3 AD16B 7 0 0x21 0x01");
		MKY_43_CTRL board = Device.open(kind);
		Device.start(board, 0, 1);
		// Receive buffer 0 is set to 0x4000 before the request. Once the reply is in, its control
		// word at 0x348 reads 0x8000.
		board.set_mail_rx_b0(0x4000);
		for (int i = 0; i < 8; i++)
			mail[i] = (byte)"CUnet ?\r"[i];
		// The 8-byte request "CUnet ?\r" goes to station 3. A nonzero return means it was sent,
		// bit 0x4000 of 0x346 is clear again, and the error word at 0x344 stays 0.
		Assert.NotEqual(0, board.snd_mail(mail, 1, 3));
		Assert.Equal(0, Device.word(board, 0x346) & 0x4000);
		Assert.Equal(0, Device.word(board, 0x344));
		Assert.Equal(0x8000, Device.word(board, 0x348));
		board.rd_mail_b0(mail);
		Assert.Equal("AD16B", Encoding.ASCII.GetString(new[] { mail[0], mail[1], mail[2], mail[3], mail[4] }));
		// The reply carries the board name in bytes 0-4, result 'A' in byte 8, the DOSA 7 in byte
		// 11 and the line's two extra bytes in 12 and 13.
		Assert.Equal(new byte[] { (byte)'A', 7, 0x21, 0x01 }, new[] { mail[8], mail[11], mail[12], mail[13] });

		// A send to an absent station, then to a stopped network.
		board.snd_mail(mail, 1, 9);
		// The error word at 0x344 holds 0x02 for an absent station and 0x20 for a stopped network,
		// until rst_mail_error_code clears it.
		Assert.Equal(0x02, Device.word(board, 0x344));
		board.rst_mail_error_code();
		Assert.Equal(0, Device.word(board, 0x344));
		board.stp_net();
		board.snd_mail(mail, 1, 3);
		Assert.Equal(0x20, Device.word(board, 0x344));

		// Buffer 1 round-trips the bytes unchanged, and its receive control word lies at 0x34A,
		// next to buffer 0's word at 0x348.
		board.wr_mail_b1(mail, 4);
		mail[0] = 0;
		board.rd_mail_b1(mail);
		Assert.Equal((byte)'A', mail[0]);
		board.wr_mail_b0(mail, 1);
		board.set_mail_rx_b1(0x4000);
		Assert.Equal(0x4000, Device.word(board, 0x34A));
	}

	[Theory, MemberData(nameof(kinds))]
	public void Mail_arrival_raises_interrupt_0_status_and_count(string kind)
	{
		byte* mail = stackalloc byte[8];
		ushort status = 0;
		int count = 0;
		// Only the classes whose names start with PCI keep an interrupt count. The others read 0
		// after the same arrival.
		bool counts = kind.StartsWith("PCI");
		Device.stations("3 AD16A 0 0");
		MKY_43_CTRL board = Device.open(kind);
		// The two interrupt-0 setting registers sit at 0x358 and 0x35C.
		board.set_int0cr(0x1234);
		board.set_it0cr(0x0F0F);
		Assert.Equal(new ushort[] { 0x1234, 0x0F0F }, new[] { Device.word(board, 0x358), Device.word(board, 0x35C) });
		Device.start(board, 0, 1);
		for (int i = 0; i < 8; i++)
			mail[i] = (byte)"CUnet ?\r"[i];
		board.set_mail_rx_b0(0x4000);
		board.snd_mail(mail, 1, 3);
		board.get_int0sr(&status);
		// The reply's arrival in buffer 0 sets bit 0 of interrupt-0 status, and both get_int0sr
		// and rd_int0sr see it.
		Assert.Equal(1, status & 1);
		board.rd_int0sr(&status);
		Assert.Equal(1, status & 1);
		board.get_count_int0sr((byte*)&count);
		// count starts at 0, so for the non-PCI classes this shows that nothing nonzero was
		// written into it.
		Assert.Equal(counts ? 1 : 0, count);
		// Writing 1 to the status clears bit 0, as the next read shows.
		board.set_int0sr(1);
		board.get_int0sr(&status);
		Assert.Equal(0, status & 1);
		board.clear_count_int0sr();
		board.get_count_int0sr((byte*)&count);
		Assert.Equal(0, count);
		board.set_int1sr(0xFFFF);
		board.get_int1sr(&status);
		board.clear_count_int1sr();
		board.get_count_int1sr((byte*)&count);
		// Writing all ones clears interrupt-1 status, and its count is cleared too, so status plus
		// count is 0.
		Assert.Equal(0, status + count);
	}

	[Fact]
	public void Test_board_class_gives_its_fixed_answers()
	{
		// RAM_TEST_CTRL needs no board or network file. Its search reports one board with id 0,
		// overwriting the 9 set here. It reports success for init_reg and global memory reads, and
		// reports the handle as null.
		RAM_TEST_CTRL board = new RAM_TEST_CTRL();
		byte count = 0, id = 9;
		ulong value = 0;
		Assert.Equal(1, board.board_chk(&count, &id));
		Assert.Equal(new byte[] { 1, 0 }, new[] { count, id });
		Assert.Equal(1, board.init_reg());
		Assert.Equal(1, board.hndl_is_null());
		Assert.Equal(1, board.rd_glb_mem(3, &value));
	}
}
