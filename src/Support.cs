/*
 * A support page: building it loads its XAML layout, and during that load the WPF loader calls
 * Connect once per named element with an integer id, which stores the element in a field and
 * attaches its Click handler. When the template is applied, the buttons and labels get their text
 * from the localized string table, which relies on those fields already being set by the load.
 * Each Click handler opens one fixed web address through Url.Launch, and no state is kept between
 * clicks. Initialize and Uninitialize have empty bodies, so the host can call them in any order
 * without effect.
 */
using System;

namespace STRIKETE {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using Saitek.WPF_ControlLib;
    
    
    /// <summary>
    /// Support
    /// </summary>
    public class Support : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// w_programmingManualButton Name Field
        /// </summary>
        internal Saitek.WPF_ControlLib.ImageButton w_programmingManualButton;
        
        /// <summary>
        /// w_tutorialVideoButton Name Field
        /// </summary>
        internal Saitek.WPF_ControlLib.ImageButton w_tutorialVideoButton;
        
        /// <summary>
        /// w_quickStartGuideButton Name Field
        /// </summary>
        internal Saitek.WPF_ControlLib.ImageButton w_quickStartGuideButton;
        
        /// <summary>
        /// w_videoLabel Name Field
        /// </summary>
        internal System.Windows.Controls.Label w_videoLabel;
        
        /// <summary>
        /// w_manualLabel Name Field
        /// </summary>
        internal System.Windows.Controls.Label w_manualLabel;
        
        /// <summary>
        /// w_qsgLabel Name Field
        /// </summary>
        internal System.Windows.Controls.Label w_qsgLabel;
        
        /// <summary>
        /// w_driversAndSoftwareButton Name Field
        /// </summary>
        internal System.Windows.Controls.Button w_driversAndSoftwareButton;
        
        /// <summary>
        /// w_downloadCommandPacksButton Name Field
        /// </summary>
        internal System.Windows.Controls.Button w_downloadCommandPacksButton;
        
        /// <summary>
        /// w_knowledgeBaseButton Name Field
        /// </summary>
        internal System.Windows.Controls.Button w_knowledgeBaseButton;

        /// <summary>
        /// w_submitTicketButton Name Field
        /// </summary>
        internal System.Windows.Controls.Button w_submitTicketButton;

        /// <summary>
        /// w_contactUsButton Name Field
        /// </summary>
        internal System.Windows.Controls.Button w_contactUsButton;
        
        /// <summary>
        /// Guards InitializeComponent so the XAML is loaded at most once per instance; a second
        /// call returns at once instead of loading the component again.
        /// </summary>
        private bool _contentLoaded;
        public Support()
        {
            // Loading the layout here, before any template work, lets Connect fill every named
            // field that ApplyLocalizationStrings later reads.
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Runs after the base template is applied, so the text is set each time WPF applies
            // the template; calling it again only overwrites the Content values with the current
            // localized strings.
            ApplyLocalizationStrings();
        }

        /// <summary>
        /// Writes localized text into three labels and five text buttons, while the three image
        /// buttons get no text here. It needs Connect to have run for ids 4 through 11, or reading
        /// one of those fields throws NullReferenceException.
        /// </summary>
        public void ApplyLocalizationStrings()
        {
            // Button captions are upper-cased with the current culture's ToUpper rules, so
            // "Contact us" becomes "CONTACT US"; the label text further down is kept as given.
            this.w_contactUsButton.Content = Pr0fileEditorForms.Localize.ContactUs.ToUpper();
            this.w_driversAndSoftwareButton.Content = Pr0fileEditorForms.Localize.DownloadDriversAndSoftware.ToUpper();
            this.w_downloadCommandPacksButton.Content = Pr0fileEditorForms.Localize.DownloadProfiles.ToUpper();
            this.w_knowledgeBaseButton.Content = Pr0fileEditorForms.Localize.Knowledgebase.ToUpper();
            this.w_submitTicketButton.Content = Pr0fileEditorForms.Localize.SubmitATicket.ToUpper();
            this.w_videoLabel.Content = Pr0fileEditorForms.Localize.TutorialVideo;
            this.w_manualLabel.Content = Pr0fileEditorForms.Localize.ReadProgrammingManual;
            this.w_qsgLabel.Content = Pr0fileEditorForms.Localize.QuickStartGuide;
        }

