/*
 * Covers the program's start and the main window. The program's start ends the process, so the
 * start tests run Harness as a separate mono process. There, CUB_DEVICE_BOARDS sets how many
 * boards are found, and the text of each closed dialog and of the main window comes back on
 * standard output. The other tests build mky43_set_1 on a CUB board in this process and press its
 * buttons by index (Start, Start GMM, Stop, Help, Version). Most of them call its timer handler
 * through Window.tick, so each network read happens at a known point.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using assist_cu_v1;
using Xunit;

// The start and the main window, on a CUB board on the stand-in.
public unsafe class MainWindowTests : GuiTest
{
	/// <summary>Runs the program's start in a process of its own (Harness), with its dialogs answered.</summary>
	static string start(string boards, out int exit_code, params string[] args)
	{
		// tests.exe is the assembly that holds Harness, whose Main starts the program with these
		// arguments.
		string dir = Path.GetDirectoryName(typeof(Harness).Assembly.Location);
		ProcessStartInfo info = new ProcessStartInfo("mono", Path.Combine(dir, "tests.exe") + " " + string.Join(" ", args));
		info.UseShellExecute = false;
		info.RedirectStandardOutput = true;
		// UTF-8 on both sides keeps the Japanese messages intact through the pipe.
		info.StandardOutputEncoding = Encoding.UTF8;
		info.EnvironmentVariables["CUB_DEVICE_BOARDS"] = boards;
		info.EnvironmentVariables["LANG"] = "C.UTF-8";
		using (Process process = Process.Start(info))
		{
			// Standard output is read to the end before WaitForExit, so a child that fills the
			// pipe cannot block while this side waits for it to exit.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			exit_code = process.ExitCode;
			return output;
		}
	}

	[Theory]
	[InlineData("CUB", "CU-43USB")]
	[InlineData("NFS", "CUB-43USB-NFS")]
	[InlineData("PCI1", "CUB-43PCI1")]
	[InlineData("PCIE", "CUB-43PCIEXP")]
	[InlineData("PCIL", "CUB-43PCI-LP")]
	[InlineData("TEST", "TEST")]
	public void Program_starts_on_each_board_class_with_the_splash_then_the_main_window(string kind, string board)
	{
		int exit_code;
		// The output starts with the splash text and later holds the main window's caption, naming
		// the board of the chosen class.
		string output = start("1", out exit_code, kind, "1");
		Assert.Equal(0, exit_code);
		Assert.StartsWith("ASSIST-CU Version 1.0", output.Trim());
		Assert.Contains("ASSIST-CU for " + board + " Board ID = 0 Own SA", output);
	}

	[Fact]
	public void Board_that_cannot_be_opened_shows_the_message_and_ends_the_program()
	{
		int exit_code;
		// With no board found, the program shows the connection message and exits with code 1.
		string output = start("0", out exit_code, "CUB", "0");
		Assert.Equal(1, exit_code);
		Assert.Contains("CU Board を接続できません。", output);
	}

	[Fact]
	public void Splash_closes_itself_after_3_seconds()
	{
		// The dialog closer is disposed first, or its 20 ms timer would close the splash at once
		// and the timing would prove nothing.
		dialogs.Dispose();
		Stopwatch watch = Stopwatch.StartNew();
		new version_form().ShowDialog();
		Assert.InRange(watch.ElapsedMilliseconds, 2500, 5000);
	}

	[Fact]
	public void Station_map_shows_member_own_area_call_absent_and_beyond_final_station()
	{
		// Final station 5 with own SA 0 and width 2: stations 0 and 1 are the own area (blue) and
		// 2 answers (lime green). Station 3 is absent inside the final station (red), and 6 lies
		// beyond it (grey).
		MKY_43_CTRL.gui_lang = 1;
		Device.stations("2 AD16A 1 0");
		mky43_set_1 main = new mky43_set_1(Device.open("CUB"), 0);
		main.Show();
		Gui.field<NumericUpDown>(main, "fnl_stn_input").Value = 5;
		Window.button(main, 0).PerformClick();
		Window.tick(main);
		Assert.Equal(new[] { Color.Blue, Color.Blue, Color.LimeGreen, Color.Red, Color.Gray }, new[] { 0, 1, 2, 3, 6 }.Select(sa => main.pic_sap[sa].BackColor));
		// With no other station the own area is not linked.
		Device.stations();
		Window.tick(main);
		Assert.Equal(new[] { Color.Yellow, Color.Red }, new[] { 0, 2 }.Select(sa => main.pic_sap[sa].BackColor));
	}

	[Fact]
	public void Start_GMM_start_and_stop_write_the_board_registers()
	{
		// Own SA 1, width 3 and final station 9 give 0xC0 | 3 << 8 | 1 = 0x03C1 at 0x356 and 9 at
		// 0x354 once Start is pressed. The system control word at 0x366 reads 0x0100 after Start,
		// 0x8000 after Start GMM and 0 after Stop.
		mky43_set_1 main = Window.started(1);
		MKY_43_CTRL board = Window.board(main);
		Gui.field<NumericUpDown>(main, "own_sa_input").Value = 1;
		Gui.field<NumericUpDown>(main, "own_rng_input").Value = 3;
		Gui.field<NumericUpDown>(main, "fnl_stn_input").Value = 9;
		Window.button(main, 0).PerformClick();
		Assert.Equal(new ushort[] { 0x03C1, 9, 0x0100 }, new[] { Device.word(board, 0x356), Device.word(board, 0x354), Device.word(board, 0x366) });
		Assert.Equal(new[] { 1, 3 }, new[] { main.sel_SA_NO, main.own_rng });
		Window.button(main, 1).PerformClick();
		Assert.Equal(0x8000, Device.word(board, 0x366));
		Window.button(main, 2).PerformClick();
		Assert.Equal(0, Device.word(board, 0x366));
	}

	[Fact]
	public void Board_form_opens_from_the_map_is_fed_by_the_timer_and_comes_forward_when_chosen_again()
	{
		// Clicking station 2's map picture opens brd_menu, and item 1 opens the AD16A form. The
		// window's own timer feeds that form here, so the test pumps the message loop until the
		// value arrives. Choosing item 3 with the form open keeps the same form and opens no
		// second one.
		mky43_set_1 main = Window.started(1, "2 AD16A 1 0x1234");
		ContextMenuStrip menu = Gui.field<ContextMenuStrip>(main, "brd_menu");
		Gui.call(main, "sap_click", main.pic_sap[2], EventArgs.Empty);
		menu.Items[1].PerformClick();
		mky44_ad16a_ctrl form = (mky44_ad16a_ctrl)Window.form(main, 2);
		Assert.True(Gui.wait_until(() => form.ai_ch0 == 0x1234));
		Device.stations("2 AD16A 1 0x4321");
		Assert.True(Gui.wait_until(() => form.ai_ch0 == 0x4321));
		Gui.call(main, "sap_click", main.pic_sap[2], EventArgs.Empty);
		menu.Items[3].PerformClick();
		Assert.Same(form, Window.form(main, 2));
		Assert.Single(Application.OpenForms.Cast<Form>(), f => f is mky44_ad16a_ctrl || f is mky44_da16a);
	}

	[Theory]
	[InlineData(0, "ヘルプ", "通信中")]
	[InlineData(1, "Help", "Connected")]
	public void Help_window_opens_in_the_language_chosen(uint lang, string title, string green_text)
	{
		// Button 3 is Help. Its first legend lamp is a bitmap, so the colour is read from its
		// first pixel.
		mky43_set_1 main = Window.started(lang);
		Window.button(main, 3).PerformClick();
		help_winform help = Application.OpenForms.OfType<help_winform>().Single();
		Assert.Equal(new[] { title, green_text }, new[] { help.Text, Gui.field<Label>(help, "green_label").Text });
		Assert.Equal(Color.FromArgb(0, 200, 0), ((Bitmap)Gui.field<PictureBox>(help, "pictureBox00").BackgroundImage).GetPixel(0, 0));
	}

	[Fact]
	public void Closing_stops_the_network_and_closes_the_handle()
	{
		// control starts at 0xFFFF so that a read that does not happen cannot pass as 0. A handle
		// opened afresh on board 0 reads 0 at 0x366, showing that Close stopped the network as
		// well as releasing the handle.
		ushort control = 0xFFFF;
		mky43_set_1 main = Window.started(1, "2 AD16A 1 0");
		MKY_43_CTRL board = Window.board(main);
		main.Close();
		Assert.Equal(1, board.hndl_is_null());
		Module1.CubReadWord(Module1.CubOpenHandle(0), 0x366, &control);
		Assert.Equal(0, control);
	}

	[Fact]
	public void Receive_buffer_0_control_is_kept_restored_and_disabled()
	{
		// mail_buf_save_sts keeps the control word of receive buffer 0 at 0x348, and
		// mail_buf_load_sts writes it back: here 0x4000 over the 0 written in between.
		// buff0_disable writes 0.
		mky43_set_1 main = Window.started(1);
		MKY_43_CTRL board = Window.board(main);
		board.set_mail_rx_b0(0x4000);
		main.mail_buf_save_sts();
		board.set_mail_rx_b0(0);
		main.mail_buf_load_sts();
		Assert.Equal(0x4000, Device.word(board, 0x348));
		main.buff0_disable();
		Assert.Equal(0, Device.word(board, 0x348));
	}
}
