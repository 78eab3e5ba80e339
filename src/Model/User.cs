namespace ValdaVan.Model
{
    public class User
    {
        public string TOKEN { get; set; }
        public string SUBSCRIBER { get; set; }
        /// <summary>
        /// Kept encrypted with Codify; SendSMSAPI decrypts it for the send request.
        /// </summary>
        public string PASSWORD { get; set; }
        /// <summary>
        /// A sender-name id from login; SenderNameListAPI swaps it for the name.
        /// </summary>
        public string DEFAULTSENDERNAME { get; set; }
        public string IYSMODE { get; set; }
        public string IYSACCOUNT { get; set; }
    }
}
