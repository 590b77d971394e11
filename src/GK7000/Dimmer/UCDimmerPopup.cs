using System.Drawing;
using System.Windows.Forms;

namespace GK7000.Dimmer
{
    /// <summary>
    /// The dimmer widget with one channel, opened over the ground plan for one of its items.
    /// </summary>
    public class UCDimmerPopup : UCDimmer
    {
        public bool groundPlan;

        public UCDimmerPopup()
        {
            this.Name = "UCDimmerPopup";
        }

        public void Vullen(actionVar action)
        {
            lblRuimte.Text = "";
            // Same place as the ground plan's other popups: centred on a 1024 x 768 screen.
            this.Location = new Point((int)((Screen.PrimaryScreen.Bounds.Width / 4) * 1.5), (int)((Screen.PrimaryScreen.Bounds.Height / 2) * 0.5));
            VullenKanaal(0, action);
            VullenKanaal(1, new actionVar());
            checkBackground();
        }

        public void UpdateOne(actionVar action)
        {
            acties[0] = action;
            UpdateOne(0);
        }
    }
}
