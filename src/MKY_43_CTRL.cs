using System;

/// <summary>
/// Base of the board classes. Every call returns nonzero on success. Addresses are byte addresses
/// of the board memory: the station memory at 0x000-0x1FF, the mail registers at 0x344-0x34A.
/// </summary>
public unsafe abstract class MKY_43_CTRL : IDisposable
{
	public static uint gui_lang;
	public string board_msg;
	public uint cunet_seq_id;
	public int dll_version;

	public abstract void init_hndl();
	public abstract void set_seq_id(int board_id);
	public abstract int init_reg();
	public abstract int clr_hndl();
	public abstract int close_hndl();
	public abstract int hndl_is_null();
	public abstract int board_chk(byte* board_count, byte* board_id_list);
	public abstract void chk_envi();
	public abstract uint get_lst_err();
	public abstract int rd_glb_mem(byte SA, ulong* result);
	public abstract int rd_mky44_sts(byte SA, ulong* result);
	public abstract int rd_prot(byte SA, ulong* result);
	public abstract int clear_count_int0sr();
	public abstract int clear_count_int1sr();
	public abstract int get_count_int0sr(byte* result);
	public abstract int get_count_int1sr(byte* result);

	// The members below do nothing and return 0 on a board class that has no such access.
	public virtual int set_final_statn(uint NFS) { return 0; }
	public virtual int strt_net() { return 0; }
	public virtual int stp_net() { return 0; }
	public virtual int strt_gmm() { return 0; }
	public virtual int set_qcr(byte SA) { return 0; }
	public virtual int set_mail_rx_b0(ushort set_data) { return 0; }
	public virtual int set_mail_rx_b1(ushort set_data) { return 0; }
	public virtual int rd_mail_b0(void* MAILBUFF) { return 0; }
	public virtual int rd_mail_b1(void* MAILBUFF) { return 0; }
	public virtual int wr_mail_b0(void* MAILBUFF, ushort WordLen) { return 0; }
	public virtual int wr_mail_b1(void* MAILBUFF, ushort WordLen) { return 0; }
	public virtual int snd_mail(void* MAILBUFF, byte MAILSIZE, byte DST) { return 0; }
	public virtual int rst_mail_error_code() { return 0; }
	public virtual int rd_mfr(ulong* MFR) { return 0; }
	public virtual int rd_rfr(ulong* RFR) { return 0; }
	public virtual int wr_bsc_ctl(ushort result) { return 0; }
	public virtual int rd_bsc_ctl(ushort* result) { return 0; }
	public virtual int rd_sys_ctl(ushort* result) { return 0; }
	public virtual int rd_sys_sts(ushort* result) { return 0; }
	public virtual int rst_sys_sts() { return 0; }
	public virtual int rd_fnl_stn(ushort* result) { return 0; }
	public virtual int rd_word(uint addr, ushort* result) { return 0; }
	public virtual int wr_word(uint wr_adr, ushort val_in) { return 0; }
	public virtual int rd_data(ushort rd_adr, ushort rd_len, void* val_in) { return 0; }
	public virtual int set_int0cr(uint set_val) { return 0; }
	public virtual int set_it0cr(uint set_val) { return 0; }
	public virtual int set_int0sr(uint set_val) { return 0; }
	public virtual int set_int1sr(uint set_val) { return 0; }
	public virtual int get_int0sr(ushort* result) { return 0; }
	public virtual int get_int1sr(ushort* result) { return 0; }
	public virtual int rd_int0sr(ushort* result) { return 0; }

	/// <summary>
	/// Writes the 64-bit output word to the station memory of DOSA as four words, lowest first.
	/// </summary>
	public virtual int wr_slv_io(byte DOSA, ulong data)
	{
		int num = 1;
		for (uint i = 0; i < 4 && num != 0; i++)
		{
			num = wr_word((uint)(DOSA * 8) + i * 2, (ushort)(data >> (int)(i * 16)));
		}
		return num;
	}

	/// <summary>
	/// Clears the whole station memory, 0x000-0x1FF.
	/// </summary>
	public int GM_clr()
	{
		int num = 1;
		for (uint addr = 0; addr < 0x200 && num != 0; addr += 2)
		{
			num = wr_word(addr, 0);
		}
		return num;
	}

	// The three clears below write 0 to the mail send control and the receive buffer 0 and 1
	// controls, which drops their status bits.
	public int mail_send_clr()
	{
		return wr_word(0x346, 0);
	}

	public int mail_rcv0_clr()
	{
		return wr_word(0x348, 0);
	}

	public int mail_rcv1_clr()
	{
		return wr_word(0x34A, 0);
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing)
	{
	}
}
