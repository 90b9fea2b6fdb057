/*
 * Maps a ruling-type row in dbo.tbRulingType and builds the text forms and stored-procedure calls
 * the app uses for it. ToStringUrlParameters lays out every field as one marker string. ToString,
 * ToStringJson and ToStringUrl each rework that same string with Replace calls, so all of them
 * depend on its exact format. The static ALL and Row methods build exec strings for one shared
 * procedure name, putting the current user and session ahead of the paging or navigation
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbRulingType", Schema = "dbo")]
    public partial class RulingType
    {
        public RulingType()
        {
        }

        /// <summary>
        /// Identity key assigned by the database. ToStringUrlParameters treats any value below 1 as
        /// a row that has not been saved yet.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Ruling Type Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string RulingTypeName { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Marked as hidden so forms send the value back unchanged with an edit post.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        public string _ModelName
        {
            get
            {
                return "RulingType";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbRulingType";
            }
        }
        /// <summary>
        /// Reads through the view vw_RulingType, aliased T, rather than the table named in
        /// _TableName.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "select * from dbo.vw_RulingType T";
            }
        }

        /// <summary>
        /// Static, so setting it through SysDataSP changes the procedure used by ALL and every Row
        /// call for the whole process, not just for one instance.
        /// </summary>
        private static string _SysDataSP = "Finance.StoredProcedures.RulingType";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Removes the prefix and every ampersand from the marker string. Example: EntryID 5, name
        /// A, the nullable fields null, IsDeleted false and SysRowVersion 0 give
        /// EntryID=5RulingTypeName=ACreatedBy0=0CreatedOn0=0UpdatedBy0=0UpdatedOn0=0IsDeleted=FalseSysRowVersion=0.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?RulingType/", "").Replace("RulingType/", "").Replace("&", "");
        }
        /// <summary>
        /// Turns the EntryID and RulingTypeName markers into JSON-style key prefixes, {"EntryID":
        /// and ,"RulingTypeName":". All other fields keep their marker form.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?RulingType/", "").Replace("RulingType/", "").Replace("&EntryID=", "{\"EntryID\":").Replace("&RulingTypeName=", ",\"RulingTypeName\":\"").Replace("EntryID0=0", "EntryID0=0\"}");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A set value is wrapped in ampersands. An unset value becomes the field name plus
            // 0=0, with no ampersand, except EntryID, which uses EntryID1=0. IsDeleted and
            // SysRowVersion are always written. The Replace chains in the other To methods look
            // for these exact markers, so any change here must be copied there. Values are not
            // escaped, and the dates use the current culture's ToString.
            return 
                "RulingType/"
                + (this.EntryID < 1 ? "EntryID1=0" : "&EntryID=" + this.EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(this.RulingTypeName) ? "RulingTypeName0=0" : "&RulingTypeName=" + this.RulingTypeName + "&")
                + (!(this.CreatedBy).HasValue ? "CreatedBy0=0" : "&CreatedBy=" + this.CreatedBy.ToString() + "&")
                + (!(this.CreatedOn).HasValue ? "CreatedOn0=0" : "&CreatedOn=" + this.CreatedOn.ToString() + "&")
                + (!(this.UpdatedBy).HasValue ? "UpdatedBy0=0" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                + (!(this.UpdatedOn).HasValue ? "UpdatedOn0=0" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                + "&IsDeleted="
                + this.IsDeleted.ToString()
                + "&SysRowVersion="
                + this.SysRowVersion.ToString()
                + "&"
            ;
        }
        public string ToStringUrl()
        {
            // EntryID1=0& is dropped only when an ampersand follows it, which happens when EntryID
            // is below 1 and the name is not empty. Example: EntryID 0 and name A leave
            // RulingTypeName=A at the front once every ampersand is gone.
            return ToStringUrlParameters().Replace("RulingType/", "").Replace("EntryID1=0&", "").Replace("&", "");
        }
        /// <summary>
        /// Virtual, and here it always completes with null and ignores sqlFilter. A derived class
        /// can override it to load the related rows.
        /// </summary>
        public virtual async Task<ICollection<CaseRulingDetails>> CaseRulingDetailsRulingTypeFKs(string sqlFilter = "")
        {
            return await Task.FromResult<ICollection<CaseRulingDetails>>(null);
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The arguments go by position: the user id, the quoted session id, the search text
            // through valNull, then the page number and page size. InvariantCulture keeps the
            // numbers free of culture-specific formatting. The defaults ask for page 1 with 25
            // rows.
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // The navigation calls reuse ALL's argument slots. The page-number slot carries a code
            // (-1 here, 9999 in RowLast, -2 in RowPrevious, 2 in RowNext), and the page-size slot
            // carries the current row id.
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, -1, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, 9999, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, -2, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, 2, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }
}
