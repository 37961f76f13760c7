/*
 * Drives a CUB-43 PCI board through the Pci1cubCs library, carrying out each MKY_43_CTRL operation
 * as one or more 16-bit reads and writes at fixed board addresses. One static device handle is
 * opened by init_hndl from the board number stored by set_seq_id, and the register methods all use
 * it. close_hndl or clr_hndl sets it back to zero, which hndl_is_null reports. Setup runs through
 * init_reg, mail leaves through snd_mail and arrives through rd_mail_b0 and rd_mail_b1, and
 * per-station 64-bit values are built from four consecutive word reads. Library results are
 * returned unchanged, and chained steps treat a nonzero result as success.
 */
using System;

/* ピー・シー・アイ・ワン_43_コントロール（ = Cub-43 用 PCI1 自動レジスタアクセス） */
public class PCI1_43_CTRL : MKY_43_CTRL
{//{{
    /* 保護属性 */
    /* home_stnID のでボード番号(seqid) */
    private uint nfs_cunet_seq_id;

    /* DLLに渡すデバイスのハンドル */
    private static IntPtr dev_hndl;

/* コンストラクタ */
    public PCI1_43_CTRL()
        : base()
    {
        // Zero is the "no handle" value that hndl_is_null tests; the open-failure value checked in
        // init_hndl is -1, not zero.
        dev_hndl = new IntPtr();
        board_msg = "ASSIST-CU for CUB-43PCI1 Board ID = ";
    }


/* ハンドルの取得 */
    public override void init_hndl()
    {//{{
        // Opens the board chosen by set_seq_id, so that call must come first; without it board
        // number 0 is used.
        dev_hndl = Pci1cubCs.PCI1_CubOpenHandle((Int32)nfs_cunet_seq_id);
        // On the -1 failure value the message language follows gui_lang and Module1.exit is called
        // with 1; no failure code is returned to the caller.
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
        // Kept unsigned: for example -1 is stored as 0xFFFFFFFF and becomes -1 again in init_hndl.
        nfs_cunet_seq_id = (UInt32)board_id;
    }//}}


/* Cub-43 ボードのハードウェアの初期設定 */
/* SW8 が OFF 必須 */
    override public Int32 init_reg()
    {//{{
        Int32 ret;

        // The reset result is overwritten without a check, and the thread sleeps 100 ms before the
        // interrupt registers are cleared.
        ret = Pci1cubCs.PCI1_CubResetBoard(dev_hndl);
        System.Threading.Thread.Sleep(100);

        ret = set_int0sr(0xFFFF);       /* 割り込み要求（INT0）ステータス・クリア */
        ret = set_int1sr(0xFFFF);       /* 割り込み要求（INT1）ステータス・クリア */

        ret = clear_count_int0sr();     /* 割り込み要求（INT0）カウンタ・クリア */
        ret = clear_count_int1sr();     /* 割り込み要求（INT1）カウンタ・クリア */


        // Only the result of clear_count_int1sr reaches this test, because each earlier ret is
        // overwritten. From here each clear runs only if the previous one returned nonzero, and
        // the first zero skips the rest and is returned.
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

        // The cast keeps only the low 16 bits, so 0x10005 is written as 0x0005.
        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0352, (UInt16)NFS);

        return (ret);
    }//}}


/* ネットワークの開始 */
    override public Int32 strt_net()
    {//{{
        Int32 ret;

        // Writes 0x0100 to 0x0366, the word rd_sys_ctl reads back. Automatic transfer starts only
        // if that write returned nonzero; strt_gmm takes the same path with 0x8000.
        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0366, 0x0100);

        if ((ret != 0))
        {//{{
            ret = Pci1cubCs.PCI1_CubStartAutoTrans(dev_hndl, 0x0190);// ctl_inf.intrvl_tim
        }//}}

        return (ret);
    }//}}


