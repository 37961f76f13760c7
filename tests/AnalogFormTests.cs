/*
 * Drives the three analog-input forms through the main window. Each test writes the station lines
 * and starts the window on a CUB board with Window.started (own SA 0, width 2). sel_brd_type then
 * sends station 2 a status request, and the test reads the resulting form's public state or its
 * private controls through Gui.field. A station line gives the station number, board name, DOSA
 * and 64-bit station word, plus two extra reply bytes for AD16B. The GuiTest base closes every
 * dialog the program raises and keeps its text in dialogs.texts, so warnings are checked there.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using assist_cu_v1;
using Xunit;

// The AD12A, AD16A and AD16B forms, opened by the main window on the stand-in.
public unsafe class AnalogFormTests : GuiTest
{
	/// <summary>
	/// Type codes 0, 1 and 2 select AD12A, AD16A and AD16B. All three share the mky44_adxxa_ctrl
	/// class, which the main window keeps in brd_form at the station's index.
	/// </summary>
	static mky44_adxxa_ctrl open(mky43_set_1 main, byte type)
	{
		main.sel_brd_type(2, type);
		return (mky44_adxxa_ctrl)Window.form(main, 2);
	}

	[Theory]
	[InlineData(0, "AD12A")]
	[InlineData(1, "AD16A")]
	[InlineData(2, "AD16B")]
	public void Form_opens_after_its_station_answers_the_status_request(byte type, string name)
	{
		mky43_set_1 main = Window.started(1, "2 " + name + " 1 0");
		mky44_adxxa_ctrl form = open(main, type);
		Assert.True(form.Visible);
		// mail_rslt holds the reply's result byte 'A', and do_sa holds the DOSA 1 taken from the
		// station line.
		Assert.Equal(new[] { (byte)'A', (byte)1 }, new[] { form.mail_rslt, form.do_sa });
		Assert.Equal(name, main.pic_sap[2].Text);
		Assert.Equal(type, main.board_type[2]);
		// Receive buffer 0 is back to what it was before the request.
		Assert.Equal(0, Device.word(Window.board(main), 0x348));
	}

	/// <summary>
	/// The first row puts a DA16A at station 2. The second has only station 3, so the request to
	/// station 2 finds no station and gets the no-station message.
	/// </summary>
	[Theory]
	[InlineData("2 DA16A 1 0", "Wrong type Selected board.")]
	[InlineData("3 AD16A 1 0", "送信先のCUnet ステーションが存在しなかった")]
	public void Reply_of_another_board_type_or_none_warns_once_clears_the_station_and_closes_the_form(string station, string warning)
	{
		mky43_set_1 main = Window.started(1, station);
		main.sel_brd_type(2, 1);
		Assert.Single(dialogs.texts, text => text.Contains(warning));
		// After the failure, 0xFF in board_type marks station 2 as having no board.
		Assert.Equal(0xFF, main.board_type[2]);
		Assert.Equal("", main.pic_sap[2].Text);
		Assert.Null(Window.form(main, 2));
		Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is mky44_adxxa_ctrl);
	}

	[Fact]
	public void Failed_status_send_shows_the_mail_error()
	{
		mky43_set_1 main = Window.started(1, "2 AD16A 1 0");
		mky44_adxxa_ctrl form = open(main, 1);
		Window.button(main, 2).PerformClick();
		form.rd_but_click_hndl();
		form.chk_mail_all();
		Assert.Contains(dialogs.texts, text => text.Contains("メール送信中のネットワーク停止"));
		Assert.Equal(0, Device.word(Window.board(main), 0x344));
	}

	/// <summary>
	/// Worked values: the AD12A word's low word 0x5800 gives channel 0 the 12-bit code 0x800 =
	/// 2048, half of 4096, hence 2.5 V, and its top nibble 5 lights input 0. AD16A 0x4000 = 16384
	/// is a quarter of 65536, hence 1.25 V, with input byte 0x05. AD16B 0x2000 = 8192 gives 0.625
	/// V, and its word holds no input bits, so input 0 stays grey.
	/// </summary>
	[Theory]
	[InlineData(0, "AD12A", 0x02000C0004005800UL, "a_ch0: 2.5 V (2048)", true)]
	[InlineData(1, "AD16A", 0x0000000580004000UL, "a_ch0: 1.25 V (16384)", true)]
	[InlineData(2, "AD16B", 0x4000300020002000UL, "a_ch0: 0.625 V (8192)", false)]
	public void Station_word_shows_as_channel_values_and_inputs(byte type, string name, ulong word, string ch0_text, bool input_0)
	{
		mky43_set_1 main = Window.started(1, "2 " + name + " 1 " + word);
		mky44_adxxa_ctrl form = open(main, type);
		// tick calls the main window's timer handler directly, so the station word is read at this
		// exact point and the form's labels follow it.
		Window.tick(main);
		Assert.Equal(ch0_text, Gui.field<Label[]>(form, "ch_val_label")[0].Text);
		Assert.Equal(input_0 ? Color.Lime : Color.DarkGray, Gui.field<PictureBox[]>(form, "pic_d_in")[0].BackColor);
		// The chart's latest point, printed to three decimals, must equal the volts in the label's
		// second word, so plot and text come from the same value.
		Assert.Equal(Gui.field<Label[]>(form, "ch_val_label")[0].Text.Split(' ')[1], Gui.field<Chart>(form, "chart1").Series[0].Points.Last().ToString("0.###"));
		// Rewriting the network file changes what the next tick reads, so a zero word brings the
		// label back to 0 V.
		Device.stations("2 " + name + " 1 0");
		Window.tick(main);
		Assert.Equal("a_ch0: 0 V (0)", Gui.field<Label[]>(form, "ch_val_label")[0].Text);
	}

	/// <summary>
	/// Bipolar is selected by the settings byte 0x01 at bits 48-55 of the AD16A word, and by the
	/// first extra reply byte for AD16B. Code 0xC000 = 49152 read as signed 16-bit is -16384, half
	/// the negative range, shown as -2.5 V on a ±5 V axis.
	/// </summary>
	[Theory]
	[InlineData(1, "AD16A 1 0x000100000000C000")]
	[InlineData(2, "AD16B 1 0x000000000000C000 0x01 0x01")]
	public void Bipolar_setting_centres_the_chart_on_zero(byte type, string station)
	{
		mky43_set_1 main = Window.started(1, "2 " + station);
		mky44_adxxa_ctrl form = open(main, type);
		Window.tick(main);
		Axis axis = Gui.field<Chart>(form, "chart1").ChartAreas[0].AxisY;
		Assert.Equal(new[] { -5.0, 5.0 }, new[] { axis.Minimum, axis.Maximum });
		Assert.Equal("a_ch0: -2.5 V (49152)", Gui.field<Label[]>(form, "ch_val_label")[0].Text);
		Assert.Equal("Bipolar", Gui.field<TextBox>(form, "pol_sel_text").Text);
	}

	/// <summary>
	/// With own SA 0 and width 2 the own area is stations 0 and 1, so DOSA 1 enables the output
	/// lamps and DOSA 5 does not. Clicking lamp 2 sets bit 2, so the DOSA station's memory reads 4.
	/// </summary>
	[Theory]
	[InlineData(1, true)]
	[InlineData(5, false)]
	public void Output_lamps_write_DOSA_only_when_it_lies_in_the_own_area(byte dosa, bool enabled)
	{
		mky43_set_1 main = Window.started(1, "2 AD16A " + dosa + " 0");
		mky44_adxxa_ctrl form = open(main, 1);
		Assert.Equal(enabled, Gui.field<TableLayoutPanel>(form, "tableLayoutPanel18").Enabled);
		if (enabled)
		{
			PictureBox lamp = Gui.field<PictureBox[]>(form, "pic_d_out")[2];
			Gui.call(lamp, "OnClick", EventArgs.Empty);
			Assert.Equal(4UL, Device.memory(Window.board(main), dosa));
			Assert.Equal(Color.Lime, lamp.BackColor);
		}
	}

	/// <summary>
	/// Language 0 gives the Japanese texts and 1 the English ones. Window.started sets
	/// MKY_43_CTRL.gui_lang before the window is built.
	/// </summary>
	[Theory]
	[InlineData(0, 2, "AD16B", "CUB44-AD16B状態", "入出力")]
	[InlineData(1, 0, "AD12A", "CUB44-AD12A Status", "Digital")]
	public void Texts_follow_the_language(uint lang, byte type, string name, string title, string io_text)
	{
		mky43_set_1 main = Window.started(lang, "2 " + name + " 1 0");
		mky44_adxxa_ctrl form = open(main, type);
		Assert.Equal(title, form.Text);
		Assert.Equal(io_text, Gui.field<GroupBox>(form, "io_group_box").Text);
	}

	[Fact]
	public void AD12A_word_packs_settings_above_its_12_bit_channels()
	{
		mky44_adxxa_ctrl form = open(Window.started(1, "2 AD12A 1 0"), 0);
		form.board_gmm_dec(0xA7896456F1235ABC);
		Assert.Equal(new[] { 0xABC, 0x123, 0x456, 0x789 }, new int[] { form.ai_ch0, form.ai_ch1, form.ai_ch2, form.ai_ch3 });
		Assert.Equal(new[] { 5, 1, 1, 1, 1, 1, 1, 0xA }, new int[] { form.di_1, form.a_type_sel, form.peak_cut_sel, form.get_di_inv_val(), form.trg_sel, form.mod_sel, form.s_type, Gui.field<byte>(form, "seq_num") });
	}

	[Fact]
	public void AD16A_word_has_two_channels_inputs_and_a_settings_byte()
	{
		mky44_adxxa_ctrl form = open(Window.started(1, "2 AD16A 1 0"), 1);
		form.board_gmm_dec(0x77D5FF5AABCD1234);
		Assert.Equal(new[] { 0x1234, 0xABCD, 0x5A }, new int[] { form.ai_ch0, form.ai_ch1, form.di_1 });
		Assert.Equal(new[] { 1, 0, 1, 0, 1, 0, 3, 0x77 }, new int[] { form.a_type_sel, form.peak_cut_sel, form.get_di_inv_val(), form.trg_sel, form.spie, form.mod_sel, form.s_type, Gui.field<byte>(form, "seq_num") });
	}

	[Fact]
	public void AD16B_word_has_four_full_channels()
	{
		mky44_adxxa_ctrl form = open(Window.started(1, "2 AD16B 1 0"), 2);
		form.board_gmm_dec(0xFFFF800000011234);
		Assert.Equal(new[] { 0x1234, 0x0001, 0x8000, 0xFFFF }, new int[] { form.ai_ch0, form.ai_ch1, form.ai_ch2, form.ai_ch3 });
	}

	/// <summary>
	/// brd_ver_chk compares the first five reply bytes with the form's own board name and gives 1
	/// only on a match, so DA16A never matches.
	/// </summary>
	[Theory]
	[InlineData(0, "AD12A")]
	[InlineData(1, "AD16A")]
	[InlineData(2, "AD16B")]
	public void Board_version_check_takes_only_its_own_type(byte type, string name)
	{
		mky44_adxxa_ctrl form = open(Window.started(1, "2 " + name + " 1 0"), type);
		byte* reply = stackalloc byte[16];
		foreach (string other in new[] { "AD12A", "AD16A", "AD16B", "DA16A" })
		{
			for (int i = 0; i < 5; i++)
				reply[i] = (byte)other[i];
			Assert.Equal(other == name ? 1 : 0, form.brd_ver_chk(reply));
		}
	}

	[Fact]
	public void AD16B_version_check_takes_the_settings_from_the_reply()
	{
		mky44_adxxa_ctrl form = open(Window.started(1, "2 AD16B 1 0"), 2);
		byte* reply = stackalloc byte[16];
		for (int i = 0; i < 5; i++)
			reply[i] = (byte)"AD16B"[i];
		reply[11] = 9;
		reply[12] = 0xE9;
		reply[13] = 0x01;
		form.brd_ver_chk(reply);
		Assert.Equal(new[] { 1, 0, 1, 1, 3, 1 }, new int[] { form.a_type_sel, form.peak_cut_sel, form.trg_sel, form.mod_sel, form.s_type, form.spie });
		Assert.Equal("9", Gui.field<Label>(form, "do_sa_label").Text);
		Assert.True(Gui.field<CheckBox>(form, "spie_box").Checked);
	}

	[Theory]
	[InlineData('M', 1, true)]
	[InlineData('M', 2, false)]
	public void Status_reply_M_keeps_the_outputs_only_for_a_DOSA_in_the_own_area(char result, byte dosa, bool enabled)
	{
		mky44_adxxa_ctrl form = open(Window.started(1, "2 AD16A 1 0"), 1);
		form.mail_rslt = (byte)result;
		form.do_sa = dosa;
		form.mail_set_all();
		Assert.Equal(enabled, Gui.field<TableLayoutPanel>(form, "tableLayoutPanel18").Enabled);
		Assert.Equal(Convert.ToString(dosa), Gui.field<Label>(form, "do_sa_label").Text);
	}
}