        /// <summary>
        /// Empty, as is Uninitialize: the control holds nothing beyond the fields and handlers
        /// Connect sets up, so neither call changes anything.
        /// </summary>
        public void Initialize()
        {
        }

        public void Uninitialize()
        {
        }

        // Event Handlers
        private void Event_DownloadCommandPacksButton_Click(object sender, RoutedEventArgs e)
        {
            // Each handler ignores sender and e and passes a fixed address with a null second
            // argument, so a given button always opens the same page.
            Saitek.Internet.Url.Launch("http://www.vendor.example/downloads/full/strike-te/profiles", null);
        }

        private void Event_KnowledgeBaseButton_Click(object sender, RoutedEventArgs e)
        {
            Saitek.Internet.Url.Launch("http://www.vendor.example/downloads/full/strike-te/knowledgebase", null);
        }

        private void Event_SubmitTicketButton_Click(object sender, RoutedEventArgs e)
        {
            Saitek.Internet.Url.Launch("http://www.vendor.example/downloads/full/strike-te/ticket", null);
        }

        private void Event_ContactUsButton_Click(object sender, RoutedEventArgs e)
        {
            Saitek.Internet.Url.Launch("http://www.vendor.example/downloads/full/strike-te/contact", null);
        }

        private void Event_DriversAndSoftwareButton_Click(object sender, RoutedEventArgs e)
        {
            Saitek.Internet.Url.Launch("http://www.vendor.example/downloads/full/strike-te/software", null);
        }

        private void Event_TutorialVideoButton_Click(object sender, RoutedEventArgs e)
        {
            Saitek.Internet.Url.Launch("http://www.vendor.example/downloads/full/strike-te/video", null);
        }

        private void Event_ProgrammingManualButton_Click(object sender, RoutedEventArgs e)
        {
            Saitek.Internet.Url.Launch("http://www.vendor.example/downloads/full/strike-te/progmanual", null);
        }

