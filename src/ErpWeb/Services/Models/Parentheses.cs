namespace ErpWeb.Services.Models
{
    /// <summary>The parentheses of the models' URL parameters.</summary>
    public static class Parentheses
    {
        public const string Start = "(";
        public const string End = ")";
    }
}
