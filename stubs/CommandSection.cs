// Stand-in for the vendor's profile control library: a command key's section, a plain UserControl.
namespace Saitek.ProfileControl
{
    using System.Windows.Controls;

    public class CommandSection : UserControl
    {
        public void Initialize()
        {
        }

        public void Uninitialize()
        {
        }
    }
}
