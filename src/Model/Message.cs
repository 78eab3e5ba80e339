/*
 * Data holder for one send: lists of phones, XML fragments and texts, or one DIRECTMESSAGE for all
 * numbers, plus sender, channel, time window and numeric settings.
 */
using System.Collections.Generic;

namespace ValdaVan.Model
{
    public class Message
    {
        /// <summary>
        /// The lists start empty, never null, so callers can Add at once.
        /// </summary>
        public List<string> PHONES { get; set; } = new List<string>();
        public List<string> XML { get; set; } = new List<string>();
        public List<string> MESSAGES { get; set; } = new List<string>();
        /// <summary>
        /// Empty unless one text goes to every number (1:n).
        /// </summary>
        public string DIRECTMESSAGE { get; set; } = "";
        public string SENDERNAME { get; set; }
        public string CHANNEL { get; set; }
        /// <summary>
        /// ddMMyyyyHHmm
        /// </summary>
        public string STARTTIME { get; set; }
        public string ENDTIME { get; set; }
        public int IYSTYPE { get; set; }
        public int SELECTEDLANGUAGE { get; set; }
        public int LENGTH { get; set; }
    }
}
