using System;
using System.Drawing;
using System.Windows.Forms;

namespace assist_cu_v1
{
/// <summary>
/// Main window: the 64 stations of the network, the own area and final station settings, network
/// start and stop, and the board forms opened on the stations.
/// </summary>
public class mky43_set_1 : Form
{
	private static readonly string[] brd_name = { "AD12A", "AD16A", "AD16B", "DA16A" };

	public byte[] board_type = new byte[64];
	public Label[] pic_sap = new Label[64];
	public ulong MFR_reg;
	public int own_rng = 2;
	public int sel_SA_NO;

	private MKY_43_CTRL mky_43_ctrl_obj;
	private Form[] brd_form = new Form[64];
	private ushort mail_buf_sts;
	private bool started;
	private ushort fnl_stn = 63;
	private NumericUpDown own_sa_input, own_rng_input, fnl_stn_input;
	private ContextMenuStrip brd_menu;
	private Timer timer1;

	public mky43_set_1(MKY_43_CTRL mky_43_ctrl_obj, int board_id)
	{
		bool jpn = Module1.is_japanese(MKY_43_CTRL.gui_lang) != 0;
		this.mky_43_ctrl_obj = mky_43_ctrl_obj;
		Text = mky_43_ctrl_obj.board_msg + board_id;
		ClientSize = new Size(560, 400);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		own_sa_input = add_input(jpn ? "自局SA" : "Own SA", 10, 0, 63, 0);
		own_rng_input = add_input(jpn ? "占有幅" : "Width", 150, 1, 63, 2);
		fnl_stn_input = add_input(jpn ? "最終局" : "Final station", 290, 0, 63, 63);
		add_button(jpn ? "開始" : "Start", 10, strt_but_click);
		add_button(jpn ? "GMM開始" : "Start GMM", 100, gmm_but_click);
		add_button(jpn ? "停止" : "Stop", 190, stp_but_click);
		add_button(jpn ? "ヘルプ" : "Help", 370, help_but_click);
		add_button(jpn ? "バージョン" : "Version", 460, ver_but_click);
		brd_menu = new ContextMenuStrip();
		for (int i = 0; i < brd_name.Length; i++)
		{
			brd_menu.Items.Add(brd_name[i], null, brd_menu_click).Tag = i;
		}
		for (int sa = 0; sa < 64; sa++)
		{
			board_type[sa] = 0xFF;
			pic_sap[sa] = new Label();
			pic_sap[sa].SetBounds(10 + 68 * (sa % 8), 75 + 40 * (sa / 8), 64, 36);
			pic_sap[sa].BorderStyle = BorderStyle.FixedSingle;
			pic_sap[sa].TextAlign = ContentAlignment.BottomCenter;
			pic_sap[sa].Tag = sa;
			pic_sap[sa].Click += new EventHandler(sap_click);
			pic_sap[sa].Controls.Add(new Label { Text = Convert.ToString(sa), AutoSize = true, BackColor = Color.Transparent });
			Controls.Add(pic_sap[sa]);
		}
		timer1 = new Timer();
		timer1.Interval = 100;
		timer1.Tick += new EventHandler(timer1_Tick);
		timer1.Start();
	}

	private NumericUpDown add_input(string caption, int x, int min, int max, int val)
	{
		Controls.Add(new Label { Text = caption, Location = new Point(x, 12), Size = new Size(80, 20) });
		NumericUpDown input = new NumericUpDown { Minimum = min, Maximum = max, Value = val, Location = new Point(x + 80, 10), Size = new Size(50, 20) };
		Controls.Add(input);
		return input;
	}

	private void add_button(string caption, int x, EventHandler click)
	{
		Button button = new Button { Text = caption, Location = new Point(x, 40), Size = new Size(86, 26) };
		button.Click += click;
		Controls.Add(button);
	}

	/// <summary>
	/// Green a member in MFR, blue the own area (yellow while started but not yet linked), red
	/// absent, grey beyond the final station.
	/// </summary>
	public Color sap_color(int sa)
	{
		bool member = (MFR_reg >> sa & 1) != 0;
		if (sa > fnl_stn)
			return Color.Gray;
		if (sa >= sel_SA_NO && sa < sel_SA_NO + own_rng)
			return started && !member ? Color.Yellow : Color.Blue;
		return member ? Color.LimeGreen : Color.Red;
	}

