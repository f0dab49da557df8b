// An example host: it does the host program's part for the three pages and no more.
namespace Example
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Mainstream = Saitek.Branding.Mainstream;
    using Saitek.Devices;
    using STRIKETE;

    public static class Program
    {
        /// <summary>
        /// WPF needs its controls built and run on a single-threaded apartment thread; without this
        /// attribute, creating the first control throws.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The one keyboard object is handed to both the Settings and the Programming pages, so
            // they work on the same device.
            TorontoDevice keyboard = new TorontoDevice();

            Settings settings = new Settings();
            settings.Device = keyboard;
            settings.ApplyLocalizationStrings();

            DeviceProgramming programming = new DeviceProgramming();
            programming.BrandingParent = new Mainstream.Mainstream();
            programming.ProgrammingParent = new Mainstream.Programming();
            programming.Device = keyboard;
            programming.Initialize();

            Support support = new Support();
            support.Initialize();

            TabControl tabs = new TabControl();
            tabs.Items.Add(new TabItem { Header = "Settings", Content = settings });
            tabs.Items.Add(new TabItem { Header = "Programming", Content = programming });
            tabs.Items.Add(new TabItem { Header = "Support", Content = support });

            // The application's first window: the Settings page's prompt is owned by it.
            Window window = new Window { Title = "Keyboard", Width = 640, Height = 600, Content = tabs };
            // The two pages given an Initialize call above are torn down here, once the window has
            // closed; Settings got no Initialize call and gets no Uninitialize.
            window.Closed += (sender, e) =>
            {
                programming.Uninitialize();
                support.Uninitialize();
            };

            // Run shows the window and blocks until the application shuts down, which with the
            // default shutdown mode happens when this last window closes.
            new Application().Run(window);
        }
    }
}
