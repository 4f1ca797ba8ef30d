// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the Pocket PC's on-screen
// keyboard (a device part of the .NET Compact Framework). Here it only keeps the
// Enabled flag that Form1 sets; the desktop's own keyboard does the typing.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        private bool enabled;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
    }
}
