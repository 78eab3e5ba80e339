/*
 * Plain holder pairing a message URL with its description.
 */
namespace ValdaVan.Model
{
    public class ApprovedItem
    {
        public string MESSAGEURL { get; set; }
        public string DESCRIPTION { get; set; }
    }
}