/* ネットワークの停止 */
    override public Int32 stp_net()
    {//{{
        Int32 ret;

        // Clearing 0x0366 comes first, and a zero result skips the stop call and is returned.
        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0366, 0x0000);

        if ((ret != 0))
        {//{{
            ret = Pci1cubCs.PCI1_CubStopAutoTrans(dev_hndl);
        }//}}

        return (ret);
    }//}}


/* GMMの開始 */
    override public Int32 strt_gmm()
    {//{{
        Int32 ret;

        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0366, 0x8000);

        if ((ret != 0))
        {//{{
            ret = Pci1cubCs.PCI1_CubStartAutoTrans(dev_hndl, 0x0190);// ctl_inf.intrvl_tim
        }//}}

        return (ret);
    }//}}


/* ハンドルのクリア */
    override public Int32 clr_hndl()
    {//{{
        Int32 ret;

        // Zeroing after close makes hndl_is_null return 1; close_hndl does the same work.
        ret = Pci1cubCs.PCI1_CubCloseHandle(dev_hndl);
        dev_hndl = new IntPtr();

        return (ret);
    }//}}


/* 問い合わせコマンドの設定 */
    override public Int32 set_qcr(Byte SA)
    {//{{
        UInt16 set_val = 0x0000;
        Int32 ret;

        // The command word is the station number plus 0x0040; for SA 5 the value written to 0x0350
        // is 0x0045.
        set_val = (UInt16)(set_val + SA);
        set_val = (UInt16)(set_val + 0x0040);

        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0350, set_val);
        return (ret);
    }//}}


/* 受信メールバッファ０（mail_rx_buf_0）にデータ（メール）を格納 */
    override public Int32 set_mail_rx_b0(UInt16 set_data)
    {//{{
        Int32 ret;

        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0348, set_data);

        return (ret);
    }//}}

/* 受信メールバッファ１（mail_rx_buf_1）にデータ（メール）を格納 */
    override public Int32 set_mail_rx_b1(UInt16 set_data)
    {//{{
        Int32 ret;

        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x034A, set_data);

        return (ret);
    }//}}


/* 受信メールバッファ０（mail_rx_buf_0）内のメールを読み出す */
    override public unsafe Int32 rd_mail_b0(void* MAILBUFF)
    {//{{
        Int32 i;
        Int32 ret = 0;
        // Reads 128 words from 0x0400 to 0x04FE, so MAILBUFF must hold 256 bytes; only the last
        // read's result is returned.
        UInt16* t_buff = (UInt16*)MAILBUFF;

        /* 受信バッファ０の内容をユーザ領域へ読出す */
        i = 0;
        while (i < 128)
        {
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, (uint)(i * 2 + 0x0400), out *(t_buff + i));

            i++;
        }

        return (ret);
    }//}}

/* 受信メールバッファ１（mail_rx_buf_1）内のメールを読み出す */
    override public unsafe Int32 rd_mail_b1(void* MAILBUFF)
    {//{{
        Int32 i;
        Int32 ret = 0;
        // Same loop as rd_mail_b0, over 0x0500 to 0x05FE; MAILBUFF again needs 256 bytes.
        UInt16* t_buff = (UInt16*)MAILBUFF;

        /* 受信バッファ１の内容をユーザ領域へ読出す */
        i = 0;
        while (i < 128)
        {
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, (uint)(i * 2 + 0x0500), out *(t_buff + i));

            i++;
        }

        return (ret);
    }//}}


