/*
 * Gives callers the two parentheses as HTML numeric character references, fixed at compile time.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>The parentheses, HTML-encoded.</summary>
    public static class ParenthesesHtmlEncode
    {
        public const string Start = "&#40;";
        public const string End = "&#41;";
    }
}
