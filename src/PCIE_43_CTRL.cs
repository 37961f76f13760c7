/*
 * Drives a CUB-43 PCI Express board through the PcicubCs library, mapping each MKY_43_CTRL
 * operation to fixed-address 16-bit reads and writes, like the PCI1 controller. A static device
 * handle, opened by init_hndl using the number from set_seq_id, serves all register methods.
 * close_hndl and clr_hndl zero it for hndl_is_null to detect. init_reg resets and clears the
 * board, snd_mail stages and sends mail, and rd_mail_b0 and rd_mail_b1 read received mail.
 * board_chk runs PCIE_chk before searching, and nonzero library results count as success wherever
 * steps are chained.
 */
using System;

/* ピーシーアイイー＿43＿コントロール（ = Cub-43 用 PCIE 自動レジスタアクセス） */
public class PCIE_43_CTRL : MKY_43_CTRL
{//{{
    /* 保護属性 */
    /* home_stnID のでボード番号(seqid) */
    private uint nfs_cunet_seq_id;

    /* DLLに渡すデバイスのハンドル */
    private static IntPtr dev_hndl;

/* コンストラクタ */
    public PCIE_43_CTRL()
        : base()
    {
        // hndl_is_null treats this zero value as "no handle", whereas init_hndl detects open
        // failure as -1.
        dev_hndl = new IntPtr();
        board_msg = "ASSIST-CU for CUB-43PCIEXP Board ID = ";
    }


/* ハンドルの取得 */
    public override void init_hndl()
    {//{{
        // Uses the number stored by set_seq_id, which must therefore be called earlier; otherwise
        // board 0 is opened.
        dev_hndl = PcicubCs.PCIE_CubOpenHandle((Int32)nfs_cunet_seq_id);
        // On -1, a message in the gui_lang language is shown and Module1.exit is called with 1, so
        // the caller never sees a failure code.
        if (dev_hndl == new IntPtr(-1))
        {//{{
            if (Module1.is_japanese(gui_lang) != 0)
            {//{{
                System.Windows.Forms.MessageBox.Show("CU Board を接続できません。");
            }//}}
            else
            {//{{
                System.Windows.Forms.MessageBox.Show("Cannot to connect CU Board");
            }//}}
            Module1.exit(1);
        }//}}
    }//}}

/* seqidの設定 */
    public override void set_seq_id(Int32 board_id)
    {//{{
        // A negative board_id such as -1 is held as 0xFFFFFFFF and restored to -1 when init_hndl
        // casts it.
        nfs_cunet_seq_id = (UInt32)board_id;
    }//}}


/* Cub-43 ボードのハードウェアの初期設定 */
/* SW8 が OFF 必須 */
    override public Int32 init_reg()
    {//{{
        Int32 ret;

        // The reset's result is discarded, and the 100 ms sleep comes before any interrupt
        // register is cleared.
        ret = PcicubCs.PCIE_CubResetBoard(dev_hndl);
        System.Threading.Thread.Sleep(100);

        ret = set_int0sr(0xFFFF);       /* 割り込み要求（INT0）ステータス・クリア */
        ret = set_int1sr(0xFFFF);       /* 割り込み要求（INT1）ステータス・クリア */

        ret = clear_count_int0sr();     /* 割り込み要求（INT0）カウンタ・クリア */
        ret = clear_count_int1sr();     /* 割り込み要求（INT1）カウンタ・クリア */


        // Each preceding ret is overwritten, so only clear_count_int1sr's result is tested here.
        // The later clears form a chain that stops at the first zero result and returns it.
        if (ret != 0)
        {//{{
            /* Global Memory の正常状態をクリアする */
            ret = GM_clr();
        }//}

        if (ret != 0)
        {
            /* メール送信正常状態をクリアする */
            ret = mail_send_clr();
        }//}

        if (ret != 0)
        {
            /* 受信メール０の正常受信状態をクリアする */
            ret = mail_rcv0_clr();
        }//}

        if (ret != 0)
        {
            /* 受信メール１の正常受信状態をクリアする */
            ret = mail_rcv1_clr();
        }//}

        return (ret);
    }//}}


/* 最終局IDの設定 */
    override public Int32 set_final_statn(UInt32 NFS)
    {//{{
        Int32 ret;

        // Casting to UInt16 drops the upper bits: NFS 0x10005 writes 0x0005.
        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0352, (UInt16)NFS);

