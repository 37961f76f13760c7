/*
 * Handles a four-channel 16-bit analog board. Its 64-bit input word carries only the four channel
 * values, so its setting flags come from the status reply instead. brd_ver_chk, run from the base
 * class's reply handler, checks the board identity, unpacks the status byte into the setting
 * fields, pushes them to the controls and recomputes the chart range. The constructor builds four
 * series, hides the DI inversion and I/O controls, and sets the range through set_chart_max_hndl,
 * which doubles the voltage selection when the polarity flag is nonzero.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace assist_cu_v1
{
public  class mky44_ad16b_ctrl : mky44_adxxa_ctrl
{

  //------------------------------
  public override void board_gmm_dec(UInt64 data_in)
  //------------------------------
    
  {
		// Each 16-bit quarter is one full channel, from ch0 in bits 0–15 up to ch3 in bits 48–63,
		// so no bits are left for flags.
		UInt16	tmp;
	
    	//AI
			tmp = (UInt16)(data_in);
			ai_ch0 = (UInt16)(tmp & 0xffff);

			tmp = (UInt16)(data_in >> 16);
			ai_ch1 = (UInt16)(tmp & 0xffff);

			tmp = (UInt16)(data_in >> 32);
			ai_ch2 = (UInt16)(tmp & 0xffff);

			tmp = (UInt16)(data_in >> 48);
			ai_ch3 = (UInt16)(tmp & 0xffff);

			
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
	  	// For example a selection of 5 gives a range of 5 with pol_sel 0 and 10 with pol_sel 1.
	  	if(pol_sel != 0) max_volt_sel *= 2;
	  	set_chart_max_min((byte)pol_sel,max_volt_sel);


	  }

	//------------------------------
		public override unsafe int brd_ver_chk(byte* rcv_buff)
	//------------------------------

	{
		int ret = 0;
		int tmp = 0;
		ret = 0;
		if(*(rcv_buff + 0) == 'A' && *(rcv_buff+1) == 'D' &&
		   *(rcv_buff+2) == '1' && *(rcv_buff+3) == '6' && *(rcv_buff+4) == 'B')

		{
			ret = 1;

			// Byte 12 packs the settings: bit 0 polarity, bit 1 peak cut, bit 3 trigger, bit 5
			// mode, bits 6–7 s_type. A byte of 0x61 gives a_type_sel 1, peak_cut_sel 0, trg_sel 0,
			// mod_sel 1 and s_type 1.
			a_type_sel = (int)((rcv_buff[12] >> 0) & 1);
			peak_cut_sel = (int)((rcv_buff[12] >> 1) & 1);
			trg_sel = (int)((rcv_buff[12] >> 3) & 1);
			mod_sel = (int)((rcv_buff[12] >> 5) & 1);
			s_type = (byte)((rcv_buff[12] >> 6) & 3);
			// Bit 0 of byte 13 is the spie value passed to set_spie below.
			tmp = (int)((rcv_buff[13] >> 0) & 1);
			set_do_sa(*(rcv_buff+11)); 			
			
			// The decoded fields go to the controls through the set_ calls, and the range is then
			// recomputed with the same doubling rule as set_chart_max_hndl.
			set_pol_sel((byte)a_type_sel);
  		set_mod_sel((byte)mod_sel);
  		set_pc_sel((byte)peak_cut_sel);
  		set_trg_sel((byte)trg_sel);
  		set_setype(s_type);

			set_spie(tmp);
			// This can run from the base constructor's status wait, which comes before this
			// constructor's own set_max_volt_sel(5).
			ushort max = get_max_volt_sel();
			if(a_type_sel != 0) max *= 2;
			set_chart_max_min((byte)a_type_sel, max);

			}

		return ret;
	}


  //------------------------------
  public mky44_ad16b_ctrl( byte sa_no, MKY_43_CTRL mky_43_ctrl_obj,Form	parent_in ,byte gui_lang_in )
   : base(sa_no,mky_43_ctrl_obj, parent_in ,gui_lang_in  )
 
  //------------------------------
 {
    Series ser0, ser1, ser2, ser3;

    try
    {
    	
			form_name_jpn = "CUB44-AD16B状態";
			form_name_eng = "CUB44-AD16B Status";
			sa_name_jpn = "CUB44-AD16B SA";
			sa_name_eng = "CUB44-AD16B SA";
			set_max_volt_sel(5);
			// The selection and resolution are set before set_chart_max_hndl below reads the
			// selection.
			ad_bits = 16;


      ser0 = new Series();
      ser1 = new Series();
      ser2 = new Series();
      ser3 = new Series();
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
			// 
			// series3
			// 
      ser2.ChartArea = "ChartArea1";
      ser2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
      ser2.Legend = "Legend1";

      ser2.Name = "a_ch2";
			// 
			// series4
			// 
      ser3.ChartArea = "ChartArea1";
      ser3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
      ser3.Legend = "Legend1";

      ser3.Name = "a_ch3";

      add_series(ser0);
      add_series(ser1);
      add_series(ser2);
      add_series(ser3);

//以下のパネルを非表示にする

		set_chart_max_hndl();
		use_volt_spie_panel(true);

      enabled4analog();
			// The DI inversion label, its text and the I/O group box are hidden for this board,
			// whose input word carries no flag bits.
			di_inv_label.Visible = false;
			din_inv_text.Visible = false;
			io_group_box.Visible = false;
			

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
