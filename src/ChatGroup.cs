/*
 * Maps rows of dbo.tbChatGroup, which can point to a Department, a Noncorporate row and a parent
 * group, and builds text for the database layer. Three navigation properties load those parents on
 * first use through DTO queries and keep them in private cache fields. ToStringUrlParameters
 * either prints the raw foreign keys or, with withParents, inlines each parent's own parameter
 * string, which recurses up the ParentFK chain. ToStringJson asks for parents by default, while
 * ToString and ToStringUrl do not. Child-row methods pass a SELECT and a link key to RESTFul.GET,
 * and the static ALL and Row* builders return EXECUTE strings for the procedure named by
 * SysDataSP.
 */
using System.Linq;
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
    [Table(@"tbChatGroup", Schema="dbo")]
    public partial class ChatGroup {
        
        /// <summary>
        /// These three fields cache the parents loaded by the navigation properties below. Each
        /// stays null until its getter first finds a matching row, and nothing clears it
        /// afterwards.
        /// </summary>
        private Department _DepartmentDepartmentFK;
        private Noncorporate _NoncorporateBelongsTo;
        private ChatGroup _ChatGroupParentFK;
        
        public ChatGroup() {
        }
        
        /// <summary>
        /// This static default is separate from ChatAttachmentType's own field. Assigning SysDataSP
        /// changes it for every later ChatGroup builder call.
        /// </summary>
        private static string _SysDataSP = "sp_sysData";
        public string _ModelName { get { return "ChatGroup"; } }
        public string _TableName { get { return "tbChatGroup"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbChatGroup"; } }
        
        /// <summary>
        /// Retorna los datos en cadena única para parámetros y variables de control
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace(@"""", "'").Replace(@"?ChatGroup_", "").Replace(@"&"," ");
        }
        // ToStringJson
        // Retorna un JSON
        public string ToStringJson(bool withParents = true) {
            // withParents defaults to true here, so this reads every parent property whose key is
            // set. It may run one query per parent not yet cached, all the way up the ParentFK
            // chain. Replace then strips every "?ChatGroup_" prefix, including those of nested
            // parent groups.
            return ToStringUrlParameters(withParents).Replace(@"""", "'").Replace(@"?ChatGroup_", "").Replace(@"&"," ").Replace("=", ": ").Replace(" ",", ");
        }
        /// <summary>
        /// Retorna los Parámetros para/de QueryString
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            // For each foreign key with a value, withParents false prints its number, while true
            // inlines the parent's full string in its place. A null key prints nothing, not even
            // its name. With withParents true, every set key must match a row: otherwise the
            // navigation property is null and the call on it throws. Example: ParentFK 7 with
            // withParents false adds "ParentFK=7&".
            return "?" +
                "ChatGroup_EntryID=" + ( EntryID>=1 ? EntryID.ToString() : "") + "&"+ 
                "ChatGroupName=" + (string.IsNullOrEmpty(ChatGroupName) ? "" : ChatGroupName) + "&"+
                "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"+
                "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"+
                "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"+
                "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"+
                "IsDeleted=" + IsDeleted + "&"+
                "SysRowVersion=" + SysRowVersion + "&" + 
                (DepartmentFK == null ? "" : (
            withParents 
                ? DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&"
                : "DepartmentFK=" + DepartmentFK + "&"
            )) +
                "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&"+
                (BelongsTo == null ? "" : (
            withParents 
                ? NoncorporateBelongsTo.ToStringUrlParameters(withParents) + "&"
                : "BelongsTo=" + BelongsTo + "&"
            )) +
                (ParentFK == null ? "" : (
            withParents 
                ? ChatGroupParentFK.ToStringUrlParameters(withParents) + "&"
                : "ParentFK=" + ParentFK + "&"
            )) +
                "IsEmployeeOnly=" + IsEmployeeOnly + "&"
                ;
                
        }
        // ToStringUrl
        public string ToStringUrl() {
            // Uses withParents false, so no parent is loaded. Every question mark and every
            // "ChatGroup_" text is removed, and ampersands become spaces.
            return ToStringUrlParameters().Replace("?", "").Replace("ChatGroup_", "").Replace(@"&"," ");
        }
        /// <summary>
        /// Enlace a la tabla secundaria de 'ChatGroupChatGroupFK'
        /// </summary>
        public virtual async Task<ICollection<Chat>> ChatChatGroupFKs(string sqlFilter = "") {
    
            // sqlFilter is appended as raw SQL after the table name, so it must be a whole clause
            // such as WHERE .... The key names the child table tbChat, its column ChatGroupFK and
            // this row's EntryID.
            var param = @"SELECT * FROM tbChat " + sqlFilter;
            
            return await RESTFul.GET<ICollection<Chat>>(@"sp_sysLinkToFKs", 
                        @"tbChatGroup;tbChat;tbChatGroup;ChatGroupFK;" + 
                        EntryID.ToString(), param);
    
        }
                /// <summary>
        /// Enlace a la tabla secundaria de 'ChatGroupParentFK'
        /// </summary>
        public virtual async Task<ICollection<ChatGroup>> ChatGroupParentFKs(string sqlFilter = "") {
    
            // The key names tbChatGroup as both parent and child table, with the column ParentFK.
            var param = @"SELECT * FROM tbChatGroup " + sqlFilter;
            
            return await RESTFul.GET<ICollection<ChatGroup>>(@"sp_sysLinkToFKs", 
                        @"tbChatGroup;tbChatGroup;tbChatGroup;ParentFK;" + 
                        EntryID.ToString(), param);
    
        }
                /// <summary>
        /// Enlace a la tabla secundaria de 'ChatParticipantChatGroupFK'
        /// </summary>
        public virtual async Task<ICollection<ChatParticipant>> ChatParticipantChatGroupFKs(string sqlFilter = "") {
    
            // This method and ChatParticipantParticipantGroupFKs query the same table and differ
            // only in the key's column: ChatGroupFK here and ParticipantGroupFK below.
            var param = @"SELECT * FROM tbChatParticipant " + sqlFilter;
            
            return await RESTFul.GET<ICollection<ChatParticipant>>(@"sp_sysLinkToFKs", 
                        @"tbChatGroup;tbChatParticipant;tbChatGroup;ChatGroupFK;" + 
                        EntryID.ToString(), param);
    
        }
                /// <summary>
        /// Enlace a la tabla secundaria de 'ChatParticipantParticipantGroupFK'
        /// </summary>
        public virtual async Task<ICollection<ChatParticipant>> ChatParticipantParticipantGroupFKs(string sqlFilter = "") {
    
            var param = @"SELECT * FROM tbChatParticipant " + sqlFilter;
            
            return await RESTFul.GET<ICollection<ChatParticipant>>(@"sp_sysLinkToFKs", 
                        @"tbChatGroup;tbChatParticipant;tbChatGroup;ParticipantGroupFK;" + 
                        EntryID.ToString(), param);
    
        }
                /// <summary>
        /// Enlace a la tabla secundaria de 'SupportChatGroupFK'
        /// </summary>
        public virtual async Task<ICollection<Support>> SupportChatGroupFKs(string sqlFilter = "") {
    
            // Same pattern for tbSupport through its ChatGroupFK column. An EntryID of 0 is still
            // sent as 0 in the key.
            var param = @"SELECT * FROM tbSupport " + sqlFilter;
            
            return await RESTFul.GET<ICollection<Support>>(@"sp_sysLinkToFKs", 
                        @"tbChatGroup;tbSupport;tbChatGroup;ChatGroupFK;" + 
                        EntryID.ToString(), param);
    
        }
        /// <summary>
        /// ForeignKey ties this property to the DepartmentFK column. InverseProperty names the
        /// Department collection that holds the reverse side of the link.
        /// </summary>
        [ForeignKey("DepartmentFK")]
        [InverseProperty("ChatGroupDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK { 
            get {
                    // A null key returns null without a query. Otherwise the cached object is
                    // returned, or the first row of a lookup by EntryID is loaded and stored. When
                    // no row matches, null is returned and not cached, so every later read queries
                    // again. The cache is not tied to the key value, so after DepartmentFK changes
                    // the old department is still returned.
                    return  !DepartmentFK.HasValue ? null :
                            _DepartmentDepartmentFK != null ? _DepartmentDepartmentFK :
                            _DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID="+DepartmentFK.ToString()).FirstOrDefault();
                }
        }
        
        [ForeignKey("BelongsTo")]
        [InverseProperty("ChatGroupBelongsTos")]
        public virtual Noncorporate NoncorporateBelongsTo { 
            get {
                    // Same lazy lookup against tbNoncorporate, keyed by BelongsTo, with the same
                    // rules for null, missing and changed keys.
                    return  !BelongsTo.HasValue ? null :
                            _NoncorporateBelongsTo != null ? _NoncorporateBelongsTo :
                            _NoncorporateBelongsTo = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID="+BelongsTo.ToString()).FirstOrDefault();
                }
        }
        
        [ForeignKey("ParentFK")]
        [InverseProperty("ChatGroupParentFKs")]
        public virtual ChatGroup ChatGroupParentFK { 
            get {
                    // Loads the parent group by ParentFK. ToStringUrlParameters with withParents
                    // recurses through this property, so a chain of groups costs one query per
                    // level on first use.
                    return  !ParentFK.HasValue ? null :
                            _ChatGroupParentFK != null ? _ChatGroupParentFK :
                            _ChatGroupParentFK = DTO.ChatGroup_X("SELECT * FROM tbChatGroup WHERE EntryID="+ParentFK.ToString()).FirstOrDefault();
                }
        }
        
        /// <summary>
        /// Outside code can only assign the name; the private getter is read by the static
        /// builders.
        /// </summary>
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        // SysData SYSTEM PROCEDURE

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // Returns the command text only. Example: search abc, pageNo 3 and pageSize 50 end
            // with the processed search text, then "&pageNo=3&pageSize=50" and the closing quote
            // of the N'...' literal.
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatGroup',
                @Action = N'ALL',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" +  ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+ "&"+
                            "pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// The four Row* builders share one layout and differ only in the Action name. They send
        /// search and id in place of paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatGroup',
                @Action = N'RowFirst',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "") {
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatGroup',
                @Action = N'RowLast',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "") {
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatGroup',
                @Action = N'RowPrevious',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "") {
            return "EXECUTE " + SysDataSP + @" @Controller=N'ChatGroup',
                @Action = N'RowNext',
                @QueryString=N'?" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                            "search=" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&" + 
                            "id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        //End sysData
        
        public int? BelongsTo { get; set; }
        public string ChatGroupName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// When set, this key is resolved by DepartmentDepartmentFK and printed, or expanded, by
        /// ToStringUrlParameters.
        /// </summary>
        public int? DepartmentFK { get; set; }
        /// <summary>
        /// ToStringUrlParameters prints values below 1 as empty, but the child-row link keys send
        /// them unchanged.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsEmployeeOnly { get; set; }
        /// <summary>
        /// Points to another row of this same table and feeds ChatGroupParentFK.
        /// </summary>
        public int? ParentFK { get; set; }
        /// <summary>
        /// Printed as an empty value when null or empty.
        /// </summary>
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
