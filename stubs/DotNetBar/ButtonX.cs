// Stand-in for the DevComponents DotNetBar control library, a commercial library that no
// registry here serves: ButtonX is a plain Button with the members that the client's designer sets.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor
    {
        BlueWithBackground
    }

    public class ButtonX : Button
    {
        private readonly ToolTip toolTip = new ToolTip { ShowAlways = true };
        private string tooltip;

        public eButtonColor ColorTable { get; set; }

        // Shown when the pointer rests on the button.
        public string Tooltip
        {
            get { return tooltip; }
            set
            {
                tooltip = value;
                toolTip.SetToolTip(this, value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
