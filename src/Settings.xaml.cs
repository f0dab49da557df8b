/*
 * Edits the backlight levels of three keyboard lighting modes and writes them to the device as a
 * HID feature report. Setting Device finds a matching HID interface, reads the backlight feature
 * into m_lightingData and loads its bytes into the three LightingMode controls. Every apply copies
 * one mode's three values back into that same buffer and sends the whole buffer, and each apply
 * path ends with a two-byte save report. A mode's values are marked saved only when its send
 * returns 0. Leaving the tab with unapplied changes asks the user whether to apply them.
 */
namespace STRIKETE
{
    #region Using directives

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using FeatureIds = Saitek.Devices.FeatureIds;
    using StriketeDevice = Saitek.Devices.TorontoDevice;
    using Mainstream = Saitek.Branding.Mainstream;
    using Saitek.Devices;
    
    #endregion

    /// <summary>
    /// Interaction logic for Settings.xaml
    /// </summary>
    public partial class Settings : UserControl
    {
        #region Private Members

        /// <summary>
        /// Null when no matching interface with a feature report was found; sends then return -1
        /// and nothing is written.
        /// </summary>
        private HidDevice m_device;
        /// <summary>
        /// Buffer read from the device. Index 0 is never written here; bytes 1–3, 4–6 and 7–9 hold
        /// main, WASD and arrows for modes 1, 2 and 3.
        /// </summary>
        private byte[] m_lightingData;

        #endregion

        #region Construction / Destruction

        public Settings()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Interface

