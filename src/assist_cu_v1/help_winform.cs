/*
 * Shows a fixed-size legend that pairs five status icons from the form's resources with text
 * labels in a two-column grid. Callers switch the title and label text between Japanese and
 * English after construction, since the setters write to labels created in InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace assist_cu_v1
{
    /// <summary>
    /// "ヘルプ"ウィンドウ
    /// </summary>
    public class help_winform : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private PictureBox pictureBox00;
        private PictureBox pictureBox01;
        private PictureBox pictureBox02;
        private PictureBox pictureBox03;
        private PictureBox pictureBox62;
        private Label red_label;
        private Label yellow_label;
        private Label blue_label;
        private Label green_label;
        private Label grey_label;
        private Container components = null;

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public help_winform()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Each label sits in column 1 beside its icon in column 0 of the same row, with green in
        /// row 0 down to grey in row 4.
        /// </summary>
        public void set_japanese()
        {
            Text = "ヘルプ";
            green_label.Text = "通信中";
            blue_label.Text = "自己占有エリア";
            yellow_label.Text = "Call中";
            red_label.Text = "未接続";
            grey_label.Text = "FS(Final station)外";   
        }

        public void set_english()
        {
            Text = "Help";
            green_label.Text = "Connected";
            blue_label.Text = "Own area";
            yellow_label.Text = "Call phase";
            red_label.Text = "Not connect";
            grey_label.Text = "Outside of FS(Final station)";   
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes of 300x376 stop the window from being resized, and the
        /// inner grid's sixth row stays empty.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(help_winform));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.red_label = new Label();
            this.yellow_label = new Label();
            this.blue_label = new Label();
            this.pictureBox00 = new PictureBox();
            this.pictureBox02 = new PictureBox();
            this.pictureBox01 = new PictureBox();
            this.pictureBox03 = new PictureBox();
            this.pictureBox62 = new PictureBox();
            this.green_label = new Label();
            this.grey_label = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox00)).BeginInit();
            ((ISupportInitialize)(this.pictureBox02)).BeginInit();
            ((ISupportInitialize)(this.pictureBox01)).BeginInit();
            ((ISupportInitialize)(this.pictureBox03)).BeginInit();
            ((ISupportInitialize)(this.pictureBox62)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 90F));
            this.tableLayoutPanel1.Size = new Size(284, 337);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 78F));
            this.tableLayoutPanel2.Controls.Add(this.red_label, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.yellow_label, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.blue_label, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox00, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox02, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox01, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox03, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox62, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.green_label, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.grey_label, 1, 4);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.tableLayoutPanel2.Location = new Point(3, 36);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.Size = new Size(278, 298);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // red_label
            // 
            this.red_label.Anchor = AnchorStyles.Left;
            this.red_label.AutoSize = true;
            this.red_label.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.red_label.Location = new Point(64, 162);
            this.red_label.Name = "red_label";
            this.red_label.Size = new Size(70, 19);
            this.red_label.TabIndex = 104;
            this.red_label.Text = "–¢\u0090Ú‘±";
            // 
            // yellow_label
            // 
            this.yellow_label.Anchor = AnchorStyles.Left;
            this.yellow_label.AutoSize = true;
            this.yellow_label.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.yellow_label.Location = new Point(64, 113);
            this.yellow_label.Name = "yellow_label";
            this.yellow_label.Size = new Size(59, 19);
            this.yellow_label.TabIndex = 103;
            this.yellow_label.Text = "Call’†";
            // 
            // blue_label
            // 
            this.blue_label.Anchor = AnchorStyles.Left;
            this.blue_label.AutoSize = true;
            this.blue_label.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.blue_label.Location = new Point(64, 64);
            this.blue_label.Name = "blue_label";
            this.blue_label.Size = new Size(96, 19);
            this.blue_label.TabIndex = 102;
            this.blue_label.Text = "Ž©ŒÈ“_—L";
            // 
            // pictureBox00
            // 
            this.pictureBox00.BackgroundImage = ((Image)(resources.GetObject("pictureBox00.BackgroundImage")));
            this.pictureBox00.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox00.Dock = DockStyle.Fill;
            this.pictureBox00.Location = new Point(3, 3);
            this.pictureBox00.Name = "pictureBox00";
            this.pictureBox00.Size = new Size(55, 43);
            this.pictureBox00.TabIndex = 38;
            this.pictureBox00.TabStop = false;
            // 
            // pictureBox02
            // 
            this.pictureBox02.BackgroundImage = ((Image)(resources.GetObject("pictureBox02.BackgroundImage")));
            this.pictureBox02.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox02.Dock = DockStyle.Fill;
            this.pictureBox02.Location = new Point(3, 150);
            this.pictureBox02.Name = "pictureBox02";
            this.pictureBox02.Size = new Size(55, 43);
            this.pictureBox02.TabIndex = 40;
            this.pictureBox02.TabStop = false;
            // 
            // pictureBox01
            // 
            this.pictureBox01.BackgroundImage = ((Image)(resources.GetObject("pictureBox01.BackgroundImage")));
            this.pictureBox01.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox01.Dock = DockStyle.Fill;
            this.pictureBox01.Location = new Point(3, 199);
            this.pictureBox01.Name = "pictureBox01";
            this.pictureBox01.Size = new Size(55, 43);
            this.pictureBox01.TabIndex = 39;
            this.pictureBox01.TabStop = false;
            // 
            // pictureBox03
            // 
            this.pictureBox03.BackgroundImage = ((Image)(resources.GetObject("pictureBox03.BackgroundImage")));
            this.pictureBox03.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox03.Dock = DockStyle.Fill;
            this.pictureBox03.Location = new Point(3, 52);
            this.pictureBox03.Name = "pictureBox03";
            this.pictureBox03.Size = new Size(55, 43);
            this.pictureBox03.TabIndex = 41;
            this.pictureBox03.TabStop = false;
            // 
            // pictureBox62
            // 
            this.pictureBox62.BackgroundImage = ((Image)(resources.GetObject("pictureBox62.BackgroundImage")));
            this.pictureBox62.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox62.Dock = DockStyle.Fill;
            this.pictureBox62.Location = new Point(3, 101);
            this.pictureBox62.Name = "pictureBox62";
            this.pictureBox62.Size = new Size(55, 43);
            this.pictureBox62.TabIndex = 100;
            this.pictureBox62.TabStop = false;
            // 
            // green_label
            // 
            this.green_label.Anchor = AnchorStyles.Left;
            this.green_label.AutoSize = true;
            this.green_label.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.green_label.Location = new Point(64, 15);
            this.green_label.Name = "green_label";
            this.green_label.Size = new Size(64, 19);
            this.green_label.TabIndex = 101;
            this.green_label.Text = "’Ê\u0090M’†";
            // 
            // grey_label
            // 
            this.grey_label.Anchor = AnchorStyles.Left;
            this.grey_label.AutoSize = true;
            this.grey_label.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.grey_label.Location = new Point(64, 211);
            this.grey_label.Name = "grey_label";
            this.grey_label.Size = new Size(165, 19);
            this.grey_label.TabIndex = 105;
            this.grey_label.Text = "FS(Final station)ŠO";
            // 
            // help_winform
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 337);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(300, 376);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 376);
            this.Name = "help_winform";
            this.Text = "Help";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox00)).EndInit();
            ((ISupportInitialize)(this.pictureBox02)).EndInit();
            ((ISupportInitialize)(this.pictureBox01)).EndInit();
            ((ISupportInitialize)(this.pictureBox03)).EndInit();
            ((ISupportInitialize)(this.pictureBox62)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
