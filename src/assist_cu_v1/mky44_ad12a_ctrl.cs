/*
 * Unpacks the 64-bit input word of a four-channel board into 12-bit channel values and setting
 * flags, checks the board's identity in a status reply, and builds the four chart series. The base
 * class runs the status mail exchange, and its reply handler calls brd_ver_chk. set_chart_max_hndl
 * does nothing here, so the constructor fixes the chart range once, with a voltage selection of 5.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace assist_cu_v1
{
public  class mky44_ad12a_ctrl : mky44_adxxa_ctrl
{

  //------------------------------
  public override void board_gmm_dec(UInt64 data_in)
  //------------------------------
    
  {
		// Each 16-bit quarter of data_in holds one 12-bit channel in bits 0–11 and extra bits in
		// 12–15; for example a lowest quarter of 0x5ABC gives ai_ch0 = 0xABC and di_1 = 5.
		UInt16	tmp;
	
    	//AI
			tmp = (UInt16)data_in;
			ai_ch0 = (UInt16)(tmp & 0xfff);
			set_di_1_val((byte)((tmp >> 12) & 0xf));

			
			tmp = (UInt16)(data_in >> 16);
			ai_ch1 = (UInt16)(tmp & 0xfff);
			// The second quarter's top four bits are four single-bit flags, bit 12 up to bit 15.
			set_a_type_sel_val((byte)((tmp >> 12) & 1));
			set_peak_cut_sel_val((byte)((tmp >> 13) & 1));
			set_di_inv_val((byte)((tmp >> 14) & 1));
			set_trg_sel_val((byte)((tmp >> 15) & 1));


			tmp = (UInt16)(data_in >> 32);
			ai_ch2 = (UInt16)(tmp & 0xfff);
			set_mod_sel_val((byte)((tmp >> 13) & 1));
			// Bits 14–15 of the third quarter form a two-bit s_type from 0 to 3.
			set_s_type_val((byte)((tmp >> 14) & 3));

			tmp = (UInt16)(data_in >> 48);
			ai_ch3 = (UInt16)(tmp & 0xfff);
			// The top quarter's upper four bits carry a sequence number from 0 to 15.
			set_seq_num_val((byte)((tmp >> 12) & 0xf));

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
	  	


	  }

	//------------------------------
		public override unsafe int brd_ver_chk(byte* rcv_buff)
	//------------------------------

	{
		int ret = 0;
		// Returns 1 only when the reply's first five bytes are the ASCII characters A, D, 1, 2, A;
		// the base reply handler treats 0 as a wrong board type. rcv_buff must hold at least five
		// readable bytes.
		if(*(rcv_buff + 0) == 'A' && *(rcv_buff+1) == 'D' &&
		   *(rcv_buff+2) == '1' && *(rcv_buff+3) == '2' && *(rcv_buff+4) == 'A')
			ret = 1;
			
		return ret;
	}


  //------------------------------
  public mky44_ad12a_ctrl( byte sa_no, MKY_43_CTRL mky_43_ctrl_obj,Form	parent_in ,byte gui_lang_in )
   : base(sa_no,mky_43_ctrl_obj, parent_in ,gui_lang_in  )
 
  //------------------------------
 {
    Series ser0, ser1, ser2, ser3;

    try
    {
    	
      ser0 = new Series();
      ser1 = new Series();
      ser2 = new Series();
      ser3 = new Series();
      // 
      // series1
      // 
      ser0.ChartArea = "ChartArea1";
      // The chart area and the legend are referred to by name only.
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
			// set_chart_max_hndl is empty, so these two calls set the chart range for this board.
			set_max_volt_sel(5);
			set_chart_max_min((byte)a_type_sel, 5);
		enabled4analog();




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
