using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace Sellera.ControlOverrides
{
    /// <summary>
    /// A <see cref="MetroTextBox"/> that shows its PromptText in italics while it is empty.
    /// </summary>
    public class MetroTextBoxItalicPrompt : MetroTextBox
    {
        /// <summary>
        /// The message a control gets when it has painted itself.
        /// </summary>
        private const int PaintMessage = 0x000F;

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // The prompt is drawn over the box after the box has painted itself.
            if (m.Msg != PaintMessage || !string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(PromptText))
                return;

            using (var graphics = CreateGraphics())
            using (var font = new Font(Font, FontStyle.Italic))
            {
                TextRenderer.DrawText(graphics, PromptText, font, ClientRectangle, SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
