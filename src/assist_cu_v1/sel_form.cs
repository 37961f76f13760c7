/*
 * A fixed-size message dialog whose yes and no buttons carry DialogResult.Yes and No, so
 * ShowDialog closes on a click and returns which button was pressed; Enter presses yes through
 * AcceptButton. In mode 1 the no button is hidden and yes moves to the middle, which makes the
 * dialog a one-button notice.
 */
using System.Drawing;
using System.Windows.Forms;

namespace assist_cu_v1
{
    /// <summary>
    /// Message dialog with a yes and a no button; mode 1 shows only the yes button.
    /// </summary>
    public class sel_form : Form
    {
        private Label msg_label;
        private Button yes_but;
        private Button no_but;

        public sel_form(string title, string message, string yes, string no, int mode)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 110);
            msg_label = new Label();
            msg_label.Text = message;
            msg_label.Location = new Point(12, 12);
            msg_label.Size = new Size(296, 50);
            yes_but = new Button();
            yes_but.Text = yes;
            yes_but.DialogResult = DialogResult.Yes;
            // 122 centres a button of the default 75-pixel width in the 320-pixel client area;
            // with two buttons, yes sits at 70 and no at 174.
            yes_but.Location = new Point(mode == 1 ? 122 : 70, 72);
            no_but = new Button();
            no_but.Text = no;
            no_but.DialogResult = DialogResult.No;
            no_but.Location = new Point(174, 72);
            no_but.Visible = mode != 1;
            Controls.Add(msg_label);
            Controls.Add(yes_but);
            Controls.Add(no_but);
            AcceptButton = yes_but;
        }
    }
}
