/*
 * Base form for the analog boards. It runs a status request and reply exchange by mail with one
 * station, decodes the reply into public fields, and holds the setting fields that subclasses fill
 * from input words or replies. chk_mail_all drives a small state machine: with no 'A' or 'M'
 * result it counts calls and then sends a request and raises chk_mail_snd. It then polls the send
 * through the parent and raises chk_mail_rcv, and on a reply it runs mail_res_dec and then
 * mail_set_all. The constructor runs this cycle itself and blocks, so subclass brd_ver_chk
 * overrides run before subclass constructor bodies.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace assist_cu_v1
{
public abstract  class mky44_adxxa_ctrl : mky44_adxxa
{
protected string  a_ch0_name;
protected string  a_ch1_name;
protected string  a_ch2_name;
protected string  a_ch3_name;




  /// <summary>
  /// The owning window; every use casts it to mky43_set_1.
  /// </summary>
  protected Form  parent ;

  /// <summary>
  /// Nonzero while a reply is awaited; set by chk_mail_snd_fn after an error-free send and cleared
  /// by chk_mail_rcv_fn on receipt.
  /// </summary>
  private int chk_mail_rcv;
  /// <summary>
  /// Nonzero from an accepted status request until chk_mail_snd_fn sees the send finish.
  /// </summary>
  private int chk_mail_snd;
  /// <summary>
  /// Output station from reply byte 11, 0–63 after masking; wr_d_out_to_slv writes to it.
  /// </summary>
  public byte do_sa;


  public byte err_num;


  public byte fn_set;

  public MKY_43_CTRL mky_43_ctrl_obj;
  /// <summary>
  /// Counts chk_mail_all calls that have no 'A' or 'M' result; at 20 a request goes out and the
  /// count restarts from 0.
  /// </summary>
  public byte mail_time_cnt;
  /// <summary>
  /// Bytes 0–7 of the last reply, which mail_snd_enc echoes.
  /// </summary>
  public byte[] mail_header;
  /// <summary>
  /// Result character of the last reply; 'A' and 'M' end the retry cycle and are the only values
  /// mail_set_all acts on.
  /// </summary>
  public byte mail_rslt;
  public byte num_sam;
  public int has_dosa;
  public int old_has_dosa;

  public byte sa_no;


  private  byte seq_num;
  public byte sts1;
  public byte sts2;
  public UInt16 time_prd;
  public UInt16 trg_addr;
  public byte trg_bit_msk;
  public byte trg_data;
   
  //------------------------------
  public abstract void board_gmm_dec(UInt64 data_in);
  //------------------------------
	
  //------------------------------
  public abstract unsafe int brd_ver_chk( byte* rcv_buff );

  /// <summary>
  /// Reads bytes 0–23 of a reply. On a board-type mismatch it shows a dialog, restores the parent's
  /// saved mail buffer state, sets the station's board_type entry to 0xff, clears its label and
  /// closes the form.
  /// </summary>
  public unsafe void mail_res_dec( byte* rcv_buff)
  //------------------------------


  {

    mky43_set_1 io_parent = null;
    

  		sel_form new_sel_wind;

    new_sel_wind = null;
		

		io_parent = (mky43_set_1)parent ;
		new_sel_wind = null;
    if(this.brd_ver_chk(rcv_buff) == 0)
		{
			if(gui_lang == 0)
				{
					new_sel_wind = new sel_form("ASSIST-CU", "設定したボードタイプが異なっています。", "はい", "いいえ", 1);
				}
			else
				new_sel_wind = new sel_form("ASSIST-CU", "Wrong type Selected board.", "YES", "NO", 1);
			// ShowDialog blocks until the user answers; the answer is not read, and the dialog is
			// disposed right after.
			new_sel_wind.ShowDialog();
			new_sel_wind.Dispose();
			
				// Restores the mail buffer state that rd_but_click_hndl saved before sending the
				// request.
				io_parent.mail_buf_load_sts();
		    io_parent.board_type[sa_no] = 0xff;
		    
			io_parent.pic_sap[sa_no].Text = "";
	    	io_parent.buff0_disable();

	    	Close();	
	  }  
	  
    // Bytes 0–7 are kept as the header for mail_snd_enc.
    mail_header[0] = (byte)(rcv_buff[0]) ;
    mail_header[1] = (byte)(rcv_buff[1]) ;
    mail_header[2] = (byte)(rcv_buff[2]) ;
    mail_header[3] = (byte)(rcv_buff[3]) ;

    mail_header[4] = (byte)(rcv_buff[4]) ;


    mail_header[5] = (byte)(rcv_buff[5]) ;

    mail_header[6] = (byte)(rcv_buff[6]) ;


    mail_header[7] = (byte)(rcv_buff[7]) ;

  	mail_rslt = (byte)(rcv_buff[8] & 0xff);
  	err_num = (byte)(rcv_buff[9] & 0xff);


  	// Only the low six bits are kept, so do_sa is 0–63.
  	do_sa = (byte)(rcv_buff[11] & 0x3f);
    sts1 = (byte)(rcv_buff[12] & 0xff);
    sts2 = (byte)(rcv_buff[13] & 0xff);

    // Bytes 16 and 17 form a little-endian value: 0x34 then 0x12 give 0x1234.
    time_prd = (UInt16)(((rcv_buff[17]<<8) & 0xff00) | (rcv_buff[16] & 0xff) );
    fn_set = (byte)(rcv_buff[18] & 0xff);
    num_sam = (byte)(rcv_buff[19] & 0xff);
    // Same little-endian order as time_prd, from bytes 20 and 21.
    trg_addr = (UInt16)(((rcv_buff[21]<<8) & 0xff00) | (rcv_buff[20] & 0xff));
    trg_data = (byte)(rcv_buff[22] & 0xff);
    trg_bit_msk = (byte)(rcv_buff[23] & 0xff);

  }
  
  //------------------------------
  public unsafe void sts_get_by_mail( byte* snd_buff)
  //------------------------------

  {

    *(snd_buff+0) = (byte)'C';
    *(snd_buff+1) = (byte)'U';
    *(snd_buff+2) = (byte)'n';
    *(snd_buff+3) = (byte)'e';
    *(snd_buff+4) = (byte)'t';
    *(snd_buff+5) = (byte)' ';
    *(snd_buff+6) = (byte)'?';
    *(snd_buff+7) = (byte)'\r';
    
    
    
  }

  //------------------------------
  public void mail_set_all()
  //------------------------------

  {


      // Both accepted results do the same work: pass do_sa on, then disable tableLayoutPanel18
      // unless do_sa lies in the parent's own station range. Other results change nothing.
      if(mail_rslt == 'A')
      {

				set_do_sa(do_sa);

      	mky43_set_1 io_parent;
      	int sa_rng;
      	int sa_start;
      	io_parent = (mky43_set_1)parent;
      	sa_rng = io_parent.own_rng;
      	sa_start = io_parent.sel_SA_NO;
      	// With sel_SA_NO 8 and own_rng 4, stations 8 to 11 leave the panel as it is and 12
      	// disables it; this method never re-enables it.
      	if(do_sa >= sa_start && (int)do_sa < sa_start + sa_rng)
	  			;
	  	else
	  	      tableLayoutPanel18.Enabled = false;
	  				
	}			
	else if(mail_rslt == 'M')
	{
	
      				set_do_sa(do_sa);			
      	mky43_set_1 io_parent;
      	int sa_rng;
      	int sa_start;
      	
      	io_parent = (mky43_set_1)parent;
      	sa_rng = io_parent.own_rng;
      	sa_start = io_parent.sel_SA_NO;
      	if(do_sa >= sa_start && (int)do_sa < sa_start + sa_rng)
	  			;
	  	else
	  	      tableLayoutPanel18.Enabled = false;
	}	      

}




  //------------------------------
  public unsafe void mail_snd_enc(byte* snd_buff)
  //------------------------------

  {

    *(snd_buff+0) = mail_header[0];
    *(snd_buff+1) = mail_header[1];
    *(snd_buff+2) = mail_header[2];
    *(snd_buff+3) = mail_header[3];


    *(snd_buff+4) = mail_header[4];

    

    *(snd_buff+5) = mail_header[5];

    *(snd_buff+6) = mail_header[6];

    

    *(snd_buff+7) = mail_header[7];
    *(snd_buff+8) =(byte)'W';

  }

  //------------------------------
  public void chk_mail_all()
  //------------------------------


  {
    // An 'A' or 'M' result stops further requests. Otherwise the first call sends at once, because
    // the constructor starts the counter at 20, and after that every 21st call sends.
    if(mail_rslt == 'A' || mail_rslt == 'M') ;
    else if(mail_time_cnt < 20) mail_time_cnt++;
    else {rd_but_click_hndl();mail_time_cnt = 0;}
    // The send and receive checks run on every call, whatever the result.
    if(chk_mail_snd != 0) chk_mail_snd_fn();
    if(chk_mail_rcv != 0) chk_mail_rcv_fn();


  }
  
  //------------------------------
  public void rd_but_click_hndl()
  //------------------------------

  {
  	
  	mky43_set_1 io_parent;
  	
    	UInt16 rslt;
    io_parent = (mky43_set_1) parent;
			// Only an accepted send saves the parent's mail buffer state and starts the send
			// check; a rejected send leaves retrying to the counter.
			rslt = mail_sts_rd_snd();
			if(rslt == 0)
			{
				io_parent.mail_buf_save_sts();
		   	chk_mail_snd = 1;
			}  

}

  //------------------------------
  public unsafe UInt16 mail_sts_rd_snd()
  //------------------------------

  {
    // The request is exactly 8 bytes, filled by sts_get_by_mail.
    byte* snd_buff = stackalloc byte[8];
    sts_get_by_mail(snd_buff);
    // One 8-byte unit to the form's station; 0 tells the caller the send was accepted.
    return (UInt16)(mky_43_ctrl_obj.snd_mail(snd_buff, 1, sa_no) != 0 ? 0 : 1);
  }

  //------------------------------
  public void chk_mail_snd_fn()
  //------------------------------

  {
    int rslt = ((mky43_set_1)parent).mail_snd_chk();
    // A negative result means the send is still pending, so the flag stays set and the check
    // repeats on the next call.
    if(rslt < 0) return;
    chk_mail_snd = 0;
    // The reply is awaited only after a send without error.
    if(rslt == 0) chk_mail_rcv = 1;
  }

  //------------------------------
  public unsafe void chk_mail_rcv_fn()
  //------------------------------

  {
    // mail_res_dec reads bytes 0–23 of this buffer.
    byte* rcv_buff = stackalloc byte[256];
    // A zero result means no reply yet, so the flag stays set for the next call.
    if(((mky43_set_1)parent).mail_rcv_chk(rcv_buff) == 0) return;
    chk_mail_rcv = 0;
    mail_res_dec(rcv_buff);
    mail_set_all();
  }

  //------------------------------
  public override void wr_d_out_to_slv( UInt64 out_val )
  //------------------------------

{
	// The station is masked again to 0–63 before the write.
	mky_43_ctrl_obj.wr_slv_io((byte)(do_sa & 0x3f),out_val );
 }
  //------------------------------
  public int get_di_inv_val( )
  //------------------------------

{
	int ret = di_inv ;
	return ret;
 }

  //------------------------------
  public int get_a_type_sel_val( )
  //------------------------------

{
	int ret = a_type_sel ;
	return ret;
 }
  //------------------------------
  public int get_spie_val( )
  //------------------------------

{
	int ret = spie ;
	return ret;
 }


  //------------------------------
  public void set_di_1_val(byte di_1_val )
  //------------------------------

{
	di_1 = di_1_val ;
 }


  //------------------------------
  public void set_a_type_sel_val(int a_type_sel_val )
  //------------------------------

{
	a_type_sel = a_type_sel_val ;
 }
  //------------------------------
  public void set_peak_cut_sel_val(int pc_sel_val )
  //------------------------------

{
	peak_cut_sel = pc_sel_val ;
 }
  //------------------------------
  public void set_di_inv_val(int di_inv_val )
  //------------------------------

{
	di_inv = di_inv_val ;
 }
  //------------------------------
  public void set_trg_sel_val(int trg_sel_val )
  //------------------------------

{
	trg_sel = trg_sel_val ;
 }
  //------------------------------
  public void set_mod_sel_val(int mod_sel_val )
  //------------------------------

{
	mod_sel = mod_sel_val ;
 }
  //------------------------------
  public void set_s_type_val(byte stype_val )
  //------------------------------

{
	s_type = stype_val ;
 }
  //------------------------------
  public void set_seq_num_val(byte seq_num_val )
  //------------------------------

{
	seq_num = seq_num_val ;
 }


  //------------------------------
  public mky44_adxxa_ctrl(byte sa_no, MKY_43_CTRL mky_43_ctrl_obj,Form	parent_in ,byte gui_lang_in ) 
  //------------------------------

 {

   

    try
    {
		// Bytes 0–7 are filled from each reply.
		mail_header = new byte[9];

		gui_lang = gui_lang_in;

		parent = parent_in ;


    err_num        = 0;
    
    this.mky_43_ctrl_obj = mky_43_ctrl_obj;
    
    this.sa_no = sa_no;
    
    // Starting at 20 makes the first chk_mail_all call send a request at once.
    mail_time_cnt=20;


	set_sa_no(sa_no);

   updt_sts();
		
		// Both flags start clear, so the wait loop below begins with a fresh request.
		chk_mail_rcv = 0;
		chk_mail_snd = 0;
		chrt_dsp_cnt = 0;

	mky44_d_out = 0;
	a_ch0_name = "a_ch0";
	a_ch1_name = "a_ch1";
	a_ch2_name = "a_ch2";
	a_ch3_name = "a_ch3";
    
    
    // This blocks the constructor until mail_rslt becomes 'A' or 'M', a round at the pace of the
    // main window's timer, for at most the 21 rounds of one status request. A station that has not
    // answered by then is cleared and the form closes, as on a reply of another board type.
    int wait_cnt = 0;
    while(mail_rslt != 'A' && mail_rslt != 'M' && wait_cnt++ < 21)

    
    {
    	chk_mail_all();
    	System.Threading.Thread.Sleep(100);
    
    }   
    if(mail_rslt != 'A' && mail_rslt != 'M')
    {
    	mky43_set_1 io_parent = (mky43_set_1)parent;
    	io_parent.mail_buf_load_sts();
    	io_parent.board_type[sa_no] = 0xff;
    	io_parent.pic_sap[sa_no].Text = "";
    	Close();
    }
    

	
	has_dosa = 1;
	old_has_dosa = 0;

    		

     }  

    catch
    {

       // Releases the partly built form before rethrowing, so the caller still gets the original
       // exception.
       this.Dispose(true);
       throw ;


    } 




  }



  private void free_res(){}

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected override  void  Dispose(  	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool  disposing )  
  {


    if (disposing)
    {
      try
      {
        // finally makes base.Dispose(true) run even if free_res throws.
        this.free_res();
        
      }
      finally
      {

        base.Dispose(true);
      }
    }
    else
      base.Dispose(false);
  }

}  
}
