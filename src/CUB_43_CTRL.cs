/*
 * Drives a hardware board through the Module1 Cub* calls, carrying out the MKY_43_CTRL operations
 * as reads and writes of 16-bit words at fixed addresses over one static device handle. set_seq_id
 * stores the board id, init_hndl opens the handle for it, and the other hardware methods use that
 * handle until clr_hndl or close_hndl closes it and sets it to null. Methods with several steps
 * run each next step only while the previous call returned nonzero, so the first zero result stops
 * the chain and is returned.
 */
using System.Runtime.ExceptionServices;
using System.Threading;

public class CUB_43_CTRL : MKY_43_CTRL
{
	/// <summary>
	/// Static, so one handle is shared by every instance, and constructing any instance resets it
	/// to null.
	/// </summary>
	private unsafe static void *dev_hndl;
	public unsafe CUB_43_CTRL()
	{
		int constructed = 0;
		try
		{
			board_msg = "ASSIST-CU for CU-43USB Board ID = ";
			dev_hndl = null;
			constructed = 1;
		}
		finally
		{
			// constructed is still 0 only if an assignment above threw, and then the base is
			// disposed before the exception leaves.
			if (constructed == 0)
			{
				base.Dispose(true);
			}
		}
	}

	public unsafe override void init_hndl()
	{
		// Uses the id stored by set_seq_id, so set_seq_id must run first.
		dev_hndl = Module1.CubOpenHandle((int)cunet_seq_id);
		// A result of -1 marks a failed open. Any other value is kept, and the method returns.
		if (dev_hndl != (void*)-1)
		{
			return;
		}
		// The message language follows gui_lang, and the process then exits with code 1 rather
		// than returning an error.
		if (Module1.is_japanese(gui_lang) != 0)
		{
			System.Windows.Forms.MessageBox.Show("CU Board を接続できません。");
		}
		else
		{
			System.Windows.Forms.MessageBox.Show("Cannot to connect CU Board");
		}
		Module1.exit(1);
	}

	public override void set_seq_id(int board_id)
	{
		cunet_seq_id = (uint)board_id;
	}

	public unsafe override int init_reg()
	{
		// The reset's result is overwritten by GM_clr. The 100 ms sleep runs between the reset and
		// the clears whatever the reset returned.
		int num3 = Module1.CubResetMKY43(dev_hndl);
		Thread.Sleep(100);
		num3 = GM_clr();
		if (num3 != 0)
		{
			num3 = mail_send_clr();
		}
		if (num3 != 0)
		{
			num3 = mail_rcv0_clr();
		}
		if (num3 != 0)
		{
			num3 = mail_rcv1_clr();
		}
		return num3;
	}

	public unsafe override int set_final_statn(uint NFS)
	{
		int num = Module1.CubWriteWord(dev_hndl, 850u, (ushort)NFS);
		return num;
	}

	public unsafe override int strt_net()
	{
		// strt_net, stp_net and strt_gmm each write a different value to word 870, which
		// rd_sys_ctl reads back.
		int num = Module1.CubWriteWord(dev_hndl, 870u, 256);
		if (num != 0)
		{
			num = Module1.CubStartAutoTrans(dev_hndl, 400);
		}
		return num;
	}

	public unsafe override int stp_net()
	{
		int num = Module1.CubWriteWord(dev_hndl, 870u, 0);
		if (num != 0)
		{
			num = Module1.CubStopAutoTrans(dev_hndl);
		}
		return num;
	}

	public unsafe override int strt_gmm()
	{
		int num = Module1.CubWriteWord(dev_hndl, 870u, 32768);
		if (num != 0)
		{
			num = Module1.CubStartAutoTrans(dev_hndl, 400);
		}
		return num;
	}

	public unsafe override int clr_hndl()
	{
		int num = Module1.CubCloseHandle(dev_hndl);
		// Nulling the handle makes hndl_is_null return 1 until init_hndl runs again.
		dev_hndl = null;
		return num;
	}

	public unsafe override int set_qcr(byte SA)
	{
		ushort num = 0;
		// The result is SA + 64. For example, SA 5 gives 69, and SA 200 gives 264, which still
		// fits in the ushort.
		num = (ushort)(num + SA);
		num = (ushort)(num + 64u);
		int num3 = Module1.CubWriteWord(dev_hndl, 848u, num);
		return num3;
	}

	public unsafe override int set_mail_rx_b0(ushort set_data)
	{
		int num = Module1.CubWriteWord(dev_hndl, 840u, set_data);
		return num;
	}

