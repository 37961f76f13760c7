/*
 * Shows a borderless, topmost window whose layout and text come from the form's resources. It
 * closes itself about three seconds after creation through an enabled timer, or earlier when the
 * user clicks the panels or label1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace assist_cu_v1
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class version_form : Form
    {
        /// <summary>
        /// timer1 is owned by components, so Dispose releases it together with the form.
        /// </summary>
        private Timer timer1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private Label label2;
        private IContainer components;

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public version_form()
        {
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// クローズ時の処理を記述する。
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer has a 3000 ms interval and is enabled during construction, so the first
            // tick closes the form about three seconds after it is created.
            this.Close();
        }
        #endregion
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This shared click handler is wired to both table panels and to label1 (not label2), so
        /// clicking most of the window closes it early.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// components holds timer1, so disposing it stops the timer before the base form is
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(version_form));
            this.timer1 = new Timer(this.components);
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(248, 246, 185);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Click += new EventHandler(this.panel1_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 4, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Click += new EventHandler(this.panel1_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new EventHandler(this.panel1_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // version_form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ActiveCaptionText;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Cursor = Cursors.Help;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "version_form";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.TopMost = true;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
