/*
 * Maps one row of dbo.tbProcessingFeeBillingService: fee settings (percent, minimum, fixed and
 * maximum amounts) for a transaction amount range, optionally tied to a payment instruction and a
 * customer bank account. ToStringUrlParameters writes the fields into one "@"-marked text, and
 * ToString, ToStringJson and ToStringUrl each rewrite that text by plain replacements. The two
 * navigation getters query the linked row through DTO on first use and cache it in a private
 * field. The static builders return "[sel][proc]#user#session#..." command text for the stored
 * procedure named in the static SysDataSP, so setting it changes every later call.
 */
using ErpWeb.Services.Models;
using System;
using System.Dynamic;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The table name here is repeated as text in _TableName and _SelectSQL below, so a rename has
	/// to touch all three.
	/// </summary>
	[Table("tbProcessingFeeBillingService", Schema = "dbo")]
	public class ProcessingFeeBillingService
	{
		public ProcessingFeeBillingService() { }

		public int EntryID { get; set; }
		public int? BillingServicePaymentInstructionFK { get; set; }
		public decimal? ProcessingFeePercent { get; set; }
		public decimal? ProcessingFeeMinAmount { get; set; }
		public decimal? ProcessingFeeFixedAmount { get; set; }
		public decimal? ProcessingFeeMaxAmount { get; set; }
		/// <summary>
		/// Not nullable, unlike the other amounts; a value of 0 is treated as unset and left out of
		/// ToStringUrlParameters.
		/// </summary>
		public decimal MinTransAmount { get; set; }
		public decimal? MaxTransAmount { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public int? CustomerBankAccountFK { get; set; }
		public bool IsAggregatorCharge { get; set; }

		/// <summary>
		/// Cache for the getter below; nothing here clears it, so changing
		/// BillingServicePaymentInstructionFK after the first read keeps returning the row loaded
		/// earlier.
		/// </summary>
		private BillingServicePaymentInstruction _BillingServicePaymentInstructionBillingServicePaymentInstructionFK;
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

		public string _ModelName { get { return "ProcessingFeeBillingService"; } }
		public string _TableName { get { return "tbProcessingFeeBillingService"; } }
		public string _SelectSQL { get { return "SELECT * FROM [dbo].tbProcessingFeeBillingService WITH (NOLOCK)"; } }

		public override string ToString()
		{
			// Trace with EntryID = 5, all nullable fields null, MinTransAmount 0, SysRef null and
			// both flags false: the result is
			// "&EntryID!5&IsDeleted!False&SysRowVersion!0&SysRef!&IsAggregatorCharge!False",
			// because "@@" becomes "&" first and the lone "@" marks left over are then dropped.
			return ToStringUrlParameters().Replace("@@", "&").Replace("@!", "=").Replace("@", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Same first step as ToString, but leftover "@" marks become a space and a double
			// quote instead of being removed.
			return ToStringUrlParameters(withParents)
				.Replace("@@", "&")
				.Replace("@!", "=")
				.Replace("&qt;", " \"")
				.Replace("&lt;", "\"")
				.Replace("@", " \"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return 
"@"
+"@" + "EntryID!" + (EntryID >= 1 ? "" + EntryID + "@" : "")
+((BillingServicePaymentInstructionFK == null) ? "" : (withParents ? "@@BillingServicePaymentInstructionBillingServicePaymentInstructionFK!" + BillingServicePaymentInstructionBillingServicePaymentInstructionFK.ToStringUrlParameters(withParents) + "@@" : "@@BillingServicePaymentInstructionFK!" + BillingServicePaymentInstructionFK +"@"))
+((ProcessingFeePercent == null) ? "" :"@@ProcessingFeePercent!" + ProcessingFeePercent +"@")
+((ProcessingFeeMinAmount == null) ? "" :"@@ProcessingFeeMinAmount!" + ProcessingFeeMinAmount +"@")
+((ProcessingFeeFixedAmount == null) ? "" :"@@ProcessingFeeFixedAmount!" + ProcessingFeeFixedAmount +"@")
+((ProcessingFeeMaxAmount == null) ? "" :"@@ProcessingFeeMaxAmount!" + ProcessingFeeMaxAmount +"@")
+((MinTransAmount == 0) ? "" :"@@MinTransAmount!" + MinTransAmount +"@")
+((MaxTransAmount == null) ? "" :"@@MaxTransAmount!" + MaxTransAmount +"@")
+((CreatedBy == null) ? "" :"@@CreatedBy!" + CreatedBy +"@")
+((CreatedOn == null) ? "" :"@@CreatedOn!" + CreatedOn +"@")
+((UpdatedBy == null) ? "" :"@@UpdatedBy!" + UpdatedBy +"@")
+((UpdatedOn == null) ? "" :"@@UpdatedOn!" + UpdatedOn +"@")
+"@@IsDeleted!" + IsDeleted
+"@@SysRowVersion!" + SysRowVersion + "@"
+(string.IsNullOrEmpty(SysRef) ? "@@SysRef!" : "@@SysRef!" + SysRef +"@")
+((CustomerBankAccountFK == null) ? "" : (withParents ? "@@CustomerBankAccountCustomerBankAccountFK!" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "@@" : "@@CustomerBankAccountFK!" + CustomerBankAccountFK +"@"))
+"@@IsAggregatorCharge!" + IsAggregatorCharge
			+ "@";
		}

		public string ToStringUrl()
		{
			// Removes every "@" and "&", so adjacent fields run together and only "!" separates a
			// name from its value, e.g. "EntryID!5IsDeleted!False...".
			return ToStringUrlParameters().Replace("@", "").Replace("&", "").Replace("@", "");
		}

		[ForeignKey("BillingServicePaymentInstructionFK")]
		[InverseProperty("ProcessingFeeBillingServiceBillingServicePaymentInstructionFKs")]
		public virtual BillingServicePaymentInstruction BillingServicePaymentInstructionBillingServicePaymentInstructionFK
		{
			get
			{
			    // Returns null without a query when the key is null. The ?? skips the query only
			    // when a row is cached, so if no row matched, each read queries again.
			    return BillingServicePaymentInstructionFK.HasValue 
			     ?
			     _BillingServicePaymentInstructionBillingServicePaymentInstructionFK ?? (_BillingServicePaymentInstructionBillingServicePaymentInstructionFK = DTO.BillingServicePaymentInstruction_X("SELECT * FROM tbBillingServicePaymentInstruction WHERE EntryID = " + BillingServicePaymentInstructionFK).FirstOrDefault())
			     : null;
			}
		}

		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("ProcessingFeeBillingServiceCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
			    // Same load-once rule as above, cached in
			    // _CustomerBankAccountCustomerBankAccountFK.
			    return CustomerBankAccountFK.HasValue 
			     ?
			     _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK).FirstOrDefault())
			     : null;
			}
		}

        #region CallByDB

        // Call Data from server default with Store Procedure
        static string _sysDataSP = "spSysData";
        /// <summary>
        /// The getter is private, so only this class reads the name, while any code can set it for
        /// all later calls.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Gives "[sel][spSysData]#user#session#search#page#size", each session value read with
            // "NULL" as its default argument. Invariant culture keeps the numbers free of group
            // separators, e.g. a page size of 1000 stays "1000".
            return "[sel][" + ProcessingFeeBillingService.SysDataSP + "]#"
            + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "#"
            + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "#"
            + Utils.valNull(search) + "#"
            + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "#"
            + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Page is fixed at 1 and size at 100, and "{fr" plus the id is appended; RowLast,
            // RowPrevious and RowNext differ only in those two letters, e.g. RowNext(42) ends
            // "#1#100#{ne42".
            return "[sel][" + ProcessingFeeBillingService.SysDataSP + "]#"
            + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "#"
            + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "#"
            + Utils.valNull(search) + "#"
            + "1#100#"
            + "{fr" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "[sel][" + ProcessingFeeBillingService.SysDataSP + "]#"
            + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "#"
            + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "#"
            + Utils.valNull(search) + "#"
            + "1#100#"
            + "{la" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "[sel][" + ProcessingFeeBillingService.SysDataSP + "]#"
            + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "#"
            + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "#"
            + Utils.valNull(search) + "#"
            + "1#100#"
            + "{pr" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "[sel][" + ProcessingFeeBillingService.SysDataSP + "]#"
            + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "#"
            + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "#"
            + Utils.valNull(search) + "#"
            + "1#100#"
            + "{ne" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

    }
}
