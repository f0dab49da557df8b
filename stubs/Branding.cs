// Stand-ins for the host program's branding: its main window's hooks, its programming, its message
// box and its page-pips control. The host program is not rebuilt; these only let the pages run.
namespace Saitek.Branding.Mainstream
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Saitek.ProfileControl;

    public class Mainstream
    {
        /// <summary>
        /// The host styles the command sections; this stand-in leaves them as they are.
        /// </summary>
        public void SetupCommandSection(CommandSection[] sections)
        {
        }
    }

    /// <summary>
    /// The host writes and restores the command keys' programming; this stand-in does neither.
    /// </summary>
    public class Programming
    {
        public void Apply()
        {
        }

        public void Reset()
        {
        }
    }

    /// <summary>
    /// A modal box with a message, OK and Cancel. OK raises OkClick; both buttons close it.
    /// </summary>
    public class MessageBox : Window
    {
        private readonly TextBlock m_text = new TextBlock { Margin = new Thickness(16) };

        public MessageBox()
        {
            Button ok = new Button { Content = "OK", MinWidth = 80, Margin = new Thickness(8) };
            Button cancel = new Button { Content = "Cancel", MinWidth = 80, Margin = new Thickness(8) };
            ok.Click += (sender, e) => { OkClick?.Invoke(this, e); Close(); };
            cancel.Click += (sender, e) => Close();

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            StackPanel content = new StackPanel();
            content.Children.Add(m_text);
            content.Children.Add(buttons);

            Content = content;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
        }

        public event RoutedEventHandler OkClick;

        public string Text
        {
            get { return m_text.Text; }
            set { m_text.Text = value; }
        }
    }

    public class PagePipSelectedEventArgs : EventArgs
    {
        public PagePipSelectedEventArgs(int selected)
        {
            Selected = selected;
        }

        /// <summary>
        /// 1 for the first pip.
        /// </summary>
        public int Selected { get; private set; }
    }

    /// <summary>
    /// A row of pips, the first one selected. Clicking another raises SelectedChanged.
    /// </summary>
    public class PagePips : StackPanel
    {
        public PagePips()
        {
            Orientation = Orientation.Horizontal;
        }

        public event EventHandler<PagePipSelectedEventArgs> SelectedChanged;

        public int Count
        {
            set
            {
                Children.Clear();
                for (int pip = 1; pip <= value; pip++)
                {
                    int selected = pip;
                    RadioButton button = new RadioButton { IsChecked = pip == 1, Margin = new Thickness(4) };
                    button.Checked += (sender, e) => SelectedChanged?.Invoke(this, new PagePipSelectedEventArgs(selected));
                    Children.Add(button);
                }
            }
        }
    }
}
