namespace ErpWeb.Services.Models
{
    /// <summary>The outcome of a notification step (BusinessLogic.542.cs).</summary>
    public class ResultX
    {
        /// <summary>Whether the step found an error.</summary>
        public bool ErrorFound { get; set; }
    }
}
