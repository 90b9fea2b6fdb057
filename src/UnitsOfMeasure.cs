using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Class that represents the table
	/// </summary>
	[Table("tbUnitsOfMeasure", Schema="dbo")]
	public partial class UnitsOfMeasure
	{
		public UnitsOfMeasure()
		{
		}

		private int _EntryID;
		private int? _ParentFK;
		private string _UnitsOfMeasureName;
		private int? _EquivParentQuantity;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private string _SysRef;

		static string mSysDataSP = "spCrudUnitsOfMeasure";
		public static string SysDataSP
		{
			private get { return mSysDataSP; }
			set { mSysDataSP = value; }
		}

		[Display(Name = "Id"), Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value; }
		}

		[ForeignKey(@"UnitsOfMeasureParentFK"), Display(Name = "Parent"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK
		{
			get { return _ParentFK; }
			set { _ParentFK = value; }
		}

		[Display(Name = "Units Of Measure Name"), Required, MaxLength(150)]
		public string UnitsOfMeasureName
		{
			get { return _UnitsOfMeasureName; }
			set { _UnitsOfMeasureName = value; }
		}

		[Display(Name = "Equiv Parent Quantity"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EquivParentQuantity
		{
			get { return _EquivParentQuantity; }
			set { _EquivParentQuantity = value; }
		}

		[Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set { _CreatedBy = value; }
		}

		[Display(Name = "Created On"), DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn
		{
			get { return _CreatedOn; }
			set { _CreatedOn = value; }
		}

		[Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get { return _UpdatedBy; }
			set { _UpdatedBy = value; }
		}

		[Display(Name = "Updated On"), DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn
		{
			get { return _UpdatedOn; }
			set { _UpdatedOn = value; }
		}

		[Display(Name = "Deleted?"), Required]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}

		[Display(Name = "Sys Row Version"), HiddenInput]
		public long SysRowVersion
		{
			get { return _SysRowVersion; }
			set { _SysRowVersion = value; }
		}

		[Display(Name = "Sys Ref"), MaxLength(150)]
		public string SysRef
		{
			get { return _SysRef; }
			set { _SysRef = value; }
		}

		public string _ModelName
		{
			get { return "UnitsOfMeasure"; }
		}

		public string _TableName
		{
			get { return "tbUnitsOfMeasure"; }
		}

		public string _SelectSQL
		{
			get { return "Select * from tbUnitsOfMeasure Where EntryID = "; }
		}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("=null", "=Null").Replace("?", "").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("=null", "=Null").Replace("?", "").Replace("'", @"''").Replace(@"\", @"\\").Replace(@"""", @"\""");
		}

		#if REPEAT // built in UnitsOfMeasureModel.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" + (EntryID < 1 ? "EntryID=null&" : "EntryID=" + EntryID.ToString() + "&") + (ParentFK == null ? "" : (withParents == false ? "ParentFK=" + ParentFK.ToString() + "&" : @"UnitsOfMeasureParentFK=" + UnitsOfMeasureParentFK.ToStringUrlParameters(withParents) + @"&")) + (string.IsNullOrEmpty(UnitsOfMeasureName) ? @"UnitsOfMeasureName=""""&" : @"UnitsOfMeasureName=" + UnitsOfMeasureName + "&") + (EquivParentQuantity == null ? @"EquivParentQuantity=null&" : @"EquivParentQuantity=" + EquivParentQuantity.ToString() + "&") + (CreatedBy == null ? @"CreatedBy=null&" : @"CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? @"CreatedOn=null&" : @"CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy == null ? @"UpdatedBy=null&" : @"UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? @"UpdatedOn=null&" : @"UpdatedOn=" + UpdatedOn.ToString() + "&") + @"IsDeleted=" + IsDeleted.ToString() + @"&" + @"SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? @"SysRef=""""&" : @"SysRef=" + SysRef + "&") + "";
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		public virtual async Task<ICollection<BankDeposit>> BankDepositUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.BankDeposit("Select * from tbBankDeposit where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<BankPayment>> BankPaymentUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.BankPayment("Select * from tbBankPayment where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<BankTransaction>> BankTransactionUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.BankTransaction("Select * from tbBankTransaction where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<BilledCacItem>> BilledCacItemUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.BilledCacItem("Select * from tbBilledCacItem where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.BilledCustomerItem("Select * from tbBilledCustomerItem where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.BilledMeterItem("Select * from tbBilledMeterItem where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.BilledPropertyItem("Select * from tbBilledPropertyItem where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<BilledStockItem>> BilledStockItemUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.BilledStockItem("Select * from tbBilledStockItem where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.BilledVehicleItem("Select * from tbBilledVehicleItem where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.CreditNotesTransaction("Select * from tbCreditNotesTransaction where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<GLTrans>> GLTransUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.GLTrans("Select * from tbGLTrans where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<GoodsReceivedNotes>> GoodsReceivedNotesUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.GoodsReceivedNotes("Select * from tbGoodsReceivedNotes where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.InvoiceDetails("Select * from tbInvoiceDetails where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<InvoiceItem>> InvoiceItemUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.InvoiceItem("Select * from tbInvoiceItem where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<InvoiceRequestDetails>> InvoiceRequestDetailsUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.InvoiceRequestDetails("Select * from tbInvoiceRequestDetails where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetailsUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.InvoiceRequestQuotesDetails("Select * from tbInvoiceRequestQuotesDetails where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<JobFuelSupply>> JobFuelSupplyUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.JobFuelSupply("Select * from tbJobFuelSupply where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<JobSupplies>> JobSuppliesUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.JobSupplies("Select * from tbJobSupplies where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<JobVehicleFuel>> JobVehicleFuelUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.JobVehicleFuel("Select * from tbJobVehicleFuel where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<MeetingResource>> MeetingResourceUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.MeetingResource("Select * from tbMeetingResource where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<PatientTreatment>> PatientTreatmentUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.PatientTreatment("Select * from tbPatientTreatment where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<PriceCatalog>> PriceCatalogUnitsOfMeasureFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.PriceCatalog("Select * from tbPriceCatalog where UnitsOfMeasureFK = " + this.EntryID + sqlFilter + "");
		}

		public virtual async Task<ICollection<UnitsOfMeasure>> UnitsOfMeasureParentFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " And " + sqlFilter;
			return await DTO.UnitsOfMeasure("Select * from tbUnitsOfMeasure where ParentFK = " + this.EntryID + sqlFilter + "");
		}

		#if REPEAT // built in UnitsOfMeasureModel.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " @Action='ALL', @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in UnitsOfMeasureModel.cs
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Action='RowFirst', @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in UnitsOfMeasureModel.cs
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Action='RowLast', @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in UnitsOfMeasureModel.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Action='RowPrevious', @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in UnitsOfMeasureModel.cs
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Action='RowNext', @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		UnitsOfMeasure _UnitsOfMeasureParentFK;
		#if REPEAT // built in UnitsOfMeasureModel.cs
		[ForeignKey("ParentFK"), InverseProperty("UnitsOfMeasureParentFKs")]
		public virtual UnitsOfMeasure UnitsOfMeasureParentFK
		{ get { return ParentFK==null ? null : _UnitsOfMeasureParentFK ?? (_UnitsOfMeasureParentFK = DTO.UnitsOfMeasure_X("Select * from tbUnitsOfMeasure  Where EntryID = " + ParentFK.ToString()).FirstOrDefault());} }
		#endif

	}
}
