/*
 * Handles a two-channel 16-bit analog board by unpacking its 64-bit input word into two full-width
 * channels, a digital input byte, a flag byte and a sequence byte, and by checking its identity in
 * a status reply. The chart's upper limit follows the polarity flag through set_chart_max_hndl,
 * which doubles the voltage selection when the flag is nonzero. The constructor sets the names,
 * resolution and series, then calls set_chart_max_hndl last, so the final range uses the selection
 * of 5 set earlier.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace assist_cu_v1
{
public  class mky44_ad16a_ctrl : mky44_adxxa_ctrl
{

  //------------------------------
  public override void board_gmm_dec(UInt64 data_in)
  //------------------------------
    
  {
		// Layout from the lowest bits: ch0 in 0–15, ch1 in 16–31, di_1 in 32–39, flags in 48–55
		// and the sequence number in 56–63.
		UInt16	tmp;
	
    	//AI
			tmp = (UInt16)(data_in);
			ai_ch0 = tmp;

			tmp = (UInt16)(data_in >> 16);
			ai_ch1 = tmp;

			byte di_1_set = (byte)(data_in >> 32);
			set_di_1_val(di_1_set);


			tmp = (UInt16)(data_in >> 48);
			// The flag byte packs polarity, peak cut, DI inversion, trigger, spie and mode in bits
			// 0–5, and a two-bit s_type in bits 6–7.
			set_a_type_sel_val((byte)((tmp) & 1));
			set_peak_cut_sel_val((byte)((tmp >> 1) & 1));
			set_di_inv_val((byte)((tmp >> 2) & 1));
			set_trg_sel_val((byte)((tmp >> 3) & 1));
			set_spie((byte)((tmp >> 4) & 1));
			
			set_mod_sel_val((byte)((tmp >> 5) & 1));
			set_s_type_val((byte)((tmp >> 6) & 3));
      // Shifting by 56 leaves only the top byte, so no mask is needed.
      byte seq_num_set = (byte)(data_in >> 56);
			set_seq_num_val(seq_num_set);

			
   	    }

  //------------------------------
  public override void Refresh()
  //------------------------------

  {
	  	
	    updt_mky44_ad12a_data();




	  }
  //------------------------------
  public override void set_chart_max_hndl()
  //------------------------------

  {
	  	
	  	int pol_sel;
	  	ushort max_volt_sel;

	  	pol_sel = get_a_type_sel_val();
	  	max_volt_sel = get_max_volt_sel();
	  	// A nonzero polarity doubles the range: a selection of 5 with a_type_sel 1 gives
	  	// set_chart_max_min(1, 10).
	  	if(pol_sel != 0) max_volt_sel *= 2;
	  	set_chart_max_min((byte)pol_sel,max_volt_sel);


	  }

	//------------------------------
		public override unsafe int brd_ver_chk(byte* rcv_buff)
	//------------------------------

	{
		int ret = 0;
		// On a match of A, D, 1, 6, A in bytes 0–4, the output station is also taken from byte 11
		// without a mask. mail_res_dec stores the same byte in do_sa, masked to 0–63.
		if(*(rcv_buff + 0) == 'A' && *(rcv_buff+1) == 'D' &&
		   *(rcv_buff+2) == '1' && *(rcv_buff+3) == '6' && *(rcv_buff+4) == 'A')
		   {
			ret = 1;
			set_do_sa(*(rcv_buff+11)); 
			}
			
		return ret;
	}

  //------------------------------
	public void spie_updt()
  //------------------------------
	{
		// Pushes the stored spie field back through set_spie.
		set_spie(get_spie_val());	
	}
  //------------------------------
  public mky44_ad16a_ctrl( byte sa_no, MKY_43_CTRL mky_43_ctrl_obj,Form	parent_in ,byte gui_lang_in )
   : base(sa_no,mky_43_ctrl_obj, parent_in ,gui_lang_in  )
 
  //------------------------------
 {
    Series ser0, ser1;

    try
    {
    	
			form_name_jpn = "CUB44-AD16A状態";
			form_name_eng = "CUB44-AD16A Status";
			sa_name_jpn = "CUB44-AD16A SA";
			sa_name_eng = "CUB44-AD16A SA";
			set_max_volt_sel(5);
			// These fields are set in the constructor body, which runs after the base constructor.
			// The base constructor's status wait may already have run this class's brd_ver_chk
			// override.
			ad_bits = 16;

     
      ser0 = new Series();
      ser1 = new Series();
      // 
      // series1
      // 
      ser0.ChartArea = "ChartArea1";
      ser0.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
      ser0.Legend = "Legend1";
      ser0.Name = "a_ch0";
			// 
			// series2
			// 
      ser1.ChartArea = "ChartArea1";
      ser1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
      ser1.Legend = "Legend1";

      ser1.Name = "a_ch1";

      add_series(ser0);
      add_series(ser1);
		// The range set here is replaced at the end of the constructor by set_chart_max_hndl,
		// which applies the doubling for a nonzero polarity.
		set_chart_max_min((byte)a_type_sel, 5);
			use_volt_spie_panel(true);


			spie_updt();
      enabled2analog();
      
      set_chart_max_hndl();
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