        public StriketeDevice Device
        {
            set
            {
                // Cleared first, so a null value or a failed search leaves the UI disabled.
                m_device = null;
                if (value != null)
                {
                    DeviceList list = new DeviceList(HidDevice.InterfaceGuid);
                    list.EnumerateExistingDevices();
                    // Every interface with the same VID and PID is tried; if several report a
                    // feature length above zero, the last one enumerated is kept.
                    foreach (Device device in list.Devices)
                    {
                        if (device.Vid == value.Vid &&
                            device.Pid == value.Pid)
                        {
                            // An interface that fails to open or query is skipped without any
                            // message.
                            try
                            {
                                HidDevice hid = new HidDevice(device.LinkName);
                                if (hid.Capabilities.FeatureReportByteLength > 0)
                                {
                                    m_device = hid;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    GC.Collect();
                }

                UpdateUiWithDeviceData();
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            w_mode1.SetDefaults(5, 5, 5);
            w_mode2.SetDefaults(2, 5, 5);
            w_mode3.SetDefaults(0, 5, 5);

            // Each mode control's own apply and reset buttons go to per-mode handlers that call
            // Apply or Reset for that control and then send the save report.
            w_mode1.w_apply.Click += Event_Mode1Apply_Click;
            w_mode2.w_apply.Click += Event_Mode2Apply_Click;
            w_mode3.w_apply.Click += Event_Mode3Apply_Click;
            w_mode1.w_reset.Click += Event_Mode1Reset_Click;
            w_mode2.w_reset.Click += Event_Mode2Reset_Click;
            w_mode3.w_reset.Click += Event_Mode3Reset_Click;
        }

        public void ApplyLocalizationStrings()
        {
            w_reset.Content = Pr0fileEditorForms.Localize.ResetToDefaults.ToUpper();
            w_mode1Tab.Header = Pr0fileEditorForms.Localize.Mode.ToUpper() + " 1";
            w_mode2Tab.Header = Pr0fileEditorForms.Localize.Mode.ToUpper() + " 2";
            w_mode3Tab.Header = Pr0fileEditorForms.Localize.Mode.ToUpper() + " 3";
            w_mode1.ApplyLocalizationStrings();
            w_mode2.ApplyLocalizationStrings();
            w_mode3.ApplyLocalizationStrings();
            w_description.Text = Pr0fileEditorForms.Localize.KeyboardModeLightingDescription;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Returns -1 for a missing device, otherwise the result of SetFeature; Apply treats only 0
        /// as success.
        /// </summary>
        internal static int SendDataToDevice(HidDevice device, byte[] data)
        {
            if (device == null)
            {
                return -1;
            }

            return device.SetFeature(data);
        }

        internal static void SendSaveToDevice(HidDevice device)
        {
            // Fixed two-byte report, sent after lighting data has been written.
            SendDataToDevice(device, new byte[] { 0x01, 0x01 });
        }

        #endregion

        #region Private Methods

        private void Apply(LightingMode mode)
        {
            // Nothing is sent until UpdateUiWithDeviceData has read a buffer from a present
            // device.
            if (m_device == null || m_lightingData == null)
            {
                return;
            }

            // Only the passed mode's three bytes are refreshed. The other slots keep what was last
            // read or applied, so the buffer sent still carries all three modes. A control that is
            // none of the three sends the buffer unchanged.
            if (mode == w_mode1)
            {
                m_lightingData[1] = w_mode1.MainBacklight;
                m_lightingData[2] = w_mode1.WasdBacklight;
                m_lightingData[3] = w_mode1.ArrowsBacklight;
            }
            else if (mode == w_mode2)
            {
                m_lightingData[4] = w_mode2.MainBacklight;
                m_lightingData[5] = w_mode2.WasdBacklight;
                m_lightingData[6] = w_mode2.ArrowsBacklight;
            }
            else if (mode == w_mode3)
            {
                m_lightingData[7] = w_mode3.MainBacklight;
                m_lightingData[8] = w_mode3.WasdBacklight;
                m_lightingData[9] = w_mode3.ArrowsBacklight;
            }

            // When the send fails, the control's values are left unsaved.
            if (SendDataToDevice(m_device, m_lightingData) == 0)
            {
                mode.SaveValues();
            }
        }

        /// <summary>
        /// Makes three separate sends, one per mode and each with the full buffer, then one save
        /// report.
        /// </summary>
        private void Apply()
        {
            Apply(w_mode1);
            Apply(w_mode2);
            Apply(w_mode3);

            SendSaveToDevice(m_device);
        }

        private void ResetToDefaults()
        {
            w_mode1.ResetToDefaults();
            w_mode2.ResetToDefaults();
            w_mode3.ResetToDefaults();

            // Defaults are written to the device right after the controls are reset.
            Apply();
        }

        private void Reset(LightingMode mode)
        {
            // The control's own Reset runs first, so Apply copies the reset values into the
            // buffer.
            mode.Reset();
            Apply(mode);

            SendSaveToDevice(m_device);
        }

        private void UpdateUiWithDeviceData()
        {
            // With no device, all three mode controls and the main button grid are disabled and
            // the buffer is left as it was.
            if (m_device == null)
            {
                w_mode1.IsEnabled = false;
                w_mode2.IsEnabled = false;
                w_mode3.IsEnabled = false;
                w_mainButtonGrid.IsEnabled = false;
                return;
            }

            w_mode1.IsEnabled = true;
            w_mode2.IsEnabled = true;
            w_mode3.IsEnabled = true;
            w_mainButtonGrid.IsEnabled = true;

            // Example: a returned buffer whose bytes 4–6 are 2, 5 and 5 gives mode 2 a main level
            // of 2 and WASD and arrows levels of 5.
            m_lightingData = m_device.GetFeature(FeatureIds.FeatureId.Backlight);
            if (m_lightingData != null)
            {
                w_mode1.MainBacklight = m_lightingData[1];
                w_mode1.WasdBacklight = m_lightingData[2];
                w_mode1.ArrowsBacklight = m_lightingData[3];
                
                w_mode2.MainBacklight = m_lightingData[4];
                w_mode2.WasdBacklight = m_lightingData[5];
                w_mode2.ArrowsBacklight = m_lightingData[6];

                w_mode3.MainBacklight = m_lightingData[7];
                w_mode3.WasdBacklight = m_lightingData[8];
                w_mode3.ArrowsBacklight = m_lightingData[9];

                // Values just read from the device count as applied. If the read returned null,
                // the controls stay enabled with their previous values, and applies send nothing.
                w_mode1.SaveValues();
                w_mode2.SaveValues();
                w_mode3.SaveValues();
            }
        }

        #endregion

        #region Event Handlers

        private void CheckForApply()
        {
            // The prompt appears only if at least one mode reports that an apply is needed.
            if (w_mode1.IsApplyNeeded || w_mode2.IsApplyNeeded || w_mode3.IsApplyNeeded)
            {
                Mainstream.MessageBox dialog = new Mainstream.MessageBox();
                dialog.Title = Pr0fileEditorForms.Localize.Apply.ToUpper();
                // Owned by the application's first window and centered on it.
                dialog.Owner = System.Windows.Application.Current.Windows[0];
                dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                dialog.Text = Pr0fileEditorForms.Localize.ApplyYourSettings.ToUpper();
                dialog.OkClick += Event_OK_Click;
                // ShowDialog blocks until the box closes, so the OK handler can be detached right
                // after.
                dialog.ShowDialog();
                dialog.OkClick -= Event_OK_Click;
            }
        }

        /// <summary>
        /// Leaving the tab is where unapplied changes are caught.
        /// </summary>
        private void Event_Tab_Unloaded(object sender, RoutedEventArgs e)
        {
            CheckForApply();
        }

        private void Event_Reset_Click(object sender, RoutedEventArgs e)
        {
            ResetToDefaults();
        }

        private void Event_OK_Click(object sender, RoutedEventArgs e)
        {
            // Applies all three modes, then sends the save report.
            Apply();
            SendSaveToDevice(m_device);
        }

        private void Event_Mode1Reset_Click(object sender, RoutedEventArgs e)
        {
            Reset(w_mode1);
        }

        private void Event_Mode2Reset_Click(object sender, RoutedEventArgs e)
        {
            Reset(w_mode2);
        }

        private void Event_Mode3Reset_Click(object sender, RoutedEventArgs e)
        {
            Reset(w_mode3);
        }

        private void Event_Mode1Apply_Click(object sender, RoutedEventArgs e)
        {
            // A single mode is written, and the save report follows whether or not that write
            // succeeded.
            Apply(w_mode1);
            SendSaveToDevice(m_device);
        }

        private void Event_Mode2Apply_Click(object sender, RoutedEventArgs e)
        {
            Apply(w_mode2);
            SendSaveToDevice(m_device);
        }

        private void Event_Mode3Apply_Click(object sender, RoutedEventArgs e)
        {
            Apply(w_mode3);
            SendSaveToDevice(m_device);
        }

        #endregion
    }
}
