/*
 * Fills in the board-control overrides without touching any hardware. Most of them return 1 at
 * once, and the static handle is only ever set to zero. init_reg runs the GM_clr and mail clear
 * chain but still returns 1. board_chk reports one board with ID 0.
 */
using System;
using System.Runtime.InteropServices;
public class RAM_TEST_CTRL : MKY_43_CTRL {
    private static unsafe void* dev_hndl;
public unsafe RAM_TEST_CTRL() {
    bool constructed = false;
    try {
  dev_hndl =  (void*) 0 ;
board_msg = "ASSIST-CU for TEST Board ID = ";
constructed = true;
}
finally {
if (!constructed)
 {
base.Dispose(true);
}
}
}
public override void init_hndl () {
}
public override void set_seq_id (int board_id) {
cunet_seq_id = (uint) board_id ;
}
public override int init_reg () {
 int result =  GM_clr ();
if (result != 0)
 {
result = mail_send_clr (); }
if (result != 0)
 {
result = mail_rcv0_clr (); }
if (result != 0)
 {
result = mail_rcv1_clr (); }
// Returns 1 whatever the clears returned, so callers always see success.
return 1 ;
}
public override unsafe int clr_hndl () {
 dev_hndl = (void*) 0 ;
return 1 ;
}
public override unsafe int rd_glb_mem (Byte SA , UInt64* result) {
return 1 ;
}
public override int wr_slv_io (Byte DOSA , UInt64 MEMBUFF) {
return 1 ;
}
public override unsafe int rd_mky44_sts (Byte SA , UInt64* result) {
return 1 ;
}
public override unsafe int rd_prot (Byte SA , UInt64* result) {
return 1 ;
}
public override unsafe int hndl_is_null () {
// Always 1, even though no handle is ever opened.
return 1 ;
}
public override unsafe int board_chk (Byte* board_count , Byte* board_id_list) {
*board_count = 1;
*board_id_list = 0;
return 1 ;
}
public override void chk_envi () {
}
public override UInt32 get_lst_err () {
return 1 ;
}
public override int clear_count_int0sr () {
return 1 ;
}
public override int clear_count_int1sr () {
return 1 ;
}
public override unsafe int get_count_int0sr (Byte* result) {
return 1 ;
}
public override unsafe int get_count_int1sr (Byte* result) {
return 1 ;
}
public override unsafe int close_hndl () {
 dev_hndl = (void*) 0 ;
return 1 ;
}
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
