/*
 * A base window for the analog board forms; it lays out every control in its constructor and sets
 * their texts on load. The board forms fill the public decoded fields (channel values, inputs,
 * settings) and then call updt_mky44_ad12a_data. That call rescales the chart through
 * set_chart_max_hndl, appends one point per series converted by ch_volt, and refreshes the value
 * labels, input lamps and status texts. Clicking an output lamp toggles one bit of mky44_d_out and
 * passes the byte to wr_d_out_to_slv, which does nothing here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace assist_cu_v1
{
/// <summary>
/// Base form of the analog input board forms: the chart and values of the channels, the input and
/// output lamps, the voltage and SPIE panel and the status of the settings the board decodes.
/// </summary>
public class mky44_adxxa : Form
{
	/// <summary>
	/// 0 selects the Japanese texts in OnLoad, updt_sts and set_pol_sel; any other value selects
	/// the English ones.
	/// </summary>
	public byte gui_lang;
	/// <summary>
	/// These names are read only in OnLoad, so a board form must set them before the form is shown.
	/// </summary>
	public string form_name_jpn = "CUB44-AD12A状態";
	public string form_name_eng = "CUB44-AD12A Status";
	public string sa_name_jpn = "CUB44-AD12A SA";
	public string sa_name_eng = "CUB44-AD12A SA";

	// The decoded values the form shows; the board forms fill them.
	public UInt16 ai_ch0;
	public UInt16 ai_ch1;
	public UInt16 ai_ch2;
	public UInt16 ai_ch3;
	public byte di_1;
	public byte mky44_d_out;
	/// <summary>
	/// 0 means unipolar and nonzero means bipolar; ch_volt uses it to choose the scaling and
	/// set_pol_sel uses it to choose the text.
	/// </summary>
	public int a_type_sel;
	public int peak_cut_sel;
	/// <summary>
	/// This value is only shown as text by updt_sts; the input lamps use di_1 as it is.
	/// </summary>
	protected int di_inv;
	public int trg_sel;
	public int mod_sel;
	public byte s_type;
	public int spie;
	// Resolution of the channel values in bits: the AD12A's unless a board form sets its own.
	protected int ad_bits = 12;

	/// <summary>
	/// Grows by one per update up to chrt_dsp_max, so the chart fills to 100 points and then
	/// scrolls.
	/// </summary>
	public int chrt_dsp_cnt;
	private const int chrt_dsp_max = 100;
	/// <summary>
	/// The full-scale voltage starts at 0, so ch_volt gives 0 V for every value until
	/// set_max_volt_sel is called.
	/// </summary>
	private ushort max_volt_sel;

	protected Chart chart1;
	protected GroupBox io_group_box;
	protected TableLayoutPanel tableLayoutPanel18;
	protected Label di_inv_label;
	protected TextBox din_inv_text;
	private Label sa_name_label, sa_no_label, do_sa_label, volt_label, di_label, do_label;
	private Label[] ch_val_label = new Label[4];
	private PictureBox[] pic_d_in = new PictureBox[4];
	private PictureBox[] pic_d_out = new PictureBox[4];
	private Panel volt_spie_panel;
	private CheckBox spie_box;
	private GroupBox sts_group_box;
	private Label pol_sel_label, mod_sel_label, pc_sel_label, trg_sel_label, setype_label;
	private TextBox pol_sel_text, mod_sel_text, pc_sel_text, trg_sel_text, setype_text;

	public mky44_adxxa()
	{
		ClientSize = new Size(640, 430);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		sa_name_label = add_label(this, 10, 10, 130);
		sa_no_label = add_label(this, 140, 10, 40);
		add_label(this, 200, 10, 50).Text = "DOSA";
		do_sa_label = add_label(this, 250, 10, 40);
		chart1 = new Chart();
		chart1.Location = new Point(10, 40);
		chart1.Size = new Size(400, 250);
		chart1.ChartAreas.Add(new ChartArea("ChartArea1"));
		chart1.Legends.Add(new Legend("Legend1"));
		Controls.Add(chart1);
		for (int i = 0; i < 4; i++)
		{
			ch_val_label[i] = add_label(this, 420, 40 + 25 * i, 210);
		}
		volt_spie_panel = new Panel();
		volt_spie_panel.SetBounds(420, 115, 210, 30);
		volt_spie_panel.Visible = false;
		volt_label = add_label(volt_spie_panel, 0, 5, 100);
		spie_box = new CheckBox();
		spie_box.Text = "SPIE";
		spie_box.Enabled = false;
		spie_box.SetBounds(110, 0, 100, 25);
		volt_spie_panel.Controls.Add(spie_box);
		Controls.Add(volt_spie_panel);

		io_group_box = new GroupBox();
		io_group_box.SetBounds(10, 300, 400, 120);
		di_label = add_label(io_group_box, 10, 30, 80);
		do_label = add_label(io_group_box, 10, 75, 80);
		// The output lamps sit in the panel's four columns, while the input lamps are placed
		// straight in the group box.
		tableLayoutPanel18 = new TableLayoutPanel();
		tableLayoutPanel18.SetBounds(100, 65, 200, 40);
		tableLayoutPanel18.ColumnCount = 4;
		for (int i = 0; i < 4; i++)
		{
			pic_d_in[i] = new PictureBox();
			pic_d_in[i].SetBounds(100 + 50 * i, 20, 40, 35);
			io_group_box.Controls.Add(pic_d_in[i]);
			pic_d_out[i] = new PictureBox();
			pic_d_out[i].Size = new Size(40, 34);
			// The bit number that d_out_click toggles.
			pic_d_out[i].Tag = i;
			pic_d_out[i].Click += new EventHandler(d_out_click);
			tableLayoutPanel18.Controls.Add(pic_d_out[i], i, 0);
		}
		io_group_box.Controls.Add(tableLayoutPanel18);
		Controls.Add(io_group_box);

		sts_group_box = new GroupBox();
		sts_group_box.SetBounds(420, 150, 210, 270);
		add_sts_row(0, out pol_sel_label, out pol_sel_text);
		add_sts_row(1, out mod_sel_label, out mod_sel_text);
		add_sts_row(2, out pc_sel_label, out pc_sel_text);
		add_sts_row(3, out trg_sel_label, out trg_sel_text);
		add_sts_row(4, out setype_label, out setype_text);
		add_sts_row(5, out di_inv_label, out din_inv_text);
		Controls.Add(sts_group_box);
		// mky44_d_out is still 0 at this point, so all four output lamps start grey.
		set_output_lamps();
	}

	private static Label add_label(Control owner, int x, int y, int width)
	{
		Label label = new Label();
		label.SetBounds(x, y, width, 18);
		owner.Controls.Add(label);
		return label;
	}

	private void add_sts_row(int row, out Label label, out TextBox text)
	{
		label = add_label(sts_group_box, 10, 18 + 40 * row, 190);
		text = new TextBox();
		text.ReadOnly = true;
		text.SetBounds(10, 36 + 40 * row, 190, 20);
		sts_group_box.Controls.Add(text);
	}

	/// <summary>
	/// The board forms set their names after this constructor, so the texts are applied on load.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		bool jpn = gui_lang == 0;
		Text = jpn ? form_name_jpn : form_name_eng;
		sa_name_label.Text = jpn ? sa_name_jpn : sa_name_eng;
		io_group_box.Text = jpn ? "入出力" : "Digital";
		di_label.Text = jpn ? "入力" : "D_input";
		do_label.Text = jpn ? "出力" : "D_output";
		sts_group_box.Text = jpn ? "状態" : "Status";
		pol_sel_label.Text = jpn ? "アナログ入力タイプ" : "Analog input type";
		mod_sel_label.Text = jpn ? "モード" : "Mode";
		pc_sel_label.Text = jpn ? "ピークカット" : "Peak cut";
		trg_sel_label.Text = jpn ? "トリガ" : "Trigger";
		setype_label.Text = jpn ? "サンプリングタイプ" : "Sampling type";
		di_inv_label.Text = jpn ? "Di 論理反転" : "D_input inverse";
		// Adds a first chart point from whatever values the board form has set by now.
		updt_sts();
		updt_mky44_ad12a_data();
		base.OnLoad(e);
	}

	public void add_series(Series ser)
	{
		chart1.Series.Add(ser);
	}

	public void set_sa_no(byte sa_no)
	{
		sa_no_label.Text = Convert.ToString(sa_no);
	}

	public void set_do_sa(byte do_sa)
	{
		do_sa_label.Text = Convert.ToString(do_sa);
	}

	public void use_volt_spie_panel(bool use)
	{
		volt_spie_panel.Visible = use;
	}

	public void set_spie(int spie_in)
	{
		spie = spie_in;
		spie_box.Checked = spie_in != 0;
	}

	public void set_pol_sel(byte pol_sel)
	{
		if (gui_lang == 0)
			pol_sel_text.Text = pol_sel == 0 ? "ユニポーラ" : "バイポーラ";
		else
			pol_sel_text.Text = pol_sel == 0 ? "Unipolar" : "Bipolar";
	}

	public void set_mod_sel(byte mod_sel_in)
	{
		mod_sel_text.Text = Convert.ToString(mod_sel_in);
	}

	public void set_pc_sel(byte pc_sel)
	{
		pc_sel_text.Text = pc_sel == 0 ? "OFF" : "ON";
	}

	public void set_trg_sel(byte trg_sel_in)
	{
		trg_sel_text.Text = trg_sel_in == 0 ? "OFF" : "ON";
	}

	public void set_setype(byte setype)
	{
		setype_text.Text = Convert.ToString(setype);
	}

	/// <summary>
	/// Shows the decoded settings on the status controls.
	/// </summary>
	public void updt_sts()
	{
		set_pol_sel((byte)a_type_sel);
		set_mod_sel((byte)mod_sel);
		set_pc_sel((byte)peak_cut_sel);
		set_trg_sel((byte)trg_sel);
		set_setype(s_type);
		if (gui_lang == 0)
			din_inv_text.Text = di_inv == 0 ? "論理反転しない" : "論理反転する";
		else
			din_inv_text.Text = di_inv == 0 ? "No logical inversion" : "Logical inversion";
	}

	public void set_max_volt_sel(ushort max_volt)
	{
		max_volt_sel = max_volt;
		volt_label.Text = Convert.ToString(max_volt) + "V";
	}

	public ushort get_max_volt_sel()
	{
		return max_volt_sel;
	}

	/// <summary>
	/// Unipolar shows 0 to max, bipolar the same span around 0: max 10 shows -5 to 5.
	/// </summary>
	public void set_chart_max_min(byte polarity, ushort max)
	{
		Axis axis = chart1.ChartAreas[0].AxisY;
		// The unary minus turns the ushort into an int, so the value cannot wrap: max 10 gives -10
		// / 2.0 = -5.
		axis.Minimum = polarity == 0 ? 0 : -max / 2.0;
		axis.Maximum = polarity == 0 ? max : max / 2.0;
		chart1.Invalidate();
	}

	public virtual void set_chart_max_hndl()
	{
	}

	/// <summary>
	/// Hides only the labels for channels 2 and 3; the chart keeps whatever series the form added.
	/// </summary>
	public void enabled2analog()
	{
		ch_val_label[2].Visible = false;
		ch_val_label[3].Visible = false;
	}

	public void enabled4analog()
	{
		ch_val_label[2].Visible = true;
		ch_val_label[3].Visible = true;
	}

	/// <summary>
	/// A channel value in volts: unipolar values count up from 0, bipolar ones are two's
	/// complement of ad_bits bits.
	/// </summary>
	private double ch_volt(UInt16 val)
	{
		// With ad_bits 12, full is 4096. Unipolar with max 10: 2048 gives 2048 / 4096 * 10 = 5 V.
		// Bipolar: 3072 is at least 2048, so it becomes -1024, and -1024 / 2048 * 10 = -5 V.
		double full = 1 << ad_bits;
		if (a_type_sel == 0)
			return val / full * max_volt_sel;
		int signed_val = val >= full / 2 ? val - (int)full : val;
		return signed_val / (full / 2) * max_volt_sel;
	}

	/// <summary>
	/// Adds the channel values to the chart, keeping the last chrt_dsp_max points, and shows
	/// them with the inputs and the settings; the board form scales the chart to its settings.
	/// </summary>
	public void updt_mky44_ad12a_data()
	{
		UInt16[] vals = { ai_ch0, ai_ch1, ai_ch2, ai_ch3 };
		// Called first so the Y range matches the current settings before the new points are
		// drawn.
		set_chart_max_hndl();
		if (chrt_dsp_cnt < chrt_dsp_max)
			chrt_dsp_cnt++;
		// Series i takes the value of channel i, so a form may add at most four series.
		for (int i = 0; i < chart1.Series.Count; i++)
		{
			chart1.Series[i].Points.AddY(ch_volt(vals[i]));
			// Because the count limit grows together with the points, nothing is dropped until 100
			// points exist; after that, each call drops the oldest point.
			if (chart1.Series[i].Points.Count > chrt_dsp_cnt)
				chart1.Series[i].Points.RemoveAt(0);
		}
		for (int i = 0; i < 4; i++)
		{
			// Shows the volts rounded to three places and the raw value, for all four channels,
			// even the hidden ones.
			ch_val_label[i].Text = "a_ch" + i + ": " + Convert.ToString(Math.Round(ch_volt(vals[i]), 3)) + " V (" + vals[i] + ")";
			// Bit i of di_1 lights input lamp i.
			pic_d_in[i].BackColor = (di_1 >> i & 1) != 0 ? Color.Lime : Color.DarkGray;
		}
		updt_sts();
		chart1.Invalidate();
	}

	private void set_output_lamps()
	{
		for (int i = 0; i < 4; i++)
		{
			pic_d_out[i].BackColor = (mky44_d_out >> i & 1) != 0 ? Color.Lime : Color.DarkGray;
		}
	}

	private void d_out_click(object sender, EventArgs e)
	{
		// XOR flips one bit: with 0b0101, clicking lamp 1 gives 0b0111.
		mky44_d_out ^= (byte)(1 << (int)((PictureBox)sender).Tag);
		set_output_lamps();
		wr_d_out_to_slv(mky44_d_out);
	}

	public virtual void wr_d_out_to_slv(UInt64 out_val)
	{
	}
}
}
