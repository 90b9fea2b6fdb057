/*
 * Maps one tbCustomerFullName row and supplies text forms of it plus command strings for its
 * stored procedure. ToStringUrlParameters builds a key=value string that ToString, ToStringJson
 * and ToStringUrl rewrite by string replacement, so changing its separators changes all three.
 * CourierCustomerCustomerFullNameFKs loads related CourierCustomer rows through a parameterised
 * query. The static ALL and Row methods build EXECUTE text from SysDataSP plus the current session
 * values, so SysDataSP must be assigned before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Utils = ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    [Table("tbCustomerFullName", Schema = "dbo")]
    public partial class CustomerFullName
    {
        public CustomerFullName()
        {
        }

        #region Properties

        /// <summary>
        /// SP that should be used to get all or one row.
        /// </summary>
        public static string SysDataSP { private get; set; } = default!;


        /// <summary>
        /// Identity key set by the database. A new, unsaved instance keeps 0, which
        /// ToStringUrlParameters treats as absent and writes with an empty value.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key()]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        /// <summary>
        /// Required and limited to 500 characters by validation. A null or empty value is written
        /// as null in the text forms.
        /// </summary>
        [Display(Name = "Full Name")]
        [Required()]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string FullName { get; set; }


        [Display(Name = "Gender")]
        [MaxLength(1)]
        public string Gender { get; set; }


        [Display(Name = "Birthdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Birthdate { get; set; }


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
        [Required()]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }



        public string _ModelName => "CustomerFullName";
        public string _TableName => "tbCustomerFullName";
        /// <summary>
        /// Plain SELECT of all columns with no alias, so a caller can append a WHERE clause
        /// directly.
        /// </summary>
        public string _SelectSQL => "SELECT * FROM " + _TableName;

        #endregion

        #region Public Methods
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "{\"") + "}";
        }
        public string ToStringJson(bool withParents = true)
        {
            // Removes the leading ?&, collapses the doubled && left after each present value, then
            // turns the separators and equals signs into JSON punctuation. EntryID 7, FullName
            // Ann, SysRowVersion 3 and all else null give
            // {"EntryID":"7","FullName":"Ann","Gender":"null",…,"SysRowVersion":"3"}. Every value,
            // null included, ends up as a quoted string.
            return "{\"" + ToStringUrlParameters(withParents).Replace("?&", "").Replace("&&", "&").Replace("&", "\",\"").Replace("=", "\":\"") + "\"}";
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each name is preceded by & and each present value is followed by &, so present
            // values leave && behind. Null values, written as null, leave a single &.
            return "?"
                + "&EntryID=" + (EntryID >= 1 ? (EntryID.ToString()) + "&" : "")
                + "&FullName=" + (string.IsNullOrEmpty(FullName) ? ("null") : (FullName) + "&")
                + "&Gender=" + (string.IsNullOrEmpty(Gender) ? ("null") : (Gender) + "&")
                + "&Birthdate=" + (!Birthdate.HasValue ? ("null") : (Birthdate.ToString()) + "&")
                + "&CreatedBy=" + (!CreatedBy.HasValue ? ("null") : (CreatedBy.ToString()) + "&")
                + "&CreatedOn=" + (!CreatedOn.HasValue ? ("null") : (CreatedOn.ToString()) + "&")
                + "&UpdatedBy=" + (!UpdatedBy.HasValue ? ("null") : (UpdatedBy.ToString()) + "&")
                + "&UpdatedOn=" + (!UpdatedOn.HasValue ? ("null") : (UpdatedOn.ToString()) + "&")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + ""
                ;
        }
        public string ToStringUrl()
        {
            // Drops the ?, every & and the EntryID= label, so the values run together with the
            // other labels still in place.
            return ToStringUrlParameters(false).Replace("?", "").Replace("EntryID=", "").Replace("&", "");
        }

        #endregion
        #region One to Many

        
        public virtual async Task<ICollection<CourierCustomer>> CourierCustomerCustomerFullNameFKs(string sqlFilter = "")
        {

            // A filter that starts with order by, in any letter case, is appended as it stands.
            // Any other non-blank filter becomes an extra condition: IsDeleted=0 gives WHERE
            // CustomerFullName=@id AND (IsDeleted=0).
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by") )
            {
                sqlFilter = "AND (" + sqlFilter + ")";
            }
            // ConfigureAwait(false) lets the rest of the method run without the captured context.
            // The rows come back through DTO.CourierCustomer.
            return DTO.CourierCustomer(await MyCode.Utils.V(new CourierCustomer()._SelectSQL + " WHERE CustomerFullName=@id " + sqlFilter, new System.Data.SqlClient.SqlParameter("@id", this.EntryID)).ConfigureAwait(false));
        }

        #endregion


        #region "SP Select all rows"

        /// <summary>
        /// Returns text only and runs nothing. The user and session ids come from the current
        /// session, and search passes through Utils.valNull. Page number and size are formatted
        /// with the invariant culture, so the defaults appear as 1 and 25 with no culture-specific
        /// formatting.
        /// </summary>
        public static string ALL(string search = "",
                                int pageNo = 1,
                                int pageSize = 25)
        {
            return "EXECUTE " + CustomerFullName.SysDataSP + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.UserEntryID) + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.SessionID) + " {your Options.SessionPhrase} "
                + Utils.valNull(search)
                + " {your Options.SessionPhrase} " + pageNo.ToString(CultureInfo.InvariantCulture)
                + " {your Options.SessionPhrase} " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region "SP Select one row"


        /// <summary>
        /// RowLast, RowPrevious and RowNext below build the same shape: session values, then
        /// search, then id as the last argument.
        /// </summary>
        public static string RowFirst(int id,
                                string search = "")
        {
            return "EXECUTE " + CustomerFullName.SysDataSP + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.UserEntryID) + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.SessionID) + " {your Options.SessionPhrase} "
                + Utils.valNull(search)
                + " {your Options.SessionPhrase} " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id,
                                        string search = "")
        {
            return "EXECUTE " + CustomerFullName.SysDataSP + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.UserEntryID) + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.SessionID) + " {your Options.SessionPhrase} "
                + Utils.valNull(search)
                + " {your Options.SessionPhrase} " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id,
                                    string search = "")
        {
            return "EXECUTE " + CustomerFullName.SysDataSP + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.UserEntryID) + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.SessionID) + " {your Options.SessionPhrase} "
            + Utils.valNull(search)
                + " {your Options.SessionPhrase} " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id,
                                    string search = "")
        {
            return "EXECUTE " + CustomerFullName.SysDataSP + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.UserEntryID) + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.SessionID) + " {your Options.SessionPhrase} "
             + Utils.valNull(search)
                + " {your Options.SessionPhrase} " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

    }
}
