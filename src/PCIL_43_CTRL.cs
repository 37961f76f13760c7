/*
 * Drives a CU board through the PCIL_Cub functions on Module1, overriding the MKY_43_CTRL
 * operations with 16-bit word reads and writes at fixed register offsets. The device handle is
 * static, so all instances share one open board. The expected order is set_seq_id, then init_hndl
 * to open the handle, then init_reg and the start/stop calls, then clr_hndl or close_hndl, which
 * null the handle. Multi-step methods run each later step only if the previous call returned
 * nonzero, and return the last result.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class PCIL_43_CTRL : MKY_43_CTRL
{
    private uint nfs_cunet_seq_id;

    /// <summary>
    /// Shared by every instance; hndl_is_null reports whether it is currently null.
    /// </summary>
    private static unsafe void* dev_hndl;

    public unsafe PCIL_43_CTRL()
    {
        // If the body throws before constructed is set, the finally block disposes the base so a
        // half-built object does not keep its resources.
        bool constructed = false;
        try
        {
            dev_hndl = null;
            this.board_msg = "ASSIST-CU for CUB-43PCI-LP Board ID = ";
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                base.Dispose(true);
            }
        }
    }

    public override unsafe void init_hndl()
    {
        // Opens the board selected by the last set_seq_id value; the field defaults to 0 if
        // set_seq_id was never called.
        dev_hndl = Module1.PCIL_CubOpenHandle((int)this.nfs_cunet_seq_id);
        // A result of -1 means the open failed; the user gets a message in the GUI language and
        // Module1.exit(1) is called.
        if ((IntPtr)dev_hndl == (IntPtr)(-1))
        {
            if (Module1.is_japanese(MKY_43_CTRL.gui_lang) != 0)
            {
                MessageBox.Show("CU Board を接続できません。");
            }
            else
            {
                MessageBox.Show("Cannot to connect CU Board");
            }
            Module1.exit(1);
        }
    }

    public override void set_seq_id(int board_id)
    {
        this.nfs_cunet_seq_id = (uint)board_id;
    }

    public override unsafe int init_reg()
    {
        // Writes a fixed list of register values. The results of these writes are overwritten and
        // not checked; only the GM_clr chain below decides the return value.
        int n = Module1.PCIL_CubWriteWord(dev_hndl, 870, 32768);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 854, 448);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 870, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 868, 65535);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 836, 65535);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 840, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 842, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 848, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 838, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 856, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 860, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 864, 65535);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 858, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 862, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 866, 65535);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 824, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 826, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 828, 0);
        n = Module1.PCIL_CubWriteWord(dev_hndl, 830, 0);
        // Each clear runs only if the one before it returned nonzero, so the first zero stops the
        // chain and is returned.
        n = this.GM_clr();
        if (n != 0)
        {
            n = this.mail_send_clr();
        }
        if (n != 0)
        {
            n = this.mail_rcv0_clr();
        }
        if (n != 0)
        {
            n = this.mail_rcv1_clr();
        }
        return n;
    }

    public override unsafe int set_final_statn(uint NFS)
    {
        int num = Module1.PCIL_CubWriteWord(dev_hndl, 850, (ushort)NFS);
        return num;
    }

    public override unsafe int strt_net()
    {
        // Writes register 870 and starts auto transfer with 400 only if the write returned
        // nonzero; strt_gmm follows the same pattern with a different register value.
        int n = Module1.PCIL_CubWriteWord(dev_hndl, 870, 256);
        if (n != 0)
        {
            n = Module1.PCIL_CubStartAutoTrans(dev_hndl, 400);
        }
        return n;
    }

    public override unsafe int stp_net()
    {
        int n = Module1.PCIL_CubWriteWord(dev_hndl, 870, 0);
        if (n != 0)
        {
            n = Module1.PCIL_CubStopAutoTrans(dev_hndl);
        }
        return n;
    }

    public override unsafe int strt_gmm()
    {
        int n = Module1.PCIL_CubWriteWord(dev_hndl, 870, 32768);
        if (n != 0)
        {
            n = Module1.PCIL_CubStartAutoTrans(dev_hndl, 400);
        }
        return n;
    }

    public override unsafe int clr_hndl()
    {
        int num = Module1.PCIL_CubCloseHandle(dev_hndl);
        dev_hndl = null;
        return num;
    }

    public override unsafe int set_qcr(byte SA)
    {
        // SA plus 64, truncated to 16 bits; for example, SA = 5 writes 69 to register 848.
        ushort num = 0;
        num = (ushort)(num + SA);
        num = (ushort)(num + 64);
        int num2 = Module1.PCIL_CubWriteWord(dev_hndl, 848, num);
        return num2;
    }

    public override unsafe int set_mail_rx_b0(ushort set_data)
    {
        int num = Module1.PCIL_CubWriteWord(dev_hndl, 840, set_data);
        return num;
    }

    public override unsafe int set_mail_rx_b1(ushort set_data)
    {
        int num = Module1.PCIL_CubWriteWord(dev_hndl, 842, set_data);
        return num;
    }

    public override unsafe int rd_mail_b0(void* MAILBUFF)
    {
        int num = 0;
        int num2;
        // Reads 128 consecutive words from byte addresses 1024 through 1278 into the caller's
        // buffer, which must hold 256 bytes. Only the last read's result is returned. rd_mail_b1
        // uses the same pattern starting at 1280.
        for (num2 = 0; num2 < 128; num2++)
        {
            num = Module1.PCIL_CubReadWord(dev_hndl, (uint)(num2 * 2 + 1024), (ushort*)MAILBUFF);
            MAILBUFF = (void*)((ulong)MAILBUFF + 2uL);
        }
        return num;
    }

    public override unsafe int rd_mail_b1(void* MAILBUFF)
    {
        int num = 0;
        int num2;
        for (num2 = 0; num2 < 128; num2++)
        {
            num = Module1.PCIL_CubReadWord(dev_hndl, (uint)(num2 * 2 + 1280), (ushort*)MAILBUFF);
            MAILBUFF = (void*)((ulong)MAILBUFF + 2uL);
        }
        return num;
    }

    public override unsafe int wr_mail_b0(void* MAILBUFF, ushort WordLen)
    {
        int num;
        // If WordLen is 0, no write happens and 1 is returned; otherwise the result of the last
        // write is returned.
        int num2 = 1;
        ushort* ptr2 = (ushort*)MAILBUFF;
        for (num = 0; num < WordLen; num++)
        {
            num2 = Module1.PCIL_CubWriteWord(dev_hndl, (uint)(num * 2 + 1024), ptr2[num]);
        }
        return num2;
    }

    public override unsafe int wr_mail_b1(void* MAILBUFF, ushort WordLen)
    {
        int num;
        int num2 = 1;
        ushort* ptr2 = (ushort*)MAILBUFF;
        for (num = 0; num < WordLen; num++)
        {
            num2 = Module1.PCIL_CubWriteWord(dev_hndl, (uint)(num * 2 + 1280), ptr2[num]);
        }
        return num2;
    }

    public override unsafe int snd_mail(void* MAILBUFF, byte MAILSIZE, byte DST)
    {
        // MAILSIZE is counted in 4-word units, so MAILSIZE = 2 copies 8 words to byte addresses
        // 512 through 526.
        ushort num = (ushort)(MAILSIZE * 4);
        int num2 = this.mail_send_clr();
        if (num2 != 0)
        {
            ushort* ptr2 = (ushort*)MAILBUFF;
            int num3;
            for (num3 = 0; num3 < num; num3++)
            {
                num2 = Module1.PCIL_CubWriteWord(dev_hndl, (uint)(num3 * 2 + 512), ptr2[num3]);
            }
        }
        if (num2 != 0)
        {
            // Register 838 is written with 32768 first and then with the command word, and each
            // write needs the previous step to return nonzero.
            num2 = Module1.PCIL_CubWriteWord(dev_hndl, 838, 32768);
        }
        if (num2 != 0)
        {
            ushort num4 = 0;
            // Destination in the high byte, plus MAILSIZE, plus 16384; for example, DST = 3 and
            // MAILSIZE = 2 give 768 + 2 + 16384 = 17154.
            num4 = (ushort)(num4 + (DST << 8));
            num4 = (ushort)(num4 + MAILSIZE);
            num4 = (ushort)(num4 + 16384);
            num2 = Module1.PCIL_CubWriteWord(dev_hndl, 838, num4);
        }
        return num2;
    }

    public override unsafe int rst_mail_error_code()
    {
        int num = 0;
        num = Module1.PCIL_CubWriteWord(dev_hndl, 836, 63);
        if (num != 0)
        {
            num = Module1.PCIL_CubWriteWord(dev_hndl, 838, 32768);
        }
        return num;
    }

    public override unsafe int rd_glb_mem(byte SA, ulong* result)
    {
        // SA selects an 8-byte slot, and its four 16-bit words fill the 64-bit result; for
        // example, SA = 3 reads addresses 24, 26, 28 and 30. rd_prot reads the same addresses.
        int num = SA * 8;
        ushort* ptr = (ushort*)result;
        int num2 = 0;
        int num3;
        for (num3 = 0; num3 < 4; num3++)
        {
            num2 = Module1.PCIL_CubReadWord(dev_hndl, (uint)num, ptr);
            ptr += 1;
            num = num + 2;
        }
        return num2;
    }

    public override unsafe int rd_mky44_sts(byte SA, ulong* result)
    {
        // Delegates to rd_prot, so its result matches rd_glb_mem for the same SA.
        int num = this.rd_prot(SA, result);
        return num;
    }

    public override unsafe int rd_mfr(ulong* MFR)
    {
        // Fills the four 16-bit parts of the 64-bit value from addresses 784 through 790, lowest
        // address first; rd_rfr does the same from 768 through 774.
        ushort* ptr = (ushort*)MFR;
        int num = Module1.PCIL_CubReadWord(dev_hndl, 784, ptr);
        ptr += 1;
        num = Module1.PCIL_CubReadWord(dev_hndl, 786, ptr);
        ptr += 1;
        num = Module1.PCIL_CubReadWord(dev_hndl, 788, ptr);
        ptr += 1;
        num = Module1.PCIL_CubReadWord(dev_hndl, 790, ptr);
        return num;
    }

    public override unsafe int rd_rfr(ulong* RFR)
    {
        ushort* ptr = (ushort*)RFR;
        int num = Module1.PCIL_CubReadWord(dev_hndl, 768, ptr);
        ptr += 1;
        num = Module1.PCIL_CubReadWord(dev_hndl, 770, ptr);
        ptr += 1;
        num = Module1.PCIL_CubReadWord(dev_hndl, 772, ptr);
        ptr += 1;
        num = Module1.PCIL_CubReadWord(dev_hndl, 774, ptr);
        return num;
    }

    public override unsafe int rd_prot(byte SA, ulong* result)
    {
        int num = 0;
        int num2 = SA * 8;
        ushort* ptr = (ushort*)result;
        int num3;
        for (num3 = 0; num3 < 4; num3++)
        {
            num = Module1.PCIL_CubReadWord(dev_hndl, (uint)num2, ptr);
            ptr += 1;
            num2 = num2 + 2;
        }
        return num;
    }

    public override unsafe int wr_bsc_ctl(ushort result)
    {
        int num = Module1.PCIL_CubWriteWord(dev_hndl, 854, result);
        return num;
    }

    public override unsafe int rd_bsc_ctl(ushort* result)
    {
        int num = Module1.PCIL_CubReadWord(dev_hndl, 854, result);
        return num;
    }

    public override unsafe int rd_sys_ctl(ushort* result)
    {
        int num = Module1.PCIL_CubReadWord(dev_hndl, 870, result);
        return num;
    }

    public override unsafe int rd_sys_sts(ushort* result)
    {
        int num = Module1.PCIL_CubReadWord(dev_hndl, 868, result);
        return num;
    }

    public override unsafe int rst_sys_sts()
    {
        int num = Module1.PCIL_CubWriteWord(dev_hndl, 868, 3840);
        return num;
    }

    public override unsafe int rd_fnl_stn(ushort* result)
    {
        int num = Module1.PCIL_CubReadWord(dev_hndl, 852, result);
        return num;
    }

    public override unsafe int hndl_is_null()
    {
        int num = 0;
        if (dev_hndl == null)
        {
            num = 1;
        }
        return num;
    }

    public override unsafe int board_chk(byte* board_count, byte* board_id_list)
    {
        int num2 = 1;
        *board_count = (byte)Module1.PCIL_CubCountDevice();
        int num;
        for (num = 0; num < *board_count; num++)
        {
            // Each board is opened, its ID read and then closed through the shared dev_hndl. The
            // method returns 1 when no board is found and otherwise the last close result.
            dev_hndl = Module1.PCIL_CubOpenHandle(num);
            board_id_list[num] = (byte)Module1.PCIL_CubBoardID(dev_hndl);
            num2 = Module1.PCIL_CubCloseHandle(dev_hndl);
        }
        return num2;
    }

    public override void chk_envi()
    {
        this.dll_version = (int)Module1.PCIL_CubGetVersion();
    }

    public override uint get_lst_err()
    {
        uint num = Module1.PCIL_CubGetLastError();
        return num;
    }

    public override unsafe int rd_word(uint addr, ushort* result)
    {
        int num = Module1.PCIL_CubReadWord(dev_hndl, addr, result);
        return num;
    }

    public override unsafe int set_int0cr(uint set_val)
    {
        int num = Module1.PCIL_CubWriteWord(dev_hndl, 856, (ushort)set_val);
        return num;
    }

    public override unsafe int set_it0cr(uint set_val)
    {
        int num = Module1.PCIL_CubWriteWord(dev_hndl, 860, (ushort)set_val);
        return num;
    }

    public override unsafe int clear_count_int0sr()
    {
        int num = Module1.PCIL_CubClearInterrupt0Count(dev_hndl);
        return num;
    }

    public override unsafe int clear_count_int1sr()
    {
        int num = Module1.PCIL_CubClearInterrupt1Count(dev_hndl);
        return num;
    }

    public override unsafe int get_count_int0sr(byte* result)
    {
        int num = Module1.PCIL_CubGetInterrupt0Count(dev_hndl, result);
        return num;
    }

    public override unsafe int get_count_int1sr(byte* result)
    {
        int num = Module1.PCIL_CubGetInterrupt1Count(dev_hndl, result);
        return num;
    }

    public override unsafe int set_int0sr(uint set_val)
    {
        int num = Module1.PCIL_CubWriteWord(dev_hndl, 864, (ushort)set_val);
        return num;
    }

    public override unsafe int get_int0sr(ushort* result)
    {
        int num = Module1.PCIL_CubGetInterrupt0StatusInfo(dev_hndl, result);
        return num;
    }

    public override unsafe int set_int1sr(uint set_val)
    {
        // Although named as a setter, this calls the clear function for interrupt 1 status with
        // the truncated value.
        int num = Module1.PCIL_CubClearInterrupt1StatusInfo(dev_hndl, (ushort)set_val);
        return num;
    }

    public override unsafe int get_int1sr(ushort* result)
    {
        int num = Module1.PCIL_CubGetInterrupt1StatusInfo(dev_hndl, result);
        return num;
    }

    public override unsafe int rd_int0sr(ushort* result)
    {
        // Makes the same call as get_int0sr.
        int num = Module1.PCIL_CubGetInterrupt0StatusInfo(dev_hndl, result);
        return num;
    }

    public override unsafe int close_hndl()
    {
        int num = Module1.PCIL_CubCloseHandle(dev_hndl);
        dev_hndl = null;
        return num;
    }

    public override unsafe int rd_data(ushort rd_adr, ushort rd_len, void* val_in)
    {
        int num;
        int num2 = 1;
        ushort* ptr = (ushort*)val_in;
        // rd_adr is scaled by 8 bytes, then rd_len words are read; for example, rd_adr = 2 and
        // rd_len = 3 read 16, 18 and 20. A zero length reads nothing and returns 1.
        int num3 = (int)rd_adr * 8;
        for (num = 0; num < rd_len; num++)
        {
            num2 = Module1.PCIL_CubReadWord(dev_hndl, (uint)num3, ptr);
            ptr += 1;
            num3 = num3 + 2;
        }
        return num2;
    }

    public override unsafe int wr_word(uint wr_adr, ushort val_in)
    {
        int num = Module1.PCIL_CubWriteWord(dev_hndl, wr_adr, val_in);
        return num;
    }

    private void free_res()
    {
    }

    /// <summary>
    /// The base is disposed in the finally block, so it happens even if free_res throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                this.free_res();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            // When not disposing, free_res is skipped and only the base's finalization path runs.
            base.Dispose(false);
        }
    }
}
