namespace ErpWeb.Services.Models
{
    /// <summary>The outcome of a notification step (BusinessLogic.DegreeAward-GuestRatingItem.cs).</summary>
    public class ResultX
    {
        /// <summary>Whether the step found an error.</summary>
        public bool ErrorFound { get; set; }
    }
}
