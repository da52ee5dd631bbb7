using System.Drawing;
using System.Windows.Forms;

namespace MelsaTec
{
    /// <summary>
    /// The base window of a game: checks the licence, then drives the engine binding that the
    /// derived window supplies.
    /// </summary>
    public abstract class DracoGameForm : Form
    {
        private GameInterop game;

        // The engine keeps pointers to these callbacks, so they stay referenced here.
        private GameInterop.DisplayAlertCallback alertCallback;
        private GameInterop.VoidCallback quitCallback;

        protected abstract GameInterop Member();

        protected abstract string Min();

        protected void InitDraco()
        {
            if (!d0002jfknalw.z320000fjs(this, Min()))
            {
                Load += (sender, e) => Close();
                return;
            }

            game = Member();
            alertCallback = DisplayAlert;
            quitCallback = Close;
            game.SetDisplayAlertCallback(alertCallback);
            game.SetQuitAppCallback(quitCallback);
            game.InitLibrary();
            game.InitGame();

            KeyDown += (sender, e) => game.SendKeyDown(e.KeyCode, e.Modifiers);
            KeyUp += (sender, e) => game.SendKeyUp(e.KeyCode, e.Modifiers);
            FormClosed += (sender, e) =>
            {
                game.QuitApp();
                game.Shutdown();
            };
        }

        /// <summary>
        /// Shows the engine's alert with its one or two buttons; returns 1 for the first, 2 for
        /// the second.
        /// </summary>
        private int DisplayAlert(string title, string message, string firstButton, string secondButton, string style)
        {
            using (Form box = new Form())
            {
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                string[] texts = { firstButton, secondButton };
                for (int i = texts.Length - 1; i >= 0; i--)
                {
                    if (!string.IsNullOrEmpty(texts[i]))
                    {
                        buttons.Controls.Add(new Button { Text = texts[i], DialogResult = i == 0 ? DialogResult.Yes : DialogResult.No });
                    }
                }
                box.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(12) });
                box.Controls.Add(buttons);
                box.Text = title;
                box.ClientSize = new Size(320, 120);
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = FormStartPosition.CenterParent;
                box.ControlBox = box.ShowInTaskbar = false;
                return box.ShowDialog(this) == DialogResult.No ? 2 : 1;
            }
        }
    }
}