/* 送信メールバッファ（mail_tx_buf_0）にメールを転送する。 */
    override public unsafe Int32 wr_mail_b0(void* MAILBUFF, UInt16 WordLen)
    {//{{
        int i;
        // Starting at 1 means a WordLen of 0 writes nothing and returns 1.
        int ret = 1;

        unsafe
        {
            byte* o_buff;
            UInt16* t_buff;
            o_buff = (byte*)MAILBUFF;
            t_buff = (UInt16*)MAILBUFF;

            /* バッファへ書込み */
            i = 0;
            // Writes to the addresses rd_mail_b0 reads; WordLen 4 covers 0x0400, 0x0402, 0x0404
            // and 0x0406, and only the last write's result is returned.
            while (i < WordLen)
            {//{{
                ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, (uint)(i * 2 + 0x0400), *(t_buff + i));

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
                // Targets 0x0500 upward, the area rd_mail_b1 reads.
                ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, (uint)(i * 2 + 0x0500), *(t_buff + i));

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
        // MAILSIZE counts 4-word units: MAILSIZE 2 gives 8 words, or 16 bytes read from MAILBUFF.
        // The byte maximum of 255 gives 1020 words, which fits UInt16.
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
                // Mail data goes to 0x0200 upward, apart from the 0x0400 and 0x0500 areas; each
                // later step runs only if the step before returned nonzero.
                t_buff = (UInt16*)MAILBUFF;
                i = 0;
                while (i < WordLen)
                {//{{
                    ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, (uint)(i * 2 + 0x0200), *(t_buff + i));

                    i++;
                }//}}
            }//}}

            /* 送信バッファスタート */
            if (ret != 0)
            {//{{
                // 0x8000 goes to 0x0346 before the command word is written to the same address,
                // the same write rst_mail_error_code makes.
                ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0346, 0x8000);
            }//}}


            /* 送信コマンド設定 */
            if (ret != 0)
            {//{{
                // Destination fills the high byte, MAILSIZE the low byte, plus 0x4000; for DST 3
                // and MAILSIZE 2 the word is 0x0300 + 0x0002 + 0x4000 = 0x4302.
                OutData = 0x0000;
                /* 送信先	 */
                OutData = (UInt16)(OutData + (DST << 8));
                /* サイズ */
                OutData = (UInt16)(OutData + MAILSIZE);
                /* 送信可 */
                OutData = (UInt16)(OutData + 0x4000);

                ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0346, OutData);
            }//}}


            return (ret);
        }//}}
    }//}}


/* mail 送信エラー コードクリア */
    override public Int32 rst_mail_error_code()
    {//{{
        Int32 ret = 0x00;

        // Writes 0x003F to 0x0344; only if that returned nonzero does 0x0346 receive 0x8000.
        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0344, 0x003F);

        if (ret != 0)
        {
            /* 指定バッファの通信動作を開始させる */
            ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0346, 0x8000);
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

        // Each station owns 8 bytes from address 0. SA 3 reads 0x18, 0x1A, 0x1C and 0x1E, and SA
        // 255 ends at 0x7FE. The lowest address fills the first two bytes of *result, and only the
        // last read's result is returned.
        read_addr = SA * 8;
        lo_res = (UInt16*)result;

        /* 指定の局の 64bitのデータを読出す */
        i = 0;
        while (i < 4)
        {//{{
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, (uint)read_addr, out *(lo_res + i));
            i++;
            read_addr = read_addr + 2;
        }//}}
        return (ret);
    }//}}


/* 指定の局のGMM状態読出し */
    override public unsafe Int32 rd_mky44_sts(Byte SA, ulong* result)
    {//{{
        Int32 ret = 0x00;

        // Delegates to rd_prot, so it returns exactly what rd_prot reads for the same station.
        ret = rd_prot(SA, result);

        return (ret);
    }//}}


/* モニタ・フレームレセプション・レジスタの読出し */
    override public unsafe Int32 rd_mfr(ulong* MFR)
    {//{{
        unsafe
        {
            UInt16* temp;

            // Fills the four words of *MFR from 0x0310 through 0x0316 in address order; only the
            // last read's result is returned.
            temp = (UInt16*)MFR;

            Int32 ret;
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0310, out *temp);
            temp = temp + 1;
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0312, out *temp);
            temp = temp + 1;
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0314, out *temp);
            temp = temp + 1;
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0316, out *temp);

            return ((int)ret);
        }
    }//}}

/* ローカル・フレームレセプション・レジスタの読出し */
    override public unsafe Int32 rd_rfr(ulong* RFR)
    {//{{
        unsafe
        {
            UInt16* temp;

            // Same pattern as rd_mfr, over 0x0300 through 0x0306.
            temp = (UInt16*)RFR;

            Int32 ret;
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0300, out *temp);
            temp = temp + 1;
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0302, out *temp);
            temp = temp + 1;
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0304, out *temp);
            temp = temp + 1;
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0306, out *temp);

            return ((int)ret);
        }//}}
    }//}}