        private void Event_QuickStartGuideButton_Click(object sender, RoutedEventArgs e)
        {
            Saitek.Internet.Url.Launch("http://www.vendor.example/downloads/full/strike-te/qsg", null);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/STRIKETE;component/pages/support/support.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\Pages\Support\Support.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// The XAML loader calls this during LoadComponent, once for each connection id declared in
        /// the markup, passing the element for that id as target. Because it is an explicit
        /// interface implementation, it cannot be called through a Support reference.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            // The ids map to the elements as follows: 1 to 3 are image buttons, 4 to 6 are labels,
            // and 7 to 11 are text buttons. Each cast assumes the markup element has that exact
            // type.
            switch (connectionId)
            {
            // For the image buttons the Click handler is attached before the field is assigned;
            // both steps act on the same target, so the order does not change the result.
            case 1:
            #line 12 "..\..\Pages\Support\Support.xaml"
                ((Saitek.WPF_ControlLib.ImageButton)(target)).Click += new System.Windows.RoutedEventHandler(this.Event_ProgrammingManualButton_Click);
            
            #line default
            #line hidden
                
            #line 11 "..\..\Pages\Support\Support.xaml"
                this.w_programmingManualButton = ((Saitek.WPF_ControlLib.ImageButton)(target));
                
            #line default
            #line hidden
                return;
            case 2:
            #line 16 "..\..\Pages\Support\Support.xaml"
                ((Saitek.WPF_ControlLib.ImageButton)(target)).Click += new System.Windows.RoutedEventHandler(this.Event_TutorialVideoButton_Click);
            
            #line default
            #line hidden
                
            #line 15 "..\..\Pages\Support\Support.xaml"
                this.w_tutorialVideoButton = ((Saitek.WPF_ControlLib.ImageButton)(target));
                
            #line default
            #line hidden
                return;
            case 3:
            #line 20 "..\..\Pages\Support\Support.xaml"
                ((Saitek.WPF_ControlLib.ImageButton)(target)).Click += new System.Windows.RoutedEventHandler(this.Event_QuickStartGuideButton_Click);
            
            #line default
            #line hidden
                
            #line 19 "..\..\Pages\Support\Support.xaml"
                this.w_quickStartGuideButton = ((Saitek.WPF_ControlLib.ImageButton)(target));
                
            #line default
            #line hidden
                return;
            case 4:
            #line 13 "..\..\Pages\Support\Support.xaml"
                // Labels only need their field stored; no events are attached to them, and
                // ApplyLocalizationStrings later sets their Content.
                this.w_videoLabel = ((System.Windows.Controls.Label)(target));
            
            #line default
            #line hidden
                return;
            case 5:
            #line 14 "..\..\Pages\Support\Support.xaml"
                this.w_manualLabel = ((System.Windows.Controls.Label)(target));

            #line default
            #line hidden
                return;
            case 6:
            #line 15 "..\..\Pages\Support\Support.xaml"
                this.w_qsgLabel = ((System.Windows.Controls.Label)(target));

            #line default
            #line hidden
                return;
            case 7:
            #line 23 "..\..\Pages\Support\Support.xaml"
                // For the text buttons the field is assigned first and then used to attach the
                // handler, so the cast has to succeed before subscribing; a target of another type
                // throws InvalidCastException here and no handler is added.
                this.w_driversAndSoftwareButton = ((System.Windows.Controls.Button)(target));
            #line 23 "..\..\Pages\Support\Support.xaml"
                this.w_driversAndSoftwareButton.Click += new System.Windows.RoutedEventHandler(this.Event_DriversAndSoftwareButton_Click);
            #line default
            #line hidden
                return;
            case 8:
            #line 27 "..\..\Pages\Support\Support.xaml"
                this.w_downloadCommandPacksButton = ((System.Windows.Controls.Button)(target));
            #line 27 "..\..\Pages\Support\Support.xaml"
                this.w_downloadCommandPacksButton.Click += new System.Windows.RoutedEventHandler(this.Event_DownloadCommandPacksButton_Click);
            #line default
            #line hidden
                return;
            case 9:
            #line 31 "..\..\Pages\Support\Support.xaml"
                this.w_knowledgeBaseButton = ((System.Windows.Controls.Button)(target));
            #line 31 "..\..\Pages\Support\Support.xaml"
                this.w_knowledgeBaseButton.Click += new System.Windows.RoutedEventHandler(this.Event_KnowledgeBaseButton_Click);
            #line default
            #line hidden
                return;
            case 10:
            #line 35 "..\..\Pages\Support\Support.xaml"
                this.w_submitTicketButton = ((System.Windows.Controls.Button)(target));
            #line 35 "..\..\Pages\Support\Support.xaml"
                this.w_submitTicketButton.Click += new System.Windows.RoutedEventHandler(this.Event_SubmitTicketButton_Click);
            #line default
            #line hidden
                return;
            case 11:
            #line 39 "..\..\Pages\Support\Support.xaml"
                this.w_contactUsButton = ((System.Windows.Controls.Button)(target));
            #line 39 "..\..\Pages\Support\Support.xaml"
                this.w_contactUsButton.Click += new System.Windows.RoutedEventHandler(this.Event_ContactUsButton_Click);
            #line default
            #line hidden
                return;
            }
            // Every case above returns, so this line runs only for an id outside 1 to 11, and then
            // it marks the content as loaded.
            this._contentLoaded = true;
        }
    }
}
