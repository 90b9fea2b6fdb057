using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Model
{
    /// <summary>
    /// An entry of a chat bot session's J list (BusinessLogic.ComplianceReport-CpDriverToDestination.cs sets ChatBotSession.ChatBotSessionJList to a list of
    /// them); no file reads a field of one.
    /// </summary>
    public class ChatBotSessionJ
    {
    }
}

namespace ErpWeb.Services.Controllers
{
    /// <summary>
    /// Registers an action on a chat bot session's entries (BusinessLogic.ComplianceReport-CpDriverToDestination.cs, ValidateBeforePost(ChatBotSession)):
    /// the entries handed over are the session's entries after the action; on Delete the list is empty.
    /// </summary>
    public static class ChatBotSessionController
    {
        public static async Task<List<ErpWeb.Services.Model.ChatBotSessionJ>> RegisterAction(CrudModel crud, Utils.CrudAction action, List<ErpWeb.Services.Model.ChatBotSessionJ> entries)
        {
            var registered = new List<ErpWeb.Services.Model.ChatBotSessionJ>();
            if (action != Utils.CrudAction.Delete)
            {
                registered.AddRange(entries);
            }
            return registered;
        }
    }
}