	public unsafe override int set_mail_rx_b1(ushort set_data)
	{
		int num = Module1.CubWriteWord(dev_hndl, 842u, set_data);
		return num;
	}

	public unsafe override int rd_mail_b0(void* MAILBUFF)
	{
		// The caller's buffer must have room for a read of length 128. rd_mail_b1 reads from 1280
		// instead of 1024.
		int num = Module1.CubReadData(dev_hndl, 1024, 128, MAILBUFF);
		return num;
	}

	public unsafe override int rd_mail_b1(void* MAILBUFF)
	{
		int num = Module1.CubReadData(dev_hndl, 1280, 128, MAILBUFF);
		return num;
	}

	public unsafe override int wr_mail_b0(void* MAILBUFF, ushort WordLen)
	{
		int num = Module1.CubWriteData(dev_hndl, 1024, WordLen, MAILBUFF);
		return num;
	}

	public unsafe override int wr_mail_b1(void* MAILBUFF, ushort WordLen)
	{
		int num = Module1.CubWriteData(dev_hndl, 1280, WordLen, MAILBUFF);
		return num;
	}

	public unsafe override int snd_mail(void* MAILBUFF, byte MAILSIZE, byte DST)
	{
		ushort num = 0;
		int num2 = 0;
		// With MAILSIZE 3, the length written is 12. The largest byte value, 255, gives 1020,
		// which fits in a ushort.
		ushort num3 = (ushort)(MAILSIZE * 4u);
		num2 = mail_send_clr();
		if (num2 != 0)
		{
			num2 = Module1.CubWriteData(dev_hndl, 512, num3, MAILBUFF);
		}
		if (num2 != 0)
		{
			// Writes the same value that rst_mail_error_code writes to this word, before the
			// header word is written.
			num2 = Module1.CubWriteWord(dev_hndl, 838u, 32768);
		}
		if (num2 != 0)
		{
			num = 0;
			// The header packs DST into the high byte and MAILSIZE into the low byte, then adds
			// 16384. For example, DST 2 and MAILSIZE 3 give 512 + 3 + 16384 = 16899.
			num = (ushort)(num + (DST << 8));
			num = (ushort)(num + MAILSIZE);
			num = (ushort)(num + 16384u);
			num2 = Module1.CubWriteWord(dev_hndl, 838u, num);
		}
		return num2;
	}

	public unsafe override int rst_mail_error_code()
	{
		int num = 0;
		// Only when this write returns nonzero is word 838 written, with the same value snd_mail
		// writes first.
		num = Module1.CubWriteWord(dev_hndl, 836u, 63);
		if (num != 0)
		{
			num = Module1.CubWriteWord(dev_hndl, 838u, 32768);
		}
		return num;
	}

	public unsafe override int rd_glb_mem(byte SA, ulong* result)
	{
		int num = 0;
		// rd_glb_mem, rd_mky44_sts and rd_prot make the same CubReadProtect call for a station SA.
		num = Module1.CubReadProtect(dev_hndl, SA, result);
		return num;
	}

	public unsafe override int rd_mky44_sts(byte SA, ulong* result)
	{
		int num = 0;
		num = Module1.CubReadProtect(dev_hndl, SA, result);
		return num;
	}

	public unsafe override int rd_mfr(ulong* MFR)
	{
		// Fills the 64-bit value as four 16-bit words from 784, 786, 788 and 790, in that order.
		// The status returned is that of the last read.
		ushort* p = (ushort*)MFR;
		int num = Module1.CubReadWord(dev_hndl, 784u, p);
		p += 1;
		num = Module1.CubReadWord(dev_hndl, 786u, p);
		p += 1;
		num = Module1.CubReadWord(dev_hndl, 788u, p);
		p += 1;
		num = Module1.CubReadWord(dev_hndl, 790u, p);
		return num;
	}

	public unsafe override int rd_rfr(ulong* RFR)
	{
		// Same four-word pattern as rd_mfr, starting at 768.
		ushort* p = (ushort*)RFR;
		int num = Module1.CubReadWord(dev_hndl, 768u, p);
		p += 1;
		num = Module1.CubReadWord(dev_hndl, 770u, p);
		p += 1;
		num = Module1.CubReadWord(dev_hndl, 772u, p);
		p += 1;
		num = Module1.CubReadWord(dev_hndl, 774u, p);
		return num;
	}

	public unsafe override int rd_prot(byte SA, ulong* result)
	{
		int num = Module1.CubReadProtect(dev_hndl, SA, result);
		return num;
	}

	public unsafe override int wr_bsc_ctl(ushort result)
	{
		int num = 0;
		num = Module1.CubWriteWord(dev_hndl, 854u, result);
		return num;
	}

