/*
 * Maps one row of the dbo attachment-type table: a required name of at most 150 characters,
 * required and deleted flags, audit fields and a row version. Every ToString variant starts from
 * ToStringUrlParameters, which writes the set fields as "?key=value&..." text, and then decodes or
 * strips characters from it. The static methods only build EXECUTE statements for the procedure
 * held in the static SysDataSP, adding the session user id and session id, so SysDataSP must be
 * set before any of them is called. The relation method checks and normalizes a filter before
 * passing it to DTO.InsuranceCompanyAttachment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

#pragma warning disable 678
namespace ErpWeb.Services.Models
{
    [Table("tbInsuranceCompanyAttachmentType", Schema = "dbo")]
    public partial class InsuranceCompanyAttachmentType
    {
        /// <summary>
        /// The database assigns this identity key, so a new instance holds 0 until it is saved, and
        /// ToStringUrlParameters leaves out any value below 1.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id") , RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [MaxLength(150)]
        [Display(Name = "Driving License Appn Attachment Type Name")]
        public string DrivingLicenseAppnAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }

        /// <summary>
        /// The pattern accepts digits only, so negative ids fail validation.
        /// </summary>
        [Display(Name = "Created By") , RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Shown as two-digit day, abbreviated month name and four-digit year, and the same format
        /// is used in edit forms.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date) , DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By") , RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date) , DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form field so the value survives an edit round trip.
        /// ToStringUrlParameters always writes it, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version") , HiddenInput]
        public Int64 SysRowVersion { get; set; }



        public string _ModelName
        {
            get { return "InsuranceCompanyAttachmentType"; }
        }

        /// <summary>
        /// Must match the name in the Table attribute above, since callers may use either one to
        /// reach the same table.
        /// </summary>
        public string _TableName
        {
            get { return "tbInsuranceCompanyAttachmentType"; }
        }

        /// <summary>
        /// Selects every column and every row, including rows flagged IsDeleted, with no filter.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbInsuranceCompanyAttachmentType"; }
        }




        public override string ToString()
        {
            // Removes every '?', including any inside the name value, not only the leading one.
            return ToStringUrlParameters(false)
                .Replace("&amp;", "&")
                .Replace("&lt;=", "<=")
                .Replace("?","");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Keeps the leading '?' and the "key=value&" form, decoding only the listed entities
            // back to plain characters.
            return ToStringUrlParameters(withParents)
                .Replace("&amp;", "&")
                .Replace("&lt;=", "<=")
                .Replace("&lt;", "<")
                .Replace("&gt;", ">")
                .Replace("&nbsp;", " ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Strings are omitted when null or empty and nullables when null. The two flags and
            // SysRowVersion are always written, and SysRowVersion comes last with no trailing '&'.
            // Example: EntryID 5, name "X", IsRequired true, other nullables null, IsDeleted
            // false, SysRowVersion 0 gives
            // "?EntryID=5&DrivingLicenseAppnAttachmentTypeName=X&IsRequired=True&IsDeleted=False&SysRowVersion=0".
            // Dates are written with the current culture's DateTime format.
            return "?" +
                (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") +
                (string.IsNullOrEmpty(DrivingLicenseAppnAttachmentTypeName) ? "" : "DrivingLicenseAppnAttachmentTypeName=" + DrivingLicenseAppnAttachmentTypeName + "&") +
                "IsRequired=" + IsRequired.ToString() + "&" +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString();
        }

        public string ToStringUrl()
        {
            // Unlike ToStringJson, this deletes "&amp;" and "&lt;" outright rather than decoding
            // them, and it drops every '?'.
            return ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&amp;", "")
                .Replace("&lt;", "");
        }


        // relation N:N $BEGIN
        public virtual async Task<ICollection<InsuranceCompanyAttachment>> InsuranceCompanyAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // A filter that CRUD.IsFilterCondition rejects stops the call with a plain Exception
            // before anything is queried.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The check is case-insensitive after trimming. "IsDeleted=0" becomes " and
            // IsDeleted=0", while "AND x=1" and whitespace-only filters pass unchanged.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " and " + sqlFilter;
            }

            // The argument joins the literal "-12345", the EntryID digits and the filter with no
            // separator. EntryID 7 with filter "x=1" gives "-123457 and x=1".
            return await DTO.InsuranceCompanyAttachment
                ("-12345" + this.EntryID.ToString() + sqlFilter + "");
        }
        // relation N:N $END


        public static string SysDataSP { private get; set; }



        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE [dbo]." + SysDataSP + " @fn='ALL'" +
                ", @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                ", @AuthenticationToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                "', @Search=" + MyCode.Utils.valNull(search) +
                ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE [dbo]." + SysDataSP + " @fn='RowFirst'" +
                ", @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                ", @AuthenticationToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                "', @Search=" + MyCode.Utils.valNull(search) +
                ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE [dbo]." + SysDataSP + " @fn='RowLast'" +
                ", @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                ", @AuthenticationToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                "', @Search=" + MyCode.Utils.valNull(search) +
                ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE [dbo]." + SysDataSP + " @fn='RowPrevious'" +
                ", @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                ", @AuthenticationToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                "', @Search=" + MyCode.Utils.valNull(search) +
                ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE [dbo]." + SysDataSP + " @fn='RowNext'" +
                ", @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                ", @AuthenticationToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                "', @Search=" + MyCode.Utils.valNull(search) +
                ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static int GET_BY_ID { get; set; }
    }
}