        return (ret);
    }//}}


/* ネットワークの開始 */
    override public Int32 strt_net()
    {//{{
        Int32 ret;

        // 0x0100 goes to 0x0366, which rd_sys_ctl reads; automatic transfer starts only after a
        // nonzero write result, and strt_gmm does the same with 0x8000.
        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0366, 0x0100);

        if ((ret != 0))
        {//{{
            ret = PcicubCs.PCIE_CubStartAutoTrans(dev_hndl, 0x0190);// ctl_inf.intrvl_tim
        }//}}

        return (ret);
    }//}}


/* ネットワークの停止 */
    override public Int32 stp_net()
    {//{{
        Int32 ret;

        // The 0x0366 write runs first; if it returns zero, PCIE_CubStopAutoTrans is not called.
        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0366, 0x0000);

        if ((ret != 0))
        {//{{
            ret = PcicubCs.PCIE_CubStopAutoTrans(dev_hndl);
        }//}}

        return (ret);
    }//}}


/* GMMの開始 */
    override public Int32 strt_gmm()
    {//{{
        Int32 ret;

        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0366, 0x8000);

        if ((ret != 0))
        {//{{
            ret = PcicubCs.PCIE_CubStartAutoTrans(dev_hndl, 0x0190);// ctl_inf.intrvl_tim
        }//}}


        return (ret);
    }//}}


/* ハンドルのクリア */
    override public Int32 clr_hndl()
    {//{{
        Int32 ret;

        // Leaves the handle at zero so hndl_is_null reports 1; close_hndl is the same.
        ret = PcicubCs.PCIE_CubCloseHandle(dev_hndl);
        dev_hndl = new IntPtr();

        return (ret);
    }//}}


/* 問い合わせコマンドの設定 */
    override public Int32 set_qcr(Byte SA)
    {//{{
        UInt16 set_val = 0x0000;
        Int32 ret;

        // Adds 0x0040 to the station number: SA 5 gives 0x0045 at 0x0350.
        set_val = (UInt16)(set_val + SA);
        set_val = (UInt16)(set_val + 0x0040);

        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0350, set_val);
        return (ret);
    }//}}


/* 受信メールバッファ０（mail_rx_buf_0）にデータ（メール）を格納 */
    override public Int32 set_mail_rx_b0(UInt16 set_data)
    {//{{
        Int32 ret;

        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0348, set_data);

        return (ret);
    }//}}

/* 受信メールバッファ１（mail_rx_buf_1）にデータ（メール）を格納 */
    override public Int32 set_mail_rx_b1(UInt16 set_data)
    {//{{
        Int32 ret;

        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x034A, set_data);

        return (ret);
    }//}}


/* 受信メールバッファ０（mail_rx_buf_0）内のメールを読み出す */
    override public unsafe Int32 rd_mail_b0(void* MAILBUFF)
    {//{{
        Int32 i;
        Int32 ret = 0;
        // 128 words from 0x0400 to 0x04FE are copied, so MAILBUFF needs 256 bytes, and the
        // returned value is only the last read's.
        UInt16* t_buff = (UInt16*)MAILBUFF;

        /* 受信バッファ０の内容をユーザ領域へ読出す */
        i = 0;
        while (i < 128)
        {
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, (uint)(i * 2 + 0x0400), out *(t_buff + i));

            i++;
        }

        return (ret);
    }//}}

