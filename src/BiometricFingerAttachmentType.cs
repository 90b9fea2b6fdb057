/*
 * Maps the dbo.tbBiometricFingerAttachmentType table to an entity that MVC views can display and
 * validate, and builds T-SQL EXEC strings for one stored procedure that lists, pages, navigates
 * and searches its rows. The entity flattens itself into query-string, comma-joined and
 * quote-swapped text through one shared builder, ToStringUrlParameters. It loads its dependent
 * attachment rows by binding its own EntryID into a query. The static SysDataSP on the entity and
 * the per-instance copy on the search class name the procedure; each EXEC string starts with the
 * current session's user and session values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbBiometricFingerAttachmentType", Schema = "dbo")]
    public class BiometricFingerAttachmentType
    {
        public BiometricFingerAttachmentType() { }

        /// <summary>
        /// Identity key set by the database, so a new unsaved instance keeps 0 and the text
        /// builders leave it out.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Biometric Finger Attachment Type Name")]
        [Required]
        [MaxLength(150)]
        public string BiometricFingerAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Carried through a hidden form field so that the value read with the row goes back with
        /// the edit.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// These constants expose the model name, table name and a select-all query as instance
        /// properties for callers that work with the model generically.
        /// </summary>
        public string _ModelName { get { return "BiometricFingerAttachmentType"; } }
        public string _TableName { get { return "tbBiometricFingerAttachmentType"; } }
        public string _SelectSQL { get { return "select * from [tbBiometricFingerAttachmentType]"; } }

        /// <summary>
        /// Strips the query-string punctuation from the builder's output, e.g.
        /// "?EntryID=5&amp;IsRequired=True&amp;IsDeleted=False&amp;SysRowVersion=7" becomes
        /// "EntryID5,IsRequiredTrue,IsDeletedFalse,SysRowVersion7". Every occurrence is replaced,
        /// including any inside the name value.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("=", "");
        }

        /// <summary>
        /// The order of Replace calls matters: existing single quotes become \' first, then double
        /// quotes become single quotes, and tabs become a literal \t. Reversing the first two would
        /// escape the quotes that were just produced.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("'", @"\'").Replace("\"", "'").Replace("\t", @"\t");
        }

        /// <summary>
        /// Fields always appear in a fixed order. EntryID is emitted only when it is 1 or more. The
        /// name is emitted only when it is non-empty, and the nullable audit fields only when they
        /// have a value. The two bools and SysRowVersion are always present, so the output never
        /// ends with "&amp;". Values are inserted without URL encoding.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
                + (String.IsNullOrEmpty(BiometricFingerAttachmentTypeName) ? "" : "BiometricFingerAttachmentTypeName=" + BiometricFingerAttachmentTypeName + "&")

                + "IsRequired=" + IsRequired.ToString() + "&"
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")

                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString()
                + "";
        }

        /// <summary>
        /// Drops "?", every "amp;" and every "&amp;" but keeps "=", so
        /// "?EntryID=5&amp;IsRequired=True" becomes "EntryID=5IsRequired=True".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("amp;", "").Replace("&", "");
        }

        //  ▬▬▬▬▬▬ Dependent Lists ▬▬▬▬▬▬
        public virtual async Task<ICollection<BiometricFingerAttachment>> BiometricFingerAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // EntryID is bound as @EntryID to filter tbBiometricFingerAttachment by its
            // AttachmentType column. sqlFilter is appended directly after the WHERE condition, so
            // a non-empty filter must start with its own connector, e.g. " AND ...".
            return DTO.BiometricFingerAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBiometricFingerAttachment] where [AttachmentType] = @EntryID" + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        #region SP
        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure used by ALL and every Row* builder
        /// for all later calls in the process.
        /// </summary>
        private static string _SysDataSP = "sp_02_tbBiometricFingerAttachmentType";
        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        /// <summary>
        /// Page number and size are formatted with the invariant culture so the digits in the SQL
        /// text do not depend on the server locale. With the defaults this requests page 1 with 25
        /// rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@Search = " + Utils.valNull(search)
                + ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@Search = " + Utils.valNull(search)
                + ",@First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }


        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@Search = " + Utils.valNull(search)
                + ",@Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@Search = " + Utils.valNull(search)
                + ",@Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@Search = " + Utils.valNull(search)
                + ",@Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }


        #endregion
    }

    /// <summary>
    /// The model binder skips SysDataSP, so posted form data cannot set which procedure Search
    /// executes.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricFingerAttachmentType_Search
    {
        /// <summary>
        /// A per-instance copy, so changing it affects only this search object and not the entity's
        /// static SysDataSP.
        /// </summary>
        private string _SysDataSP = "sp_02_tbBiometricFingerAttachmentType";
        public string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BiometricFingerAttachmentTypeName")]
        [MaxLength(150)]
        public string BiometricFingerAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// The upper bound of the EntryID range is configured to compare GreaterThanOrEqual against
        /// EntryID_1.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual ) ]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BiometricFingerAttachmentTypeName")]
        [MaxLength(150)]
        public string BiometricFingerAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// Each filter parameter is appended only when it is set, so unset filters reach the
        /// procedure as its defaults. The EntryID bounds and IsRequired_1 are passed as text
        /// through Utils.valNull with true, and the name is passed without that flag.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true))
                + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true))

                + (BiometricFingerAttachmentTypeName_1 == null ? "" : ",@BiometricFingerAttachmentTypeName_1 = " + Utils.valNull(BiometricFingerAttachmentTypeName_1))

                + (!IsRequired_1.HasValue ? "" : ",@IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true) )
                + "";
        }
    }
}