/* 指定の局のGMMのコピーの読出し */
    override public unsafe Int32 rd_prot(Byte SA, ulong* result)
    {//{{
        int ret = 0;
        int read_addr;
        UInt16* lo_res;

        // Same arithmetic as rd_glb_mem, SA times 8 with four words two bytes apart, so both
        // methods read the same addresses.
        read_addr = SA * 8;
        lo_res = (UInt16*)result;

        /* 指定の局の 64bitのデータを読出す */
        for (int i = 0; i < 4; i++)
        {//{{
            ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, (uint)read_addr, out *(lo_res + i));
            read_addr = read_addr + 2;
        }//}}
        return (ret);
    }//}}


/* 設定用制御コマンドレジスタへ書込み */
    override public Int32 wr_bsc_ctl(UInt16 result)
    {//{{
        Int32 ret = 0x00;

        // The word is written whole to 0x0356, where rd_bsc_ctl reads it back.
        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0356, result);

        return (ret);
    }//}}

/* 設定用制御コマンドレジスタからの読出し */
    override public unsafe Int32 rd_bsc_ctl(UInt16* result)
    {//{{
        int ret=0x00;

        ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0356, out *result);

        return (ret);
    }//}}

/* システム制御レジスタの読出し */
    override public unsafe Int32 rd_sys_ctl(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        // 0x0366 is the word that strt_net, stp_net and strt_gmm write.
        ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0366, out *result);
        return (ret);
    }//}}

/* システム状態レジスタの読出し */
    override public unsafe Int32 rd_sys_sts(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0364, out *result);

        return (ret);
    }//}}

/* システム状態レジスタのクリア */
    override public Int32 rst_sys_sts()
    {//{{
        Int32 ret = 0x00;

        // Writes 0x0F00 to 0x0364, the address rd_sys_sts reads.
        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0364, 0x0F00);

        return (ret);
    }//}}


/* 最終局IDレジスタからの読出し */
    override public unsafe Int32 rd_fnl_stn(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, 0x0354, out *result);

        return (ret);
    }//}}




/* HNDLがNULLかどうかチェックをする */
    override public Int32 hndl_is_null()
    {
        Int32 ret = 0x00;

        // Returns 1 only for a zero handle; the -1 a failed open returns is not treated as null.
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
        // The first element of each buffer is passed by reference, so the library writes the count
        // and IDs through them; board_id_list must have room for every board found.
        ret = Pci1cubCs.PCI1_CubSearchBoard(ref *board_count, ref *board_id_list);

        return (ret);
    }//}}

/* DLLの確認 */
    override public void chk_envi()
    {//{{
        // Stores the library version in the inherited dll_version field; no open handle is needed.
        dll_version = (Int32)Pci1cubCs.PCI1_CubGetVersion();
    }//}}


/* 最新のDLLエラーコードの取得 */
    override public uint get_lst_err()
    {//{{
        uint ret;

        ret = Pci1cubCs.PCI1_CubGetLastError();

        return (ret);
    }//}}


    /* 任意アドレスの通信メモリ・エリアの読出し */
    override public unsafe Int32 rd_word(UInt32 addr, UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = Pci1cubCs.PCI1_CubReadWord(dev_hndl, addr, out *result);

        return (ret);
    }//}}

/* 割込み条件設定レジスタ（INT0CR）への書込み */
    override public Int32 set_int0cr(UInt32 set_val)
    {//{{
        Int32 ret = 0x00;

        // Only the low 16 bits of set_val are written, so 0x12345 becomes 0x2345.
        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x0358, (UInt16)set_val);

        return (ret);
    }//}}


/* 割込み条件設定レジスタ（INT1CR）への書込み */
    override public Int32 set_it0cr(UInt32 set_val)
    {//{{
        Int32 ret = 0x00;

        // Writes to 0x035C, not the 0x0358 used by set_int0cr.
        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, 0x035C, (UInt16)set_val);

        return (ret);
    }//}}