/* 受信メールバッファ１（mail_rx_buf_1）内のメールを読み出す */
    override public unsafe Int32 rd_mail_b1(void* MAILBUFF)
    {//{{
        Int32 i;
        Int32 ret = 0;
        // Identical loop starting at 0x0500 and ending at 0x05FE; 256 bytes are needed.
        UInt16* t_buff = (UInt16*)MAILBUFF;

        /* 受信バッファ１の内容をユーザ領域へ読出す */
        i = 0;
        while (i < 128)
        {
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, (uint)(i * 2 + 0x0500), out *(t_buff + i));

            i++;
        }

        return (ret);
    }//}}


/* 送信メールバッファ（mail_tx_buf_0）にメールを転送する。 */
    override public unsafe Int32 wr_mail_b0(void* MAILBUFF, UInt16 WordLen)
    {//{{
        int i;
        // Initial 1 is what a zero WordLen returns, since the loop never runs.
        int ret = 1;

        unsafe
        {
            byte* o_buff;
            UInt16* t_buff;
            o_buff = (byte*)MAILBUFF;
            t_buff = (UInt16*)MAILBUFF;

            /* バッファへ書込み */
            i = 0;
            // Fills the area rd_mail_b0 reads: WordLen 3 writes 0x0400, 0x0402 and 0x0404. The
            // result is the last write's.
            while (i < WordLen)
            {//{{
                ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, (uint)(i * 2 + 0x0400), *(t_buff + i));

                i++;
            }//}}
        }

        return (ret);
    }//}}

/* 送信メールバッファ（mail_tx_buf_1）にメールを転送する。 */
    override public unsafe Int32 wr_mail_b1(void* MAILBUFF, UInt16 WordLen)
    {//{{
        int i;
        int ret = 1;

        unsafe
        {
            byte* o_buff;
            UInt16* t_buff;
            o_buff = (byte*)MAILBUFF;
            t_buff = (UInt16*)MAILBUFF;

            /* バッファへ書込み */
            i = 0;
            while (i < WordLen)
            {//{{
                // Writes from 0x0500 upward, where rd_mail_b1 reads.
                ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, (uint)(i * 2 + 0x0500), *(t_buff + i));

                i++;
            }//}}
        }

        return (ret);
    }//}}


/* メールを送信する */
    override public unsafe Int32 snd_mail(void* MAILBUFF, Byte MAILSIZE, Byte DST)
    {//{{
        UInt16 OutData;
        int i;
        int ret;
        // Each MAILSIZE unit is 4 words, so MAILSIZE 3 sends 12 words, or 24 bytes from MAILBUFF.
        // MAILSIZE 255 gives 1020, within UInt16.
        UInt16 WordLen = (UInt16)(MAILSIZE * 4);

        unsafe
        {
            byte* o_buff;
            UInt16* t_buff;
            o_buff = (byte*)MAILBUFF;


            /* 送信バッファクリア */
            ret = mail_send_clr();

            /* メール送信用バッファ(mail_tx_buf_0)にデータ格納 */
            if (ret != 0)
            {//{{
                // Mail data is staged at 0x0200 upward, and every following step requires the
                // previous result to be nonzero.
                t_buff = (UInt16*)MAILBUFF;
                i = 0;
                while (i < WordLen)
                {//{{
                    ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, (uint)(i * 2 + 0x0200), *(t_buff + i));

                    i++;
                }//}}
            }//}}

            /* 送信バッファスタート */
            if (ret != 0)
            {//{{
                // Writing 0x8000 to 0x0346 precedes the command word at the same address, as in
                // rst_mail_error_code.
                ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0346, 0x8000);
            }//}}


            /* 送信コマンド設定 */
            if (ret != 0)
            {//{{
                // High byte is DST, low byte is MAILSIZE, plus 0x4000: DST 1 with MAILSIZE 4 gives
                // 0x0100 + 0x0004 + 0x4000 = 0x4104.
                OutData = 0x0000;
                /* 送信先	 */
                OutData = (UInt16)(OutData + (DST << 8));
                /* サイズ */
                OutData = (UInt16)(OutData + MAILSIZE);
                /* 送信可 */
                OutData = (UInt16)(OutData + 0x4000);

                ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0346, OutData);
            }//}}


            return (ret);
        }//}}
    }//}}


