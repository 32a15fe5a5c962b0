using System;
using System.Drawing;
using System.Windows.Forms;
using Sellera.Properties;

namespace Sellera.CustomControls
{
    /// <summary>
    /// An on/off switch: a check box that also shows the toggle image of its state.
    /// </summary>
    public class ToggleControl : CheckBox
    {
        public ToggleControl()
        {
            ImageAlign = ContentAlignment.MiddleRight;
            Image = Resources.ic_toggle_off;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            Image = Checked ? Resources.ic_toggle_on : Resources.ic_toggle_off;
            base.OnCheckedChanged(e);
        }
    }
}
