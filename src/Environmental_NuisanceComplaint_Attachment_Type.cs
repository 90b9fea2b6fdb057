using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// 處理批次附檔的class。
    /// EntryID (Primary key)
    /// EnvironmentalNuisanceComplaintAttachmentTypeName: 
    /// IsRequired: 
    /// CreatedBy:  
    /// CreatedOn:  
    /// UpdatedBy:  
    /// UpdatedOn:  
    /// IsDeleted:  
    /// SysRowVersion:  
    /// </summary>
    #if REPEAT // built in EnvironmentalNuisanceComplaintAttachmentType.cs
    [Table("tbEnvironmentalNuisanceComplaintAttachmentType", Schema = "dbo")]
    #endif
    public partial class EnvironmentalNuisanceComplaintAttachmentType
    {
        /// <summary>
        /// EntryID (Primary key), public @store in database: int
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _entryID;

        /// <summary>
        ///  @store in database: nvarchar(50)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _environmentalNuisanceComplaintAttachmentTypeName;

        /// <summary>
        ///  @store in database: bit
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isRequired;

        /// <summary>
        ///  @store in database: int
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _createdBy;

        /// <summary>
        ///  @store in database: datetime
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _createdOn;

        /// <summary>
        ///  @store in database: int
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _updatedBy;

        /// <summary>
        ///  @store in database: datetime
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _updatedOn;

        /// <summary>
        ///  @store in database: bool
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isDeleted;

        /// <summary>
        ///  @store in database: decimal(20,0)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _sysRowVersion;

        // Internal data, always assign static
        private static string _className = typeof(EnvironmentalNuisanceComplaintAttachmentType).FullName;
        // Internal data, always assign static
        #if REPEAT // built in EnvironmentalNuisanceComplaintAttachmentType.cs
        public string _ModelName => "EnvironmentalNuisanceComplaintAttachmentType";
        #endif
        // Internal data, always assign static
        #if REPEAT // built in EnvironmentalNuisanceComplaintAttachmentType.cs
        public string _TableName => "tbEnvironmentalNuisanceComplaintAttachmentType";
        #endif
        // Internal data, always assign static
        #if REPEAT // built in EnvironmentalNuisanceComplaintAttachmentType.cs
        public string _SelectSQL => SELECT_SQL;
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&", ",")
                .Replace("entryID=", "")
                .Replace("=", "")
            ;
        }

        #if REPEAT // built in EnvironmentalNuisanceComplaintAttachmentType.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", ",")
                .Replace("entryID=", "")
                .Replace("\"", "\\\"")
                .Replace("\n", "\\n")
                .Replace("\r", "\\r");
        }
        #endif

        #if REPEAT // built in EnvironmentalNuisanceComplaintAttachmentType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + (EntryID >= 1 ? "entryID=" + EntryID.ToString() + "&" : Sm_GetEmptyString("Int32"))
                + (string.IsNullOrEmpty(EnvironmentalNuisanceComplaintAttachmentTypeName) ? Sm_GetEmptyString("String") : "EnvironmentalNuisanceComplaintAttachmentTypeName=" + EnvironmentalNuisanceComplaintAttachmentTypeName + "&")
                + "isRequired=" + (IsRequired.ToString()) + "&"
                + (CreatedBy == null ? Sm_GetEmptyString("Int32") : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? Sm_GetEmptyString("DateTime") : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? Sm_GetEmptyString("Int32") : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? Sm_GetEmptyString("DateTime") : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "isDeleted=" + (IsDeleted.ToString()) + "&"
                + "sysRowVersion=" + (SysRowVersion.ToString()) + "&"
                + "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("entryID=", "")
                .Replace(Sm_GetEmptyString("Int32"), "")
                .Replace("&", "")
            ;
        }

        // used by DTO IoC for child reference
        // @source https://stackoverflow.com/questions/6337824/entity-framework-code-first-foreign-key-in-separate-namespace
        // @source http://msdn.microsoft.com/en-us/data/jj713564.aspx
        // @note 如此可以確保沒有reference error
        public virtual async Task<ICollection<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return (EntryID >= 1 ? await DTO.EnvironmentalNuisanceComplaintAttachment(
                "SELECT * FROM tbEnvironmentalNuisanceComplaintAttachment WHERE tbEnvironmentalNuisanceComplaintAttachment.AttachmentType="
                + EntryID.ToString() + " " + sqlFilter) : null);
        }

        #if REPEAT // built in EnvironmentalNuisanceComplaintAttachmentType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            var ret = "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkPageNumber=" + pageNo.ToString(CultureInfo.InvariantCulture) + " AND pkPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

            return ret;
        }
        public static string RowFirst(int id, string search = "")
        {
            return "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkFindFirstRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkFindLastRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkFindPreviousRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkFindNextRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    /// <summary>
    /// Internal using for row Search purpose, All Strings will be processed as Partial Search. No p&#38;p checking, so it's very fast.
    /// EntryID: 
    /// EntryID: 
    /// EnvironmentalNuisanceComplaintAttachmentTypeName: 
    /// IsRequired: 
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EnvironmentalNuisanceComplaintAttachmentType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _environmentalNuisanceComplaintAttachmentTypeName1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _isRequired1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _environmentalNuisanceComplaintAttachmentTypeName2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _isRequired2;

        // Internal data, always assigned static
        private string _className = typeof(EnvironmentalNuisanceComplaintAttachmentType).FullName;
        public EnvironmentalNuisanceComplaintAttachmentType_Search(){ }

        public string Search()
        {
            return ""
                + "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                + (!EntryID_1.HasValue ? "" :
                    " AND pkEntryID=" + Utils.valNull(EntryID_1.ToString(), true))

                + (!EntryID_2.HasValue ? "" :
                    " AND pkEntryID=" + Utils.valNull(EntryID_2.ToString(), true))

                 + (EnvironmentalNuisanceComplaintAttachmentTypeName_1 == null ? "" :
                    " AND pkEnvironmentalNuisanceComplaintAttachmentTypeName=" + Utils.valNull(EnvironmentalNuisanceComplaintAttachmentTypeName_1, false))

                + (!IsRequired_1.HasValue ? "" :
                    " AND pkIsRequired=" + Utils.valNull(IsRequired_1.ToString(), true))

            ;
        }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string EnvironmentalNuisanceComplaintAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string SysDataSP { get; set; }
    }
}