	public unsafe override int rd_bsc_ctl(ushort* result)
	{
		int num = 0;
		num = Module1.CubReadWord(dev_hndl, 854u, result);
		return num;
	}

	public unsafe override int rd_sys_ctl(ushort* result)
	{
		int num = 0;
		num = Module1.CubReadWord(dev_hndl, 870u, result);
		return num;
	}

	public unsafe override int rd_sys_sts(ushort* result)
	{
		int num = 0;
		num = Module1.CubReadWord(dev_hndl, 868u, result);
		return num;
	}

	public unsafe override int rst_sys_sts()
	{
		int num = 0;
		// rd_sys_sts reads this same word 868.
		num = Module1.CubWriteWord(dev_hndl, 868u, 3840);
		return num;
	}

	public unsafe override int rd_fnl_stn(ushort* result)
	{
		int num = 0;
		num = Module1.CubReadWord(dev_hndl, 852u, result);
		return num;
	}

	public unsafe override int hndl_is_null()
	{
		int num = 0;
		// Returns 1 only while the handle is null, that is, before init_hndl or after a close. A
		// failed open never leaves it null, because init_hndl exits the process instead.
		if (dev_hndl == null)
		{
			num = 1;
		}
		return num;
	}

	public unsafe override int board_chk(byte* board_count, byte* board_id_list)
	{
		// Needs no open handle, so it can run before init_hndl.
		int num = Module1.CubSearchBoard(board_count, board_id_list);
		return num;
	}

	public override void chk_envi()
	{
		dll_version = (int)Module1.CubGetVersion();
	}

	public override uint get_lst_err()
	{
		uint num = Module1.CubGetLastError();
		return num;
	}

	public unsafe override int rd_word(uint addr, ushort* result)
	{
		int num = 0;
		num = Module1.CubReadWord(dev_hndl, addr, result);
		return num;
	}

	public unsafe override int set_int0cr(uint set_val)
	{
		int num = 0;
		num = Module1.CubWriteWord(dev_hndl, 856u, (ushort)set_val);
		return num;
	}

	public unsafe override int set_it0cr(uint set_val)
	{
		int num = 0;
		num = Module1.CubWriteWord(dev_hndl, 860u, (ushort)set_val);
		return num;
	}

	public override int clear_count_int0sr()
	{
		int num = 0;
		return num;
	}

	public override int clear_count_int1sr()
	{
		int num = 0;
		return num;
	}

	public unsafe override int get_count_int0sr(byte* result)
	{
		int num = 0;
		return num;
	}

	public unsafe override int get_count_int1sr(byte* result)
	{
		int num = 0;
		return num;
	}

	public unsafe override int set_int0sr(uint set_val)
	{
		int num = 0;
		num = Module1.CubWriteWord(dev_hndl, 864u, (ushort)set_val);
		return num;
	}

	public unsafe override int get_int0sr(ushort* result)
	{
		int num = 0;
		// get_int0sr and rd_int0sr both read word 864, which set_int0sr writes.
		num = Module1.CubReadWord(dev_hndl, 864u, result);
		return num;
	}

	public unsafe override int set_int1sr(uint set_val)
	{
		int num = 0;
		num = Module1.CubWriteWord(dev_hndl, 866u, (ushort)set_val);
		return num;
	}

	public unsafe override int get_int1sr(ushort* result)
	{
		int num = 0;
		num = Module1.CubReadWord(dev_hndl, 866u, result);
		return num;
	}

	public unsafe override int rd_int0sr(ushort* result)
	{
		int num = 0;
		num = Module1.CubReadWord(dev_hndl, 864u, result);
		return num;
	}

	public unsafe override int close_hndl()
	{
		int num = Module1.CubCloseHandle(dev_hndl);
		dev_hndl = null;
		return num;
	}

	public unsafe override int rd_data(ushort rd_adr, ushort rd_len, void* val_in)
	{
		// The buffer is passed on as 16-bit words.
		ushort* p = (ushort*)val_in;
		int num = Module1.CubReadData(dev_hndl, rd_adr, rd_len, p);
		return num;
	}

	public unsafe override int wr_word(uint wr_adr, ushort val_in)
	{
		int num = 0;
		num = Module1.CubWriteWord(dev_hndl, wr_adr, val_in);
		return num;
	}

	private void free_res()
	{
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// The finally makes base disposal run even if free_res throws.
			try
			{
				free_res();
			}
			finally
			{
				base.Dispose(true);
			}
			return;
		}
		base.Dispose(false);
	}
}
