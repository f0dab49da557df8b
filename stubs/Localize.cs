// Stand-in for the host's localisation: the strings that the pages read, in English.
namespace Pr0fileEditorForms
{
    public static class Localize
    {
        public static string Apply { get { return "Apply"; } }
        public static string ApplyYourSettings { get { return "Apply your settings?"; } }
        public static string ContactUs { get { return "Contact us"; } }
        public static string DownloadDriversAndSoftware { get { return "Download drivers and software"; } }
        public static string DownloadProfiles { get { return "Download profiles"; } }
        public static string KeyboardModeLightingDescription { get { return "Set the backlight of the main keys, the movement keys and the arrow keys for each of the keyboard's three modes."; } }
        public static string Knowledgebase { get { return "Knowledgebase"; } }
        public static string Mode { get { return "Mode"; } }
        public static string QuickStartGuide { get { return "Quick start guide"; } }
        public static string ReadProgrammingManual { get { return "Read the programming manual"; } }
        public static string Reset { get { return "Reset"; } }
        public static string ResetToDefaults { get { return "Reset to defaults"; } }
        public static string SubmitATicket { get { return "Submit a ticket"; } }
        public static string TutorialVideo { get { return "Tutorial video"; } }
    }
}
