/*
 * Holds the user interface texts with English defaults. The program reads them through the one
 * shared instance in Current, so swapping that instance or setting its properties changes the text
 * that every later lookup gets.
 */
namespace Obsalin
{
    /// <summary>The texts of the user interface in the current language.</summary>
    public class CT
    {
        /// <summary>
        /// Replacing this changes the language only for text read afterwards.
        /// </summary>
        public static CT Current { get; set; } = new CT();

        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone number";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs, separated by |";
        public string ResetDefault { get; set; } = "Reset default";
        /// <summary>
        /// The settings form's test expects this text after the phone initials preview, behind a
        /// space.
        /// </summary>
        public string PhoneInitial { get; set; } = "phone initials to keep, separated by a comma";
    }
}
