namespace ErpWeb.Services.Models
{
    /// <summary>The kinds of text message; the SMS calls of BusinessLogic.CacShareholder-PhoneLogCall.cs pass the name of one (nameof).</summary>
    public enum eMessageType
    {
        Normal
    }
}
