namespace ValdaVan.Model
{
    /// <summary>
    /// A length rule from /SmsInformation: a text of STARTCHARACTER to STOPCHARACTER characters
    /// on CHANNEL (60, or 70 for the subscriber's own name) and LANGUAGE (0 or 11) takes
    /// MESSAGEORDER parts.
    /// </summary>
    public class MessageLengthItem
    {
        public int STARTCHARACTER { get; set; }
        public int STOPCHARACTER { get; set; }
        public int CHANNEL { get; set; }
        public int LANGUAGE { get; set; }
        public int MESSAGEORDER { get; set; }
    }
}