/* mail 送信エラー コードクリア */
    override public Int32 rst_mail_error_code()
    {//{{
        Int32 ret = 0x00;

        // 0x003F goes to 0x0344 first; 0x0346 receives 0x8000 only when that write returned
        // nonzero.
        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0344, 0x003F);

        if (ret != 0)
        {
            /* 指定バッファの通信動作を開始させる */
            ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0346, 0x8000);
        }//}}

        return (ret);
    }//}}


    /* 指定の局のglobal memory の読出し */
    override public unsafe Int32 rd_glb_mem(Byte SA, ulong* result)
    {//{{
        int i;
        Int32 ret = 0x00;
        int read_addr;
        UInt16* lo_res;

        // Stations sit 8 bytes apart from address 0: SA 2 reads 0x10 to 0x16, and SA 255 reaches
        // 0x7FE. The lowest word lands first in *result, and the last read's result is returned.
        read_addr = SA * 8;
        lo_res = (UInt16*)result;

        /* 指定の局の 64bitのデータを読出す */
        i = 0;
        while (i < 4)
        {//{{
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, (uint)read_addr, out *(lo_res + i));
            i++;
            read_addr = read_addr + 2;
        }//}}
        return (ret);
    }//}}


/* 指定の局のGMM状態読出し */
    override public unsafe Int32 rd_mky44_sts(Byte SA, ulong* result)
    {//{{
        Int32 ret = 0x00;

        // Calls rd_prot, so the same station yields the same data from both methods.
        ret = rd_prot(SA, result);

        return (ret);
    }//}}


/* モニタ・フレームレセプション・レジスタの読出し */
    override public unsafe Int32 rd_mfr(ulong* MFR)
    {//{{
        unsafe
        {
            UInt16* temp;

            // Reads 0x0310 to 0x0316 into the four words of *MFR in order, returning only the
            // final read's result.
            temp = (UInt16*)MFR;

            Int32 ret;
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0310, out *temp);
            temp = temp + 1;
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0312, out *temp);
            temp = temp + 1;
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0314, out *temp);
            temp = temp + 1;
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0316, out *temp);

            return ((int)ret);
        }
    }//}}

/* ローカル・フレームレセプション・レジスタの読出し */
    override public unsafe Int32 rd_rfr(ulong* RFR)
    {//{{
        unsafe
        {
            UInt16* temp;

            // Same as rd_mfr but over 0x0300 to 0x0306.
            temp = (UInt16*)RFR;

            Int32 ret;
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0300, out *temp);
            temp = temp + 1;
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0302, out *temp);
            temp = temp + 1;
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0304, out *temp);
            temp = temp + 1;
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0306, out *temp);

            return ((int)ret);
        }//}}
    }//}}


/* 指定の局のGMMのコピーの読出し */
    override public unsafe Int32 rd_prot(Byte SA, ulong* result)
    {//{{
        int ret = 0;
        int read_addr;
        UInt16* lo_res;

        // SA times 8 and four words two bytes apart, the same addresses rd_glb_mem reads.
        read_addr = SA * 8;
        lo_res = (UInt16*)result;

        /* 指定の局の 64bitのデータを読出す */
        for (int i = 0; i < 4; i++)
        {//{{
            ret = PcicubCs.PCIE_CubReadWord(dev_hndl, (uint)read_addr, out *(lo_res + i));
            read_addr = read_addr + 2;
        }//}}
        return (ret);
    }//}}


