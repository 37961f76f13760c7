/*
 * Checks the DA16A form that the main window opens for station 3 with type code 3. It covers how
 * the form decodes the station and DOSA words into sliders, voltages, lamps and SN, and what it
 * writes back to its DOSA station. Each test starts from Window.started with the station line
 * below, reads private controls by name through Gui.field and raises private handlers through
 * Gui.call. This form paints its lamps as bitmaps, so lamp reads a bitmap's first pixel rather
 * than BackColor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using assist_cu_v1;
using Xunit;

// The DA16A form, opened by the main window on the stand-in. The station word used: channel codes
// 0x8000 and 0x4000, inputs 3, settings 0x7C (input inversion, SN-synchronous, SPIE, 10 V, clear on
// DONA) and SN 0x12; its DOSA is 1, in the own area.
public class DA16AFormTests : GuiTest
{
	/// <summary>
	/// Layout of the word: ch0 in bits 0-15, ch1 in bits 16-31, inputs in bits 32-47, settings in
	/// bits 48-55 and SN in the top byte.
	/// </summary>
	const string station = "3 DA16A 1 0x127C000340008000";

	static mky44_da16a open(mky43_set_1 main)
	{
		main.sel_brd_type(3, 3);
		return (mky44_da16a)Window.form(main, 3);
	}

	static string text(mky44_da16a form, string name)
	{
		return Gui.field<Control>(form, name).Text;
	}

	static Color lamp(PictureBox pic)
	{
		return ((Bitmap)pic.BackgroundImage).GetPixel(0, 0);
	}

	/// <summary>
	/// The DA16A row opens the form, so the wrong-type warning must not appear. An AD16A at station
	/// 3 raises that warning, and a DA16A at station 2 leaves station 3 empty and raises the
	/// no-station message. A failed open sets board_type to 0xFF and clears the map text.
	/// </summary>
	[Theory]
	[InlineData("3 DA16A 1 0", true, "Wrong type Selected board.")]
	[InlineData("3 AD16A 1 0", false, "Wrong type Selected board.")]
	[InlineData("2 DA16A 1 0", false, "送信先のCUnet ステーションが存在しなかった")]
	public void Form_opens_only_on_a_DA16A_reply(string station, bool opens, string warning)
	{
		mky43_set_1 main = Window.started(1, station);
		main.sel_brd_type(3, 3);
		Form form = Window.form(main, 3);
		Assert.Equal(opens, form != null && form.Visible);
		Assert.Equal(opens ? 3 : 0xFF, main.board_type[3]);
		Assert.Equal(opens ? "DA16A" : "", main.pic_sap[3].Text);
		Assert.Equal(opens ? 0 : 1, dialogs.texts.Count(t => t.Contains(warning)));
	}

	[Fact]
	public void Station_and_DOSA_words_show_as_sliders_voltages_lamps_SN_and_status()
	{
		// Worked values at 10 V unipolar: 0x8000 = 32768 is half of 65536, shown as 5, and 0x4000
		// gives 2.5. SN 0x12 shows as 18. Inputs 3 light lamps 0 and 1 bright green and leave lamp
		// 2 dark.
		mky43_set_1 main = Window.started(1, station);
		mky44_da16a form = open(main);
		Assert.Equal(32768, Gui.field<HScrollBar>(form, "ch0_scr_bar").Value);
		Assert.Equal(new[] { "5", "2.5", "10V", "Unipolar", "SN 18", "1" }, new[] { text(form, "ch0_val_label"), text(form, "ch1_val_label"), text(form, "a_val_text"), text(form, "pol_sel_text"), text(form, "sn_label"), text(form, "do_sa_label") });
		Assert.Equal(new[] { "Logical inversion", "Update the analog output by updating SN", "Clear output when in DONA" }, new[] { text(form, "di_inv_text"), text(form, "sns_text"), text(form, "dona_updt_text") });
		Assert.Equal(new[] { true, false }, new[] { Gui.field<CheckBox>(form, "spie_box").Checked, Gui.field<CheckBox>(form, "spied_box").Checked });
		Assert.Equal(new[] { Color.FromArgb(0, 200, 0), Color.FromArgb(0, 200, 0), Color.FromArgb(0, 80, 0) }, form.pic_d_in.Take(3).Select(lamp));

		// Another writer of the DOSA word: CH0 0x2000, outputs 5, SN 0x20.
		Window.board(main).wr_slv_io(1, 0x2000000540002000);
		Window.tick(main);
		// 0x2000 = 8192 is an eighth of 10 V, 1.25, shown to one decimal as 1.3, and SN 0x20 is
		// 32. Outputs 5 (bits 0 and 2) turn lamps 0 and 2 bright red and lamp 1 dark red.
		Assert.Equal(new[] { "1.3", "SN 32" }, new[] { text(form, "ch0_val_label"), text(form, "sn_label") });
		Assert.Equal(new[] { Color.FromArgb(255, 0, 0), Color.FromArgb(100, 0, 0), Color.FromArgb(255, 0, 0) }, form.pic_d_out.Take(3).Select(lamp));
	}

	[Fact]
	public void Slider_lamp_and_plus_button_write_the_output_word_to_DOSA()
	{
		// Each write sends the whole output word to the DOSA station: SN in the top byte, settings
		// byte 0, outputs in bits 32-47, then ch1 and ch0. The slider at 16384 puts 0x4000 in ch0,
		// lamp 2 adds outputs 4, and the plus button raises SN from 0x12 to 0x13.
		mky43_set_1 main = Window.started(1, station);
		mky44_da16a form = open(main);
		Gui.field<HScrollBar>(form, "ch0_scr_bar").Value = 16384;
		// WinForms raises Scroll only on user interaction, not when Value is set, so the handler
		// is invoked by reflection.
		Gui.call(form, "ch0_scr_bar_Scroll", null, null);
		Assert.Equal(0x1200000040004000UL, Device.memory(Window.board(main), 1));
		Gui.call(form, "check_box_click", form.pic_d_out[2], EventArgs.Empty);
		Assert.Equal(0x1200000440004000UL, Device.memory(Window.board(main), 1));
		Gui.field<Button>(form, "up_but").PerformClick();
		Assert.Equal(0x1300000440004000UL, Device.memory(Window.board(main), 1));
	}

	[Fact]
	public void DOSA_leaving_greys_the_outputs_and_disables_the_analog_group_until_it_returns()
	{
		// Button 2 is Stop. Once the DOSA station drops out, the next tick disables the analog
		// group, zeroes the voltages and greys every output lamp. Start (button 0) brings them
		// back, and a second Stop disables them again.
		mky43_set_1 main = Window.started(1, station);
		mky44_da16a form = open(main);
		GroupBox analog = Gui.field<GroupBox>(form, "analog_group_box");
		Window.button(main, 2).PerformClick();
		Window.tick(main);
		Assert.False(analog.Enabled);
		Assert.Equal(new[] { "0", "0" }, new[] { text(form, "ch0_val_label"), text(form, "ch1_val_label") });
		Assert.All(form.pic_d_out, pic => Assert.Equal(Color.FromArgb(160, 160, 160), lamp(pic)));
		// Without DOSA nothing is written.
		Gui.call(form, "check_box_click", form.pic_d_out[0], EventArgs.Empty);
		Assert.Equal(0UL, Device.memory(Window.board(main), 1));
		Window.button(main, 0).PerformClick();
		Window.tick(main);
		Assert.True(analog.Enabled);
		Window.button(main, 2).PerformClick();
		Window.tick(main);
		Assert.False(analog.Enabled);
	}

	[Theory]
	[InlineData(0, "CUB44-DA16A状態", "アナログ値")]
	[InlineData(1, "CUB44-DA16A Status", "Analog")]
	public void Texts_follow_the_language(uint lang, string title, string analog_text)
	{
		mky44_da16a form = open(Window.started(lang, station));
		Assert.Equal(new[] { title, analog_text }, new[] { form.Text, text(form, "analog_group_box") });
	}

	[Fact]
	public void DOSA_word_moves_a_channel_only_past_256_and_on_every_fourth_counted_change()
	{
		// mky44_dat_dec returns 1 when the decoded word moves a channel. Every call keeps SN 0x12
		// and ch1 0x4000 and varies only ch0, and 0x8100 lies exactly 256 above the shown 0x8000.
		// The test does not pin the changes already counted since opening, so the move to 0x2000
		// may take up to four calls. After it, 0x6000 differs by 0x4000 and moves the channel only
		// on the fourth call.
		mky44_da16a form = open(Window.started(1, station));
		ulong seq = 0x12UL << 56;
		// A change of 256 or less is not counted.
		Assert.Equal(0, form.mky44_dat_dec(seq | 0x40000000UL | 0x8100));
		int calls = 1;
		while (form.mky44_dat_dec(seq | 0x40000000UL | 0x2000) == 0)
			calls++;
		Assert.InRange(calls, 1, 4);
		Assert.Equal(new[] { 0, 0, 0, 1 }, Enumerable.Range(0, 4).Select(i => form.mky44_dat_dec(seq | 0x40000000UL | 0x6000)));
	}

	/// <summary>
	/// Worked cases: with settings 0x20 the code is clamped to 0..65535, so 66000 gives 65535,
	/// shown as 10, and 32768 shows as 5. With 0x21 the slider is signed: -16384 is stored as its
	/// 16-bit pattern 49152 and shown as -5, and 33000 stops at 32767, which rounds to 10. With
	/// 0x01, 16384 passes through as 2.5.
	/// </summary>
	[Theory]
	[InlineData(0x0020, 66000, 65535, "10")]
	[InlineData(0x0020, 32768, 32768, "5")]
	[InlineData(0x0021, -16384, 49152, "-5")]
	[InlineData(0x0021, 33000, 32767, "10")]
	[InlineData(0x0001, 16384, 16384, "2.5")]
	public void Channel_code_scales_to_volts_and_is_clamped(int settings, int slider, int code, string volts)
	{
		mky44_da16a form = open(Window.started(1, station));
		// Shifting by 48 puts the settings into the word's settings byte, with all channels,
		// inputs and SN at 0.
		form.mky44_mem_dec((ulong)settings << 48);
		form.Refresh();
		HScrollBar bar = Gui.field<HScrollBar>(form, "ch0_scr_bar");
		// Maximum is raised to 70000 so that a slider value above 65535 can be set and the clamp
		// in updt_ch0_val is reached.
		bar.Maximum = 70000;
		bar.Value = slider;
		form.updt_ch0_val();
		Assert.Equal(code, Gui.field<ushort>(form, "ao_ch0"));
		Assert.Equal(volts, text(form, "ch0_val_label"));
	}
}
