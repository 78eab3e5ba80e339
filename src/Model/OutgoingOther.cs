namespace ValdaVan.Model
{
    /// <summary>
    /// The job behind the reports row of the same index.
    /// </summary>
    public class OutgoingOther
    {
        public string Jobid { get; set; }
        public string IPadres { get; set; }
        public string Menu { get; set; }
        public string JobDate { get; set; }
        public string Group { get; set; }
    }
}
