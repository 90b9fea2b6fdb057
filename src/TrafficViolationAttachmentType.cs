/*
 * Maps rows of the attachment-type lookup table, renders an instance as text in several formats,
 * and builds the exec command strings for its stored procedure. All command builders put the
 * current session's user and session IDs first, then the call-specific arguments. ToString,
 * ToStringJson and ToStringUrl are all rewrites of the single string from ToStringUrlParameters.
 * The Search class turns whichever filter properties are set into extra procedure arguments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table(@"tbTrafficViolationAttachmentType", Schema = @"dbo")]
    public partial class TrafficViolationAttachmentType
    {
        #region ORM

        /// <summary>
        /// Hidden from debugger variable windows by DebuggerBrowsable(Never).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _TrafficViolationAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;

        public string _ModelName { get { return "TrafficViolationAttachmentType"; } }
        public string _TableName { get { return "tbTrafficViolationAttachmentType"; } }
        /// <summary>
        /// The trailing space keeps any clause appended after the text separated from the table
        /// hint.
        /// </summary>
        public string _SelectSQL { get { return "select tbTrafficViolationAttachmentType.* from tbTrafficViolationAttachmentType WITH (NOLOCK) "; } }

        /// <summary>
        /// Turns each "&amp;" into a line break and drops "?" and "=", so
        /// "?EntryID=5&amp;IsRequired=True&amp;" becomes lines "EntryID5" and "IsRequiredTrue". The
        /// replacements also hit those characters inside values.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", Environment.NewLine).Replace("?", "").Replace("=", "");
        }

        /// <summary>
        /// Maps "=" to ":" and "'" to a double quote, and turns every "null" substring, including
        /// one inside a name, into an empty quoted pair.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
           return ToStringUrlParameters(withParents).Replace("&", Environment.NewLine).Replace("?", "").Replace("=", ":").Replace("'", @"""").Replace("null", "\"\"");
        }

        /// <summary>
        /// An EntryID below 1, such as 0 on a new row, is written as empty:
        /// "?EntryID=&amp;TrafficViolationAttachmentTypeName=&amp;IsRequired=False&amp;...".
        /// withParents changes nothing here. Values are not URL-encoded, and the string ends with
        /// "&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" + "TrafficViolationAttachmentTypeName=" + (String.IsNullOrEmpty(TrafficViolationAttachmentTypeName) ? "" : TrafficViolationAttachmentTypeName) + "&" + "IsRequired=" + IsRequired.ToString() + "&" + "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" + "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + "";
        }

        /// <summary>
        /// Only "?" and "&amp;" are removed, so pairs run together, for example
        /// "EntryID=5TrafficViolationAttachmentTypeName=Photo".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion

        #region Child
        /// <summary>
        /// A non-blank sqlFilter replaces the default filter rather than adding to it. With a blank
        /// filter and EntryID 3, the text passed is " AttachmentType = 3". The call runs through
        /// Task.Run.
        /// </summary>
        public virtual async Task<ICollection<TrafficViolationAttachment>> TrafficViolationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.TrafficViolationAttachment_X((!String.IsNullOrWhiteSpace(sqlFilter) ? sqlFilter : " AttachmentType = " + EntryID.ToString())));
        }
        #endregion

        #region Action

        /// <summary>
        /// Shared by every command builder below, so renaming the procedure means changing only
        /// this value.
        /// </summary>
        static string SysDataSP = "sp_TrafficViolationAttachmentType";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row builders differ only in the final parameter name, which tells the procedure
        /// which neighbour of row id to return.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
             return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats values below 1 as no saved row. The child query also uses
        /// this value as the AttachmentType to match.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public string TrafficViolationAttachmentTypeName { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class TrafficViolationAttachmentType_Search
    {
        /// <summary>
        /// The _1/_2 fields pair up per column the same way as the public filter properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _TrafficViolationAttachmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _TrafficViolationAttachmentTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsRequired_2;
        string SysDataSP = "sp_TrafficViolationAttachmentType";

        public TrafficViolationAttachmentType_Search() { }

        public string Search()
        {
            return "exec " + SysDataSP+" @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"+",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (TrafficViolationAttachmentTypeName_1 == null ? "" : ",@TrafficViolationAttachmentTypeName_1=" + Utils.valNull(TrafficViolationAttachmentTypeName_1, false)) + (!IsRequired_1.HasValue ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Sent as a separate argument, independent of EntryID_1.
        /// </summary>
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Null leaves this filter out. A set value is sent as the text "True" or "False".
        /// </summary>
        public bool? IsRequired_1 { get; set; }
        public string TrafficViolationAttachmentTypeName_1 { get; set; }
    }
}
