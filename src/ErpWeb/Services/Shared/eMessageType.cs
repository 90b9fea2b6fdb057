namespace ErpWeb.Services.Models
{
    /// <summary>The kinds of text message; the SMS calls of BusinessLogic.152.cs pass the name of one (nameof).</summary>
    public enum eMessageType
    {
        Normal
    }
}
