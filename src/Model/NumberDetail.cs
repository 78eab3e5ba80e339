/*
 * One phone number and its status, listed by the reports form.
 */
namespace ValdaVan.Model
{
    public class NumberDetail
    {
        public string NUMBER { get; set; }
        public string STATUS { get; set; }
    }
}
