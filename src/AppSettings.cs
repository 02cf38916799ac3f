namespace Obsalin
{
    /// <summary>The settings of a collection run; a new one holds the defaults that Reset default shows.</summary>
    public class AppSettings
    {
        public string Username { get; set; } = "";
        /// <summary>Held encrypted with EncryptRSA("").</summary>
        public string Password { get; set; } = "";
        public string PhoneFormat { get; set; } = "<0占占 占占占 占占占占";
        public string FilterPhoneInitial { get; set; } = "";
        public string FilterUrls { get; set; } = "";
        public bool IsSaveOnlyHasPhone { get; set; }
        // Intervals in seconds.
        public int IntervalListMin { get; set; } = 6;
        public int IntervalListMax { get; set; } = 9;
        public int IntervalNextPageMin { get; set; } = 3;
        public int IntervalNextPageMax { get; set; } = 5;
        public int IntervalDetailMin { get; set; } = 5;
        public int IntervalDetailMax { get; set; } = 9;
    }
}
