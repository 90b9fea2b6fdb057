namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Pieces of the validation messages.
    /// </summary>
    public static class ICode
    {
        /// <summary>Joins the name in a message to the rest of the message.</summary>
        public const string ResumedMessageOnMiddle = " ... ";
    }
}
