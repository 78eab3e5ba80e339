namespace ValdaVan.Model
{
    /// <summary>
    /// How many of a job's numbers are in one delivery state.
    /// </summary>
    public class OutgoingSMSDetail
    {
        public string STATUS { get; set; }
        public int COUNT { get; set; }
    }
}
