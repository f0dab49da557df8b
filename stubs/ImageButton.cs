// Stand-in for the vendor's WPF control library: its ImageButton, here a plain Button.
namespace Saitek.WPF_ControlLib
{
    using System.Windows.Controls;

    public class ImageButton : Button
    {
    }
}
