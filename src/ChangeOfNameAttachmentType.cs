/*
 * Describes one row of tbChangeOfNameAttachmentType, using backing fields and data annotations for
 * display, key and concurrency. ToStringUrlParameters writes each field as "&Name=value" followed
 * by a backtick marker, and ToString, ToStringJson and ToStringUrl then rewrite those markers. The
 * static ALL and Row* methods, and the separate search class, build command text for the fixed
 * sysData.sp_sys_ex name. That text carries the entity name, an action word, and quoted 'key:'
 * labels each followed by its value. ChangeOfNameAttachmentAttachmentTypes awaits
 * DTO.ChangeOfNameAttachment for rows linked through AttachmentType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    [Table("tbChangeOfNameAttachmentType", Schema = "dbo")]
    public class ChangeOfNameAttachmentType
    {
        public string _ModelName { get { return "ChangeOfNameAttachmentType"; } }
        public string _TableName { get { return "tbChangeOfNameAttachmentType"; } }
        /// <summary>
        /// Names a dropdown procedure, unlike the EXEC statements used elsewhere.
        /// </summary>
        public string _SelectSQL { get { return "dbo.sp_Scr_ChangeOfNameAttachmentType_DropDown"; } }

        /// <summary>
        /// Drops the leading "?", turns each "&amp;" into "?" and removes the backticks. For
        /// example, EntryID 5 with no name or optional fields gives
        /// "?EntryID=5?IsRequired=False?IsDeleted=False?SysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("`", ""); ;
        }

        /// <summary>
        /// Applies the same rewriting as ToString, except that each backtick becomes a single
        /// quote, so every value ends with '.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("&amp;", "&").Replace("`", "'");
        }

        /// <summary>
        /// Always writes IsRequired, IsDeleted and SysRowVersion. It omits EntryID below 1, an
        /// empty or null name, and unset nullable fields. Dates use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?"
                + (EntryID >= 1 ? "&EntryID=" + EntryID + "`" : "")
                + (String.IsNullOrEmpty(ChangeOfNameAttachmentTypeName) ? "" : "&ChangeOfNameAttachmentTypeName=" + ChangeOfNameAttachmentTypeName + "`")
                + "&IsRequired=" + IsRequired + "`"
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "`")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "`")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "`")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "`")
                + "&IsDeleted=" + IsDeleted + "`"
                + "&SysRowVersion=" + SysRowVersion + "`"
                + ""
                ;
        }

        /// <summary>
        /// Keeps the "&amp;" separators and removes "?" and backticks. The result therefore starts
        /// with "&amp;", for example "&amp;EntryID=5&amp;IsRequired=False...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("`", ""); ;
        }

        /// <summary>
        /// Compares AttachmentType with EntryID as a quoted string. sqlFilter is appended with no
        /// space, so it must begin with one, for example " AND IsDeleted=0".
        /// </summary>
        public virtual async Task<ICollection<Models.ChangeOfNameAttachment>> ChangeOfNameAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await DTO.ChangeOfNameAttachment("SELECT * FROM tbChangeOfNameAttachment WHERE tbChangeOfNameAttachment.AttachmentType='" + EntryID + "'" + sqlFilter);
        }

        /// <summary>
        /// The database generates this identity key. The default 0 marks a new row, which the
        /// parameter text leaves out.
        /// </summary>
        private int _entryID = 0;
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "ID", Description = "")]
        public int EntryID { get { return _entryID; } set { _entryID = value; } }

        /// <summary>
        /// Defaults to an empty string. The setter trims surrounding whitespace and stores null
        /// unchanged, and MaxLength caps it at 250 characters for validation.
        /// </summary>
        private string _changeOfNameAttachmentTypeName = "";
        [MaxLength(250)]
        [Display(Name = "Change of Name Attachment Type")]
        public string ChangeOfNameAttachmentTypeName { get { return _changeOfNameAttachmentTypeName; } set { if (value != null) { value = value.Trim(); } _changeOfNameAttachmentTypeName = value; } }

        private bool _isRequired = false;
        [Display(Name = "Is Required")]
        public bool IsRequired { get { return _isRequired; } set { _isRequired = value; } }

        private int? _createdBy = null;
        [Display(Name = "Created By")]
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }

        private DateTime? _createdOn = null;
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }

        private int? _updatedBy = null;
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }

        private DateTime? _updatedOn = null;
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }

        private bool _isDeleted = false;
        [Display(Name = "Is Deleted")]
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }

        /// <summary>
        /// ConcurrencyCheck makes Entity Framework include the original value in the WHERE clause
        /// of updates and deletes, so an edit against a changed row affects no rows and fails.
        /// </summary>
        private long _sysRowVersion = 0;
        [SysAdminRequired]
        [Display(Name = "Sys Row Version")]
        [ConcurrencyCheck]
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }

        /// <summary>
        /// A read-only name shared by ALL and the Row* methods; it cannot be changed from outside
        /// the class.
        /// </summary>
        private static string _sysDataSP = "sysData.sp_sys_ex";
        public static string SysDataSP { get { return _sysDataSP; } }

        /// <summary>
        /// Each label sits inside quotes with a trailing colon, and its value follows the closing
        /// quote. "0" is passed to GetSessionValue as the second argument for both session values.
        /// For pageNo 2 and pageSize 25, the text ends with ",'pageNo:'2,'pageSize:'25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return SysDataSP + ".'ChangeOfNameAttachmentType','ALL','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'pageNo:'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'pageSize:'" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the action word, and each
        /// passes id as ",'id:'" plus its invariant-culture digits.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { return SysDataSP + ".'ChangeOfNameAttachmentType','RowFirst','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'id:'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "")
        { return SysDataSP + ".'ChangeOfNameAttachmentType','RowLast','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'id:'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "")
        { return SysDataSP + ".'ChangeOfNameAttachmentType','RowPrevious','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'id:'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "")
        { return SysDataSP + ".'ChangeOfNameAttachmentType','RowNext','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'id:'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

    }

    /// <summary>
    /// Holds filter pairs for ChangeOfNameAttachmentType. SysDataSP is read-only here, so model
    /// binding cannot change it.
    /// </summary>
    public class ChangeOfNameAttachmentType_Search
    {
        private string _sysDataSP = "sysData.sp_sys_ex";
        public string SysDataSP { get { return _sysDataSP; } }


        private int? _entryID1 = null; public int? EntryID_1 { get { return _entryID1; } set { _entryID1 = value; } }
        private int? _entryID2 = null; public int? EntryID_2 { get { return _entryID2; } set { _entryID2 = value; } }

        private string _changeOfNameAttachmentTypeName1 = null; public string ChangeOfNameAttachmentTypeName_1 { get { return _changeOfNameAttachmentTypeName1; } set { _changeOfNameAttachmentTypeName1 = value; } }
        private string _changeOfNameAttachmentTypeName2 = null; public string ChangeOfNameAttachmentTypeName_2 { get { return _changeOfNameAttachmentTypeName2; } set { _changeOfNameAttachmentTypeName2 = value; } }

        private bool? _isRequired1 = null; public bool? IsRequired_1 { get { return _isRequired1; } set { _isRequired1 = value; } }
        private bool? _isRequired2 = null; public bool? IsRequired_2 { get { return _isRequired2; } set { _isRequired2 = value; } }

        /// <summary>
        /// Reuses the 'ALL' action with filters but sends no page number or size. Each filter is
        /// added only when it is non-null. Ids and the boolean pass true to valNull, while the name
        /// passes false. The _2 name and IsRequired_2 are not read. For example, EntryID_1 = 4 adds
        /// ",'EntryID_1:'" plus valNull("4", true).
        /// </summary>
        public string Search()
        {
            string include = SysDataSP + ".'ChangeOfNameAttachmentType','ALL','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")

 + (EntryID_1 == null ? "" : ",'EntryID_1:'" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : ",'EntryID_2:'" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
+ (ChangeOfNameAttachmentTypeName_1 == null ? "" : ",'ChangeOfNameAttachmentTypeName_1:'" + MyCode.Utils.valNull(ChangeOfNameAttachmentTypeName_1, false))
+ (IsRequired_1 == null ? "" : ",'IsRequired_1:'" + MyCode.Utils.valNull(IsRequired_1.ToString(), true))
;

            return include;
        }

    }
}
