/*
 * Shows and drives one CUB44-DA16A station in a WinForms window: two 16-bit analog channels shown
 * as scroll bars with a voltage readout, four digital inputs and four outputs shown as picture
 * boxes, and a tab of configuration flags. The mky44_*_dec methods unpack a 64-bit station word
 * into shared fields (ao_ch0, ao_ch1, di_1, do_1, seq_num and the flag bytes). The *_updt and
 * updt_* methods then copy those fields into controls. User actions go the other way: scroll,
 * click and up_but handlers change the same fields and repack them into one 64-bit word written
 * through mky_43_ctrl_obj at address do_sa. The parent form must be a mky43_set_1, and its MFR_reg
 * bit do_sa gates output writes and the analog panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace assist_cu_v1
{
	public partial class mky44_da16a : Form
	{
		/// <summary>
		/// Owning form. Every method that reads MFR_reg or board state casts it to mky43_set_1, so
		/// a parent of any other type throws InvalidCastException there.
		/// </summary>
		protected Form parent;

		/// <summary>
		/// set_picbox_img reads images from this by designer key. InitializeComponent loads through
		/// its own local manager and does not assign this field.
		/// </summary>
		private ComponentResourceManager resources;

		/// <summary>
		/// Shared by mky44_dat_dec and mky44_di_dec to accept only every 4th or 16th qualifying
		/// change. As a byte it wraps from 255 to 0, and because 256 is a multiple of both 4 and
		/// 16, the phase pattern stays regular across the wrap.
		/// </summary>
		private byte data_chng_cnt;

		/// <summary>
		/// 0 after set_japanese and 1 after set_english. The *_updt methods choose their text from
		/// it, so call the language setter before them.
		/// </summary>
		private byte gui_lang;

		private byte mail_rslt;

		private byte mail_time_cnt;

		private int chk_mail_rcv;

		private int chk_mail_snd;

		/// <summary>
		/// Four output states indexed by channel, where 1 is on and 0 is off. The decoders set them
		/// from the low bits of do_1 and check_box_click toggles them; set_output and set_input
		/// read them.
		/// </summary>
		public int[] label_out_val;

		private Label[] input_label_array;

		public PictureBox[] pic_d_in;

		public PictureBox[] pic_d_out;

		private byte sa_no;

		/// <summary>
		/// Station address for output writes and also the bit index into MFR_reg. mail_res_dec
		/// keeps only the low 6 bits, so the value stays within 0..63 for the 64-bit shift.
		/// </summary>
		public byte do_sa;

		private MKY_43_CTRL mky_43_ctrl_obj;

		/// <summary>
		/// Raw 16-bit code for channel 0. It is read as unsigned in unipolar mode and reinterpreted
		/// as a signed short in bipolar mode.
		/// </summary>
		private ushort ao_ch0;

		private ushort ao_ch1;

		private byte di_1;

		private byte do_1;

		/// <summary>
		/// Bits 56-63 of the station word. set_output writes it back unchanged, and the button
		/// handlers send it plus or minus one.
		/// </summary>
		private byte seq_num;

		/// <summary>
		/// 0 means unipolar and nonzero means bipolar. It selects the scroll ranges, the clamping
		/// and the voltage scaling.
		/// </summary>
		private byte pol_sel;

		private byte vol_sel;

		private byte sns;

		private byte di_inv;

		private byte do_clr;

		private byte spie;

		private byte spied;

		private byte max_val;

		/// <summary>
		/// 1 while MFR_reg bit do_sa is set. mky44_dat_dec compares it with old_has_dosa so the
		/// panel is reconfigured only on a transition.
		/// </summary>
		public int has_dosa;

		public int old_has_dosa;

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel2;

		private TableLayoutPanel tableLayoutPanel12;

		private Label label11;

		private Label do_sa_label;

		private TableLayoutPanel tableLayoutPanel3;

		private Label label1;

		private Label sa_no_label;

		private TableLayoutPanel tableLayoutPanel4;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TableLayoutPanel tableLayoutPanel17;

		private TableLayoutPanel tableLayoutPanel14;

		private TableLayoutPanel tableLayoutPanel22;

		private Label label15;

		private Label label16;

		private Label di_label;

		private Label do_label;

		private TableLayoutPanel tableLayoutPanel16;

		private Label label22;

		private Label label23;

		private GroupBox analog_group_box;

		private TableLayoutPanel tableLayoutPanel13;

		private Label ch2_label;

		private Label ch0_label;

		private TabPage tabPage2;

		private TableLayoutPanel tableLayoutPanel5;

		private TableLayoutPanel tableLayoutPanel10;

		private TextBox di_inv_text;

		private Label di_inv_label;

		private TableLayoutPanel tableLayoutPanel9;

		private TextBox dona_updt_text;

		private Label dona_updt_label;

		private TableLayoutPanel tableLayoutPanel8;

		private TextBox sns_text;

		private Label sns_label;

		private TableLayoutPanel tableLayoutPanel7;

		private TextBox a_val_text;

		private Label a_val_label;

		private TableLayoutPanel tableLayoutPanel6;

		private TextBox pol_sel_text;

		private Label pol_sel_label;

		private Panel panel1;

		private Label ch0_val_label;

		private HScrollBar ch0_scr_bar;

		private Label ch0_high_label;

		private Label ch0_low_label;

		private Panel panel2;

		private Label ch1_val_label;

		private HScrollBar ch1_scr_bar;

		private Label ch1_high_label;

		private Label ch1_low_label;

		private Label label8;

		private Label label9;

		private GroupBox io_group_box;

		private TableLayoutPanel tableLayoutPanel11;

		private Button up_but;

		private TableLayoutPanel tableLayoutPanel15;

		private Label sn_label;

		private Panel panel3;

		private CheckBox spie_box;

		private CheckBox spied_box;

		private PictureBox pictureBox00;

		private PictureBox pictureBox01;

		private PictureBox pictureBox02;

		private PictureBox pictureBox03;

		private PictureBox pictureInp00;

		private PictureBox pictureInp01;

		private PictureBox pictureInp02;

		private PictureBox pictureInp03;

		private Label sequence_label;

		private Label cyclic_label;

		/// <summary>
		/// Runs mky44_val_updt instead of the base Control.Refresh and never calls base.Refresh, so
		/// Refresh here updates the data.
		/// </summary>
		public override void Refresh()
		{
			this.mky44_val_updt();
		}

		public void set_japanese()
		{
			this.Text = "CUB44-DA16A状態";
			this.label1.Text = "CUB44-DA16A SA";
			this.analog_group_box.Text = "アナログ値";
			this.io_group_box.Text = "入出力";
			this.di_label.Text = "入力";
			this.do_label.Text = "出力";
			this.pol_sel_label.Text = "アナログ出力タイプ";
			this.a_val_label.Text = "アナログ出力電圧";
			this.sns_label.Text = "SN 同期出力更新";
			this.dona_updt_label.Text = "DONA時出力クリア";
			this.di_inv_label.Text = "Di 論理反転選択";
			this.tabPage1.Text = "入出力";
			this.tabPage2.Text = "状態";
			this.sequence_label.Text = "シーケンシャル";
			this.cyclic_label.Text = "サイクリック";
			this.gui_lang = 0;
		}

		public void set_english()
		{
			this.Text = "CUB44-DA16A Status";
			this.label1.Text = "CUB44-DA16A SA";
			this.analog_group_box.Text = "Analog";
			this.io_group_box.Text = "Digital";
			this.di_label.Text = "D_input";
			this.do_label.Text = "D_output";
			this.pol_sel_label.Text = "Analog output type";
			this.a_val_label.Text = "Max Value";
			this.sns_label.Text = "Update by SN";
			this.dona_updt_label.Text = "Clear when start";
			this.di_inv_label.Text = "D_input inverse";
			this.tabPage1.Text = "I/O";
			this.tabPage2.Text = "Status";
			this.sequence_label.Text = "Sequential";
			this.cyclic_label.Text = "Cyclic";
			this.gui_lang = 1;
		}

		public void set_sa_no()
		{
			this.sa_no_label.Text = Convert.ToString(this.sa_no);
		}

		public void set_do_sa()
		{
			this.do_sa_label.Text = Convert.ToString(this.do_sa);
		}

		/// <summary>
		/// Unipolar: a bar value of 32768 with max_val 10 gives 32768/65536*10 = 5.0, and values at
		/// or above 65536 clamp to 65535. Bipolar: -16384 is stored in the ushort as 49152, and the
		/// short cast restores -16384, giving -5.0. Values from 32512 up clamp to 32767. The label
		/// shows tenths through Module1.round applied to volts*10.
		/// </summary>
		public void updt_ch0_val()
		{
			ushort code;
			double volts;
			if (this.pol_sel == 0)
			{
				if (this.ch0_scr_bar.Value >= 65536)
				{
					code = 65535;
				}
				else
				{
					code = (ushort)this.ch0_scr_bar.Value;
				}
				this.ao_ch0 = code;
				volts = code / 65536.0 * this.max_val;
			}
			else
			{
				if (this.ch0_scr_bar.Value >= 32512)
				{
					code = 32767;
				}
				else
				{
					code = (ushort)this.ch0_scr_bar.Value;
				}
				this.ao_ch0 = code;
				volts = (short)code / 32768.0 * this.max_val;
			}
			this.ch0_val_label.Text = Convert.ToString(Module1.round(volts * 10.0) / 10.0);
		}

		/// <summary>
		/// Same conversion as updt_ch0_val, applied to channel 1. Keep the two methods matched when
		/// changing either one.
		/// </summary>
		public void updt_ch1_val()
		{
			ushort code;
			double volts;
			if (this.pol_sel == 0)
			{
				if (this.ch1_scr_bar.Value >= 65536)
				{
					code = 65535;
				}
				else
				{
					code = (ushort)this.ch1_scr_bar.Value;
				}
				this.ao_ch1 = code;
				volts = code / 65536.0 * this.max_val;
			}
			else
			{
				if (this.ch1_scr_bar.Value >= 32512)
				{
					code = 32767;
				}
				else
				{
					code = (ushort)this.ch1_scr_bar.Value;
				}
				this.ao_ch1 = code;
				volts = (short)code / 32768.0 * this.max_val;
			}
			this.ch1_val_label.Text = Convert.ToString(Module1.round(volts * 10.0) / 10.0);
		}

		/// <summary>
		/// WinForms lets the user scroll only to Maximum - LargeChange + 1. With LargeChange 512,
		/// the unipolar top is 66047 - 511 = 65536 and the bipolar top is 33028 - 511 = 32517.
		/// updt_ch*_val clamps these ends to 65535 and 32767.
		/// </summary>
		public void uni_bi_set()
		{
			if (this.pol_sel == 0)
			{
				this.ch0_scr_bar.Minimum = 0;
				this.ch0_scr_bar.Maximum = 66047;
				this.ch1_scr_bar.Minimum = 0;
				this.ch1_scr_bar.Maximum = 66047;
			}
			else
			{
				this.ch0_scr_bar.Minimum = -32768;
				this.ch0_scr_bar.Maximum = 33028;
				this.ch1_scr_bar.Minimum = -32768;
				this.ch1_scr_bar.Maximum = 33028;
			}
		}

		public void max_val_upd()
		{
			if (this.vol_sel == 1)
			{
				this.max_val = 10;
			}
			else
			{
				this.max_val = 5;
			}
		}

		/// <summary>
		/// Labels the bar ends with 0..max_val for unipolar and -max_val..max_val for bipolar. Run
		/// it after max_val_upd so the numbers are current.
		/// </summary>
		public void val_label_updt()
		{
			if (this.pol_sel == 0)
			{
				this.ch0_low_label.Text = Convert.ToString(0);
				this.ch1_low_label.Text = Convert.ToString(0);
				this.ch0_high_label.Text = Convert.ToString((int)this.max_val);
				this.ch1_high_label.Text = Convert.ToString((int)this.max_val);
			}
			else
			{
				this.ch0_low_label.Text = Convert.ToString((int)this.max_val * -1);
				this.ch1_low_label.Text = Convert.ToString((int)this.max_val * -1);
				this.ch0_high_label.Text = Convert.ToString((int)this.max_val);
				this.ch1_high_label.Text = Convert.ToString((int)this.max_val);
			}
		}

		/// <summary>
		/// Unpacks a full status word. Bits 0-15 are channel 0, 16-31 channel 1, 32-39 di_1 and
		/// 40-47 do_1. Bits 48-63 hold flags (48 polarity, 50 di_inv, 51 sns, 52 spie, 53 vol_sel,
		/// 54 do_clr, 55 spied) plus seq_num in 56-63. Returns 1 only when a channel, input or
		/// output byte changed; the flags are overwritten on every call without affecting the
		/// result.
		/// </summary>
		public int mky44_mem_dec(ulong mem_in)
		{
			int result = 0;
			ushort word = (ushort)mem_in;
			if (word != this.ao_ch0)
			{
				this.ao_ch0 = word;
				result = 1;
			}
			word = (ushort)(mem_in >> 16);
			if (word != this.ao_ch1)
			{
				this.ao_ch1 = word;
				result = 1;
			}
			word = (ushort)(mem_in >> 32);
			byte byte_val = (byte)word;
			if (byte_val != this.di_1)
			{
				this.di_1 = byte_val;
				result = 1;
			}
			byte_val = (byte)(word >> 8);
			if (byte_val != this.do_1)
			{
				this.do_1 = byte_val;
				// Only bits 0-3 of the output byte reach label_out_val; bits 4-7 are dropped.
				for (int i = 0; i <= 3; i++)
				{
					if ((byte_val >> i & 1) == 1)
					{
						this.label_out_val[i] = 1;
					}
					else
					{
						this.label_out_val[i] = 0;
					}
				}
				result = 1;
			}
			word = (ushort)(mem_in >> 48);
			this.pol_sel = (byte)(word & 1);
			this.di_inv = (byte)(word >> 2 & 1);
			this.sns = (byte)(word >> 3 & 1);
			this.spie = (byte)(word >> 4 & 1);
			this.vol_sel = (byte)(word >> 5 & 1);
			this.do_clr = (byte)(word >> 6 & 1);
			this.spied = (byte)(word >> 7 & 1);
			this.seq_num = (byte)(word >> 8);
			return result;
		}

		public void pol_sel_updt()
		{
			if (this.pol_sel == 0)
			{
				if (this.gui_lang == 0)
				{
					this.pol_sel_text.Text = "ユニポーラ";
				}
				else
				{
					this.pol_sel_text.Text = "Unipolar";
				}
			}
			else if (this.gui_lang == 0)
			{
				this.pol_sel_text.Text = "バイポーラ";
			}
			else
			{
				this.pol_sel_text.Text = "Bipolar";
			}
		}

		public void di_inv_updt()
		{
			if (this.di_inv == 1)
			{
				if (this.gui_lang == 0)
				{
					this.di_inv_text.Text = "論理反転する";
				}
				else
				{
					this.di_inv_text.Text = "Logical inversion";
				}
			}
			else if (this.gui_lang == 0)
			{
				this.di_inv_text.Text = "論理反転しない";
			}
			else
			{
				this.di_inv_text.Text = "No logical inversion";
			}
		}

		public void sns_updt()
		{
			if (this.sns == 1)
			{
				if (this.gui_lang == 0)
				{
					this.sns_text.Text = "SN の更新によりアナログ出力を更新";
				}
				else
				{
					this.sns_text.Text = "Update the analog output by updating SN";
				}
				// sns 1 highlights Sequential and shows the SN increment button. sns 0 highlights
				// Cyclic and hides the button.
				this.cyclic_label.ForeColor = Color.LightGray;
				this.sequence_label.ForeColor = Color.Black;
				this.up_but.Visible = true;
				this.sn_label.Visible = true;
			}
			else
			{
				if (this.gui_lang == 0)
				{
					this.sns_text.Text = "CUnet のサイクル毎にアナログ出力を更新";
				}
				else
				{
					this.sns_text.Text = "Update the analog output for each CUnet cycle";
				}
				this.cyclic_label.ForeColor = Color.Black;
				this.sequence_label.ForeColor = Color.LightGray;
				this.up_but.Visible = false;
				this.sn_label.Visible = false;
			}
		}

		public void vol_sel_updt()
		{
			if (this.vol_sel == 1)
			{
				if (this.gui_lang == 0)
				{
					this.a_val_text.Text = "10V";
				}
				else
				{
					this.a_val_text.Text = "10V";
				}
			}
			else if (this.gui_lang == 0)
			{
				this.a_val_text.Text = "5V";
			}
			else
			{
				this.a_val_text.Text = "5V";
			}
			// Keeps max_val matched to vol_sel, so the scaling in updt_ch*_val agrees with the
			// text shown.
			this.max_val_upd();
		}

		public void do_clr_updt()
		{
			if (this.do_clr == 1)
			{
				if (this.gui_lang == 0)
				{
					this.dona_updt_text.Text = "DONA 時に出力をクリアする";
				}
				else
				{
					this.dona_updt_text.Text = "Clear output when in DONA";
				}
			}
			else if (this.gui_lang == 0)
			{
				this.dona_updt_text.Text = "DONA 時に出力をクリアしない";
			}
			else
			{
				this.dona_updt_text.Text = "Do not clear output when in DONA";
			}
		}

		/// <summary>
		/// set_a_ch0_1_val must run first so that updt_ch*_val recompute ao_ch* and the labels from
		/// the new bar positions.
		/// </summary>
		public void updt_sts()
		{
			this.set_a_ch0_1_val();
			this.updt_ch0_val();
			this.updt_ch1_val();
			this.spie_updt();
			this.spied_updt();
		}

		/// <summary>
		/// Expects the reply to begin with 'D' then 'A'. On a mismatch it shows the board-type
		/// dialog, sets the parent's board_type[sa_no] to 255, clears that station's label, calls
		/// buff0_disable and closes the form. In either case it then keeps byte 8 in mail_rslt and
		/// the low 6 bits of byte 11 in do_sa, so the buffer must hold at least 12 bytes.
		/// </summary>
		public unsafe void mail_res_dec(byte* rcv_buff)
		{
			sel_form sel_form = null;
			mky43_set_1 main = (mky43_set_1)this.parent;
			if (rcv_buff[0] != 'D')
			{
				if (this.gui_lang == 0)
				{
					sel_form = new sel_form("ASSIST-CU", "設定したボードタイプが異なっています。", "はい", "いいえ", 1);
					sel_form.ShowDialog();
				}
				else
				{
					sel_form = new sel_form("ASSIST-CU", "Wrong type Selected board.", "YES", "NO", 1);
					sel_form.ShowDialog();
				}
				sel_form.Dispose();
				main.mail_buf_load_sts();
				main.board_type[this.sa_no] = byte.MaxValue;
				main.pic_sap[this.sa_no].Text = "";
				main.buff0_disable();
				base.Close();
			}
			else if (rcv_buff[1] != 'A')
			{
				if (this.gui_lang == 0)
				{
					sel_form = new sel_form("ASSIST-CU", "設定したボードタイプが異なっています。", "はい", "いいえ", 1);
					sel_form.ShowDialog();
				}
				else
				{
					sel_form = new sel_form("ASSIST-CU", "Wrong type Selected board.", "YES", "NO", 1);
					sel_form.ShowDialog();
				}
				sel_form.Dispose();
				main.mail_buf_load_sts();
				main.board_type[this.sa_no] = byte.MaxValue;
				main.pic_sap[this.sa_no].Text = "";
				main.buff0_disable();
				base.Close();
			}
			this.mail_rslt = rcv_buff[8];
			this.do_sa = (byte)(rcv_buff[11] & 63);
		}

		/// <summary>
		/// Fills bytes 0-7 of snd_buff with the ASCII query spelled below, ending with a carriage
		/// return. The caller must provide at least 8 bytes.
		/// </summary>
		public unsafe void sts_get_by_mail(byte* snd_buff)
		{
			snd_buff[0] = (byte)'C';
			snd_buff[1] = (byte)'U';
			snd_buff[2] = (byte)'n';
			snd_buff[3] = (byte)'e';
			snd_buff[4] = (byte)'t';
			snd_buff[5] = (byte)' ';
			snd_buff[6] = (byte)'?';
			snd_buff[7] = (byte)'\r';
		}

		/// <summary>
		/// Only when mail_sts_rd_snd returns 0 does the parent save its mail buffer state and
		/// chk_mail_snd become 1.
		/// </summary>
		public void rfsh_mail_data()
		{
			mky43_set_1 main = (mky43_set_1)this.parent;
			if (this.mail_sts_rd_snd() == 0)
			{
				main.mail_buf_save_sts();
				this.chk_mail_snd = 1;
			}
		}

		/// <summary>
		/// Rebuilds do_1 from label_out_val, so outputs 0 and 2 on give 1 + 4 = 5, and repaints the
		/// output icons. It then packs ao_ch0 into bits 0-15, ao_ch1 into 16-31, do_1 into 32-39
		/// and seq_num into 56-63, leaving 40-55 zero. All of this happens only while MFR_reg bit
		/// do_sa is set.
		/// </summary>
		public void set_output()
		{
			ushort do_bits = 0;
			mky43_set_1 main = (mky43_set_1)this.parent;
			if ((main.MFR_reg >> this.do_sa & 1UL) != 0UL)
			{
				for (int i = 0; i < 4; i++)
				{
					if (this.label_out_val[i] != 0)
					{
						do_bits = (ushort)(do_bits + (1 << i));
						this.set_picbox_img(this.pic_d_out[i], "pictureInp00.BackgroundImage");
					}
					else
					{
						this.set_picbox_img(this.pic_d_out[i], "pictureInp01.BackgroundImage");
					}
				}
				this.do_1 = (byte)do_bits;
				ulong out_val = this.ao_ch0;
				out_val |= (ulong)this.ao_ch1 << 16;
				out_val |= (ulong)this.do_1 << 32;
				out_val |= (ulong)this.seq_num << 56;
				this.mky_43_ctrl_obj.wr_slv_io(this.do_sa, out_val);
			}
		}

		/// <summary>
		/// In bipolar mode the codes are read as signed. A value outside a bar's Minimum..Maximum
		/// throws; for example, a negative code arriving before uni_bi_set lowers Minimum from its
		/// default of 0. The catch then zeroes both bars.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public void set_a_ch0_1_val()
		{
			try
			{
				if (this.pol_sel == 0)
				{
					this.ch0_scr_bar.Value = this.ao_ch0;
				}
				else
				{
					this.ch0_scr_bar.Value = (short)this.ao_ch0;
				}
				if (this.pol_sel == 0)
				{
					this.ch1_scr_bar.Value = this.ao_ch1;
				}
				else
				{
					this.ch1_scr_bar.Value = (short)this.ao_ch1;
				}
			}
			catch
			{
				this.ch0_scr_bar.Value = 0;
				this.ch1_scr_bar.Value = 0;
			}
		}

		/// <summary>
		/// Repaints all four outputs from label_out_val and all four inputs from bits 0-3 of
		/// input_val.
		/// </summary>
		public void set_input(byte input_val)
		{
			for (int i = 0; i <= 3; i++)
			{
				if (this.label_out_val[i] != 0)
				{
					this.set_picbox_img(this.pic_d_out[i], "pictureInp00.BackgroundImage");
				}
				else
				{
					this.set_picbox_img(this.pic_d_out[i], "pictureInp01.BackgroundImage");
				}
				if ((input_val >> i & 1) == 1)
				{
					this.set_picbox_img(this.pic_d_in[i], "pictureBox00.BackgroundImage");
				}
				else
				{
					this.set_picbox_img(this.pic_d_in[i], "pictureBox01.BackgroundImage");
				}
			}
		}

		public void spie_updt()
		{
			if (this.spie == 0)
			{
				this.spie_box.Checked = false;
			}
			else
			{
				this.spie_box.Checked = true;
			}
		}

		public void spied_updt()
		{
			if (this.spied == 0)
			{
				this.spied_box.Checked = false;
			}
			else
			{
				this.spied_box.Checked = true;
			}
		}

		/// <summary>
		/// Image keys used elsewhere must match names in the form's resources.
		/// </summary>
		public void set_picbox_img(PictureBox picbox_to_set, string picname_from_rsrc)
		{
			picbox_to_set.BackgroundImage = (Image)this.resources.GetObject(picname_from_rsrc);
		}

		public void updt_val()
		{
			this.set_a_ch0_1_val();
			this.updt_ch0_val();
			this.updt_ch1_val();
		}

		/// <summary>
		/// Uses a different layout from mky44_mem_dec: do_1 is in bits 32-39 and seq_num in 56-63,
		/// the same layout set_output writes. A channel code counts only when its XOR with the
		/// stored code exceeds 256. So 0x1000 to 0x1080 (XOR 128) is ignored, while 0x1000 to
		/// 0x1200 (XOR 512) counts. Even then, the new code is stored only on every 4th such change
		/// of data_chng_cnt.
		/// </summary>
		public int mky44_dat_dec(ulong mem_in)
		{
			int result = 0;
			ushort word = (ushort)mem_in;
			if (word != this.ao_ch0 && (word ^ this.ao_ch0) > 256)
			{
				int phase = this.data_chng_cnt % 4;
				this.data_chng_cnt++;
				if (phase == 0)
				{
					this.ao_ch0 = word;
					result = 1;
				}
			}
			word = (ushort)(mem_in >> 16);
			if (word != this.ao_ch1 && (word ^ this.ao_ch1) > 256)
			{
				int phase = this.data_chng_cnt % 4;
				this.data_chng_cnt++;
				if (phase == 0)
				{
					this.ao_ch1 = word;
					result = 1;
				}
			}
			word = (ushort)(mem_in >> 32);
			byte byte_val = (byte)word;
			if (byte_val != this.do_1)
			{
				this.do_1 = byte_val;
				for (int i = 0; i <= 3; i++)
				{
					if ((byte_val >> i & 1) == 1)
					{
						this.label_out_val[i] = 1;
					}
					else
					{
						this.label_out_val[i] = 0;
					}
				}
				result = 1;
			}
			byte_val = (byte)(mem_in >> 56);
			if (byte_val != this.seq_num)
			{
				this.seq_num = byte_val;
				result = 1;
			}
			mky43_set_1 main = (mky43_set_1)this.parent;
			// When the bit turns clear, the outputs get the pictureInp02 image, the analog group
			// is disabled, the labels read 0 and result is forced to 0. When it turns set, the
			// group is re-enabled and result is forced to 1.
			if ((main.MFR_reg >> this.do_sa & 1UL) == 0UL)
			{
				this.has_dosa = 0;
				if (this.old_has_dosa != this.has_dosa)
				{
					for (int j = 0; j <= 3; j++)
					{
						this.set_picbox_img(this.pic_d_out[j], "pictureInp02.BackgroundImage");
					}
					this.has_dosa = 0;
					this.old_has_dosa = 0;
					result = 0;
					this.analog_group_box.Enabled = false;
					this.ch0_val_label.Text = "0";
					this.ch1_val_label.Text = "0";
				}
			}
			else
			{
				this.has_dosa = 1;
				if (this.old_has_dosa != this.has_dosa)
				{
					result = 1;
					this.old_has_dosa = 1;
					this.analog_group_box.Enabled = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Takes di_1 from bits 32-39, the byte mky44_dat_dec reads as do_1. A change is stored
		/// only when data_chng_cnt is at a multiple of 16, and because both decoders advance that
		/// counter, each shifts the other's phase.
		/// </summary>
		public int mky44_di_dec(ulong mem_in)
		{
			int result = 0;
			ushort word = (ushort)(mem_in >> 32);
			byte byte_val = (byte)word;
			if (byte_val != this.di_1)
			{
				int phase = this.data_chng_cnt % 16;
				this.data_chng_cnt++;
				if (phase == 0)
				{
					this.di_1 = byte_val;
					result = 1;
				}
			}
			return result;
		}

		private void free_res()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// Designer layout. Only pictureInp00-02 and pictureBox00-01 get background images here;
		/// set_picbox_img reuses their keys as the icons for all eight indicators.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(mky44_da16a));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.tableLayoutPanel12 = new TableLayoutPanel();
			this.label11 = new Label();
			this.do_sa_label = new Label();
			this.sequence_label = new Label();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.label1 = new Label();
			this.sa_no_label = new Label();
			this.cyclic_label = new Label();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.tableLayoutPanel17 = new TableLayoutPanel();
			this.io_group_box = new GroupBox();
			this.tableLayoutPanel14 = new TableLayoutPanel();
			this.tableLayoutPanel22 = new TableLayoutPanel();
			this.pictureInp00 = new PictureBox();
			this.pictureInp01 = new PictureBox();
			this.pictureInp02 = new PictureBox();
			this.pictureInp03 = new PictureBox();
			this.label16 = new Label();
			this.label15 = new Label();
			this.di_label = new Label();
			this.do_label = new Label();
			this.tableLayoutPanel16 = new TableLayoutPanel();
			this.pictureBox00 = new PictureBox();
			this.pictureBox01 = new PictureBox();
			this.pictureBox02 = new PictureBox();
			this.pictureBox03 = new PictureBox();
			this.label23 = new Label();
			this.label22 = new Label();
			this.analog_group_box = new GroupBox();
			this.tableLayoutPanel13 = new TableLayoutPanel();
			this.ch2_label = new Label();
			this.ch0_label = new Label();
			this.panel1 = new Panel();
			this.label8 = new Label();
			this.ch0_val_label = new Label();
			this.ch0_scr_bar = new HScrollBar();
			this.ch0_high_label = new Label();
			this.ch0_low_label = new Label();
			this.panel2 = new Panel();
			this.label9 = new Label();
			this.ch1_val_label = new Label();
			this.ch1_scr_bar = new HScrollBar();
			this.ch1_high_label = new Label();
			this.ch1_low_label = new Label();
			this.tableLayoutPanel11 = new TableLayoutPanel();
			this.up_but = new Button();
			this.tableLayoutPanel15 = new TableLayoutPanel();
			this.sn_label = new Label();
			this.tabPage2 = new TabPage();
			this.tableLayoutPanel5 = new TableLayoutPanel();
			this.tableLayoutPanel6 = new TableLayoutPanel();
			this.pol_sel_text = new TextBox();
			this.pol_sel_label = new Label();
			this.tableLayoutPanel8 = new TableLayoutPanel();
			this.sns_text = new TextBox();
			this.sns_label = new Label();
			this.tableLayoutPanel7 = new TableLayoutPanel();
			this.a_val_text = new TextBox();
			this.a_val_label = new Label();
			this.tableLayoutPanel10 = new TableLayoutPanel();
			this.di_inv_text = new TextBox();
			this.di_inv_label = new Label();
			this.tableLayoutPanel9 = new TableLayoutPanel();
			this.dona_updt_text = new TextBox();
			this.dona_updt_label = new Label();
			this.panel3 = new Panel();
			this.spie_box = new CheckBox();
			this.spied_box = new CheckBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel12.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tableLayoutPanel17.SuspendLayout();
			this.io_group_box.SuspendLayout();
			this.tableLayoutPanel14.SuspendLayout();
			this.tableLayoutPanel22.SuspendLayout();
			((ISupportInitialize)this.pictureInp00).BeginInit();
			((ISupportInitialize)this.pictureInp01).BeginInit();
			((ISupportInitialize)this.pictureInp02).BeginInit();
			((ISupportInitialize)this.pictureInp03).BeginInit();
			this.tableLayoutPanel16.SuspendLayout();
			((ISupportInitialize)this.pictureBox00).BeginInit();
			((ISupportInitialize)this.pictureBox01).BeginInit();
			((ISupportInitialize)this.pictureBox02).BeginInit();
			((ISupportInitialize)this.pictureBox03).BeginInit();
			this.analog_group_box.SuspendLayout();
			this.tableLayoutPanel13.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tableLayoutPanel11.SuspendLayout();
			this.tableLayoutPanel15.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			this.tableLayoutPanel10.SuspendLayout();
			this.tableLayoutPanel9.SuspendLayout();
			this.panel3.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 80f));
			this.tableLayoutPanel1.Size = new Size(542, 303);
			this.tableLayoutPanel1.TabIndex = 1;
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel12, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(0, 0);
			this.tableLayoutPanel2.Margin = new Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.Size = new Size(542, 60);
			this.tableLayoutPanel2.TabIndex = 1;
			this.tableLayoutPanel12.ColumnCount = 3;
			this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel12.Controls.Add(this.label11, 0, 0);
			this.tableLayoutPanel12.Controls.Add(this.do_sa_label, 1, 0);
			this.tableLayoutPanel12.Controls.Add(this.sequence_label, 2, 0);
			this.tableLayoutPanel12.Dock = DockStyle.Fill;
			this.tableLayoutPanel12.Location = new Point(3, 33);
			this.tableLayoutPanel12.Name = "tableLayoutPanel12";
			this.tableLayoutPanel12.RowCount = 1;
			this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel12.Size = new Size(536, 24);
			this.tableLayoutPanel12.TabIndex = 2;
			this.label11.AutoSize = true;
			this.label11.Dock = DockStyle.Fill;
			this.label11.Location = new Point(3, 0);
			this.label11.Name = "label11";
			this.label11.Size = new Size(128, 24);
			this.label11.TabIndex = 0;
			this.label11.Text = "DOSA:";
			this.label11.TextAlign = ContentAlignment.MiddleRight;
			this.do_sa_label.AutoSize = true;
			this.do_sa_label.Dock = DockStyle.Fill;
			this.do_sa_label.ForeColor = Color.Blue;
			this.do_sa_label.Location = new Point(137, 0);
			this.do_sa_label.Name = "do_sa_label";
			this.do_sa_label.Size = new Size(128, 24);
			this.do_sa_label.TabIndex = 1;
			this.do_sa_label.Text = "1";
			this.do_sa_label.TextAlign = ContentAlignment.MiddleLeft;
			this.sequence_label.AutoSize = true;
			this.sequence_label.Dock = DockStyle.Fill;
			this.sequence_label.ForeColor = Color.LightGray;
			this.sequence_label.Location = new Point(271, 0);
			this.sequence_label.Name = "sequence_label";
			this.sequence_label.Size = new Size(262, 24);
			this.sequence_label.TabIndex = 3;
			this.sequence_label.Text = "シーケンシャル";
			this.sequence_label.TextAlign = ContentAlignment.MiddleCenter;
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.sa_no_label, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.cyclic_label, 2, 0);
			this.tableLayoutPanel3.Dock = DockStyle.Fill;
			this.tableLayoutPanel3.Location = new Point(3, 3);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel3.Size = new Size(536, 24);
			this.tableLayoutPanel3.TabIndex = 0;
			this.label1.AutoSize = true;
			this.label1.Dock = DockStyle.Fill;
			this.label1.Location = new Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(128, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "CUB-44-DA16A SA:";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			this.sa_no_label.AutoSize = true;
			this.sa_no_label.Dock = DockStyle.Fill;
			this.sa_no_label.ForeColor = Color.Blue;
			this.sa_no_label.Location = new Point(137, 0);
			this.sa_no_label.Name = "sa_no_label";
			this.sa_no_label.Size = new Size(128, 24);
			this.sa_no_label.TabIndex = 1;
			this.sa_no_label.Text = "2";
			this.sa_no_label.TextAlign = ContentAlignment.MiddleLeft;
			this.cyclic_label.AutoSize = true;
			this.cyclic_label.Dock = DockStyle.Fill;
			this.cyclic_label.Location = new Point(271, 0);
			this.cyclic_label.Name = "cyclic_label";
			this.cyclic_label.Size = new Size(262, 24);
			this.cyclic_label.TabIndex = 2;
			this.cyclic_label.Text = "サイクリック";
			this.cyclic_label.TextAlign = ContentAlignment.MiddleCenter;
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel4.Controls.Add(this.tabControl1, 0, 0);
			this.tableLayoutPanel4.Dock = DockStyle.Fill;
			this.tableLayoutPanel4.Location = new Point(3, 63);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 237f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 237f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 237f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 237f));
			this.tableLayoutPanel4.Size = new Size(536, 237);
			this.tableLayoutPanel4.TabIndex = 2;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Location = new Point(3, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(530, 231);
			this.tabControl1.TabIndex = 5;
			this.tabPage1.BackColor = SystemColors.Control;
			this.tabPage1.Controls.Add(this.tableLayoutPanel17);
			this.tabPage1.Location = new Point(4, 26);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(522, 201);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "入出力";
			this.tableLayoutPanel17.ColumnCount = 1;
			this.tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel17.Controls.Add(this.io_group_box, 0, 1);
			this.tableLayoutPanel17.Controls.Add(this.analog_group_box, 0, 0);
			this.tableLayoutPanel17.Dock = DockStyle.Fill;
			this.tableLayoutPanel17.Location = new Point(3, 3);
			this.tableLayoutPanel17.Name = "tableLayoutPanel17";
			this.tableLayoutPanel17.RowCount = 2;
			this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 60f));
			this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
			this.tableLayoutPanel17.Size = new Size(516, 195);
			this.tableLayoutPanel17.TabIndex = 0;
			this.io_group_box.Controls.Add(this.tableLayoutPanel14);
			this.io_group_box.Dock = DockStyle.Fill;
			this.io_group_box.Location = new Point(3, 120);
			this.io_group_box.Name = "io_group_box";
			this.io_group_box.Size = new Size(510, 72);
			this.io_group_box.TabIndex = 2;
			this.io_group_box.TabStop = false;
			this.io_group_box.Text = "入出力";
			this.tableLayoutPanel14.ColumnCount = 4;
			this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
			this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
			this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
			this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
			this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel22, 3, 0);
			this.tableLayoutPanel14.Controls.Add(this.di_label, 0, 0);
			this.tableLayoutPanel14.Controls.Add(this.do_label, 2, 0);
			this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel16, 1, 0);
			this.tableLayoutPanel14.Dock = DockStyle.Fill;
			this.tableLayoutPanel14.Location = new Point(3, 19);
			this.tableLayoutPanel14.Name = "tableLayoutPanel14";
			this.tableLayoutPanel14.RowCount = 1;
			this.tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel14.Size = new Size(504, 50);
			this.tableLayoutPanel14.TabIndex = 0;
			this.tableLayoutPanel22.ColumnCount = 5;
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel22.Controls.Add(this.pictureInp00, 0, 1);
			this.tableLayoutPanel22.Controls.Add(this.pictureInp01, 1, 1);
			this.tableLayoutPanel22.Controls.Add(this.pictureInp02, 2, 1);
			this.tableLayoutPanel22.Controls.Add(this.pictureInp03, 3, 1);
			this.tableLayoutPanel22.Controls.Add(this.label16, 0, 0);
			this.tableLayoutPanel22.Controls.Add(this.label15, 3, 0);
			this.tableLayoutPanel22.Dock = DockStyle.Fill;
			this.tableLayoutPanel22.Location = new Point(329, 3);
			this.tableLayoutPanel22.Name = "tableLayoutPanel22";
			this.tableLayoutPanel22.RowCount = 2;
			this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Percent, 35f));
			this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Percent, 65f));
			this.tableLayoutPanel22.Size = new Size(172, 44);
			this.tableLayoutPanel22.TabIndex = 6;
			this.pictureInp00.BackgroundImage = (Image)componentResourceManager.GetObject("pictureInp00.BackgroundImage");
			this.pictureInp00.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureInp00.Dock = DockStyle.Fill;
			this.pictureInp00.Location = new Point(0, 15);
			this.pictureInp00.Margin = new Padding(0);
			this.pictureInp00.Name = "pictureInp00";
			this.pictureInp00.Size = new Size(43, 29);
			this.pictureInp00.TabIndex = 48;
			this.pictureInp00.TabStop = false;
			this.pictureInp01.BackgroundImage = (Image)componentResourceManager.GetObject("pictureInp01.BackgroundImage");
			this.pictureInp01.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureInp01.Dock = DockStyle.Fill;
			this.pictureInp01.Location = new Point(43, 15);
			this.pictureInp01.Margin = new Padding(0);
			this.pictureInp01.Name = "pictureInp01";
			this.pictureInp01.Size = new Size(43, 29);
			this.pictureInp01.TabIndex = 49;
			this.pictureInp01.TabStop = false;
			this.pictureInp02.BackgroundImage = (Image)componentResourceManager.GetObject("pictureInp02.BackgroundImage");
			this.pictureInp02.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureInp02.Dock = DockStyle.Fill;
			this.pictureInp02.Location = new Point(86, 15);
			this.pictureInp02.Margin = new Padding(0);
			this.pictureInp02.Name = "pictureInp02";
			this.pictureInp02.Size = new Size(43, 29);
			this.pictureInp02.TabIndex = 53;
			this.pictureInp02.TabStop = false;
			this.pictureInp03.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureInp03.Dock = DockStyle.Fill;
			this.pictureInp03.Location = new Point(129, 15);
			this.pictureInp03.Margin = new Padding(0);
			this.pictureInp03.Name = "pictureInp03";
			this.pictureInp03.Size = new Size(43, 29);
			this.pictureInp03.TabIndex = 52;
			this.pictureInp03.TabStop = false;
			this.label16.Anchor = AnchorStyles.Top;
			this.label16.AutoSize = true;
			this.label16.Location = new Point(13, 0);
			this.label16.Name = "label16";
			this.label16.Size = new Size(17, 15);
			this.label16.TabIndex = 5;
			this.label16.Text = "0";
			this.label15.Anchor = AnchorStyles.Top;
			this.label15.AutoSize = true;
			this.label15.Location = new Point(142, 0);
			this.label15.Name = "label15";
			this.label15.Size = new Size(17, 15);
			this.label15.TabIndex = 4;
			this.label15.Text = "3";
			this.label15.Click += new EventHandler(this.label15_Click);
			this.di_label.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.di_label.AutoSize = true;
			this.di_label.Location = new Point(3, 16);
			this.di_label.Name = "di_label";
			this.di_label.Size = new Size(69, 17);
			this.di_label.TabIndex = 0;
			this.di_label.Text = "入力";
			this.di_label.TextAlign = ContentAlignment.MiddleRight;
			this.do_label.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.do_label.AutoSize = true;
			this.do_label.Location = new Point(254, 16);
			this.do_label.Name = "do_label";
			this.do_label.Size = new Size(69, 17);
			this.do_label.TabIndex = 2;
			this.do_label.Text = "出力";
			this.do_label.TextAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel16.ColumnCount = 5;
			this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel16.Controls.Add(this.pictureBox00, 0, 1);
			this.tableLayoutPanel16.Controls.Add(this.pictureBox01, 1, 1);
			this.tableLayoutPanel16.Controls.Add(this.pictureBox02, 2, 1);
			this.tableLayoutPanel16.Controls.Add(this.pictureBox03, 3, 1);
			this.tableLayoutPanel16.Controls.Add(this.label23, 0, 0);
			this.tableLayoutPanel16.Controls.Add(this.label22, 3, 0);
			this.tableLayoutPanel16.Dock = DockStyle.Fill;
			this.tableLayoutPanel16.Location = new Point(78, 3);
			this.tableLayoutPanel16.Name = "tableLayoutPanel16";
			this.tableLayoutPanel16.RowCount = 2;
			this.tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 38f));
			this.tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 62f));
			this.tableLayoutPanel16.Size = new Size(170, 44);
			this.tableLayoutPanel16.TabIndex = 5;
			this.pictureBox00.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBox00.BackgroundImage");
			this.pictureBox00.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox00.Dock = DockStyle.Fill;
			this.pictureBox00.Location = new Point(0, 16);
			this.pictureBox00.Margin = new Padding(0);
			this.pictureBox00.Name = "pictureBox00";
			this.pictureBox00.Size = new Size(42, 28);
			this.pictureBox00.TabIndex = 41;
			this.pictureBox00.TabStop = false;
			this.pictureBox01.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBox01.BackgroundImage");
			this.pictureBox01.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox01.Dock = DockStyle.Fill;
			this.pictureBox01.Location = new Point(42, 16);
			this.pictureBox01.Margin = new Padding(0);
			this.pictureBox01.Name = "pictureBox01";
			this.pictureBox01.Size = new Size(42, 28);
			this.pictureBox01.TabIndex = 42;
			this.pictureBox01.TabStop = false;
			this.pictureBox02.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox02.Dock = DockStyle.Fill;
			this.pictureBox02.Location = new Point(84, 16);
			this.pictureBox02.Margin = new Padding(0);
			this.pictureBox02.Name = "pictureBox02";
			this.pictureBox02.Size = new Size(42, 28);
			this.pictureBox02.TabIndex = 44;
			this.pictureBox02.TabStop = false;
			this.pictureBox03.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox03.Dock = DockStyle.Fill;
			this.pictureBox03.Location = new Point(126, 16);
			this.pictureBox03.Margin = new Padding(0);
			this.pictureBox03.Name = "pictureBox03";
			this.pictureBox03.Size = new Size(42, 28);
			this.pictureBox03.TabIndex = 47;
			this.pictureBox03.TabStop = false;
			this.label23.Anchor = AnchorStyles.Top;
			this.label23.AutoSize = true;
			this.label23.Location = new Point(12, 0);
			this.label23.Name = "label23";
			this.label23.Size = new Size(17, 16);
			this.label23.TabIndex = 5;
			this.label23.Text = "0";
			this.label22.Anchor = AnchorStyles.Top;
			this.label22.AutoSize = true;
			this.label22.Location = new Point(138, 0);
			this.label22.Name = "label22";
			this.label22.Size = new Size(17, 16);
			this.label22.TabIndex = 4;
			this.label22.Text = "3";
			this.analog_group_box.Controls.Add(this.tableLayoutPanel13);
			this.analog_group_box.Dock = DockStyle.Fill;
			this.analog_group_box.Location = new Point(3, 3);
			this.analog_group_box.Name = "analog_group_box";
			this.analog_group_box.Size = new Size(510, 111);
			this.analog_group_box.TabIndex = 1;
			this.analog_group_box.TabStop = false;
			this.analog_group_box.Text = "アナログ値";
			this.tableLayoutPanel13.ColumnCount = 3;
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
			this.tableLayoutPanel13.Controls.Add(this.ch2_label, 1, 1);
			this.tableLayoutPanel13.Controls.Add(this.ch0_label, 1, 0);
			this.tableLayoutPanel13.Controls.Add(this.panel1, 2, 0);
			this.tableLayoutPanel13.Controls.Add(this.panel2, 2, 1);
			this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel11, 0, 1);
			this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel15, 0, 0);
			this.tableLayoutPanel13.Dock = DockStyle.Fill;
			this.tableLayoutPanel13.Location = new Point(3, 19);
			this.tableLayoutPanel13.Name = "tableLayoutPanel13";
			this.tableLayoutPanel13.RowCount = 2;
			this.tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel13.Size = new Size(504, 89);
			this.tableLayoutPanel13.TabIndex = 0;
			this.ch2_label.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.ch2_label.AutoSize = true;
			this.ch2_label.Location = new Point(78, 49);
			this.ch2_label.Name = "ch2_label";
			this.ch2_label.Size = new Size(44, 34);
			this.ch2_label.TabIndex = 4;
			this.ch2_label.Text = "CH_1:";
			this.ch2_label.TextAlign = ContentAlignment.MiddleRight;
			this.ch0_label.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.ch0_label.AutoSize = true;
			this.ch0_label.Location = new Point(78, 5);
			this.ch0_label.Name = "ch0_label";
			this.ch0_label.Size = new Size(44, 34);
			this.ch0_label.TabIndex = 0;
			this.ch0_label.Text = "CH_0:";
			this.ch0_label.TextAlign = ContentAlignment.MiddleRight;
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.ch0_val_label);
			this.panel1.Controls.Add(this.ch0_scr_bar);
			this.panel1.Controls.Add(this.ch0_high_label);
			this.panel1.Controls.Add(this.ch0_low_label);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(125, 0);
			this.panel1.Margin = new Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(379, 44);
			this.panel1.TabIndex = 5;
			this.label8.AutoSize = true;
			this.label8.Location = new Point(365, 18);
			this.label8.Name = "label8";
			this.label8.Size = new Size(18, 17);
			this.label8.TabIndex = 4;
			this.label8.Text = "V";
			this.ch0_val_label.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.ch0_val_label.Location = new Point(327, 18);
			this.ch0_val_label.Name = "ch0_val_label";
			this.ch0_val_label.Size = new Size(40, 13);
			this.ch0_val_label.TabIndex = 4;
			this.ch0_val_label.Text = "0.00";
			this.ch0_val_label.TextAlign = ContentAlignment.MiddleRight;
			this.ch0_scr_bar.LargeChange = 512;
			this.ch0_scr_bar.Location = new Point(6, 18);
			this.ch0_scr_bar.Maximum = 65536;
			this.ch0_scr_bar.Name = "ch0_scr_bar";
			this.ch0_scr_bar.Size = new Size(321, 17);
			this.ch0_scr_bar.SmallChange = 512;
			this.ch0_scr_bar.TabIndex = 2;
			this.ch0_scr_bar.Scroll += new ScrollEventHandler(this.ch0_scr_bar_Scroll);
			this.ch0_high_label.AutoSize = true;
			this.ch0_high_label.Location = new Point(309, 0);
			this.ch0_high_label.Name = "ch0_high_label";
			this.ch0_high_label.Size = new Size(17, 17);
			this.ch0_high_label.TabIndex = 1;
			this.ch0_high_label.Text = "5";
			this.ch0_low_label.AutoSize = true;
			this.ch0_low_label.Location = new Point(3, 0);
			this.ch0_low_label.Name = "ch0_low_label";
			this.ch0_low_label.Size = new Size(17, 17);
			this.ch0_low_label.TabIndex = 0;
			this.ch0_low_label.Text = "0";
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.ch1_val_label);
			this.panel2.Controls.Add(this.ch1_scr_bar);
			this.panel2.Controls.Add(this.ch1_high_label);
			this.panel2.Controls.Add(this.ch1_low_label);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(125, 44);
			this.panel2.Margin = new Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(379, 45);
			this.panel2.TabIndex = 6;
			this.label9.AutoSize = true;
			this.label9.Location = new Point(365, 18);
			this.label9.Name = "label9";
			this.label9.Size = new Size(18, 17);
			this.label9.TabIndex = 5;
			this.label9.Text = "V";
			this.ch1_val_label.Location = new Point(327, 18);
			this.ch1_val_label.Name = "ch1_val_label";
			this.ch1_val_label.Size = new Size(40, 13);
			this.ch1_val_label.TabIndex = 4;
			this.ch1_val_label.Text = "0.00";
			this.ch1_val_label.TextAlign = ContentAlignment.MiddleRight;
			this.ch1_scr_bar.LargeChange = 512;
			this.ch1_scr_bar.Location = new Point(6, 18);
			this.ch1_scr_bar.Maximum = 65536;
			this.ch1_scr_bar.Name = "ch1_scr_bar";
			this.ch1_scr_bar.Size = new Size(321, 17);
			this.ch1_scr_bar.SmallChange = 512;
			this.ch1_scr_bar.TabIndex = 3;
			this.ch1_scr_bar.Scroll += new ScrollEventHandler(this.ch1_scr_bar_Scroll);
			this.ch1_high_label.AutoSize = true;
			this.ch1_high_label.Location = new Point(309, 5);
			this.ch1_high_label.Name = "ch1_high_label";
			this.ch1_high_label.Size = new Size(17, 17);
			this.ch1_high_label.TabIndex = 2;
			this.ch1_high_label.Text = "5";
			this.ch1_low_label.AutoSize = true;
			this.ch1_low_label.Location = new Point(3, 0);
			this.ch1_low_label.Name = "ch1_low_label";
			this.ch1_low_label.Size = new Size(17, 17);
			this.ch1_low_label.TabIndex = 1;
			this.ch1_low_label.Text = "0";
			this.tableLayoutPanel11.ColumnCount = 1;
			this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel11.Controls.Add(this.up_but, 0, 0);
			this.tableLayoutPanel11.Dock = DockStyle.Fill;
			this.tableLayoutPanel11.Location = new Point(0, 44);
			this.tableLayoutPanel11.Margin = new Padding(0);
			this.tableLayoutPanel11.Name = "tableLayoutPanel11";
			this.tableLayoutPanel11.RowCount = 1;
			this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel11.Size = new Size(75, 45);
			this.tableLayoutPanel11.TabIndex = 7;
			this.up_but.Dock = DockStyle.Fill;
			this.up_but.Location = new Point(3, 3);
			this.up_but.Name = "up_but";
			this.up_but.Size = new Size(69, 39);
			this.up_but.TabIndex = 1;
			this.up_but.Text = "+";
			this.up_but.UseVisualStyleBackColor = true;
			this.up_but.Click += new EventHandler(this.Up_but_Click);
			this.tableLayoutPanel15.ColumnCount = 1;
			this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel15.Controls.Add(this.sn_label, 0, 1);
			this.tableLayoutPanel15.Dock = DockStyle.Fill;
			this.tableLayoutPanel15.Location = new Point(0, 0);
			this.tableLayoutPanel15.Margin = new Padding(0);
			this.tableLayoutPanel15.Name = "tableLayoutPanel15";
			this.tableLayoutPanel15.RowCount = 2;
			this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel15.Size = new Size(75, 44);
			this.tableLayoutPanel15.TabIndex = 8;
			this.sn_label.AutoSize = true;
			this.sn_label.Dock = DockStyle.Fill;
			this.sn_label.Location = new Point(3, 22);
			this.sn_label.Name = "sn_label";
			this.sn_label.Size = new Size(69, 22);
			this.sn_label.TabIndex = 0;
			this.sn_label.Text = "SN";
			this.sn_label.TextAlign = ContentAlignment.MiddleCenter;
			this.tabPage2.BackColor = SystemColors.Control;
			this.tabPage2.Controls.Add(this.tableLayoutPanel5);
			this.tabPage2.Location = new Point(4, 26);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(522, 201);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "状態";
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel8, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel10, 0, 4);
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel9, 0, 3);
			this.tableLayoutPanel5.Controls.Add(this.panel3, 0, 5);
			this.tableLayoutPanel5.Dock = DockStyle.Fill;
			this.tableLayoutPanel5.Location = new Point(3, 3);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 6;
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66733f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66733f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66733f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66567f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66567f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667f));
			this.tableLayoutPanel5.Size = new Size(516, 195);
			this.tableLayoutPanel5.TabIndex = 0;
			this.tableLayoutPanel6.ColumnCount = 2;
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
			this.tableLayoutPanel6.Controls.Add(this.pol_sel_text, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.pol_sel_label, 0, 0);
			this.tableLayoutPanel6.Dock = DockStyle.Fill;
			this.tableLayoutPanel6.Location = new Point(3, 3);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 1;
			this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel6.Size = new Size(510, 26);
			this.tableLayoutPanel6.TabIndex = 0;
			this.pol_sel_text.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.pol_sel_text.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.pol_sel_text.Location = new Point(130, 3);
			this.pol_sel_text.Name = "pol_sel_text";
			this.pol_sel_text.ReadOnly = true;
			this.pol_sel_text.Size = new Size(377, 23);
			this.pol_sel_text.TabIndex = 0;
			this.pol_sel_text.Text = "Bipolar";
			this.pol_sel_label.AutoSize = true;
			this.pol_sel_label.Dock = DockStyle.Fill;
			this.pol_sel_label.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.pol_sel_label.Location = new Point(3, 0);
			this.pol_sel_label.Name = "pol_sel_label";
			this.pol_sel_label.Size = new Size(121, 26);
			this.pol_sel_label.TabIndex = 1;
			this.pol_sel_label.Text = "アナログ出力タイプ";
			this.pol_sel_label.TextAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel8.ColumnCount = 2;
			this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
			this.tableLayoutPanel8.Controls.Add(this.sns_text, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.sns_label, 0, 0);
			this.tableLayoutPanel8.Dock = DockStyle.Fill;
			this.tableLayoutPanel8.Location = new Point(3, 67);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 1;
			this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel8.Size = new Size(510, 26);
			this.tableLayoutPanel8.TabIndex = 2;
			this.sns_text.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.sns_text.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.sns_text.Location = new Point(130, 3);
			this.sns_text.Name = "sns_text";
			this.sns_text.ReadOnly = true;
			this.sns_text.Size = new Size(377, 23);
			this.sns_text.TabIndex = 0;
			this.sns_text.Text = "SN の更新によりアナログ出力を更新";
			this.sns_label.AutoSize = true;
			this.sns_label.Dock = DockStyle.Fill;
			this.sns_label.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.sns_label.Location = new Point(3, 0);
			this.sns_label.Name = "sns_label";
			this.sns_label.Size = new Size(121, 26);
			this.sns_label.TabIndex = 1;
			this.sns_label.Text = "SN 同期出力更新";
			this.sns_label.TextAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel7.ColumnCount = 2;
			this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
			this.tableLayoutPanel7.Controls.Add(this.a_val_text, 1, 0);
			this.tableLayoutPanel7.Controls.Add(this.a_val_label, 0, 0);
			this.tableLayoutPanel7.Dock = DockStyle.Fill;
			this.tableLayoutPanel7.Location = new Point(3, 35);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 1;
			this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel7.Size = new Size(510, 26);
			this.tableLayoutPanel7.TabIndex = 1;
			this.a_val_text.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.a_val_text.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.a_val_text.Location = new Point(130, 3);
			this.a_val_text.Name = "a_val_text";
			this.a_val_text.ReadOnly = true;
			this.a_val_text.Size = new Size(377, 23);
			this.a_val_text.TabIndex = 0;
			this.a_val_text.Text = "10V";
			this.a_val_label.AutoSize = true;
			this.a_val_label.Dock = DockStyle.Fill;
			this.a_val_label.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.a_val_label.Location = new Point(3, 0);
			this.a_val_label.Name = "a_val_label";
			this.a_val_label.Size = new Size(121, 26);
			this.a_val_label.TabIndex = 1;
			this.a_val_label.Text = "アナログ出力電圧";
			this.a_val_label.TextAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel10.ColumnCount = 2;
			this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
			this.tableLayoutPanel10.Controls.Add(this.di_inv_text, 1, 0);
			this.tableLayoutPanel10.Controls.Add(this.di_inv_label, 0, 0);
			this.tableLayoutPanel10.Dock = DockStyle.Fill;
			this.tableLayoutPanel10.Location = new Point(3, 131);
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			this.tableLayoutPanel10.RowCount = 1;
			this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel10.Size = new Size(510, 26);
			this.tableLayoutPanel10.TabIndex = 4;
			this.di_inv_text.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.di_inv_text.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.di_inv_text.Location = new Point(130, 3);
			this.di_inv_text.Name = "di_inv_text";
			this.di_inv_text.ReadOnly = true;
			this.di_inv_text.Size = new Size(377, 23);
			this.di_inv_text.TabIndex = 0;
			this.di_inv_text.Text = "論理反転する";
			this.di_inv_label.AutoSize = true;
			this.di_inv_label.Dock = DockStyle.Fill;
			this.di_inv_label.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.di_inv_label.Location = new Point(3, 0);
			this.di_inv_label.Name = "di_inv_label";
			this.di_inv_label.Size = new Size(121, 26);
			this.di_inv_label.TabIndex = 1;
			this.di_inv_label.Text = "Di 論理反転選択";
			this.di_inv_label.TextAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel9.ColumnCount = 2;
			this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
			this.tableLayoutPanel9.Controls.Add(this.dona_updt_text, 1, 0);
			this.tableLayoutPanel9.Controls.Add(this.dona_updt_label, 0, 0);
			this.tableLayoutPanel9.Dock = DockStyle.Fill;
			this.tableLayoutPanel9.Location = new Point(3, 99);
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 1;
			this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel9.Size = new Size(510, 26);
			this.tableLayoutPanel9.TabIndex = 3;
			this.dona_updt_text.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.dona_updt_text.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dona_updt_text.Location = new Point(130, 3);
			this.dona_updt_text.Name = "dona_updt_text";
			this.dona_updt_text.ReadOnly = true;
			this.dona_updt_text.Size = new Size(377, 23);
			this.dona_updt_text.TabIndex = 0;
			this.dona_updt_text.Text = "DONA 時に出力をクリアする";
			this.dona_updt_label.AutoSize = true;
			this.dona_updt_label.Dock = DockStyle.Fill;
			this.dona_updt_label.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.dona_updt_label.Location = new Point(3, 0);
			this.dona_updt_label.Name = "dona_updt_label";
			this.dona_updt_label.Size = new Size(121, 26);
			this.dona_updt_label.TabIndex = 1;
			this.dona_updt_label.Text = "DONA時出力クリア";
			this.dona_updt_label.TextAlign = ContentAlignment.MiddleRight;
			this.panel3.Controls.Add(this.spie_box);
			this.panel3.Controls.Add(this.spied_box);
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new Point(3, 163);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(510, 29);
			this.panel3.TabIndex = 5;
			this.spie_box.AutoSize = true;
			this.spie_box.Enabled = false;
			this.spie_box.Location = new Point(318, 3);
			this.spie_box.Name = "spie_box";
			this.spie_box.Size = new Size(64, 21);
			this.spie_box.TabIndex = 1;
			this.spie_box.Text = "SPIE";
			this.spie_box.UseVisualStyleBackColor = true;
			this.spied_box.AutoSize = true;
			this.spied_box.Enabled = false;
			this.spied_box.Location = new Point(420, 3);
			this.spied_box.Name = "spied_box";
			this.spied_box.Size = new Size(75, 21);
			this.spied_box.TabIndex = 0;
			this.spied_box.Text = "SPIED";
			this.spied_box.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new SizeF(9f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(542, 303);
			base.Controls.Add(this.tableLayoutPanel1);
			this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MaximumSize = new Size(560, 350);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(560, 350);
			this.Name = "mky44_da16a";
			this.Text = "mky44_da16a";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel12.ResumeLayout(false);
			this.tableLayoutPanel12.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tableLayoutPanel17.ResumeLayout(false);
			this.io_group_box.ResumeLayout(false);
			this.tableLayoutPanel14.ResumeLayout(false);
			this.tableLayoutPanel14.PerformLayout();
			this.tableLayoutPanel22.ResumeLayout(false);
			this.tableLayoutPanel22.PerformLayout();
			((ISupportInitialize)this.pictureInp00).EndInit();
			((ISupportInitialize)this.pictureInp01).EndInit();
			((ISupportInitialize)this.pictureInp02).EndInit();
			((ISupportInitialize)this.pictureInp03).EndInit();
			this.tableLayoutPanel16.ResumeLayout(false);
			this.tableLayoutPanel16.PerformLayout();
			((ISupportInitialize)this.pictureBox00).EndInit();
			((ISupportInitialize)this.pictureBox01).EndInit();
			((ISupportInitialize)this.pictureBox02).EndInit();
			((ISupportInitialize)this.pictureBox03).EndInit();
			this.analog_group_box.ResumeLayout(false);
			this.tableLayoutPanel13.ResumeLayout(false);
			this.tableLayoutPanel13.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tableLayoutPanel11.ResumeLayout(false);
			this.tableLayoutPanel15.ResumeLayout(false);
			this.tableLayoutPanel15.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			this.tableLayoutPanel10.ResumeLayout(false);
			this.tableLayoutPanel10.PerformLayout();
			this.tableLayoutPanel9.ResumeLayout(false);
			this.tableLayoutPanel9.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Each scroll event recomputes the code and writes the whole output word at once.
		/// </summary>
		private void ch0_scr_bar_Scroll(object sender, ScrollEventArgs e)
		{
			this.updt_ch0_val();
			this.set_output();
		}

		private void ch1_scr_bar_Scroll(object sender, ScrollEventArgs e)
		{
			this.updt_ch1_val();
			this.set_output();
		}

		/// <summary>
		/// Takes the channel from the two digits at index 10 of the sender's name, so
		/// 'pictureInp02' gives 2. Any other sender type or name makes the cast or the parse throw.
		/// </summary>
		private void check_box_click(object sender, EventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			uint ch = Convert.ToUInt32(pictureBox.Name.Substring(10, 2));
			if (this.label_out_val[ch] == 1)
			{
				this.label_out_val[ch] = 0;
			}
			else
			{
				this.label_out_val[ch] = 1;
			}
			this.set_output();
		}

		private void label15_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Sends the current outputs with seq_num + 1 in the top byte; seq_num itself is not
		/// changed here. At 255, the value 256 shifted left by 56 leaves the top byte as 0.
		/// </summary>
		private void Up_but_Click(object sender, EventArgs e)
		{
			ulong out_val = this.ao_ch0;
			out_val |= (ulong)this.ao_ch1 << 16;
			out_val |= (ulong)this.do_1 << 32;
			out_val |= (ulong)((long)(this.seq_num + 1) << 56);
			this.mky_43_ctrl_obj.wr_slv_io(this.do_sa, out_val);
		}

		/// <summary>
		/// Counterpart with seq_num - 1. At 0, -1 shifted left by 56 sets the top byte to 255.
		/// </summary>
		private void Down_but_Click(object sender, EventArgs e)
		{
			ulong out_val = this.ao_ch0;
			out_val |= (ulong)this.ao_ch1 << 16;
			out_val |= (ulong)this.do_1 << 32;
			out_val |= (ulong)((long)(this.seq_num - 1) << 56);
			this.mky_43_ctrl_obj.wr_slv_io(this.do_sa, out_val);
		}

		private void printPreviewDialog1_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The finally block makes base.Dispose(true) run even if free_res throws.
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
				base.Dispose(false);
			}
		}
	}
}
