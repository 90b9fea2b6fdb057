#pragma warning disable CS1591
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PlotEncumberanceDetails_Search
	{
		public string SysDataSP { private get; set; } = MyCode.Consts.SysDataSP;
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? PlotEncumberanceFK_1 { get; set; }
		public int? PlotEncumberanceFK_2 { get; set; }
		public int? ChargedByFK_1 { get; set; }
		public int? ChargedByFK_2 { get; set; }
		public decimal? OwnershipInterestPercent_1 { get; set; }
		public decimal? OwnershipInterestPercent_2 { get; set; }

		public string Search()
		{
			return "exec " + SysDataSP + " @GetData=0, @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
+ (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
+ (PlotEncumberanceFK_1 == null ? "" : ", @PlotEncumberanceFK_1=" + Utils.valNull(PlotEncumberanceFK_1.ToString(), true))
+ (PlotEncumberanceFK_2 == null ? "" : ", @PlotEncumberanceFK_2=" + Utils.valNull(PlotEncumberanceFK_2.ToString(), true))
+ (ChargedByFK_1 == null ? "" : ", @ChargedByFK_1=" + Utils.valNull(ChargedByFK_1.ToString(), true))
+ (ChargedByFK_2 == null ? "" : ", @ChargedByFK_2=" + Utils.valNull(ChargedByFK_2.ToString(), true))
+ (OwnershipInterestPercent_1 == null ? "" : ", @OwnershipInterestPercent_1=" + Utils.valNull(OwnershipInterestPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (OwnershipInterestPercent_2 == null ? "" : ", @OwnershipInterestPercent_2=" + Utils.valNull(OwnershipInterestPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}

	}
}

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in PlotOwnershipChange.cs
	[Table("tbPlotOwnershipChange", Schema = "dbo")]
	#endif
	public partial class PlotOwnershipChange
	{
		#region Model Initialization and Sys Attributes
		#if REPEAT // built in PlotOwnershipChange.cs
		public string _ModelName { get { return "PlotOwnershipChange"; } }
		public string _TableName { get { return "tbPlotOwnershipChange"; } }
		public string _SelectSQL { get { return "spSys_01Sys_DataForClients 0,1,1,'tbPlotOwnershipChange','',''"; } }
		public static string SysDataSP { private get; set; } = ErpWeb.Services.DAL.DAL.Name_SP_Get;
		#endif

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "%3F").Replace("&", "%26").Replace("=", "");
		}

		#if REPEAT // built in PlotOwnershipChange.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "%3F").Replace("&", "%26")
				.Replace("{", @"\u007B").Replace("}", @"\u007D").Replace("\r", "");
		}
		#endif

		#if REPEAT // built in PlotOwnershipChange.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
		+ (EntryID >= 1 ? "=Entry-ID&" + "/" + EntryID + "&" : "~")
		+ (PlotFK < 1 ? "" : (withParents ? "PlotFK=" + PlotPlotFK.ToStringUrlParameters(withParents) + "~&" : "PlotFK=" + PlotFK + "&"))
		+ "=Date-Submitted&" + "/" + DateSubmitted + "&"
		+ (!DateCompleted.HasValue ? "~" : "=Date-Completed&" + "/" + DateCompleted + "&")
		+ (string.IsNullOrEmpty(Notes) ? "~" : "=Notes&" + "/" + Notes + "&")
		+ (!BillDetailsFK.HasValue ? "" : (withParents ? "BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "~&" : "BillDetailsFK=" + BillDetailsFK + "&"))
		+ (Applicant < 1 ? "" : (withParents ? "Applicant=" + CustomerApplicant.ToStringUrlParameters(withParents) + "~&" : "Applicant=" + Applicant + "&"))
		+ (!OwnershipChangeTypeFK.HasValue ? "" : (withParents ? "OwnershipChangeTypeFK=" + OwnershipChangeTypeOwnershipChangeTypeFK.ToStringUrlParameters(withParents) + "~&" : "OwnershipChangeTypeFK=" + OwnershipChangeTypeFK + "&"))
		+ "=Agreement-Commencement&" + "/" + TenorStartDate + "&"
		+ (!TenorEndDate.HasValue ? "~" : "=Agreement-Expiry&" + "/" + TenorEndDate + "&")
		+ (ConsiderationAmount == 0M ? "" : "=Consideration&" + "/" + ConsiderationAmount + "&")
		+ (PropertyUsageFK < 1 ? "" : (withParents ? "PropertyUsageFK=" + PropertyUsagePropertyUsageFK.ToStringUrlParameters(withParents) + "~&" : "PropertyUsageFK=" + PropertyUsageFK + "&"))
		+ (!CreatedBy.HasValue ? "~" : "=Created-By&" + "/" + CreatedBy + "&")
		+ (!CreatedOn.HasValue ? "~" : "=Created-On&" + "/" + CreatedOn + "&")
		+ (!UpdatedBy.HasValue ? "~" : "=Updated-By&" + "/" + UpdatedBy + "&")
		+ (!UpdatedOn.HasValue ? "~" : "=Updated-On&" + "/" + UpdatedOn + "&")
		+ "=Is-Deleted&" + "/" + IsDeleted + "&"
		+ "=Sys-Row-Version&" + "/" + SysRowVersion + "&"
		+ (string.IsNullOrEmpty(SysRef) ? "~" : "=Ref&" + "/" + SysRef + "&")
		+ (!RentalRateFK.HasValue ? "" : (withParents ? "RentalRateFK=" + RentalRateRentalRateFK.ToStringUrlParameters(withParents) + "~&" : "RentalRateFK=" + RentalRateFK + "&"))
		+ (!CurrencyFK.HasValue ? "" : (withParents ? "CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "~&" : "CurrencyFK=" + CurrencyFK + "&"))
		+ "~";
		}
		#endif
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("~", "").Replace("&", "");
		}
		#endregion

		#region Model Properties
		private Plot _plotPlotFK;
		private BillDetails _billDetailsBillDetailsFK;
		private Customer _customerApplicant;
		private OwnershipChangeType _ownershipChangeTypeOwnershipChangeTypeFK;
		private PropertyUsage _propertyUsagePropertyUsageFK;
		private RentalRate _rentalRateRentalRateFK;
		private Currency _currencyCurrencyFK;

		#if REPEAT // built in PlotOwnershipChange.cs
		public int EntryID { get; set; }
		public int PlotFK { get; set; }
		[ForeignKey("PlotFK")][InverseProperty("PlotOwnershipChangePlotFKs")]
		public virtual Plot PlotPlotFK { get { return PlotFK >= 1 ? (_plotPlotFK ?? (_plotPlotFK = DAL.DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID = " + PlotFK).FirstOrDefault())) : null; } }
		public DateTime DateSubmitted { get; set; }
		public DateTime? DateCompleted { get; set; }
		public String Notes { get; set; }
		public int? BillDetailsFK { get; set; }
		[ForeignKey("BillDetailsFK")][InverseProperty("PlotOwnershipChangeBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK { get { return BillDetailsFK.HasValue ? (_billDetailsBillDetailsFK ?? (_billDetailsBillDetailsFK = DAL.DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault())) : null; } }
		public int Applicant { get; set; }
		[ForeignKey("Applicant")][InverseProperty("PlotOwnershipChangeApplicants")]
		public virtual Customer CustomerApplicant { get { return Applicant >= 1 ? (_customerApplicant ?? (_customerApplicant = DAL.DTO.Customer_X("SELECT * FROM tbCustomer WHERE CustomerID=" + Applicant).FirstOrDefault())) : null; } }
		public int? OwnershipChangeTypeFK { get; set; }
		[ForeignKey("OwnershipChangeTypeFK")][InverseProperty("PlotOwnershipChangeOwnershipChangeTypeFKs")]
		public virtual OwnershipChangeType OwnershipChangeTypeOwnershipChangeTypeFK { get { return OwnershipChangeTypeFK.HasValue ? (_ownershipChangeTypeOwnershipChangeTypeFK ?? (_ownershipChangeTypeOwnershipChangeTypeFK = DAL.DTO.OwnershipChangeType_X("SELECT * FROM tbOwnershipChangeType WHERE EntryID = " + OwnershipChangeTypeFK).FirstOrDefault())) : null; } }
		public DateTime TenorStartDate { get; set; }
		public DateTime? TenorEndDate { get; set; }
		public decimal ConsiderationAmount { get; set; }
		public int PropertyUsageFK { get; set; }
		[ForeignKey("PropertyUsageFK")][InverseProperty("PlotOwnershipChangePropertyUsageFKs")]
		public virtual PropertyUsage PropertyUsagePropertyUsageFK { get { return PropertyUsageFK >= 1 ? (_propertyUsagePropertyUsageFK ?? (_propertyUsagePropertyUsageFK = DAL.DTO.PropertyUsage_X("SELECT * FROM tbPropertyUsage WHERE EntryID = " + PropertyUsageFK).FirstOrDefault())) : null; } }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public int? RentalRateFK { get; set; }
		[ForeignKey("RentalRateFK")][InverseProperty("PlotOwnershipChangeRentalRateFKs")]
		public virtual RentalRate RentalRateRentalRateFK { get { return RentalRateFK.HasValue ? (_rentalRateRentalRateFK ?? (_rentalRateRentalRateFK = DAL.DTO.RentalRate_X("SELECT * FROM tbRentalRate WHERE EntryID = " + RentalRateFK).FirstOrDefault())) : null; } }
		public int? CurrencyFK { get; set; }
		[ForeignKey("CurrencyFK")][InverseProperty("PlotOwnershipChangeCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK.HasValue ? (_currencyCurrencyFK ?? (_currencyCurrencyFK = DAL.DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault())) : null; } }
		#endif
		#endregion

		#region Custom Methods
		#if REPEAT // built in PlotOwnershipChange.cs
		public async virtual System.Threading.Tasks.Task<ICollection<PlotBuilding>> PlotBuildingPlotOwnershipChangeFKs(string sqlFilter = "")
	{
		return await DAL.DTO.PlotBuilding_Xasync("PlotOwnershipChangeFK=" + EntryID + sqlFilter);
	}
		public async virtual System.Threading.Tasks.Task<ICollection<PlotOwnershipByRelatives>> PlotOwnershipByRelativesPlotOwnershipChangeFKs(string sqlFilter = "")
	{
		return await DAL.DTO.PlotOwnershipByRelatives_Xasync("PlotOwnershipChangeFK=" + EntryID + sqlFilter);
	}
		public async virtual System.Threading.Tasks.Task<ICollection<PlotOwnerShipChangeAttachment>> PlotOwnerShipChangeAttachmentPlotOwnerShipChangeFKs(string sqlFilter = "")
	{
		return await DAL.DTO.PlotOwnerShipChangeAttachment_Xasync("PlotOwnerShipChangeFK=" + EntryID + sqlFilter);
	}
		public async virtual System.Threading.Tasks.Task<ICollection<PlotOwnershipChangeFrom>> PlotOwnershipChangeFromPlotOwnershipChangeFKs(string sqlFilter = "")
	{
		return await DAL.DTO.PlotOwnershipChangeFrom_Xasync("PlotOwnershipChangeFK=" + EntryID + sqlFilter);
	}
		public async virtual System.Threading.Tasks.Task<ICollection<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessingPlotOwnerShipChangeFKs(string sqlFilter = "")
	{
		return await DAL.DTO.PlotOwnerShipChangeProcessing_Xasync("PlotOwnershipChangeFKTo=" + EntryID + sqlFilter);
	}
		public async virtual System.Threading.Tasks.Task<ICollection<PlotOwnerShipChangeProcessingException>> PlotOwnerShipChangeProcessingExceptionPlotOwnerShipChangeFKs(string sqlFilter = "")
	{
		return await DAL.DTO.PlotOwnerShipChangeProcessingException_Xasync("PlotOwnershipChangeFKTo=" + EntryID + sqlFilter);
	}
		public async virtual System.Threading.Tasks.Task<ICollection<PlotOwnershipChangeTo>> PlotOwnershipChangeToPlotOwnershipChangeFKs(string sqlFilter = "")
	{
		return await DAL.DTO.PlotOwnershipChangeTo_Xasync("PlotOwnershipChangeFK=" + EntryID + sqlFilter);
	}
		#endif
		#endregion

		#region Model Search Methods
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @GetData=0, @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			" , @Criteria=" + Utils.valNull(search) + " , @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + " , @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @GetData=0, @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			" , @Criteria=" + Utils.valNull(search) + " , @PageNo=1 , @PageSizeNoFilter=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @GetData=0, @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			" , @Criteria=" + Utils.valNull(search) + " , @PageNo=2 , @PageSizeNoFilter=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @GetData=0, @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			" , @Criteria=" + Utils.valNull(search) + " , @PageNo=3 , @PageSizeNoFilter=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @GetData=0, @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			" , @Criteria=" + Utils.valNull(search) + " , @PageNo=4 , @PageSizeNoFilter=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
	}
}
