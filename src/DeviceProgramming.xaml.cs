/*
 * Hosts a programming panel of twelve command sections (seven M, five C) and forwards its apply
 * and reset buttons to a Mainstream.Programming parent. Callers set BrandingParent and then call
 * Initialize, which localizes the buttons, sets the apply state, lets the branding parent set up
 * the sections and then initializes each one. Uninitialize undoes that section by section. Setting
 * Device enables apply only while a device is present.
 */
namespace STRIKETE
{
    #region Using directives

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Mainstream = Saitek.Branding.Mainstream;
    using Saitek.ProfileControl;

    #endregion

    /// <summary>
    /// Interaction logic for DeviceProgramming.xaml
    /// </summary>
    public partial class DeviceProgramming : UserControl
    {
        #region Private Members

        /// <summary>
        /// Filled by Initialize and null until then, so calling Uninitialize before Initialize
        /// throws.
        /// </summary>
        private CommandSection[] m_sectionList;
        private Saitek.Devices.TorontoDevice m_device; 
        private Mainstream.Programming m_programmingParent;

        #endregion

        #region Construction / Destruction

        public DeviceProgramming()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Interface

        public Mainstream.Mainstream BrandingParent { get; set; }

        public Saitek.Devices.TorontoDevice Device
        {
            set
            {
                m_device = value;
                // Re-evaluated on every set, so assigning null disables the apply button at once.
                UpdateApplyStatus();
            }
        }

        public Mainstream.Programming ProgrammingParent
        {
            set
            {
                m_programmingParent = value;
            }
        }

        public void Initialize()
        {
            m_sectionList = new CommandSection[]
                {
                    w_m1, w_m2, w_m3, w_m4, w_m5, w_m6, w_m7,
                    w_c1, w_c2, w_c3, w_c4, w_c5
                };

            ApplyLocalizationStrings();
            UpdateApplyStatus();

            // BrandingParent must already be set or this throws; setup runs on the whole list
            // before any section's own Initialize.
            BrandingParent.SetupCommandSection(m_sectionList);

            foreach (CommandSection section in m_sectionList)
            {
                section.Initialize();
            }
        }

        public void Uninitialize()
        {
            foreach (CommandSection section in m_sectionList)
            {
                section.Uninitialize();
            }
        }

        public void ApplyLocalizationStrings()
        {
            w_apply.Content = Pr0fileEditorForms.Localize.Apply.ToUpper();
            w_reset.Content = Pr0fileEditorForms.Localize.Reset.ToUpper();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only the apply button depends on a device; the reset button is never disabled here.
        /// </summary>
        private void UpdateApplyStatus()
        {
            if (m_device == null)
            {
                w_apply.IsEnabled = false;
                return;
            }

            w_apply.IsEnabled = true;
        }

        #endregion

        #region Event Handlers

        private void Event_Apply_Click(object sender, RoutedEventArgs e)
        {
            // Without a programming parent, both buttons do nothing.
            if (m_programmingParent == null)
            {
                return;
            }

            m_programmingParent.Apply();
        }

        private void Event_Reset_Click(object sender, RoutedEventArgs e)
        {
            if (m_programmingParent == null)
            {
                return;
            }

            m_programmingParent.Reset();
        }

        private void Event_PagePips_SelectedChanged(object sender, Mainstream.PagePipSelectedEventArgs e)
        {
            // Page 1 plays the storyboard that shows the M buttons and page 2 the C buttons; any
            // other page number is ignored.
            switch (e.Selected)
            {
                case 1: ShowMButtons_BeginStoryboard.Storyboard.Begin(); break;
                case 2: ShowCButtons_BeginStoryboard.Storyboard.Begin(); break;
            }
        }

        #endregion
    }
}
