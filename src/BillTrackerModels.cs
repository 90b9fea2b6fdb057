using System.Globalization;
using System;
using System.Data.Common;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	#region Models-----------------

	/// <summary>
	/// This is the model "BillTracker". Here we define the structure of the table 
	/// using attributes. The related account and period are loaded on first use, 
	/// the related payments and attachments on request.
	/// </summary>
	[Table("tbBillTracker", Schema = "dbo")]
	public partial class BillTracker
	{

		private static string SysDataSP_ = "sysDataSP_BillTracker_Search";

		public BillTracker() { }

		public string _ModelName { get { return "BillTracker"; } }
		public string _TableName { get { return "tbBillTracker"; } }
		public string _SelectSQL { get { return "EXEC sysDataSP_BillTracker_All '7899A6EB-F5F6-45CD-9F54-E494B8BA242C', '30A3D0E6-6A6E-4166-8BBE-9C8E51E767A9'"; } }

		#region ToString
		/// <summary>
		/// Return this object as a delimited string.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(@"'{", @"").Replace(@"}'", @"{").Replace(@"~,", @"");
		}

		/// <summary>
		/// Return this object as a JSON string. By default the related
		/// objects are included.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@"'{", @"").Replace(@"}'", @"{").Replace(@"="" """, @"null").Replace(@"=""", @"""").Replace(@""": ", @""":");
		}

		/// <summary>
		/// This is the detailed output serialization model stream with tilde and comma delimiters.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
				(EntryID < 1 ? "" : "~EntryID~=" + this.EntryID.ToString() + "~,") + //int - entity reference
				(BillAccountFK < 1 ? "" : withParents ? "~BillAccountBillAccountFK~=" + this.BillAccountBillAccountFK.ToStringUrlParameters(withParents) + "~," : "~BillAccountFK~=" + this.BillAccountFK.ToString() + "~,") + //int - fk
				(BillPeriodFK < 1 ? "" : withParents ? "~BillPeriodBillPeriodFK~=" + this.BillPeriodBillPeriodFK.ToStringUrlParameters(withParents) + "~," : "~BillPeriodFK~=" + this.BillPeriodFK.ToString() + "~,") + //int - fk
				(this.AmountDue == 0 ? @"~AmountDue~="""", " : "~AmountDue~=" + this.AmountDue.ToString() + "~,") + //decimal  number
				"~DateDue~=" + this.DateDue.ToString() + "~," + //DateTime
				(this.Balance == null ? @"~Balance~="""", " : "~Balance~=" + this.Balance.ToString() + "~,") + //decimal  number
				(this.CreatedBy == null ? @"~CreatedBy~="""", " : "~CreatedBy~=" + this.CreatedBy.ToString() + "~,") + //int - user?
				(this.CreatedOn == null ? @"~CreatedOn~="""", " : "~CreatedOn~=" + this.CreatedOn.ToString() + "~,") + //DateTime - date?
				(this.UpdatedBy == null ? @"~UpdatedBy~="""", " : "~UpdatedBy~=" + this.UpdatedBy.ToString() + "~,") + //int - user?
				(this.UpdatedOn == null ? @"~UpdatedOn~="""", " : "~UpdatedOn~=" + this.UpdatedOn.ToString() + "~,") + //DateTime - date?
				"~IsDeleted~=" + this.IsDeleted.ToString() + "~," + //bool
				"~IsSystemRecord~=" + this.SysRowVersion.ToString() + "~," + //System.Int64 - optimistic concurrency control value
				(String.IsNullOrEmpty(this.SysRef) ? "~SysRef~=\"\"} " : "~SysRef~=" + this.SysRef + "~,") + //varchar - technical acronym
				"}";
		}

		/// <summary>
		/// This is the detailed output serialization model stream without tilde or comma delimiters.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace(@"{", @"").Replace(@"}", @"").Replace(@"~,", @"");
		}

		#endregion

		#region Refers
		// -- First Level Table References -- //

		[ForeignKey("BillAccountFK")]
		[InverseProperty("BillTrackerBillAccountFKs")]
		public virtual BillAccount BillAccountBillAccountFK
		{
			get { return BillAccountFK < 1 ? null : (__BillAccount_BillAccountBillTrackerFKs ?? (__BillAccount_BillAccountBillTrackerFKs = DTO.BillAccount_X("SELECT * FROM tbBillAccount WHERE EntryID=" + BillAccountFK.ToString()).FirstOrDefault())); }
		}

		private BillAccount __BillAccount_BillAccountBillTrackerFKs;

		[ForeignKey("BillPeriodFK")]
		[InverseProperty("BillTrackerBillPeriodFKs")]
		public virtual BillPeriod BillPeriodBillPeriodFK
		{
			get { return BillPeriodFK < 1 ? null : (__BillPeriodBillPeriod_BillPeriodBillTrackerFKs ?? (__BillPeriodBillPeriod_BillPeriodBillTrackerFKs = DTO.BillPeriod_X("SELECT * FROM tbBillPeriod WHERE EntryID=" + BillPeriodFK.ToString()).FirstOrDefault())); }
		}

		private BillPeriod __BillPeriodBillPeriod_BillPeriodBillTrackerFKs;

		// -- Potential Many Table References -- //

		/// <summary>
		/// Return many of BillPayment objects related to this record by their own foreign key fields.
		/// </summary>
		/// <returns>BillPayment model objects</returns>
		public virtual async Task<ICollection<BillPayment>> BillPaymentBillTrackerFKs(String sqlFilter = "")
		{
			List<BillPayment> list = DTO.BillPayment_X("SELECT * FROM tbBillPayment WHERE " + Utils.SqlSafe(sqlFilter) + " BillTrackerFK = " + EntryID.ToString() + " ");

			return list;
		}

		/// <summary>
		/// Return many of BillTrackerAttachment objects related to this record by their own foreign key fields.
		/// </summary>
		/// <returns>BillTrackerAttachment model objects</returns>
		public virtual async Task<ICollection<BillTrackerAttachment>> BillTrackerAttachmentBillTrackerFKs(String sqlFilter = "")
		{
			List<BillTrackerAttachment> list = await DTO.BillTrackerAttachment("SELECT * FROM tbBillTrackerAttachment WHERE " + Utils.SqlSafe(sqlFilter) + " BillTrackerFK = " + EntryID.ToString() + " ");

			return list;
		}
		#endregion

		/// <summary>
		/// Paging function with optional search. This is the common version with an ascending order by clause.
		/// </summary>
		public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
				 Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @pageIndex = " +
				 pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " +
				 pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Paging function with optional search. First row function.
		/// </summary>
		public static string RowFirst(int id, String search = "")
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) +
				"', " + Utils.valNull(search) + ", @pageIndex = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Paging function with optional search. Last row function.
		/// </summary>
		public static string RowLast(int id, String search = "")
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
				 Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @pageLastRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Paging function with optional search. Previous row function.
		/// </summary>
		public static string RowPrevious(int id, String search = "")
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
				 Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @pagePreviousRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Paging function with optional search. Next row function.
		/// </summary>
		public static string RowNext(int id, String search = "")
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
				 Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @pageNextRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Stored procedure name
		/// </summary>
		public static string SysDataSP
		{
			private get { return SysDataSP_; }
			set { SysDataSP_ = value; }
		}
		public decimal AmountDue { get; set; }
		public decimal? Balance { get; set; }
		public int BillAccountFK { get; set; }
		public int BillPeriodFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime DateDue { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	#endregion

	#region Search Facility-----------------

	/// <summary>
	/// "BillTracker" table basic search fields. Builds the call of the search stored procedure 
	/// from the fields that have been set. Please note that as you add more fields to 
	/// filter your results, the overall search will become more restrictive 
	/// and might produce fewer results. The opposite is also true.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillTracker_Search
	{
		private string SysDataSP_ = "sysDataSP_BillTracker_Search";

		public BillTracker_Search() { }

		public string SysDataSP
		{
			private get { return SysDataSP_; }
			set { SysDataSP_ = value; }
		}

		#if REPEAT // built in BillTracker_Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ (EntryID_1 == null ? "" : ", @entryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) //range of values between two numbers [different]
				+ (EntryID_2 == null ? "" : ", @entryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
				+ (BillAccountFK_1 == null ? "" : ", @billAccountFK_1 = " + Utils.valNull(BillAccountFK_1.ToString(), true)) //range of values between two numbers [different]
				+ (BillAccountFK_2 == null ? "" : ", @billAccountFK_2 = " + Utils.valNull(BillAccountFK_2.ToString(), true))
				+ (BillPeriodFK_1 == null ? "" : ", @billPeriodFK_1 = " + Utils.valNull(BillPeriodFK_1.ToString(), true)) //range of values between two numbers [different]
				+ (BillPeriodFK_2 == null ? "" : ", @billPeriodFK_2 = " + Utils.valNull(BillPeriodFK_2.ToString(), true))
				+ (AmountDue_1 == null ? "" : ", @amountDue_1 = " + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) //range of values between two numbers [different]
				+ (AmountDue_2 == null ? "" : ", @amountDue_2 = " + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (DateDue_1 == null ? "" : ", @dateDue_1 = " + Utils.valNull(Utils.ToDateString(DateDue_1)))
				+ (DateDue_2 == null ? "" : ", @dateDue_2 = " + Utils.valNull(Utils.ToDateString(DateDue_2)))
				+ (Balance_1 == null ? "" : ", @balance_1 = " + Utils.valNull(Balance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) //range of values between two numbers [different]
				+ (Balance_2 == null ? "" : ", @balance_2 = " + Utils.valNull(Balance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}
		#endif
	}

	#endregion
}
