using System.Linq;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in ContractAward.Mapped.cs
	[Table("tbContractAward", Schema = "dbo")]
	#endif
	public partial class ContractAward
	{
		public ContractAward()
		{
		}
		#region props
		
		#if REPEAT // built in ContractAward.Mapped.cs
		public int EntryID { get; set; }
		public int? ParentFK { get; set; }
		public string ContractName { get; set; }
		public DateTime AwardDate { get; set; }
		public int ContractAwardTypeFK { get; set; }
		public decimal TotalContractSum { get; set; }
		public decimal? VatAmount { get; set; }
		public decimal? WhtAmount { get; set; }
		public decimal? OtherTaxAmount { get; set; }
		public DateTime ExpectedStartDate { get; set; }
		public DateTime ExpectedEndDate { get; set; }
		public DateTime? ActualStartDate { get; set; }
		public DateTime? ActualEndDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public Boolean IsDeleted { get; set; }
		public Int64 SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public int AwardedBy { get; set; }
		#endif
		
		#endregion
		
		#region foreign key reference properties
		#if REPEAT // built in ContractAward.Mapped.cs
		private ContractAward _ContractAwardParentFK;
		private ContractAwardType _ContractAwardTypeContractAwardTypeFK;
		private Customer _CustomerAwardedBy;
		#endif
		
		#endregion
		
		#if REPEAT // built in ContractAward.Mapped.cs
		public string _ModelName { get { return "ContractAward"; } }
		public string _TableName { get { return "tbContractAward"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbContractAward ORDER BY EntryID"; } }
		#endif

		#if REPEAT // built in ContractAward.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("=", ":").Replace("&", "");
		}
		#endif

		#if REPEAT // built in ContractAward.Mapped.cs
		public string ToStringJson(Boolean withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("=", ":").Replace("&", ", ").Replace("EntryID", "id").Replace("Descr", "text");
		}
		#endif

		public string ToStringUrlParameters(Boolean withParents = false)
		{
			return "?" +
			(this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&") +
			(this.ParentFK == null ? "" : (withParents ? "ContractAwardParentFK=" + this.ContractAwardParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + this.ParentFK + "&")) +
			(string.IsNullOrEmpty(this.ContractName) ? "" : "ContractName=" + this.ContractName + "&") +
			"AwardDate=" + this.AwardDate + "&" +
			(this.ContractAwardTypeFK < 1 ? "" : (withParents ? "ContractAwardTypeContractAwardTypeFK=" + this.ContractAwardTypeContractAwardTypeFK.ToStringUrlParameters(withParents) + "&" : "ContractAwardTypeFK=" + this.ContractAwardTypeFK + "&")) +
			(this.TotalContractSum == 0 ? "" : "TotalContractSum=" + this.TotalContractSum + "&") +
			(this.VatAmount == null ? "" : "VatAmount=" + this.VatAmount + "&") +
			(this.WhtAmount == null ? "" : "WhtAmount=" + this.WhtAmount + "&") +
			(this.OtherTaxAmount == null ? "" : "OtherTaxAmount=" + this.OtherTaxAmount + "&") +
			"ExpectedStartDate=" + this.ExpectedStartDate + "&" +
			"ExpectedEndDate=" + this.ExpectedEndDate + "&" +
			(this.ActualStartDate == null ? "" : "ActualStartDate=" + this.ActualStartDate + "&") +
			(this.ActualEndDate == null ? "" : "ActualEndDate=" + this.ActualEndDate + "&") +
			(this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy + "&") +
			(this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn + "&") +
			(this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy + "&") +
			(this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn + "&") +
			"IsDeleted=" + this.IsDeleted + "&" +
			"SysRowVersion=" + this.SysRowVersion + "&" +
			(string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
			(this.AwardedBy < 1 ? "" : (withParents ? "CustomerAwardedBy=" + this.CustomerAwardedBy.ToStringUrlParameters(withParents) + "&" : "AwardedBy=" + this.AwardedBy + "&")) +
			"";
		}

		#if REPEAT // built in ContractAward.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		#endif

		[InverseProperty("ContractAwardParentFKs")]
		[ForeignKey("ParentFK")]
		public virtual ContractAward ContractAwardParentFK
		{
			get
			{
				if (this.ParentFK == null)
				{
					return null;
				}
				else
				{
					if (_ContractAwardParentFK == null)
					{
						_ContractAwardParentFK = DTO.ContractAward_X("SELECT * FROM tbContractAward WHERE EntryID=" + this.ParentFK).FirstOrDefault();
					}
					return _ContractAwardParentFK;
				}
			}
		}

		[InverseProperty("ContractAwardContractAwardTypeFKs")]
		[ForeignKey("ContractAwardTypeFK")]
		public virtual ContractAwardType ContractAwardTypeContractAwardTypeFK
		{
			get
			{
				if (this.ContractAwardTypeFK < 1)
				{
					return null;
				}
				else
				{
					if (_ContractAwardTypeContractAwardTypeFK == null)
					{
						_ContractAwardTypeContractAwardTypeFK = DTO.ContractAwardType_X("SELECT * FROM tbContractAwardType WHERE EntryID=" + this.ContractAwardTypeFK).FirstOrDefault();
					}
					return _ContractAwardTypeContractAwardTypeFK;
				}
			}
		}

		[InverseProperty("ContractAwardAwardedBys")]
		[ForeignKey("AwardedBy")]
		public virtual Customer CustomerAwardedBy
		{
			get
			{
				if (this.AwardedBy < 1)
				{
					return null;
				}
				else
				{
					if (_CustomerAwardedBy == null)
					{
						_CustomerAwardedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.AwardedBy).FirstOrDefault();
					}
					return _CustomerAwardedBy;
				}
			}
		}

		#if REPEAT // built in ContractAward.Mapped.cs
		private static string _SysDataSP = "SysData";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		#if REPEAT // built in ContractAward.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in ContractAward.Mapped.cs
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @Search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in ContractAward.Mapped.cs
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @Search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ContractAward.Mapped.cs
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @Search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ContractAward.Mapped.cs
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @Search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		public virtual async Task<ICollection<ContractAward>> ContractAwardParentFKs(string sqlFilter = "")
		{
			if (this.EntryID == 0)
				return null;
			sqlFilter = sqlFilter == null ? "" : sqlFilter.Replace(";", "");

			string sql = "SELECT * " +
				"FROM dbo.tbContractAward " +
				"WHERE " +
				"(ParentFK = " + this.EntryID + ") " + (sqlFilter == "" ? "" : "AND (" + sqlFilter + ")");

			sql += ";";

			return await DTO.ContractAward(sql);
		}

		public virtual async Task<ICollection<ContractAwardee>> ContractAwardeeContractAwardFKs(string sqlFilter = "")
		{
			if (this.EntryID == 0)
				return null;
			sqlFilter = sqlFilter == null ? "" : sqlFilter.Replace(";", "");

			string sql = "SELECT * " +
				"FROM dbo.tbContractAwardee " +
				"WHERE " +
				"(ContractAwardFK = " + this.EntryID + ") " + (sqlFilter == "" ? "" : "AND (" + sqlFilter + ")");

			sql += ";";

			return await DTO.ContractAwardee(sql);
		}

		public virtual async Task<ICollection<Job>> JobContractAwardFKs(string sqlFilter = "")
		{
			if (this.EntryID == 0)
				return null;
			sqlFilter = sqlFilter == null ? "" : sqlFilter.Replace(";", "");

			string sql = "SELECT * " +
				"FROM dbo.tbJob " +
				"WHERE " +
				"(ContractAwardFK = " + this.EntryID + ") " + (sqlFilter == "" ? "" : "AND (" + sqlFilter + ")");

			sql += ";";

			return await DTO.Job(sql);
		}

	}

	public partial class ContractAward_Search
	{
		#if REPEAT // built in ContractAward_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ParentFK_1 { get; set; }
		public int? ParentFK_2 { get; set; }
		public string ContractName_1 { get; set; }
		public string ContractName_2 { get; set; }
		public DateTime? AwardDate_1 { get; set; }
		public DateTime? AwardDate_2 { get; set; }
		public int? ContractAwardTypeFK_1 { get; set; }
		public int? ContractAwardTypeFK_2 { get; set; }
		public decimal? TotalContractSum_1 { get; set; }
		public decimal? TotalContractSum_2 { get; set; }
		public decimal? VatAmount_1 { get; set; }
		public decimal? VatAmount_2 { get; set; }
		public decimal? WhtAmount_1 { get; set; }
		public decimal? WhtAmount_2 { get; set; }
		public decimal? OtherTaxAmount_1 { get; set; }
		public decimal? OtherTaxAmount_2 { get; set; }
		public DateTime? ExpectedStartDate_1 { get; set; }
		public DateTime? ExpectedStartDate_2 { get; set; }
		public DateTime? ExpectedEndDate_1 { get; set; }
		public DateTime? ExpectedEndDate_2 { get; set; }
		public DateTime? ActualStartDate_1 { get; set; }
		public DateTime? ActualStartDate_2 { get; set; }
		public DateTime? ActualEndDate_1 { get; set; }
		public DateTime? ActualEndDate_2 { get; set; }
		public int? AwardedBy_1 { get; set; }
		public int? AwardedBy_2 { get; set; }
		#endif

		private string _SysDataSP = "SysData";
		#if REPEAT // built in ContractAward_Search.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		public string Search()
		{
			return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : ",  @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "") +
				(EntryID_2 == null ? "" : ",  @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") +
				(ParentFK_1 == null ? "" : ",  @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true) + "") +
				(ParentFK_2 == null ? "" : ",  @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true) + "") +
				(ContractName_1 == null ? "" : ",  @ContractName_1=" + Utils.valNull(ContractName_1, false) + "") +
				(AwardDate_1 == null ? "" : ",  @AwardDate_1=" + Utils.valNull(Utils.ToDateString(AwardDate_1)) + "") +
				(AwardDate_2 == null ? "" : ",  @AwardDate_2=" + Utils.valNull(Utils.ToDateString(AwardDate_2)) + "") +
				(ContractAwardTypeFK_1 == null ? "" : ",  @ContractAwardTypeFK_1=" + Utils.valNull(ContractAwardTypeFK_1.ToString(), true) + "") +
				(ContractAwardTypeFK_2 == null ? "" : ",  @ContractAwardTypeFK_2=" + Utils.valNull(ContractAwardTypeFK_2.ToString(), true) + "") +
				(TotalContractSum_1 == null ? "" : ",  @TotalContractSum_1=" + Utils.valNull(TotalContractSum_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(TotalContractSum_2 == null ? "" : ",  @TotalContractSum_2=" + Utils.valNull(TotalContractSum_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(VatAmount_1 == null ? "" : ",  @VatAmount_1=" + Utils.valNull(VatAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(VatAmount_2 == null ? "" : ",  @VatAmount_2=" + Utils.valNull(VatAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(WhtAmount_1 == null ? "" : ",  @WhtAmount_1=" + Utils.valNull(WhtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(WhtAmount_2 == null ? "" : ",  @WhtAmount_2=" + Utils.valNull(WhtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(OtherTaxAmount_1 == null ? "" : ",  @OtherTaxAmount_1=" + Utils.valNull(OtherTaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(OtherTaxAmount_2 == null ? "" : ",  @OtherTaxAmount_2=" + Utils.valNull(OtherTaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(ExpectedStartDate_1 == null ? "" : ",  @ExpectedStartDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedStartDate_1)) + "") +
				(ExpectedStartDate_2 == null ? "" : ",  @ExpectedStartDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedStartDate_2)) + "") +
				(ExpectedEndDate_1 == null ? "" : ",  @ExpectedEndDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedEndDate_1)) + "") +
				(ExpectedEndDate_2 == null ? "" : ",  @ExpectedEndDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedEndDate_2)) + "") +
				(ActualStartDate_1 == null ? "" : ",  @ActualStartDate_1=" + Utils.valNull(Utils.ToDateString(ActualStartDate_1)) + "") +
				(ActualStartDate_2 == null ? "" : ",  @ActualStartDate_2=" + Utils.valNull(Utils.ToDateString(ActualStartDate_2)) + "") +
				(ActualEndDate_1 == null ? "" : ",  @ActualEndDate_1=" + Utils.valNull(Utils.ToDateString(ActualEndDate_1)) + "") +
				(ActualEndDate_2 == null ? "" : ",  @ActualEndDate_2=" + Utils.valNull(Utils.ToDateString(ActualEndDate_2)) + "") +
				(AwardedBy_1 == null ? "" : ",  @AwardedBy_1=" + Utils.valNull(AwardedBy_1.ToString(), true) + "") +
				(AwardedBy_2 == null ? "" : ",  @AwardedBy_2=" + Utils.valNull(AwardedBy_2.ToString(), true) + "");
		}
	}
}
