using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static System.Net.WebRequestMethods;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every method here follows one pattern: await V with Q passed through unchanged, then
        /// hand the result to the same-named overload that builds the list. An exception from V
        /// surfaces through the returned task, and no list is built.
        /// </summary>
        #if REPEAT // built in DTO.FsTrans-TopupGloTrans.cs
        public async static Task<List<TopupGloClient>> TopupGloClient(string Q)
        {
            var rd = await V(Q);
            // This call resolves to the overload that takes the type of rd, not back to this
            // method, because this method yields a Task rather than a List.
            return TopupGloClient(rd);
        }
        public async static Task<List<TopupGloPrincipal>> TopupGloPrincipal(string Q)
        {
            var rd = await V(Q);
            return TopupGloPrincipal(rd);
        }
        public async static Task<List<TopupGloRequest>> TopupGloRequest(string Q)
        {
            var rd = await V(Q);
            return TopupGloRequest(rd);
        }
        public async static Task<List<TopupGloSettings>> TopupGloSettings(string Q)
        {
            var rd = await V(Q);
            return TopupGloSettings(rd);
        }
        public async static Task<List<TopupGloTrans>> TopupGloTrans(string Q)
        {
            var rd = await V(Q);
            return TopupGloTrans(rd);
        }
        #endif
        #if REPEAT // built in DTO.TopupGloTrans-TodoTag.cs
        public async static Task<List<Tag>> Tag(string Q)
        {
            var rd = await V(Q);
            return Tag(rd);
        }
        public async static Task<List<Todo>> Todo(string Q)
        {
            var rd = await V(Q);
            return Todo(rd);
        }
        public async static Task<List<TodoChat>> TodoChat(string Q)
        {
            var rd = await V(Q);
            return TodoChat(rd);
        }
        public async static Task<List<TodoChatAttachment>> TodoChatAttachment(string Q)
        {
            var rd = await V(Q);
            return TodoChatAttachment(rd);
        }
        public async static Task<List<TodoChatAttachmentType>> TodoChatAttachmentType(string Q)
        {
            var rd = await V(Q);
            return TodoChatAttachmentType(rd);
        }
        public async static Task<List<TodoGroup>> TodoGroup(string Q)
        {
            var rd = await V(Q);
            return TodoGroup(rd);
        }
        public async static Task<List<TodoGroupMember>> TodoGroupMember(string Q)
        {
            var rd = await V(Q);
            return TodoGroupMember(rd);
        }
        public async static Task<List<TodoRecurring>> TodoRecurring(string Q)
        {
            var rd = await V(Q);
            return TodoRecurring(rd);
        }
        public async static Task<List<TodoRescheduled>> TodoRescheduled(string Q)
        {
            var rd = await V(Q);
            return TodoRescheduled(rd);
        }
        public async static Task<List<TodoShared>> TodoShared(string Q)
        {
            var rd = await V(Q);
            return TodoShared(rd);
        }
        public async static Task<List<TodoTag>> TodoTag(string Q)
        {
            var rd = await V(Q);
            return TodoTag(rd);
        }
        #endif
    }
}
