/*
 * Maps one discount row on a bill detail to the dbo.tbBillDetailsDiscount table and builds the
 * text forms and stored-procedure calls used to read it. Validation and display attributes drive
 * the editing forms. The ToString variants all derive from ToStringUrlParameters. The two parent
 * properties load the related BillDetails and PostingChart rows on first access through DTO and
 * keep them. The static methods only return EXEC strings for the procedure named in SysDataSP,
 * each carrying the current user and session ids read from the session, and they run nothing
 * themselves.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The entity-mapped class also holds all of its query-text builders, so no separate
    /// data-access type is needed for this table.
    /// </summary>
    [Table("tbBillDetailsDiscount", Schema = "dbo")]
    public class BillDetailsDiscount
    {
        public BillDetailsDiscount() {}

        /// <summary>
        /// Static, so every instance and every static query builder in the process shares one
        /// procedure name; a change through SysDataSP affects all later calls.
        /// </summary>
        private static string _SysDataSP = "dal_BillDetailsDiscount";

        #region "  P R O P E R T I E S  "

        /// <summary>
        /// Generated by the database on insert, so a new unsaved object carries 0, and
        /// ToStringUrlParameters writes that as an empty value.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
        public int EntryID { get; set; }

        /// <summary>
        /// Values below 1 count as no parent: the lazy parent property returns null, and the URL
        /// string leaves this key out entirely.
        /// </summary>
        [Display(Name = "Bill Details")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("BillDetailsBillDetailsFK")]
		[Required]
        public int BillDetailsFK { get; set; }

        [Display(Name = "Discount Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
        public DateTime DiscountDate { get; set; }

        [Display(Name = "Discount Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Required]
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// Nullable link; null means no posting chart, and both the parent loader and the URL
        /// string skip it.
        /// </summary>
        [Display(Name = "Posting Chart")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }

        [Display(Name = "Notes")]
		[MaxLength(150)]
        public string Notes { get; set; }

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
		/// Kept as a hidden form field so it goes back to the server with edits unchanged.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion

		#region  "  M E T H O D S  "

        public string _ModelName
        {
            get
            {
                return "BillDetailsDiscount";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbBillDetailsDiscount";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.tbBillDetailsDiscount WHERE EntryID = @EntryID";
            }
        }

        /// <summary>
        /// Reshapes the URL string into a readable list, for example
        /// "?EntryID=5&amp;BillDetailsFK=3&amp;" becomes "EntryID:5, BillDetailsFK:3, ", with a
        /// trailing ", " left over from the final '&amp;'.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
				   .Replace("?", "")
				   .Replace("&", ", ")
				   .Replace("=", ":");
        }

        /// <summary>
        /// Turns the URL string into JSON-like text through chained replacements;
        /// "?EntryID=5&amp;BillDetailsFK=3&amp;" trims to "?EntryID=5&amp;BillDetailsFK=3", then
        /// becomes {"EntryID: 5, BillDetailsFK: 3, and finally {"EntryID": "5", "BillDetailsFK":
        /// "3"}, with every value quoted as a string. withParents defaults to true here, so
        /// building it loads parent rows.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents)
                   .TrimEnd('&')
                   .Replace("?", "{\"")
                   .Replace("&", ", ")
                   .Replace("=", ": ")
                   .Replace(": ", "\": \"")
                   .Replace(", ", "\", \"")
                   + "\"}";
        }

        /// <summary>
        /// Every segment ends in '&amp;', and the string starts with '?'. Nullable and empty fields
        /// still appear with an empty value, but a missing foreign key leaves its key out. With
        /// withParents the key is replaced by the parent's own full string behind a prefix such as
        /// "BillDetailsBillDetailsFK.", which starts with its own '?' and goes through the lazy
        /// property, so it can query the database. Dates use the current culture's ToString format.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "?"
                + "EntryID=" + (EntryID <= 0 ? "" : EntryID.ToString()) + "&"
                + (BillDetailsFK < 1 ? "" : (withParents ? "BillDetailsBillDetailsFK." + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&"))
                + "DiscountDate=" + DiscountDate.ToString() + "&"
                + (DiscountAmount == 0 ? "DiscountAmount=&" : "DiscountAmount=" + DiscountAmount.ToString() + "&")
                + (PostingChartFK == null ? "" : (withParents ? "PostingChartPostingChartFK." + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK.ToString() + "&"))
                + (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")
                + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
				;
        }

        /// <summary>
        /// Drops '?' and every '&amp;', so the pairs run together, as in
        /// "EntryID=5BillDetailsFK=3...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
				   .Replace("?", "")
				   .Replace("&", "");
        }

		#endregion

		#region "  P A R E N T      O B J E C T S  "



		/// <summary>
		/// Loads on first access and stores the row in e_BillDetailsBillDetailsFK. A query that
		/// finds nothing returns null, which is not stored, so it runs again on the next read.
		/// After a load, changing BillDetailsFK still returns the earlier row.
		/// </summary>
		[InverseProperty("BillDetailsDiscountBillDetailsFKs")]
		[ForeignKey("BillDetailsFK")]
		public virtual BillDetails BillDetailsBillDetailsFK { get
			{
			  return BillDetailsFK < 1 ? 
				null : this.e_BillDetailsBillDetailsFK ?? (this.e_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault());
			}
        } BillDetails e_BillDetailsBillDetailsFK;

		/// <summary>
		/// Same lazy pattern as the bill-details parent, but keyed on a nullable id: null returns
		/// null without a query.
		/// </summary>
		[InverseProperty("BillDetailsDiscountPostingChartFKs")]
		[ForeignKey("PostingChartFK")]
		public virtual PostingChart PostingChartPostingChartFK { get
			{
			  return PostingChartFK == null ? 
				null : this.e_PostingChartPostingChartFK ?? (this.e_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault());
			}
        } PostingChart e_PostingChartPostingChartFK;

		#endregion

		#region  "  D A T A B A S E   T R A N S A C T I O N S  "

        /// <summary>
        /// The setter is public but the getter is private, so outside code can point the builders
        /// at another procedure and never read the current name.
        /// </summary>
        public static string SysDataSP {private get{ return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		#endregion

     }
}
