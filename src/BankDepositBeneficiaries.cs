/*
 * Holds one row of tbBankDepositBeneficiaries: a beneficiary amount with agency and revenue codes,
 * audit columns, and links to a bank deposit, customer, revenue, posting chart and bank
 * transaction. ToStringUrlParameters is the only builder of the name=value& text, and ToString,
 * ToStringJson and ToStringUrl each call it and then strip characters with Replace. Each parent
 * property loads its row through DTO on first read and caches it in a private field. With
 * withParents true, ToStringUrlParameters reads those properties, so it can query the database.
 * The static list methods build spGetListTable command text from the shared static SysDataSP and
 * session values.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Data model for the tbBankDepositBeneficiaries table.
	/// </summary>
	[Table("tbBankDepositBeneficiaries", Schema = "dbo")]
	public partial class BankDepositBeneficiaries
	{
		/// <summary>
		/// Parameter less Constructor. (also sed in Serialization Deserialization)
		/// </summary>
		public BankDepositBeneficiaries()
		{

		}

		#region SysInfo
		private static string _sysInfo="";
		#endregion

		#region Model

		/// <summary>
		///  Data Transfer Object Model Name
		/// </summary>
		public string _ModelName
		{
			get { return "BankDepositBeneficiaries"; }
		}

		/// <summary>
		///  SQL Table name
		/// </summary>
		public string _TableName
		{
			get { return "tbBankDepositBeneficiaries"; }
		}

		/// <summary>
		///  SQL Select
		/// </summary>
		public string _SelectSQL
		{
			// Has no WHERE clause, so rows with IsDeleted true are selected too.
			get { return "SELECT tbBankDepositBeneficiaries.* FROM tbBankDepositBeneficiaries"; }
		}

		#endregion

		#region ToStrings
		/// <summary>
		/// Override of ToString.
		/// </summary>
		/// <returns>Variable name and content pairs in JSON</returns>
		public override string ToString()
		{
            // Removes every ampersand, so pairs run together. For example,
            // "\"EntryID=5&Amount=10&FormCreateModel:\"\"" becomes
            // "\"EntryID=5Amount=10FormCreateModel:\"\"". The leading quote and the marker stay.
            string sJSON = ToStringUrlParameters();
            sJSON = sJSON.Replace("\"{", "{").Replace("}\"", "}").Replace("&", "");
			return sJSON;
		}

        /// <summary>
        ///  This is just the Parameters
        /// </summary>
        /// <returns>Variable name and content pairs in JSON</returns>
        public string ToStringJson(bool withParents = true)
        {
			// withParents defaults to true here, so each set parent key is replaced by that
			// parent's own nested parameter text, and each such parent is loaded lazily from the
			// database.
			string sJSON = ToStringUrlParameters(withParents);
            // Strips the FormCreateModel: marker from this record and from every nested parent,
            // and collapses doubled braces. Quotes and ampersands stay in the result.
            sJSON = sJSON.Replace("\"{", "{").Replace("}\"", "}").Replace("FormCreateModel:", "").Replace("}}", "}").Replace("{{", "{");
            return sJSON;
        }

        /// <summary>
        ///  This is just the Parameters
        /// </summary>
        /// <returns>Variable name and content pairs in URL Parameter format</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
             // A new record with EntryID 0 leaves this pair out entirely.
             var EntryID = this.EntryID >= 1 ? "EntryID=" + this.EntryID + "&" : "";
             // Non-nullable keys treat values below 1 as "no parent". With withParents, the loaded
             // parent is dereferenced without a null check, so the referenced row is expected to
             // exist.
             var BankDepositFK = this.BankDepositFK < 1 ? "" :  withParents ? "BankDepositBankDepositFK=" + this.BankDepositBankDepositFK.ToStringUrlParameters(withParents) + "&" : "BankDepositFK=" + this.BankDepositFK + "&" ;
             var Beneficiary = this.Beneficiary < 1 ? "" :  withParents ? "CustomerBeneficiary=" + this.CustomerBeneficiary.ToStringUrlParameters(withParents) + "&" : "Beneficiary=" + this.Beneficiary + "&" ;
             // A zero amount is left out. The decimal is formatted with the current culture, so
             // 12.5 may appear as "12,5".
             var Amount = this.Amount != 0.0M ? "Amount=" + this.Amount + "&" : "";
             // Nullable keys are tested against null rather than below 1, so a stored 0 is still
             // written.
             var RevenueFK = this.RevenueFK == null ? "" :  withParents ? "RevenueRevenueFK=" + this.RevenueRevenueFK.ToStringUrlParameters(withParents) + "&" : "RevenueFK=" + this.RevenueFK + "&" ;
             var AgencyCode = !string.IsNullOrEmpty(this.AgencyCode) ? "AgencyCode=" + this.AgencyCode + "&" : "";
             var RevenueCode = !string.IsNullOrEmpty(this.RevenueCode) ? "RevenueCode=" + this.RevenueCode + "&" : "";
             var PostingChartFK = this.PostingChartFK == null ? "" :  withParents ? "PostingChartPostingChartFK=" + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + this.PostingChartFK + "&" ;
             var Notes = !string.IsNullOrEmpty(this.Notes) ? "Notes=" + this.Notes + "&" : "";
             var CreatedBy = this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy + "&" ;
             // Dates use the current culture's default DateTime format.
             var CreatedOn = this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn + "&" ;
             var UpdatedBy = this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy + "&" ;
             var UpdatedOn = this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn + "&" ;
             // IsDeleted and SysRowVersion are always written, even when false or 0, so the output
             // is never empty.
             var IsDeleted = "IsDeleted=" + this.IsDeleted + "&" ;
             var SysRowVersion = "SysRowVersion=" + this.SysRowVersion + "&";
             var SysRef = !string.IsNullOrEmpty(this.SysRef) ? "SysRef=" + this.SysRef + "&" : "";
             var BankTransactionFK = this.BankTransactionFK == null ? "" :  withParents ? "BankTransactionBankTransactionFK=" + this.BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + "&" : "BankTransactionFK=" + this.BankTransactionFK + "&" ;
    		// Wraps the pairs in an opening quote and a closing FormCreateModel:"" marker. The
    		// other ToString methods rely on this marker for their Replace calls.
    		var ParamUrl = "\"" +
            	EntryID +
            	BankDepositFK +
            	Beneficiary +
            	Amount +
            	RevenueFK +
            	AgencyCode +
            	RevenueCode +
            	PostingChartFK +
            	Notes +
            	CreatedBy +
            	CreatedOn +
            	UpdatedBy +
            	UpdatedOn +
            	IsDeleted +
            	SysRowVersion +
            	SysRef +
            	BankTransactionFK +
				"FormCreateModel:\"\""
            ;
			return ParamUrl;
		}

        /// <summary>
        ///  This is just the Parameters
        /// </summary>
        /// <returns>Variable name and content pairs in URL Link</returns>
		public string ToStringUrl()
		{
			// Drops all quotes, the marker and the ampersands. For example, EntryID 5 with Amount
			// 10 gives "EntryID=5Amount=10".
			string sJSON = ToStringUrlParameters().Replace("\"", "").Replace("FormCreateModel:", "").Replace("&", "");
            return sJSON;
		}
		#endregion

		#region FKs
		/// <summary>
		/// Parent tbBankDeposit record referenced by BankDepositFK.
		/// </summary>
		[ForeignKey("BankDepositFK")]
		[InverseProperty("BankDepositBeneficiariesBankDepositFKs")]
		public virtual BankDeposit BankDepositBankDepositFK
		{
			get
			{
                // Returns null without a query when the key is below 1.
                if(BankDepositFK < 1)
                    return null;
				// The first non-null result is cached and never refreshed, even if BankDepositFK
				// changes later. When the query finds no row, the field stays null and the query
				// runs again on every read.
				if (_bankDeposit == null)
				{
					// The key is an int, so it concatenates as a bare number. FirstOrDefault keeps
					// only the first row returned.
					_bankDeposit = DTO.BankDeposit_X(
						"SELECT * FROM tbBankDeposit WHERE EntryID=" + BankDepositFK).FirstOrDefault();
				}
				return _bankDeposit;
			}
		}
		private BankDeposit _bankDeposit;
		/// <summary>
		/// Parent tbCustomer record referenced by Beneficiary.
		/// </summary>
		[ForeignKey("Beneficiary")]
		[InverseProperty("BankDepositBeneficiariesBeneficiarys")]
		public virtual Customer CustomerBeneficiary
		{
			get
			{
                // Same rule as BankDepositFK: a Beneficiary below 1 means no customer.
                if(Beneficiary < 1)
                    return null;
				// Cached after the first successful load and not reset if Beneficiary changes.
				if (_customerBeneficiary == null)
				{
					_customerBeneficiary = DTO.Customer_X(
						"SELECT * FROM tbCustomer WHERE EntryID=" + Beneficiary).FirstOrDefault();
				}
				return _customerBeneficiary;
			}
		}
		private Customer _customerBeneficiary;
		/// <summary>
		/// Parent tbRevenue record referenced by RevenueFK.
		/// </summary>
		[ForeignKey("RevenueFK")]
		[InverseProperty("BankDepositBeneficiariesRevenueFKs")]
		public virtual Revenue RevenueRevenueFK
		{
			get
			{
                // Tests only HasValue, so a RevenueFK of 0 still runs the query.
                if(!RevenueFK.HasValue)
                    return null;
				// Same caching rule as the other parents: a null result is not cached and is
				// queried again.
				if (_revenue == null)
				{
					_revenue = DTO.Revenue_X(
						"SELECT * FROM tbRevenue WHERE EntryID=" + RevenueFK).FirstOrDefault();
				}
				return _revenue;
			}
		}
		private Revenue _revenue;
		/// <summary>
		/// Parent tbPostingChart record referenced by PostingChartFK.
		/// </summary>
		[InverseProperty("BankDepositBeneficiariesPostingChartFKs")]
		[ForeignKey("PostingChartFK")]
		public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{
                // Tests only HasValue, so a PostingChartFK of 0 still runs the query.
                if(!PostingChartFK.HasValue)
                    return null;
				if (_postingChart == null)
				{
					_postingChart = DTO.PostingChart_X(
						"SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK).FirstOrDefault();
				}
				return _postingChart;
			}
		}
		private PostingChart _postingChart;
		/// <summary>
		/// Parent tbBankTransaction record referenced by BankTransactionFK.
		/// </summary>
		[InverseProperty("BankDepositBeneficiariesBankTransactionFKs")]
		[ForeignKey("BankTransactionFK")]
		public virtual BankTransaction BankTransactionBankTransactionFK
		{
			get
			{
                // Tests only HasValue, so a BankTransactionFK of 0 still runs the query.
                if(!BankTransactionFK.HasValue)
                    return null;
				if (_bankTransaction == null)
				{
					_bankTransaction = DTO.BankTransaction_X(
						"SELECT * FROM tbBankTransaction WHERE EntryID=" + BankTransactionFK).FirstOrDefault();
				}
				return _bankTransaction;
			}
		}
		private BankTransaction _bankTransaction;
		#endregion

		#region Lists
		/// <summary>
		/// Command listing one page of records matching the search.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// SysDataSP is appended directly after the procedure name with no separator. It is
			// static, so all callers share one value. UserFK and SessionID come from the session
			// and default to "0". SessionFK is wrapped by SingleQuotesExceptNull, and the search
			// goes through valNull. Invariant culture keeps numbers free of group separators; for
			// example, pageNo 2 and pageSize 25 end the text with ",@PageNo=2,@PageSize=25".
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@PageNo="}{pageNo.ToString(CultureInfo.InvariantCulture)}{",@PageSize="}{pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Command moving to the first record matching the search.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// Same prefix as ALL. Only the final parameter differs, so id 7 ends the text with
			// ",@RowFirst=7".
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@RowFirst="}{id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Command moving to the last record matching the search.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			// Same prefix as ALL, ending with @RowLast and the id in invariant culture.
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@RowLast="}{id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Command moving to the record before the given one.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			// Same prefix as ALL, ending with @RowPrevious and the id in invariant culture.
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@RowPrevious="}{id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Command moving to the record after the given one.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			// Same prefix as ALL, ending with @RowNext and the id in invariant culture.
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@RowNext="}{id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endregion
		public string AgencyCode { get; set; }
		public decimal Amount { get; set; }
		public int BankDepositFK { get; set; }
		/// <summary>
		/// BankDepositId, BeneficiaryAccountName, BeneficiaryAccountNumber and BeneficiaryMemberId
		/// are not written by ToStringUrlParameters, so they never appear in any string form.
		/// </summary>
		public int BankDepositId { get; set; }
		public int? BankTransactionFK { get; set; }
		public int Beneficiary { get; set; }
		public string BeneficiaryAccountName { get; set; }
		public string BeneficiaryAccountNumber { get; set; }
		public int BeneficiaryMemberId { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public int? PostingChartFK { get; set; }
		public string RevenueCode { get; set; }
		public int? RevenueFK { get; set; }
		/// <summary>
		/// Static, so one value is shared by every instance and every list command in the process.
		/// </summary>
		public static string SysDataSP { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public static string OrderBy { get; set; }
	}
}
