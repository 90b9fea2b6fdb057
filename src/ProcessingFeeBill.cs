using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region tbProcessingFeeBill


	[Table(@"tbProcessingFeeBill", Schema = "dbo")]
	public class ProcessingFeeBill // [tbProcessingFeeBill]
	{
		#region Properties


		public string _ModelName { get { return "ProcessingFeeBill"; } }
		public string _TableName { get { return "[tbProcessingFeeBill]"; } }
		public string _SelectSQL
		{
			get	{ return "select * from [tbProcessingFeeBill]"; }
		}


		public int EntryID { get; set; } // [EntryID]
		public int? BillPaymentInstructionFK { get; set; } // [BillPaymentInstructionFK]
		public decimal? ProcessingFeePercent { get; set; } // [ProcessingFeePercent]
		public decimal? ProcessingFeeMinAmount { get; set; } // [ProcessingFeeMinAmount]
		public decimal? ProcessingFeeFixedAmount { get; set; } // [ProcessingFeeFixedAmount]
		public decimal? ProcessingFeeMaxAmount { get; set; } // [ProcessingFeeMaxAmount]
		public decimal MinTransAmount { get; set; } // [MinTransAmount]
		public decimal? MaxTransAmount { get; set; } // [MaxTransAmount]
		public int? CreatedBy { get; set; } // [CreatedBy]
		public DateTime? CreatedOn { get; set; } // [CreatedOn]
		public int? UpdatedBy { get; set; } // [UpdatedBy]
		public DateTime? UpdatedOn { get; set; } // [UpdatedOn]
		public bool IsDeleted { get; set; } // [IsDeleted]
		public long SysRowVersion { get; set; } // [SysRowVersion]
		public string SysRef { get; set; } // [SysRef]
		public int? CustomerBankAccountFK { get; set; } // [CustomerBankAccountFK]
		public bool IsAggregatorCharge { get; set; } // [IsAggregatorCharge]


		#endregion

		#region Constructors


		public ProcessingFeeBill() { }


		#endregion

		#region ToString methods


		public override string ToString()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}


		// ToStringJson().
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("{", "")
				.Replace("}", "")
				.Replace("&", "\",\'")
				.Replace("=", "\':\'")
				.Replace("r\':\'n", ",\'");
		}


		public string ToStringUrlParameters(bool withParents = false)
		{
			string s = "";
			s += "{";
			s += "&EntryID=" + (EntryID < 1 ? @"" : EntryID.ToString() + "");
#pragma warning disable 168
			s += (!BillPaymentInstructionFK.HasValue ? "" : withParents ? "&BillPaymentInstructionFKParentKeys=" + BillPaymentInstructionBillPaymentInstructionFK.ToStringUrlParameters(withParents) + "&" : "&BillPaymentInstructionFK=" + BillPaymentInstructionFK.ToString() + "");
			s += "&ProcessingFeePercent=" + (!ProcessingFeePercent.HasValue ? @"null" : @"" + ProcessingFeePercent.ToString() + "");
			s += "&ProcessingFeeMinAmount=" + (!ProcessingFeeMinAmount.HasValue ? @"null" : @"" + ProcessingFeeMinAmount.ToString() + "");
			s += "&ProcessingFeeFixedAmount=" + (!ProcessingFeeFixedAmount.HasValue ? @"null" : @"" + ProcessingFeeFixedAmount.ToString() + "");
			s += "&ProcessingFeeMaxAmount=" + (!ProcessingFeeMaxAmount.HasValue ? @"null" : @"" + ProcessingFeeMaxAmount.ToString() + "");
			s += "&MinTransAmount=" + (MinTransAmount == 0 ? @"" : @"" + MinTransAmount.ToString() + "");
			s += "&MaxTransAmount=" + (!MaxTransAmount.HasValue ? @"null" : @"" + MaxTransAmount.ToString() + "");
			s += "&CreatedBy=" + (!CreatedBy.HasValue ? @"null" : @"" + CreatedBy.ToString() + "");
			s += "&CreatedOn=" + (!CreatedOn.HasValue ? @"null" : @"" + CreatedOn.ToString() + "");
			s += "&UpdatedBy=" + (!UpdatedBy.HasValue ? @"null" : @"" + UpdatedBy.ToString() + "");
			s += "&UpdatedOn=" + (!UpdatedOn.HasValue ? @"null" : @"" + UpdatedOn.ToString() + "");
			s += "&IsDeleted=" + IsDeleted.ToString() + "";
			s += "&SysRowVersion=" + SysRowVersion.ToString() + "";
			s += "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? @"null" : @"" + SysRef + "");
			s += (!CustomerBankAccountFK.HasValue ? "" : withParents ? "&CustomerBankAccountFKParentKeys=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "&CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "");
			s += "&IsAggregatorCharge=" + IsAggregatorCharge.ToString() + "";
			s += "}";
#pragma warning restore 168
			return s;
		}


		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}


		#endregion

		#region Navigation - Super / Children / Siblings / Related


		BillPaymentInstruction billPaymentInstructionBillPaymentInstructionFK;
		// [tbProcessingFeeBill].[BillPaymentInstructionFK] (many - one) [tbBillPaymentInstruction].[EntryID]
		[ForeignKey("BillPaymentInstructionFK")] // [BillPaymentInstructionFK]
		[InverseProperty("ProcessingFeeBillBillPaymentInstructionFKs")] // [ProcessingFeeBillBillPaymentInstructionFKs]
		public virtual BillPaymentInstruction BillPaymentInstructionBillPaymentInstructionFK
		{
			get
			{
				return BillPaymentInstructionFK == null ? null : billPaymentInstructionBillPaymentInstructionFK ?? (billPaymentInstructionBillPaymentInstructionFK = DTO.BillPaymentInstruction_X("SELECT * FROM tbBillPaymentInstruction WHERE EntryID=" + BillPaymentInstructionFK.ToString()).FirstOrDefault());
			}
		}
		CustomerBankAccount customerBankAccountCustomerBankAccountFK;
		// [tbProcessingFeeBill].[CustomerBankAccountFK] (many - one) [tbCustomerBankAccount].[EntryID]
		[ForeignKey("CustomerBankAccountFK")] // [CustomerBankAccountFK]
		[InverseProperty("ProcessingFeeBillCustomerBankAccountFKs")] // [ProcessingFeeBillCustomerBankAccountFKs]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				return CustomerBankAccountFK == null ? null : customerBankAccountCustomerBankAccountFK ?? (customerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK.ToString()).FirstOrDefault());
			}
		}


		#endregion

		#region SysDataAccessProvider


		static string _SysDataSP = "sp_ProcessingFeeBill";
		public static string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}


		#endregion

		#region SP - for others


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			string s = "";
			s = @"exec " + SysDataSP + @" 1,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"','" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"','search=" + Utils.valNull(search) + @"','',@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
			return s;
		}


		public static string RowFirst(int id, string search = "")
		{
			string s = "";
			s = @"exec " + SysDataSP + @" 1,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"','" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"','search=" + Utils.valNull(search) + @"','First',@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
			return s;
		}


		public static string RowLast(int id, string search = "")
		{
			string s = "";
			s = @"exec " + SysDataSP + @" 1,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"','" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"','search=" + Utils.valNull(search) + @"','Last',@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
			return s;
		}


		public static string RowPrevious(int id, string search = "")
		{
			string s = "";
			s = @"exec " + SysDataSP + @" 1,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"','" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"','search=" + Utils.valNull(search) + @"','Previous',@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
			return s;
		}


		public static string RowNext(int id, string search = "")
		{
			string s = "";
			s = @"exec " + SysDataSP + @" 1,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"','" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"','search=" + Utils.valNull(search) + @"','Next',@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
			return s;
		}


		#endregion
	}


	#endregion


	#region tbProcessingFeeBill_Search


	public partial class ProcessingFeeBill_Search // [tbProcessingFeeBill_Search]
	{
		string _SysDataSP = "sp_ProcessingFeeBill";
		#if REPEAT // built in ProcessingFeeBill_Search.cs
		public string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}
		#endif
		
		
		#if REPEAT // built in ProcessingFeeBill_Search.cs
		public int? EntryID_1 { get; set; } // [EntryID] (> >= < <= =)
		public int? EntryID_2 { get; set; } // [EntryID] (> >= < <= =)
		public int? BillPaymentInstructionFK_1 { get; set; } // [BillPaymentInstructionFK] (> >= < <= =)
		public int? BillPaymentInstructionFK_2 { get; set; } // [BillPaymentInstructionFK] (> >= < <= =)
		public decimal? ProcessingFeePercent_1 { get; set; } // [ProcessingFeePercent] (> >= < <= =)
		public decimal? ProcessingFeePercent_2 { get; set; } // [ProcessingFeePercent] (> >= < <= =)
		public decimal? ProcessingFeeMinAmount_1 { get; set; } // [ProcessingFeeMinAmount] (> >= < <= =)
		public decimal? ProcessingFeeMinAmount_2 { get; set; } // [ProcessingFeeMinAmount] (> >= < <= =)
		public decimal? ProcessingFeeFixedAmount_1 { get; set; } // [ProcessingFeeFixedAmount] (> >= < <= =)
		public decimal? ProcessingFeeFixedAmount_2 { get; set; } // [ProcessingFeeFixedAmount] (> >= < <= =)
		public decimal? ProcessingFeeMaxAmount_1 { get; set; } // [ProcessingFeeMaxAmount] (> >= < <= =)
		public decimal? ProcessingFeeMaxAmount_2 { get; set; } // [ProcessingFeeMaxAmount] (> >= < <= =)
		public decimal? MinTransAmount_1 { get; set; } // [MinTransAmount] (> >= < <= =)
		public decimal? MinTransAmount_2 { get; set; } // [MinTransAmount] (> >= < <= =)
		public decimal? MaxTransAmount_1 { get; set; } // [MaxTransAmount] (> >= < <= =)
		public decimal? MaxTransAmount_2 { get; set; } // [MaxTransAmount] (> >= < <= =)
		public int? CustomerBankAccountFK_1 { get; set; } // [CustomerBankAccountFK] (> >= < <= =)
		public int? CustomerBankAccountFK_2 { get; set; } // [CustomerBankAccountFK] (> >= < <= =)
		public bool? IsAggregatorCharge_1 { get; set; } // [IsAggregatorCharge] (> >= < <= =)
		public bool? IsAggregatorCharge_2 { get; set; } // [IsAggregatorCharge] (> >= < <= =)
		#endif


		public string Search()
		{
			String s = @"exec " + SysDataSP + @" 1,'" + Utils.GetSessionValue(Sessions.UserEntryID,  "0") + @"','" + Utils.GetSessionValue(Sessions.SessionID,  "0") + @"','" +
				(EntryID_1 == null                     ? "" : @"&search[EntryID_1]="                     + Utils.valNull(EntryID_1.ToString()  , true)) +
				(EntryID_2 == null                     ? "" : @"&search[EntryID_2]="                     + Utils.valNull(EntryID_2.ToString()  , true)) +
				(BillPaymentInstructionFK_1 == null    ? "" : @"&search[BillPaymentInstructionFK_1]="    + Utils.valNull(BillPaymentInstructionFK_1.ToString()  , true)) +
				(BillPaymentInstructionFK_2 == null    ? "" : @"&search[BillPaymentInstructionFK_2]="    + Utils.valNull(BillPaymentInstructionFK_2.ToString()  , true)) +
				(ProcessingFeePercent_1 == null        ? "" : @"&search[ProcessingFeePercent_1]="        + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? ""      , true)) +
				(ProcessingFeePercent_2 == null        ? "" : @"&search[ProcessingFeePercent_2]="        + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? ""      , true)) +
				(ProcessingFeeMinAmount_1 == null      ? "" : @"&search[ProcessingFeeMinAmount_1]="      + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? ""    , true)) +
				(ProcessingFeeMinAmount_2 == null      ? "" : @"&search[ProcessingFeeMinAmount_2]="      + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? ""    , true)) +
				(ProcessingFeeFixedAmount_1 == null    ? "" : @"&search[ProcessingFeeFixedAmount_1]="    + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? ""  , true)) +
				(ProcessingFeeFixedAmount_2 == null    ? "" : @"&search[ProcessingFeeFixedAmount_2]="    + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? ""  , true)) +
				(ProcessingFeeMaxAmount_1 == null      ? "" : @"&search[ProcessingFeeMaxAmount_1]="      + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? ""    , true)) +
				(ProcessingFeeMaxAmount_2 == null      ? "" : @"&search[ProcessingFeeMaxAmount_2]="      + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? ""    , true)) +
				(MinTransAmount_1 == null              ? "" : @"&search[MinTransAmount_1]="              + Utils.valNull(MinTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? ""            , true)) +
				(MinTransAmount_2 == null              ? "" : @"&search[MinTransAmount_2]="              + Utils.valNull(MinTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? ""            , true)) +
				(MaxTransAmount_1 == null              ? "" : @"&search[MaxTransAmount_1]="              + Utils.valNull(MaxTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? ""            , true)) +
				(MaxTransAmount_2 == null              ? "" : @"&search[MaxTransAmount_2]="              + Utils.valNull(MaxTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? ""            , true)) +
				(CustomerBankAccountFK_1 == null       ? "" : @"&search[CustomerBankAccountFK_1]="       + Utils.valNull(CustomerBankAccountFK_1.ToString()     , true)) +
				(CustomerBankAccountFK_2 == null       ? "" : @"&search[CustomerBankAccountFK_2]="       + Utils.valNull(CustomerBankAccountFK_2.ToString()     , true)) + 
				(IsAggregatorCharge_1 == null          ? "" : @"&search[IsAggregatorCharge_1]="          + Utils.valNull(IsAggregatorCharge_1.ToString()        , true)) + @"'";
			return s;
		}
	}
	#endregion
}