	private void strt_but_click(object sender, EventArgs e)
	{
		sel_SA_NO = (int)own_sa_input.Value;
		own_rng = (int)own_rng_input.Value;
		// Basic control: own SA in bits 0-5, width in bits 8-13, bits 6-7 as after init_reg.
		mky_43_ctrl_obj.wr_bsc_ctl((ushort)(0x00C0 | own_rng << 8 | sel_SA_NO));
		mky_43_ctrl_obj.set_final_statn((uint)fnl_stn_input.Value);
		started = mky_43_ctrl_obj.strt_net() != 0;
	}

	private void gmm_but_click(object sender, EventArgs e)
	{
		mky_43_ctrl_obj.strt_gmm();
	}

	private void stp_but_click(object sender, EventArgs e)
	{
		mky_43_ctrl_obj.stp_net();
		started = false;
	}

	private void help_but_click(object sender, EventArgs e)
	{
		help_winform help = new help_winform();
		if (Module1.is_japanese(MKY_43_CTRL.gui_lang) != 0)
			help.set_japanese();
		else
			help.set_english();
		help.Show(this);
	}

	private void ver_but_click(object sender, EventArgs e)
	{
		new version_form().ShowDialog(this);
	}

	private void sap_click(object sender, EventArgs e)
	{
		Label cell = (Label)sender;
		int sa = (int)cell.Tag;
		if ((MFR_reg >> sa & 1) != 0 && !(sa >= sel_SA_NO && sa < sel_SA_NO + own_rng))
		{
			brd_menu.Tag = sa;
			brd_menu.Show(cell, 0, cell.Height);
		}
	}

	private void brd_menu_click(object sender, EventArgs e)
	{
		sel_brd_type((byte)(int)brd_menu.Tag, (byte)(int)((ToolStripItem)sender).Tag);
	}

	/// <summary>
	/// Records the board type of a station and opens its form, or brings the open one forward.
	/// </summary>
	public unsafe void sel_brd_type(byte sa, byte type)
	{
		Form form = brd_form[sa];
		byte lang = (byte)MKY_43_CTRL.gui_lang;
		ulong mem;
		if (form != null && !form.IsDisposed)
		{
			form.Activate();
			return;
		}
		board_type[sa] = type;
		pic_sap[sa].Text = brd_name[type];
		if (type == 0)
			form = new mky44_ad12a_ctrl(sa, mky_43_ctrl_obj, this, lang);
		else if (type == 1)
			form = new mky44_ad16a_ctrl(sa, mky_43_ctrl_obj, this, lang);
		else if (type == 2)
			form = new mky44_ad16b_ctrl(sa, mky_43_ctrl_obj, this, lang);
		else
			form = new mky44_da16a(sa, mky_43_ctrl_obj, this, lang);
		// A form whose station answered with another board type, or not at all, has closed itself.
		if (form.IsDisposed)
			return;
		brd_form[sa] = form;
		if (form is mky44_da16a)
		{
			mky_43_ctrl_obj.rd_glb_mem(sa, &mem);
			((mky44_da16a)form).mky44_mem_dec(mem);
			form.Refresh();
		}
		form.Show(this);
	}

	public unsafe void mail_buf_save_sts()
	{
		ushort sts = 0;
		mky_43_ctrl_obj.rd_word(0x348, &sts);
		mail_buf_sts = sts;
	}

	public void mail_buf_load_sts()
	{
		mky_43_ctrl_obj.set_mail_rx_b0(mail_buf_sts);
	}

	public void buff0_disable()
	{
		mky_43_ctrl_obj.set_mail_rx_b0(0);
	}

	/// <summary>
	/// For a board form's status request: -1 while the send bit 0x4000 of the send control (0x346)
	/// is up; then 0 with receive buffer 0 enabled for the reply, or 1 once the send error has been
	/// shown and reset.
	/// </summary>
	public unsafe int mail_snd_chk()
	{
		ushort reg = 0;
		mky_43_ctrl_obj.rd_word(0x346, &reg);
		if ((reg & 0x4000) != 0)
			return -1;
		mky_43_ctrl_obj.rd_word(0x344, &reg);
		reg &= 0x3F;
		if (reg == 0)
		{
			mky_43_ctrl_obj.set_mail_rx_b0(0x4000);
			return 0;
		}
		Module1.msg_err_disp(reg);
		mky_43_ctrl_obj.rst_mail_error_code();
		return 1;
	}

