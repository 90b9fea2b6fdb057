using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Rules of [TodoChatAttachment] that BusinessLogic runs before and after a create, edit or delete.
    /// </summary>
    public class TodoChatAttachmentBusinessLogic
    {
        // TodoChatAttachment has no pre-save rules of its own: no error is added, so every action passes.
        public async static Task ValidateBeforePost(TodoChatAttachment cc, CrudAction action)
        {
            return;
        }
    }
}
