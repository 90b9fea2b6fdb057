/*
 * Reads Chat rows through V, using either fixed queries or the paged ALL text with extra
 * conditions appended. It also creates, edits and deletes ChatAttachment rows: validate with
 * BusinessLogic.ValidateBeforePost, build comma-separated lists, call Utils I, K or M, and map the
 * reader through DTO. Edit and delete first load the stored attachment through
 * CRUD.ChatAttachment(B). Edit sends only changed columns and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static System.Threading.Tasks.Task<List<Chat>> LatestChatsAsync()
        {
            // Returns the first page, using an empty search value and the Utils default page
            // number and page size.
            SqlDataReader obj = await V(Chat.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var p = DTO.Chat(obj);
            return p;
        }

        public async static System.Threading.Tasks.Task<List<Chat>> GetNumericChatAsync(int Numeric)
        {
            // Numeric is an int, so the condition always compares against a plain number. Deleted
            // rows are excluded.
            SqlDataReader obj = await V("select * from Chat where IsDeleted = 0 And Numeric = " + Numeric);
            var p = DTO.Chat(obj);
            return p;
        }

        public async static System.Threading.Tasks.Task<List<Chat>> GetChatAsync(string StockID, string DateFrom, string DateTo)
        {
            // Each argument must be either "null", in any case, or text that parses as an int.
            // Otherwise the method throws before querying.
            if (StockID.ToLower() != "null" && !int.TryParse(StockID, out _)) throw new Exception("EntryID ID must be a number");
            if (DateFrom.ToLower() != "null" && !int.TryParse(DateFrom, out _)) throw new Exception("DateFrom ID must be a number");
            if (DateTo.ToLower() != "null" && !int.TryParse(DateTo, out _)) throw new Exception("DateTo ID must be a number");

            // StockID "null" produces "EntryID IS NULL" instead of an equality test. For example,
            // ("null", "100", "200") gives "... EntryID IS NULL and CreatedOn >= 100 and CreatedOn
            // <= 200 Order By CreatedOn".
            SqlDataReader obj = await V("Select * from Chat where IsDeleted = 0 and  EntryID" + (StockID.ToLower() == "null" ? " IS NULL" : " = " + StockID) + " and CreatedOn >= " + DateFrom + " and CreatedOn <= "+ DateTo  + " Order By CreatedOn");
            var p = DTO.Chat(obj);
            return p;
        }

        public async static System.Threading.Tasks.Task<List<Chat>> GetPagedChatFK(string StockID, int PageLimit, int PageRows)
        {
            // StockID, PageLimit and PageRows go to ALL unchanged.
            SqlDataReader obj = await V(Chat.ALL(StockID,PageLimit,PageRows));
            var p = DTO.Chat(obj);
            return p;
        }

        public async static System.Threading.Tasks.Task<List<Chat>> GetPagedUserChatFK(string StockID, string ChatFK, int ChatStatus, int PageLimit, int PageRows)
        {
            // A ChatFK that does not parse as an int is sent as the literal null. For example,
            // ChatFK "7" with ChatStatus 1 appends " and ChatFK = 7 and ChatStatus = 1".
            string chatFK = int.TryParse(ChatFK, out int _chatfk) ? _chatfk.ToString() : "null";

            SqlDataReader obj = await V(Chat.ALL(StockID, PageLimit, PageRows) + " and ChatFK = " + chatFK + " and ChatStatus = " + ChatStatus);
            var p = DTO.Chat(obj);
            return p;
        }

        public async static System.Threading.Tasks.Task<List<Chat>> GetPagedChatCriteria(string StockID, int PageLimit, int PageRows, string Criteria)
        {
            // Criteria is appended after the ALL text, so it must pass IsFilterCondition.
            // Otherwise the method throws.
            if (!IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            SqlDataReader obj = await V(Chat.ALL(StockID, PageLimit, PageRows) + Criteria);
            var p = DTO.Chat(obj);
            return p;
        }

        public async static System.Threading.Tasks.Task<List<ChatAttachment>> CreateAsync(ChatAttachment B)
        {
            // Validation runs before any list is built.
            await BusinessLogic.ValidateBeforePost(B, MyCode.Utils.CrudAction.Create);


            // C holds the columns, V the values, K the match condition on ChatFK and Filename, and
            // s "column:value" pairs. Every piece starts with a separator that is stripped before
            // the call to Utils.I.
            string F, C, V, K, s;
            C = "";
            V = "";
            F = "";
            K = "";
            s = "";


            F = Utils.valNull(B.ChatFK.ToString(), true);
            V += "," + F;
            C += @",ChatFK";
            K += @" AND ChatFK = " + F;
            s += @",ChatFK:" + F;


            F = Utils.valNull(B.Filename);
            V += "," + F;
            C += @",Filename";
            K += @" AND Filename = " + F;
            s += @",Filename:" + F;


            F = Utils.valNull(B.FileSize.ToString(), true);
            V += "," + F;
            C += @",FileSize";
            s += @",FileSize:" + F;


            F = Utils.valNull(B.MimeType);
            V += "," + F;
            C += @",MimeType";
            s += @",MimeType:" + F;


            F = Utils.valNull(B.Notes);
            V += "," + F;
            C += @",Notes";
            s += @",Notes:" + F;


            F = Utils.valNull(B.AttachmentType.ToString(), true);
            V += "," + F;
            C += @",AttachmentType";
            s += @",AttachmentType:" + F;


            F = Utils.valNull(B.CreatedBy.ToString(), true);
            V += "," + F;
            C += @",CreatedBy";
            s += @",CreatedBy:" + F;


            F = Utils.valNull(Utils.ToDateString(B.CreatedOn));
            V += "," + F;
            C += @",CreatedOn";
            s += @",CreatedOn:" + F;


            // Update audit columns start as null and IsDeleted as 0 for every new attachment.
            F = "null";
            V += "," + F;
            C += @",UpdatedBy";
            s += @",UpdatedBy:" + F;


            F = "null";
            V += "," + F;
            C += @",UpdatedOn";
            s += @",UpdatedOn:" + F;


            F = "0";
            V += "," + F;
            C += @",IsDeleted";
            s += @",IsDeleted:" + F;

            // Substring(1) strips the leading comma and Substring(5) strips the leading " AND ".
            // For example, " AND ChatFK = 3 AND Filename = v" becomes "ChatFK = 3 AND Filename =
            // v".
            var x = await ErpWeb.Services.MyCode.Utils.I("ChatAttachment", C.Substring(1), V.Substring(1), s.Substring(1), K.Substring(5).Replace(@",updatedby:", ""));
            var p = DTO.ChatAttachment(x);

            return p;
        }

        public async static System.Threading.Tasks.Task<List<ChatAttachment>> EditAsync(ChatAttachment B)
        {
            // Edit validation runs before the stored attachment is loaded.
            await BusinessLogic.ValidateBeforePost(B, MyCode.Utils.CrudAction.Edit);


            string F, C, O, L;
            C = "";
            O = "";
            F = "";
            L = "";

            // B0 holds the stored values. Each new column is compared against it, and only the
            // columns that differ are added to O.
            ChatAttachment B1 = await CRUD.ChatAttachment(B);

            ChatAttachment B0 = B1;

            B1 = null;


            // EntryID is used only in the key condition C, never in the SET list O.
            F = Utils.valNull(B.EntryID.ToString(), true);
            C += @" AND EntryID=" + F + "";

            F = Utils.valNull(B.ChatFK.ToString(), true);
            L = Utils.valNull(B0.ChatFK.ToString(), true);
            if (F != L) O += @",ChatFK=" + F;
            F = Utils.valNull(B.Filename);
            L = Utils.valNull(B0.Filename);
            if (F != L) O += @",Filename=" + F;
            F = Utils.valNull(B.FileSize.ToString(), true);
            L = Utils.valNull(B0.FileSize.ToString(), true);
            if (F != L) O += @",FileSize=" + F;
            F = Utils.valNull(B.MimeType);
            L = Utils.valNull(B0.MimeType);
            if (F != L) O += @",MimeType=" + F;
            F = Utils.valNull(B.Notes);
            L = Utils.valNull(B0.Notes);
            if (F != L) O += @",Notes=" + F;
            F = Utils.valNull(B.AttachmentType.ToString(), true);
            L = Utils.valNull(B0.AttachmentType.ToString(), true);
            if (F != L) O += @",AttachmentType=" + F;
            F = Utils.valNull(B.UpdatedBy.ToString(), true);
            L = Utils.valNull(B0.UpdatedBy.ToString(), true);
            if (F != L) O += @",UpdatedBy=" + F;
            F = Utils.valNull(Utils.ToDateString(B.UpdatedOn));
            L = Utils.valNull(Utils.ToDateString(B0.UpdatedOn));
            if (F != L) O += @",UpdatedOn=" + F;
            F = Utils.valNull(B.IsDeleted.ToString(), true);
            L = Utils.valNull(B0.IsDeleted.ToString(), true);
            if (F != L) O += @",IsDeleted=" + F;
            // When no formatted value differs, the method returns null and Utils.K is not called.
            if (O == "") return null;

            // O loses its leading comma, and C loses its leading " AND ", leaving "EntryID=n" as
            // the key.
            var x = await ErpWeb.Services.MyCode.Utils.K("ChatAttachment", O.Substring(1), C.Substring(5).Replace(@",updatedby:", ""));
            var p = DTO.ChatAttachment(x);

            return p;
        }

        public async static System.Threading.Tasks.Task<int> DeleteAsync(ChatAttachment B)
        {
            // Delete validation runs first, then the stored attachment is loaded. Any exception
            // from either step stops the delete.
            await BusinessLogic.ValidateBeforePost(B, MyCode.Utils.CrudAction.Delete);


            string C, O;
            C = "";
            ChatAttachment B1 = await CRUD.ChatAttachment(B); ChatAttachment B0 = B1; B1 = null;
            // The key text becomes "EntryID=n" after Substring(5). The integer that Utils.M
            // returns is passed back to the caller.
            O = B.EntryID.ToString(); if (string.IsNullOrEmpty(O)) O = "null";
            C += @" AND EntryID=" + O + "";

            var x = await ErpWeb.Services.MyCode.Utils.M("ChatAttachment", C.Substring(5).Replace(@",updatedby:", ""));

            return x;
        }

    }
}