	/// <summary>
	/// Once receive buffer 0 holds the reply (bit 0x8000 of 0x348): reads it into rcv_buff, clears
	/// the receive status, restores the buffer kept by mail_buf_save_sts and returns 1; else 0.
	/// </summary>
	public unsafe int mail_rcv_chk(byte* rcv_buff)
	{
		ushort reg = 0;
		mky_43_ctrl_obj.rd_word(0x348, &reg);
		if ((reg & 0x8000) == 0)
			return 0;
		mky_43_ctrl_obj.rd_mail_b0(rcv_buff);
		mky_43_ctrl_obj.mail_rcv0_clr();
		mail_buf_load_sts();
		return 1;
	}

	/// <summary>
	/// Reads MFR and the final station into the map, and each open board form's station memory
	/// into its decoder.
	/// </summary>
	private unsafe void timer1_Tick(object sender, EventArgs e)
	{
		ulong mfr = 0, mem = 0, dosa_mem = 0;
		ushort fs = 0;
		timer1.Stop();
		mky_43_ctrl_obj.rd_mfr(&mfr);
		mky_43_ctrl_obj.rd_fnl_stn(&fs);
		MFR_reg = mfr;
		fnl_stn = (ushort)(fs & 0x3F);
		for (int sa = 0; sa < 64; sa++)
		{
			pic_sap[sa].BackColor = sap_color(sa);
			Form form = brd_form[sa];
			if (form == null || form.IsDisposed)
				continue;
			mky_43_ctrl_obj.rd_glb_mem((byte)sa, &mem);
			if (form is mky44_adxxa_ctrl)
			{
				mky44_adxxa_ctrl ad = (mky44_adxxa_ctrl)form;
				ad.board_gmm_dec(mem);
				ad.Refresh();
				ad.chk_mail_all();
			}
			else
			{
				mky44_da16a da = (mky44_da16a)form;
				mky_43_ctrl_obj.rd_glb_mem(da.do_sa, &dosa_mem);
				if ((da.mky44_di_dec(mem) | da.mky44_dat_dec(dosa_mem)) != 0)
					da.Refresh();
				da.chk_mail_all();
			}
		}
		if (!IsDisposed)
			timer1.Start();
	}

	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		timer1.Stop();
		mky_43_ctrl_obj.stp_net();
		mky_43_ctrl_obj.close_hndl();
		base.OnFormClosed(e);
	}

	/// <summary>
	/// Arguments: the board class (CUB, NFS, PCI1, PCIE, PCIL or TEST; CUB by default) and the
	/// language (0 Japanese, 1 English).
	/// </summary>
	[STAThread]
	public static unsafe void Main(string[] args)
	{
		MKY_43_CTRL ctrl;
		byte count = 0;
		byte* ids = stackalloc byte[256];
		string kind = args.Length > 0 ? args[0].ToUpper() : "CUB";
		if (kind == "NFS")
			ctrl = new NFS_43_CTRL();
		else if (kind == "PCI1")
			ctrl = new PCI1_43_CTRL();
		else if (kind == "PCIE")
			ctrl = new PCIE_43_CTRL();
		else if (kind == "PCIL")
			ctrl = new PCIL_43_CTRL();
		else if (kind == "TEST")
			ctrl = new RAM_TEST_CTRL();
		else
			ctrl = new CUB_43_CTRL();
		if (args.Length > 1)
			MKY_43_CTRL.gui_lang = Convert.ToUInt32(args[1]);
		ctrl.chk_envi();
		ctrl.board_chk(&count, ids);
		int id = count > 0 ? ids[0] : 0;
		ctrl.set_seq_id(id);
		ctrl.init_hndl();
		ctrl.init_reg();
		new version_form().ShowDialog();
		Application.Run(new mky43_set_1(ctrl, id));
	}
}
}
