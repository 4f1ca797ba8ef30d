/*
 * Builds a fixed-size dialog whose message and buttons depend on the dialog type, and records
 * which button closed it. The constructor adds a label, sets its text by type, and adds a Resume
 * button only for Pause, then Replay and Select Level. AddButton stacks each button 40 pixels
 * below the last one and advances the shared nextTop. The final nextTop then sets the window
 * height. Clicking a button stores that button's response and closes the form, so callers read
 * Response after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PicrossMobile
{
    /// <summary>
    /// Dialog box del gioco: pausa, game over e vittoria
    /// </summary>
    public class MessageBoxF : Form
    {
        /// <summary>
        /// Closing the window without clicking a button keeps Cancel, the same value the Resume
        /// button gives.
        /// </summary>
        private DialogBoxResponse response = DialogBoxResponse.Cancel;
        /// <summary>
        /// Y position for the next button; 50 leaves room for the label, which spans 10 to 45.
        /// </summary>
        private int nextTop = 50;

        public DialogBoxResponse Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }

        /// <summary>
        /// The time of 0 is used only by the Winner text.
        /// </summary>
        public MessageBoxF(DialogBoxType type)
            : this(type, 0)
        {
        }

        public MessageBoxF(DialogBoxType type, int time)
        {
            Label message = new Label();
            message.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            message.Location = new Point(10, 10);
            message.Size = new Size(200, 35);
            this.Controls.Add(message);

            switch (type)
            {
                case DialogBoxType.Winner:
                    // The elapsed milliseconds are added to the default DateTime, so 83500 is
                    // shown as 00:01:23.
                    DateTime t = new DateTime().AddMilliseconds(time);
                    message.Text = "You Win! Time: " + t.ToString("HH:mm:ss");
                    break;
                case DialogBoxType.GameOver:
                    message.Text = "Game Over";
                    break;
                case DialogBoxType.Pause:
                    message.Text = "Pause";
                    AddButton("Resume", DialogBoxResponse.Cancel);
                    break;
            }
            // These two buttons are added for every type, after Resume, so Resume stays on top in
            // Pause.
            AddButton("Replay", DialogBoxResponse.Replay);
            AddButton("Select Level", DialogBoxResponse.SelectLevel);

            // After the last button nextTop sits 10 pixels below it: 130 for two buttons, 170 for
            // Pause's three.
            this.ClientSize = new Size(220, nextTop);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Picross Mobile";
            this.TopMost = true;
        }

        private void AddButton(string text, DialogBoxResponse buttonResponse)
        {
            Button button = new Button();
            button.Location = new Point(10, nextTop);
            button.Size = new Size(200, 30);
            button.Tag = buttonResponse;
            button.Text = text;
            button.Click += new EventHandler(this.button_Click);
            this.Controls.Add(button);
            nextTop += 40;
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Tag holds the response that AddButton gave this button.
            this.response = (DialogBoxResponse)((Button)sender).Tag;
            this.Close();
        }
    }
}
