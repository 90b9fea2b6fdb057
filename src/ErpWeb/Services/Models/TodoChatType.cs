namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of the TodoChatType lookup of the to-do module, as BusinessLogic.NotifyAfterPost takes it (BusinessLogic.Tag-TodoChatAttachmentType.cs,
    /// which reads none of its columns).
    /// </summary>
    public partial class TodoChatType
    {
    }
}
