/*
 * Drives a board through the Module1 NFS_Cub calls by reading and writing 16-bit registers at
 * fixed byte addresses over one native handle. init_hndl must run first to open that handle, and
 * clr_hndl or close_hndl releases it. The handle is static, so every instance shares it and
 * opening or closing through one affects all. Most write chains treat a nonzero return from a
 * Module1 call as success: each later step runs only while the previous result is nonzero, and the
 * last result is returned. Mail is staged in word windows at 512, 1024 and 1280, and control words
 * are written at 836 through 870.
 */
using System;
using System.Runtime.InteropServices;
public class NFS_43_CTRL : MKY_43_CTRL {
    /// <summary>
    /// Shared by all instances; zero means no open handle, which hndl_is_null checks.
    /// </summary>
    private static unsafe void* dev_hndl;
public unsafe NFS_43_CTRL() {
    bool constructed = false;
    // If the body throws before constructed is set, the finally block disposes the base before the
    // exception leaves the constructor.
    try {
     dev_hndl = (void*) 0 ;
board_msg = "ASSIST-CU for CUB-43USB-NFS Board ID = ";
constructed = true;
}
finally {
if (!constructed)
 {
base.Dispose(true);
}
}
}
public override unsafe void init_hndl () {
 // cunet_seq_id must already be set, normally through set_seq_id, since it picks the board to
 // open.
 dev_hndl = (void*) Module1.NFS_CubOpenHandle ((int) cunet_seq_id );
// Only -1 counts as a failed open; any other value, zero included, is kept as the handle.
if (((IntPtr) dev_hndl) != (IntPtr) (-1) ) {
 ;
 }
 else {
// On failure, a message is shown in the GUI language and the process ends with exit code 1, so
// callers never receive a bad handle.
if (Module1.is_japanese (MKY_43_CTRL.gui_lang ) != 0) {
    System.Windows.Forms.MessageBox.Show ("CU Board を接続できません。");
} else {
    System.Windows.Forms.MessageBox.Show ("Cannot to connect CU Board");
}
Module1.exit (1);
}
}
public override void set_seq_id (int board_id) {
cunet_seq_id = (uint) board_id ;
}
public override unsafe int init_reg () {
 // Writes 0x8000 to word 870, sets 854, clears 870 and then sets or clears the remaining control
 // and window words, and calls GM_clr. Each write overwrites result, so only the final write to
 // 826 decides whether the mail clears run. The return values of set_int0sr and set_int1sr are not
 // checked.
 int result = Module1.NFS_CubWriteWord (dev_hndl , 870 , 0x8000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 854 , 0x01c0 ); result = Module1.NFS_CubWriteWord (dev_hndl , 870 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 868 , 0xffff ); result = Module1.NFS_CubWriteWord (dev_hndl , 836 , 0xffff ); result = Module1.NFS_CubWriteWord (dev_hndl , 840 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 842 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 848 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 838 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 856 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 860 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 864 , 0xffff ); result = Module1.NFS_CubWriteWord (dev_hndl , 858 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 862 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 866 , 0xffff ); result = Module1.NFS_CubWriteWord (dev_hndl , 824 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 826 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 828 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 830 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 800 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 802 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 804 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 806 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 808 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 810 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 812 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 814 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 816 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 846 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 844 , 0x0101 ); result = Module1.NFS_CubWriteWord (dev_hndl , 880 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 882 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 884 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 886 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 888 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 890 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 892 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 894 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 896 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 898 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 900 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 902 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 904 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 906 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 908 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 910 , 0x0000 ); result = GM_clr (); result = Module1.NFS_CubWriteWord (dev_hndl , 824 , 0x0000 ); result = Module1.NFS_CubWriteWord (dev_hndl , 826 , 0x0000 ); set_int0sr (0xffff ); set_int1sr (0xffff ); if (result != 0)
 {
result = mail_send_clr (); }
// Each mail clear runs only if the one before it returned nonzero, and the first failure is what
// gets returned.
if (result != 0)
 {
result = mail_rcv0_clr (); }
if (result != 0)
 {
result = mail_rcv1_clr (); }
return result ;
}
/// <summary>
/// Keeps only the low 16 bits of NFS: for example, 0x10005 is written as 0x0005.
/// </summary>
public override unsafe int set_final_statn (uint NFS) {
return Module1.NFS_CubWriteWord (dev_hndl , 850 , (UInt16) NFS );
}
public override unsafe int strt_net () {
 // Auto transfer starts only if the write of 0x0100 to word 870 returned nonzero. strt_gmm follows
 // the same pattern with 0x8000.
 int result = Module1.NFS_CubWriteWord (dev_hndl , 870 , 0x0100 ); if (result != 0)
 {
result = Module1.NFS_CubStartAutoTrans (dev_hndl , 400 ); }
return result ;
}
public override unsafe int stp_net () {
 // Auto transfer stops only if clearing word 870 returned nonzero.
 int result = Module1.NFS_CubWriteWord (dev_hndl , 870 , 0x0000 ); if (result != 0)
 {
result = Module1.NFS_CubStopAutoTrans (dev_hndl ); }
return result ;
}
public override unsafe int strt_gmm () {
 int result = Module1.NFS_CubWriteWord (dev_hndl , 870 , 0x8000 ); if (result != 0)
 {
result = Module1.NFS_CubStartAutoTrans (dev_hndl , 400 ); }
return result ;
}
public override unsafe int clr_hndl () {
// Nulls the shared handle after closing it, even if the close failed, so hndl_is_null reports 1
// afterwards.
int result = Module1.NFS_CubCloseHandle (dev_hndl );
dev_hndl = (void*) 0 ;
return result ;
}
public override unsafe int set_qcr (Byte SA) {
 UInt16 qcr_set = 0 ;
// The low byte is SA and bit 6 is set: for example, SA = 5 gives 0x45. An SA of 255 gives 0x13F,
// which still fits in 16 bits.
qcr_set += SA ;
qcr_set += 0x40 ;
return Module1.NFS_CubWriteWord (dev_hndl , 848 , qcr_set );
}
public override unsafe int set_mail_rx_b0 (UInt16 set_data) {
return Module1.NFS_CubWriteWord (dev_hndl , 840 , set_data );
}
public override unsafe int set_mail_rx_b1 (UInt16 set_data) {
return Module1.NFS_CubWriteWord (dev_hndl , 842 , set_data );
}
public override unsafe int rd_mail_b0 (void* MAILBUFF) {
 // The buffer must hold 128 words (256 bytes). Word i is read from byte address 1024 + 2i, which
 // covers 1024 to 1278. Only the result of the last read is returned.
 int result = 0;
 UInt16* pTemp_Mbuf = (UInt16*) MAILBUFF;
for (int i = 0 ; i < 128 ; i++ ) {
result = Module1.NFS_CubReadWord (dev_hndl , (UInt32) ((i << 1) + 1024) , pTemp_Mbuf );
pTemp_Mbuf = (UInt16*) ((byte*) pTemp_Mbuf + 2);
}
return result ;
}
public override unsafe int rd_mail_b1 (void* MAILBUFF) {
 // Same layout as rd_mail_b0, but the window starts at 1280, so it covers addresses 1280 to 1534.
 int result = 0;
 UInt16* pTemp_Mbuf = (UInt16*) MAILBUFF;
for (int i = 0 ; i < 128 ; i++ ) {
result = Module1.NFS_CubReadWord (dev_hndl , (UInt32) ((i << 1) + 1280) , pTemp_Mbuf );
pTemp_Mbuf = (UInt16*) ((byte*) pTemp_Mbuf + 2);
}
return result ;
}
public override unsafe int wr_mail_b0 (void* MAILBUFF , UInt16 WordLen) {
 // With WordLen 0, nothing is written and 1 is returned. Otherwise word i goes to 1024 + 2i, and
 // only the result of the last write is returned.
 int result = 1;
 UInt16* pMBuff_W = (UInt16*) MAILBUFF;
for (int i = 0 ; i < WordLen ; i++ ) {
result = Module1.NFS_CubWriteWord (dev_hndl , (UInt32) ((i << 1) + 1024) , pMBuff_W [i] );
}
return result ;
}
public override unsafe int wr_mail_b1 (void* MAILBUFF , UInt16 WordLen) {
 // Same as wr_mail_b0, but the window starts at 1280.
 int result = 1;
 UInt16* pMBuff_W = (UInt16*) MAILBUFF;
for (int i = 0 ; i < WordLen ; i++ ) {
result = Module1.NFS_CubWriteWord (dev_hndl , (UInt32) ((i << 1) + 1280) , pMBuff_W [i] );
}
return result ;
}
public override unsafe int snd_mail (void* MAILBUFF , Byte MAILSIZE , Byte DST) {
 UInt16 SendData;
 int result;
 UInt16* pbuff;
 // MAILSIZE counts units of four words: for example, MAILSIZE = 3 copies 12 words to addresses 512
 // through 534, so the buffer must hold MAILSIZE × 8 bytes.
 UInt16 MsgLng = (UInt16) (MAILSIZE * 4 );
 result = mail_send_clr ();
if (result != 0)
 {
pbuff = (UInt16*) MAILBUFF;
for (int i = 0 ; i < MsgLng ; i++ ) {
result = Module1.NFS_CubWriteWord (dev_hndl , (UInt32) ((i << 1) + 512) , pbuff [i] );
}
 }
if (result != 0)
 {
// Writes 0x8000 to word 838 before the send command word.
result = Module1.NFS_CubWriteWord (dev_hndl , 838 , 0x8000 ); }
if (result != 0)
 {
// The command word packs DST into the high byte, adds MAILSIZE in the low byte and sets bit 14:
// DST = 2 and MAILSIZE = 3 give 0x0200 + 3 + 0x4000 = 0x4203.
SendData = 0 ;
SendData += (UInt16) (DST << 8) ;
SendData += MAILSIZE ;
SendData += 0x4000 ;
result = Module1.NFS_CubWriteWord (dev_hndl , 838 , SendData );
}
return result ;
}
public override unsafe int rst_mail_error_code () {
 int result;
 // Writes 0x3F to word 836, then writes 0x8000 to word 838, as snd_mail does before sending.
 result = Module1.NFS_CubWriteWord (dev_hndl , 836 , 0x3f );
if (result != 0)
 {
result = Module1.NFS_CubWriteWord (dev_hndl , 838 , 0x8000 ); }
return result ;
}
public override unsafe int rd_glb_mem (Byte SA , UInt64* result) {
 // rd_glb_mem, rd_mky44_sts and rd_prot all make this same NFS_CubReadProtect call.
 return Module1.NFS_CubReadProtect (dev_hndl , SA , result );
}
public override unsafe int rd_mky44_sts (Byte SA , UInt64* result) {
 return Module1.NFS_CubReadProtect (dev_hndl , SA , result );
}
public override unsafe int rd_mfr (UInt64* MFR) {
 // Reads four consecutive words at 0x310 to 0x316 into the 64-bit target, with the word at 0x310
 // in the first two bytes. Only the last read's result is returned.
 UInt16* pMFR = (UInt16*) MFR;
 int result ;
 result = Module1.NFS_CubReadWord (dev_hndl , 0x0310 , pMFR );
pMFR = (UInt16*) ((byte*) pMFR + 2);
result = Module1.NFS_CubReadWord (dev_hndl , 0x0312 , pMFR );
pMFR = (UInt16*) ((byte*) pMFR + 2);
result = Module1.NFS_CubReadWord (dev_hndl , 0x0314 , pMFR );
pMFR = (UInt16*) ((byte*) pMFR + 2);
result = Module1.NFS_CubReadWord (dev_hndl , 0x0316 , pMFR );
return result ;
}
public override unsafe int rd_rfr (UInt64* RFR) {
 // Same four-word fill as rd_mfr, from 0x300 to 0x306.
 UInt16* pRFR = (UInt16*) RFR;
 int result ;
 result = Module1.NFS_CubReadWord (dev_hndl , 0x0300 , pRFR );
pRFR = (UInt16*) ((byte*) pRFR + 2);
result = Module1.NFS_CubReadWord (dev_hndl , 0x0302 , pRFR );
pRFR = (UInt16*) ((byte*) pRFR + 2);
result = Module1.NFS_CubReadWord (dev_hndl , 0x0304 , pRFR );
pRFR = (UInt16*) ((byte*) pRFR + 2);
result = Module1.NFS_CubReadWord (dev_hndl , 0x0306 , pRFR );
return result ;
}
public override unsafe int rd_prot (Byte SA , UInt64* result) {
return Module1.NFS_CubReadProtect (dev_hndl , SA , result );
}
public override unsafe int wr_bsc_ctl (UInt16 result) {
 return Module1.NFS_CubWriteWord (dev_hndl , 854 , result );
}
public override unsafe int rd_bsc_ctl (UInt16* result) {
 return Module1.NFS_CubReadWord (dev_hndl , 854 , result );
}
public override unsafe int rd_sys_ctl (UInt16* result) {
 return Module1.NFS_CubReadWord (dev_hndl , 870 , result );
}
public override unsafe int rd_sys_sts (UInt16* result) {
 return Module1.NFS_CubReadWord (dev_hndl , 868 , result );
}
public override unsafe int rst_sys_sts () {
 // Writes 0x0F00 to the word that rd_sys_sts reads.
 return Module1.NFS_CubWriteWord (dev_hndl , 868 , 0x0F00 );
}
public override unsafe int rd_fnl_stn (UInt16* result) {
 return Module1.NFS_CubReadWord (dev_hndl , 852 , result );
}
public override unsafe int hndl_is_null () {
 // Returns 1 only when the shared handle is zero, which is the state after construction or after a
 // close.
 int result = 0;
if (dev_hndl == null ) {
result = 1;
}
return result ;
}
public override unsafe int board_chk (Byte* board_count , Byte* board_id_list) {
return Module1.NFS_CubSearchBoard (board_count , board_id_list );
}
public override void chk_envi () {
dll_version = (int) Module1.NFS_CubGetVersion ();
}
public override UInt32 get_lst_err () {
return Module1.NFS_CubGetLastError ();
}
public override unsafe int rd_word (UInt32 addr , UInt16* result) {
 return Module1.NFS_CubReadWord (dev_hndl , addr , result );
}
public override unsafe int set_int0cr (UInt32 set_val) {
 // The UInt32 argument is cast to 16 bits, so 0x12345 is written as 0x2345. The other set_ methods
 // below do the same.
 return Module1.NFS_CubWriteWord (dev_hndl , 856 , (UInt16) set_val );
}
public override unsafe int set_it0cr (UInt32 set_val) {
 return Module1.NFS_CubWriteWord (dev_hndl , 860 , (UInt16) set_val );
}
public override int clear_count_int0sr () {
 // This method and the three get_count and clear_count methods that follow return 0 without
 // touching the board.
 return 0;
}
public override int clear_count_int1sr () {
 return 0;
}
public override unsafe int get_count_int0sr (Byte* result) {
 return 0;
}
public override unsafe int get_count_int1sr (Byte* result) {
 return 0;
}
public override unsafe int set_int0sr (UInt32 set_val) {
 return Module1.NFS_CubWriteWord (dev_hndl , 864 , (UInt16) set_val );
}
public override unsafe int get_int0sr (UInt16* result) {
 return Module1.NFS_CubReadWord (dev_hndl , 864 , result );
}
public override unsafe int set_int1sr (UInt32 set_val) {
 return Module1.NFS_CubWriteWord (dev_hndl , 866 , (UInt16) set_val );
}
public override unsafe int get_int1sr (UInt16* result) {
 return Module1.NFS_CubReadWord (dev_hndl , 866 , result );
}
public override unsafe int rd_int0sr (UInt16* result) {
 // Reads the same word at 864 as get_int0sr.
 return Module1.NFS_CubReadWord (dev_hndl , 864 , result );
}
public override unsafe int close_hndl () {
int result = Module1.NFS_CubCloseHandle (dev_hndl );
dev_hndl = (void*) 0 ;
return result ;
}
/// <summary>
/// Passes the word pointer and length straight through; val_in must have room for the rd_len units
/// that NFS_CubReadData fills.
/// </summary>
public override unsafe int rd_data (UInt16 rd_adr , UInt16 rd_len , void* val_in) {
 UInt16* val_wk = (UInt16*) val_in;
 return Module1.NFS_CubReadData (dev_hndl , rd_adr , rd_len , val_wk );
}
public override unsafe int wr_word (UInt32 wr_adr , UInt16 val_in) {
 return Module1.NFS_CubWriteWord (dev_hndl , wr_adr , val_in );
}
/// <summary>
/// Only a disposing call runs free_res; both paths hand on to the base Dispose.
/// </summary>
protected override void Dispose ([MarshalAs(UnmanagedType.U1)]Boolean disposing) {
if (disposing)
 {
try {
free_res ();
}
finally {
base.Dispose (true);
}
}
 else {
base.Dispose (false);
}
}
private void free_res () {
}
}