/* 設定用制御コマンドレジスタへ書込み */
    override public Int32 wr_bsc_ctl(UInt16 result)
    {//{{
        Int32 ret = 0x00;

        // rd_bsc_ctl reads this same address, 0x0356.
        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0356, result);

        return (ret);
    }//}}

/* 設定用制御コマンドレジスタからの読出し */
    override public unsafe Int32 rd_bsc_ctl(UInt16* result)
    {//{{
        int ret = 0x00;

        ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0356, out *result);

        return (ret);
    }//}}

/* システム制御レジスタの読出し */
    override public unsafe Int32 rd_sys_ctl(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        // This is the 0x0366 word written by strt_net, stp_net and strt_gmm.
        ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0366, out *result);
        return (ret);
    }//}}

/* システム状態レジスタの読出し */
    override public unsafe Int32 rd_sys_sts(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0364, out *result);

        return (ret);
    }//}}

/* システム状態レジスタのクリア */
    override public Int32 rst_sys_sts()
    {//{{
        Int32 ret = 0x00;

        // 0x0F00 is written to 0x0364, the word rd_sys_sts returns.
        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0364, 0x0F00);

        return (ret);
    }//}}


/* 最終局IDレジスタからの読出し */
    override public unsafe Int32 rd_fnl_stn(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = PcicubCs.PCIE_CubReadWord(dev_hndl, 0x0354, out *result);

        return (ret);
    }//}}




/* HNDLがNULLかどうかチェックをする */
    override public Int32 hndl_is_null()
    {
        Int32 ret = 0x00;

        // Only a zero handle counts as null; a -1 left by a failed open does not.
        if (new IntPtr().Equals(dev_hndl))
        {//{{
            ret = 1;
        }//}}
        return (ret);
    }

/* ボード情報の取得 */
    override public unsafe Int32 board_chk(byte* board_count, byte* board_id_list)
    {//{{
        Int32 ret;
        // When PCIE_chk returns zero, the search is skipped, *board_count is set to 0 and 0 is
        // returned. Otherwise the library fills the count and the ID list, which must have room
        // for every board.
        ret = PcicubCs.PCIE_chk();
        if (ret != 0)
        {
            ret = PcicubCs.PCIE_CubSearchBoard(ref *board_count, ref *board_id_list);
        }//}}
        else
        {
            *board_count = 0;
        }
        return (ret);
    }//}}

/* DLLの確認 */
    override public void chk_envi()
    {//{{
        // Saves the library version in the inherited dll_version; no handle is used.
        dll_version = (Int32)PcicubCs.PCIE_CubGetVersion();
    }//}}


/* 最新のDLLエラーコードの取得 */
    override public uint get_lst_err()
    {//{{
        uint ret;

        ret = PcicubCs.PCIE_CubGetLastError();

        return (ret);
    }//}}


    /* 任意アドレスの通信メモリ・エリアの読出し */
    override public unsafe Int32 rd_word(UInt32 addr, UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = PcicubCs.PCIE_CubReadWord(dev_hndl, addr, out *result);

        return (ret);
    }//}}

/* 割込み条件設定レジスタ（INT0CR）への書込み */
    override public Int32 set_int0cr(UInt32 set_val)
    {//{{
        Int32 ret = 0x00;

        // set_val is truncated to 16 bits, so 0x20010 writes 0x0010.
        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x0358, (UInt16)set_val);

        return (ret);
    }//}}


/* 割込み条件設定レジスタ（INT1CR）への書込み */
    override public Int32 set_it0cr(UInt32 set_val)
    {//{{
        Int32 ret = 0x00;

        // Targets 0x035C, not the 0x0358 written by set_int0cr.
        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, 0x035C, (UInt16)set_val);

        return (ret);
    }//}}

/* 割込み要求（INT0）カウンタ・クリア */
    override public Int32 clear_count_int0sr()
    {//{{
        Int32 ret = 0x00;

        ret = PcicubCs.PCIE_CubClearInterrupt0Count(dev_hndl);

        return (ret);
    }//}}

