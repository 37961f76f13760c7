using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace assist_cu_v1
{
	public partial class mky44_da16a
	{
		/// <summary>
		/// Opens the form for the DA16A at sa_no and, like the analog forms, blocks until its
		/// status reply has come in, or closes it when none comes.
		/// </summary>
		public mky44_da16a(byte sa_no, MKY_43_CTRL mky_43_ctrl_obj, Form parent_in, byte gui_lang_in)
		{
			this.InitializeComponent();
			this.resources = new ComponentResourceManager(typeof(mky44_da16a));
			this.sa_no = sa_no;
			this.mky_43_ctrl_obj = mky_43_ctrl_obj;
			this.parent = parent_in;
			this.label_out_val = new int[4];
			this.pic_d_in = new PictureBox[] { this.pictureBox00, this.pictureBox01, this.pictureBox02, this.pictureBox03 };
			this.pic_d_out = new PictureBox[] { this.pictureInp00, this.pictureInp01, this.pictureInp02, this.pictureInp03 };
			foreach (PictureBox pic in this.pic_d_out)
			{
				pic.Click += new EventHandler(this.check_box_click);
			}
			if (gui_lang_in == 0)
			{
				this.set_japanese();
			}
			else
			{
				this.set_english();
			}
			this.set_sa_no();
			// The form opens with its outputs shown as present.
			this.has_dosa = 1;
			this.old_has_dosa = 1;
			this.mail_time_cnt = 20;
			// A round at the pace of the main window's timer, for at most the 21 rounds of one status
			// request; a station that has not answered by then is cleared and the form closes.
			int wait_cnt = 0;
			while (this.mail_rslt != 'A' && this.mail_rslt != 'M' && wait_cnt++ < 21)
			{
				this.chk_mail_all();
				System.Threading.Thread.Sleep(100);
			}
			if (this.mail_rslt != 'A' && this.mail_rslt != 'M')
			{
				mky43_set_1 main = (mky43_set_1)this.parent;
				main.mail_buf_load_sts();
				main.board_type[(int)this.sa_no] = byte.MaxValue;
				main.pic_sap[(int)this.sa_no].Text = "";
				base.Close();
			}
		}

		public void mky44_val_updt()
		{
			this.pol_sel_updt();
			this.di_inv_updt();
			this.sns_updt();
			this.vol_sel_updt();
			this.do_clr_updt();
			this.uni_bi_set();
			this.val_label_updt();
			this.updt_val();
			this.set_input(this.di_1);
			this.set_do_sa();
			this.spie_updt();
			this.spied_updt();
			this.sn_label.Text = "SN " + Convert.ToString(this.seq_num);
		}

		/// <summary>
		/// Sends the status request to the station; 0 means the send was accepted.
		/// </summary>
		public unsafe ushort mail_sts_rd_snd()
		{
			byte* snd_buff = stackalloc byte[8];
			this.sts_get_by_mail(snd_buff);
			return (ushort)(this.mky_43_ctrl_obj.snd_mail(snd_buff, 1, this.sa_no) != 0 ? 0 : 1);
		}

		/// <summary>
		/// Called on the main window's timer: repeats the status request every 21st call until a
		/// reply has come in, then runs the send and receive checks that are armed.
		/// </summary>
		public unsafe void chk_mail_all()
		{
			mky43_set_1 main = (mky43_set_1)this.parent;
			byte* rcv_buff = stackalloc byte[256];
			if (this.mail_rslt != 'A' && this.mail_rslt != 'M')
			{
				if (this.mail_time_cnt < 20)
				{
					this.mail_time_cnt++;
				}
				else
				{
					this.rfsh_mail_data();
					this.mail_time_cnt = 0;
				}
			}
			if (this.chk_mail_snd != 0)
			{
				int rslt = main.mail_snd_chk();
				if (rslt >= 0)
				{
					this.chk_mail_snd = 0;
					// The reply is awaited only after a send without error.
					this.chk_mail_rcv = rslt == 0 ? 1 : 0;
				}
			}
			if (this.chk_mail_rcv != 0 && main.mail_rcv_chk(rcv_buff) != 0)
			{
				this.chk_mail_rcv = 0;
				this.mail_res_dec(rcv_buff);
				this.set_do_sa();
			}
		}
	}
}