/* 割込み要求（INT0）カウンタ・クリア */
    override public Int32 clear_count_int0sr()
    {//{{
        Int32 ret = 0x00;

        ret = Pci1cubCs.PCI1_CubClearInterrupt0Count(dev_hndl);

        return (ret);
    }//}}

/* 割込み要求（INT1）カウンタ・クリア */
    override public Int32 clear_count_int1sr()
    {//{{
        Int32 ret = 0x00;

        ret = Pci1cubCs.PCI1_CubClearInterrupt1Count(dev_hndl);

        return (ret);
    }//}}

/* 割込み要求（INT0）カウンタ情報の取得 */
    override public unsafe Int32 get_count_int0sr(byte* result)
    {//{{
        Int32 ret = 0x00;

        // The byte pointer is reinterpreted as an int pointer, so result must point to at least 4
        // writable bytes.
        ret = Pci1cubCs.PCI1_CubGetInterrupt0Count(dev_hndl, out *(int*)result);

        return (ret);
    }//}}

/* 割込み要求（INT1）カウンタ情報の取得 */
    override public unsafe Int32 get_count_int1sr(byte* result)
    {//{{
        Int32 ret = 0x00;

        ret = Pci1cubCs.PCI1_CubGetInterrupt1Count(dev_hndl, out *(int*)result);

        return (ret);
    }//}}

/* 割込み要求（INT0）ステータス・クリア */
    override public Int32 set_int0sr(UInt32 set_val)
    {//{{
        Int32 ret = 0x00;

        // set_val is cut to 16 bits; init_reg passes 0xFFFF, with every bit set.
        ret = Pci1cubCs.PCI1_CubClearInterrupt0StatusInfo(dev_hndl, (UInt16)set_val);

        return (ret);
    }//}}

/* 割込み要求（INT0）ステータス情報の取得 */
    override public unsafe Int32 get_int0sr(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = Pci1cubCs.PCI1_CubGetInterrupt0StatusInfo(dev_hndl, out *result);

        return (ret);
    }//}}

/* 割込み要求（INT1）ステータス・クリア */
    override public Int32 set_int1sr(UInt32 set_val)
    {//{{
        Int32 ret = 0x00;

        ret = Pci1cubCs.PCI1_CubClearInterrupt1StatusInfo(dev_hndl, (UInt16)set_val);

        return (ret);
    }//}}

/* 割込み要求（INT1）ステータス情報の取得 */
    override public unsafe Int32 get_int1sr(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        ret = Pci1cubCs.PCI1_CubGetInterrupt1StatusInfo(dev_hndl, out *result);

        return (ret);
    }//}}

/* 割込み要求（INT0）ステータス情報の取得 */
    override public unsafe Int32 rd_int0sr(UInt16* result)
    {//{{
        Int32 ret = 0x00;

        // Same library call as get_int0sr, so both return the same status word.
        ret = Pci1cubCs.PCI1_CubGetInterrupt0StatusInfo(dev_hndl, out *result);

        return (ret);
    }//}}


/* ハンドルのクリア */
    override public Int32 close_hndl()
    {//{{
        Int32 ret;

        ret = Pci1cubCs.PCI1_CubCloseHandle(dev_hndl);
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


            // rd_len and the word buffer go straight to the library, and its result is returned as
            // is.
            i = Pci1cubCs.PCI1_CubReadData(dev_hndl, rd_adr, rd_len, data_in);
            ret = i;
        }//}}

        return (ret);
    }//}}


/* 任意アドレスの通信メモリ・エリアの書込み */
    override public Int32 wr_word(UInt32 wr_adr, UInt16 val_in)
    {//{{
        Int32 ret = 0x00;

        // No address check is made, so any wr_adr is written directly, including the registers the
        // other methods use.
        ret = Pci1cubCs.PCI1_CubWriteWord(dev_hndl, wr_adr, val_in);

        return (ret);
    }//}}
}//}}
