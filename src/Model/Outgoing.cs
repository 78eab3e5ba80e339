namespace ValdaVan.Model
{
    /// <summary>
    /// One row of the reports grid.
    /// </summary>
    public class Outgoing
    {
        public string Message { get; set; }
        public string Sendername { get; set; }
        public string DetailButtonText { get; set; }
        public string Date { get; set; }
        public string Getsmscount { get; set; }
    }
}
