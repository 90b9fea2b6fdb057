/*
 * Maps rows of the tbChatAttachmentType table to an object and builds SQL text that calls a
 * configurable data stored procedure. The entity serializes its fields into a query-string shape,
 * which ToString, ToStringJson and ToStringUrl then reshape by text replacement. Its static
 * builders produce EXECUTE statements whose @QueryString starts with two session values, followed
 * by search and paging or row-navigation arguments. The search class builds the same kind of
 * statement from nullable filters, adding a pair only for filters that hold a value.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Script.Serialization;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;
#pragma warning disable CS1591
#pragma warning disable CS1572
#pragma warning disable CS1573

namespace ErpWeb.Services.Models {
    [Table(@"tbChatAttachmentType", Schema="dbo")]
    public partial class ChatAttachmentType {
        
        public ChatAttachmentType() {
        }
        
        /// <summary>
        /// Static, so one value serves every instance and every static builder below; assigning
        /// SysDataSP changes the procedure for all later calls in the process.
        /// </summary>
        private static string _SysDataSP = "sp_sysData";
        public string _ModelName { get { return "ChatAttachmentType"; } }
        public string _TableName { get { return "tbChatAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbChatAttachmentType"; } }
        
        /// <summary>
        /// Retorna los datos en cadena única para parámetros y variables de control
        /// </summary>
        public override string ToString() {
            // Double quotes in values become single quotes, the leading "?ChatAttachmentType_"
            // prefix is dropped, and each '&' becomes a space. For example, EntryID 5 and name
            // Foto give "EntryID=5 ChatAttachmentTypeName=Foto IsRequired=False ..." with a
            // trailing space.
            return ToStringUrlParameters().Replace(@"""", "'").Replace(@"?ChatAttachmentType_", "").Replace(@"&"," ");
        }
        // ToStringJson
        // Retorna un JSON
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace(@"""", "'").Replace(@"?ChatAttachmentType_", "").Replace(@"&"," ").Replace("=", ": ").Replace(" ",", ");
        }
        /// <summary>
        /// Retorna los Parámetros para/de QueryString
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            // EntryID is written empty when it is zero or negative, so an unsaved row shows
            // "EntryID=". Booleans render as True or False, and dates use the current culture.
            // Values are inserted without encoding, and every pair, including the last, ends with
            // '&'.
            return "?" +
                "ChatAttachmentType_EntryID=" + ( EntryID>0 ? EntryID.ToString() : "") + "&"+ 
                "ChatAttachmentTypeName=" + (string.IsNullOrEmpty(ChatAttachmentTypeName) ? "" : ChatAttachmentTypeName) + "&"+
                "IsRequired=" + IsRequired + "&"+
                "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"+
                "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"+
                "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"+
                "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"+
                "IsDeleted=" + IsDeleted + "&"+
                "SysRowVersion=" + SysRowVersion + "&";
                
        }
        // ToStringUrl
        public string ToStringUrl() {
            // Unlike ToString, this removes every '?' and every "ChatAttachmentType_" anywhere in
            // the text and keeps double quotes. "ChatAttachmentTypeName" has no underscore after
            // the type name, so that key survives intact.
            return ToStringUrlParameters().Replace("?", "").Replace("ChatAttachmentType_", "").Replace(@"&"," ");
        }
        /// <summary>
        /// Enlace a la tabla secundaria de 'ChatAttachmentAttachmentType'
        /// </summary>
        public virtual async Task<ICollection<ChatAttachment>> ChatAttachmentAttachmentTypes(string sqlFilter = "") {
    
            // The filter is appended directly after the table name, so a non-empty value must
            // begin with a clause such as WHERE. An empty filter selects all rows of
            // tbChatAttachment.
            var param = @"SELECT * FROM tbChatAttachment " + sqlFilter;
            
            // The link descriptor is a semicolon-separated list: parent table, child table, parent
            // table again, the child's AttachmentType column, and this row's EntryID. The SELECT
            // text travels as a separate argument.
            return await RESTFul.GET<ICollection<ChatAttachment>>(@"sp_sysLinkToFKs", 
                        @"tbChatAttachmentType;tbChatAttachment;tbChatAttachmentType;AttachmentType;" + 
                        EntryID.ToString(), param);
    
        }
        
        /// <summary>
        /// The public setter with a private getter lets outside code redirect the procedure without
        /// being able to read the current name.
        /// </summary>
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        // SysData SYSTEM PROCEDURE

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // The two session values go in unlabelled, ahead of the named pairs. Numbers use the
            // invariant culture, so no locale grouping marks appear. Search passes through valNull
            // and then ReplaceQuote before it is placed inside the N'...' literal. For example,
            // ALL("abc", 2, 50) ends with "&search=abc&pageNo=2&pageSize=50'".
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatAttachmentType',
                @Action = N'ALL',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" +  ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+ "&"+
                            "pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowFirst(int id, string search = "") {
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatAttachmentType',
                @Action = N'RowFirst',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "") {
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatAttachmentType',
                @Action = N'RowLast',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "") {
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatAttachmentType',
                @Action = N'RowPrevious',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "") {
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatAttachmentType',
                @Action = N'RowNext',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        //End sysData
        
        public string ChatAttachmentTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChatAttachmentType_Search {
        
        /// <summary>
        /// Unlike the entity's static field, this is per instance. The Bind attribute on the class
        /// excludes SysDataSP from MVC model binding, so posted form fields do not set it.
        /// </summary>
        private string _SysDataSP = "sp_sysData";
        
        public ChatAttachmentType_Search() {
        }
        
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        // SEARCH
        public string Search() {
            // Each optional filter supplies its own leading '&', so with no filters set the string
            // ends right after the session id. EntryID_1 and EntryID_2 both emit the key
            // "EntryID", so when both are set the key appears twice, EntryID_1 first. Only the
            // name goes through ReplaceQuote, and IsRequired renders as True or False.
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatAttachmentType',
                @Action = N'Search',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
            (EntryID_1 == null ? "" : "&EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
            (EntryID_2 == null ? "" : "&EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
            (ChatAttachmentTypeName_1 == null ? "" : "&ChatAttachmentTypeName=" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(ChatAttachmentTypeName_1))) +
            (IsRequired_1 == null ? "" : "&IsRequired=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)) + "'"
            ;
        }
        // END SEARCH
        public string ChatAttachmentTypeName_1 { get; set; }
        /// <summary>
        /// A null value omits this filter from Search. When set, it is written under the key
        /// "EntryID" ahead of EntryID_2.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Nullable, so Search can tell "no filter" (null) apart from filtering on false.
        /// </summary>
        public bool? IsRequired_1 { get; set; }
    }
}
