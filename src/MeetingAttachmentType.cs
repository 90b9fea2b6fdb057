using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;using System.Configuration;
using System.Globalization;
using System;
using System.Data.Common;
using System.Net.Http;
using System.Web;
namespace ErpWeb.Services.Models {
    /// <summary>MeetingAttachmentType stores information about MeetingAttachmentType</summary>
    #if REPEAT // built in MeetingAttachmentType.Mapped.cs
    [Table("tbMeetingAttachmentType", Schema = "dbo")]
    #endif
    public partial class MeetingAttachmentType {
        #if REPEAT // built in MeetingAttachmentType.Mapped.cs
        public MeetingAttachmentType() { }
        #endif

        public   string _ModelName {
                     get {
                             return "MeetingAttachmentType";
                         }
                 }
        public   string _TableName {
                     get {
                             return "[dbo].[tbMeetingAttachmentType]";
                         }
                 }
        #if REPEAT // built in MeetingAttachmentType.Mapped.cs
        public   string _SelectSQL {
                     get {
                             return "SELECT tbMeetingAttachmentType.* FROM [dbo].[tbMeetingAttachmentType]";
                         }
                 }
        public   int EntryID   { get; set; }
        public   string MeetingAttachmentTypeName   { get; set; }
        public   bool IsRequired   { get; set; }
        public   int? CreatedBy   { get; set; }
        public   DateTime? CreatedOn   { get; set; }
        public   int? UpdatedBy   { get; set; }
        public   DateTime? UpdatedOn   { get; set; }
        public   bool IsDeleted   { get; set; }
        public   long SysRowVersion   { get; set; }
        #endif

        public override string ToString() {
                   // Only "&", "/" and "+" are changed here. "+" is deleted rather than encoded,
                   // so any plus sign in the name or dates is lost.
                   return ToStringUrlParameters().Replace("&", "%26").Replace("/", "%2F").Replace("+","");
               }
        public string ToStringJson(bool withParents = true) {
                   // Unlike ToString, this also escapes "?" and "=", and it encodes only a doubled
                   // "++" as "%2B%2B". A single "+" is left as it is.
                   return ToStringUrlParameters(withParents).Replace("&", "%26").Replace("/", "%2F").Replace("?", "%3F").Replace("=", "%3D").Replace("++","%2B%2B");
               }
        #if REPEAT // built in MeetingAttachmentType.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) {
                        // Fields are joined with "/" in column order, and the consumer must read
                        // them in the same order. EntryID below 1 is sent as 0. Strings and dates
                        // are wrapped in single quotes, and a null or empty value becomes the bare
                        // word null. Dates use the current culture's ToString, so the text depends
                        // on the server's culture. withParents is not used in the body.
                        return "/" + (EntryID < 1 ? "0" : EntryID.ToString()+"") + (string.IsNullOrEmpty(MeetingAttachmentTypeName) ? "/null" : "/'"+MeetingAttachmentTypeName+"'")+ "/" + IsRequired.ToString() + "" + (CreatedBy!=null ? "/"+CreatedBy.ToString()+"" : "/null") + (CreatedOn == null ? "/null" : "/'" + CreatedOn.ToString()           + "'")+ (UpdatedBy==null ? "/null" : "/"+UpdatedBy.ToString()         +"" ) + (UpdatedOn == null ? "/null" : "/'" + UpdatedOn.ToString()           + "'")+ "/" + IsDeleted.ToString() + "/" + SysRowVersion.ToString() + "" ;
                    }
        #endif
        public   string ToStringUrl() {
                         // This removes every "/", quote and "&", so field boundaries are lost.
                         // For EntryID 5 and name 'A', "/5/'A'/True..." becomes "5ATrue...".
                         return ToStringUrlParameters().Replace("/", "").Replace("'", "").Replace("&", "");
                     }

        /// <summary>
        /// This is static, so a change affects every caller of ALL and the Row methods on this
        /// type.
        /// </summary>
        #if REPEAT // built in MeetingAttachmentType.Mapped.cs
        public   static string SysDataSP { private get; set; } = "[dbo].[sysdata_dev]";
        #endif

        /// <summary>
        /// The page numbers are formatted with the invariant culture, so the digits do not depend
        /// on the server's culture. An empty search is passed through valNull.
        /// </summary>
        #if REPEAT // built in MeetingAttachmentType.Mapped.cs
        public   static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
                         return "@SysDataSP=" + SysDataSP
                                + "&@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                + "&@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                + "&@Search=" + search.valNull()
                                + "&@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                                + "&@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
                     }
        public   static string RowFirst(int id, string search = "") {
                         return "@SysDataSP=" + SysDataSP
                                + "&@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                + "&@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                + "&@Search=" + search.valNull()
                                + "&@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
                     }
        public   static string RowLast(int id, string search = "") {
                         return "@SysDataSP=" + SysDataSP
                                + "&@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                + "&@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                + "&@Search=" + search.valNull()
                                + "&@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
                     }
        public   static string RowPrevious(int id, string search = "") {
                         return "@SysDataSP=" + SysDataSP
                                + "&@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                + "&@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                + "&@Search=" + search.valNull()
                                + "&@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
                     }
        public   static string RowNext(int id, string search = "") {
                         return "@SysDataSP=" + SysDataSP
                                + "&@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                + "&@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                + "&@Search=" + search.valNull()
                                + "&@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
                     }
        #endif
    }
}