/* 割込み要求（INT1）カウンタ・クリア */
    override public Int32 clear_count_int1sr()
    {//{{
        Int32 ret = 0x00;

        ret = PcicubCs.PCIE_CubClearInterrupt1Count(dev_hndl);

        return (ret);
    }//}}

/* 割込み要求（INT0）カウンタ情報の取得 */
    override public unsafe Int32 get_count_int0sr(byte* result)
    {//{{
        Int32 ret = 0x00;

        // result is read as an int pointer, so the caller must supply at least 4 bytes.
        ret = PcicubCs.PCIE_CubGetInterrupt0Count(dev_hndl, out *(int*)result);

        return (ret);
    }//}}

/* 割込み要求（INT1）カウンタ情報の取得 */
    override public unsafe Int32 get_count_int1sr(byte* result)
    {//{{
        Int32 ret = 0x00;

        ret = PcicubCs.PCIE_CubGetInterrupt1Count(dev_hndl, out *(int*)result);

        return (ret);
    }//}}

/* 割込み要求（INT0）ステータス・クリア */
    override public Int32 set_int0sr(UInt32 set_val)
    {//{{
        Int32 ret = 0x00;

        // Only the low 16 bits are passed; init_reg uses 0xFFFF.
        ret = PcicubCs.PCIE_CubClearInterrupt0StatusInfo(dev_hndl, (UInt16)set_val);

        return (ret);
    }//}}

/* 割込み要求（INT0）ステータス情報の取得 */
    override public unsafe Int32 get_int0sr(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = PcicubCs.PCIE_CubGetInterrupt0StatusInfo(dev_hndl, out *result);

        return (ret);
    }//}}

/* 割込み要求（INT1）ステータス・クリア */
    override public Int32 set_int1sr(UInt32 set_val)
    {//{{
        Int32 ret = 0x00;

        ret = PcicubCs.PCIE_CubClearInterrupt1StatusInfo(dev_hndl, (UInt16)set_val);

        return (ret);
    }//}}

/* 割込み要求（INT1）ステータス情報の取得 */
    override public unsafe Int32 get_int1sr(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = PcicubCs.PCIE_CubGetInterrupt1StatusInfo(dev_hndl, out *result);

        return (ret);
    }//}}

/* 割込み要求（INT0）ステータス情報の取得 */
    override public unsafe Int32 rd_int0sr(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        // Makes the same call as get_int0sr, so both give the same value.
        ret = PcicubCs.PCIE_CubGetInterrupt0StatusInfo(dev_hndl, out *result);

        return (ret);
    }//}}


/* ハンドルのクリア */
    override public Int32 close_hndl()
    {//{{
        Int32 ret;

        ret = PcicubCs.PCIE_CubCloseHandle(dev_hndl);
        // Resetting to zero after closing lets hndl_is_null return 1.
        dev_hndl = new IntPtr();

        return (ret);
    }//}}


/* メモリ情報の取得*/
    override public unsafe Int32 rd_data(UInt16 rd_adr, UInt16 rd_len, void* val_in)
    {//{{
        int ret, i;
        unsafe
        {
            UInt16* data_in;

            data_in = (UInt16*)val_in;


            // Passes rd_len and the word buffer through and returns the library result unchanged.
            i = PcicubCs.PCIE_CubReadData(dev_hndl, rd_adr, rd_len, data_in);
            ret = i;
        }//}}

        return (ret);
    }//}}


/* 任意アドレスの通信メモリ・エリアの書込み */
    override public Int32 wr_word(UInt32 wr_adr, UInt16 val_in)
    {//{{
        Int32 ret = 0x00;

        // wr_adr is not checked, so any address is written directly, registers included.
        ret = PcicubCs.PCIE_CubWriteWord(dev_hndl, wr_adr, val_in);

        return (ret);
    }//}}
}//}}
