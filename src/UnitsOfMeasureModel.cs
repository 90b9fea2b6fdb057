using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

# pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in UnitsOfMeasure.cs
    [Table("tbUnitsOfMeasure", Schema = "dbo")]
    #endif
	public partial class UnitsOfMeasure {

		#region Columns One - to - One or Start of a One To Many 

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _id;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _parentfk;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _unitsofmeasurename;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _equivparentquantity;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _createdby;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _createdon;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _updatedby;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _updatedon;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _isdeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _sysrowversion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _sysref;
		#endregion Columns One - to - One  or Start of a One To Many 

		private UnitsOfMeasure _unitsofmeasureparentfk;
		private static string _SelectSP = "[MyPortal].[tbUnitsOfMeasure_Select]";


		#if REPEAT // built in UnitsOfMeasure.cs
		public string _ModelName => "UnitsOfMeasure";
		public string _TableName => "tbUnitsOfMeasure";
		public string _SelectSQL => $@"[MyPortal].[tbUnitsOfMeasure_Select]";
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public override string ToString() => ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("=", "");
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("=", ": ") + "}";		
		#endif
		public string ToStringUrlParameters(bool withParents = false) => $"?Id={(EntryID < 1 ? "0&" : EntryID.ToString() + "&")}" +
									(ParentFK.HasValue ? 
										(withParents ? 
											"Unitsofmeasureparent=" + UnitsOfMeasureParentFK.ToStringUrlParameters(withParents) + "&" :
											"ParentFK=" + ParentFK.ToString() + "&"
										):""
									)+
									$"UnitsOfMeasureName={(string.IsNullOrEmpty(UnitsOfMeasureName) ? "null" : ("'" + UnitsOfMeasureName + "'"))}" +
									$"&EquivParentQuantity={(!EquivParentQuantity.HasValue ? "null" : EquivParentQuantity.ToString())}" +
									$"&CreatedBy={(!CreatedBy.HasValue ? "null" : CreatedBy.ToString())}" +
									$"&CreatedOn={(!CreatedOn.HasValue ? "null" : "'" + CreatedOn.ToString() + "'")}" +
									$"&UpdatedBy={(!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString())}" +
									$"&UpdatedOn={(!UpdatedOn.HasValue ? "null" : "'" + UpdatedOn.ToString() + "'")}" +
									$"&IsDeleted=" + IsDeleted.ToString() +
									$"&SysRowVersion=" + SysRowVersion.ToString() +
									$"&SysRef={(string.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "'")}"
									;
		#if REPEAT // built in UnitsOfMeasure.cs
		public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");
		#endif

		#region Many - to - One


        [ForeignKey("ParentFK")]
        [InverseProperty("UnitsOfMeasureParentFKs")]
		public virtual UnitsOfMeasure UnitsOfMeasureParentFK { 
			get {
				return !ParentFK.HasValue ? null : _unitsofmeasureparentfk ?? (_unitsofmeasureparentfk = DTO.UnitsOfMeasure_X("[MyPortal].[tbUnitsOfMeasure_Select] 0, "+ ParentFK.ToString()).FirstOrDefault());
		     }
        }
		#endregion Many - to - One

		#region One - to - Many

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<BankDeposit>> BankDepositUnitsOfMeasureFKs(string sqlFilter = "") => await BankDeposit.BankDeposit_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<BankPayment>> BankPaymentUnitsOfMeasureFKs(string sqlFilter = "") => await BankPayment.BankPayment_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<BankTransaction>> BankTransactionUnitsOfMeasureFKs(string sqlFilter = "") => await BankTransaction.BankTransaction_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<BilledCacItem>> BilledCacItemUnitsOfMeasureFKs(string sqlFilter = "") => await BilledCacItem.BilledCacItem_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemUnitsOfMeasureFKs(string sqlFilter = "") => await BilledCustomerItem.BilledCustomerItem_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemUnitsOfMeasureFKs(string sqlFilter = "") => await BilledMeterItem.BilledMeterItem_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemUnitsOfMeasureFKs(string sqlFilter = "") => await BilledPropertyItem.BilledPropertyItem_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<BilledStockItem>> BilledStockItemUnitsOfMeasureFKs(string sqlFilter = "") => await BilledStockItem.BilledStockItem_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemUnitsOfMeasureFKs(string sqlFilter = "") => await BilledVehicleItem.BilledVehicleItem_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionUnitsOfMeasureFKs(string sqlFilter = "") => await CreditNotesTransaction.CreditNotesTransaction_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<GLTrans>> GLTransUnitsOfMeasureFKs(string sqlFilter = "") => await GLTrans.GLTran_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<GoodsReceivedNotes>> GoodsReceivedNotesUnitsOfMeasureFKs(string sqlFilter = "") => await GoodsReceivedNotes.GoodsReceivedNotes_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsUnitsOfMeasureFKs(string sqlFilter = "") => await InvoiceDetails.InvoiceDetail_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<InvoiceItem>> InvoiceItemUnitsOfMeasureFKs(string sqlFilter = "") => await InvoiceItem.InvoiceItem_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<InvoiceRequestDetails>> InvoiceRequestDetailsUnitsOfMeasureFKs(string sqlFilter = "") => await InvoiceRequestDetails.InvoiceRequestDetail_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetailsUnitsOfMeasureFKs(string sqlFilter = "") => await InvoiceRequestQuotesDetails.InvoiceRequestQuotesDetail_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<JobFuelSupply>> JobFuelSupplyUnitsOfMeasureFKs(string sqlFilter = "") => await JobFuelSupply.JobFuelSupply_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<JobSupplies>> JobSuppliesUnitsOfMeasureFKs(string sqlFilter = "") => await JobSupplies.JobSupplies_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<JobVehicleFuel>> JobVehicleFuelUnitsOfMeasureFKs(string sqlFilter = "") => await JobVehicleFuel.JobVehicleFuel_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<MeetingResource>> MeetingResourceUnitsOfMeasureFKs(string sqlFilter = "") => await MeetingResource.MeetingResource_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<PatientTreatment>> PatientTreatmentUnitsOfMeasureFKs(string sqlFilter = "") => await PatientTreatment.PatientTreatment_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<PriceCatalog>> PriceCatalogUnitsOfMeasureFKs(string sqlFilter = "") => await PriceCatalog.PriceCatalog_X("--filteronly starts here" + sqlFilter);
		#endif

		#if REPEAT // built in UnitsOfMeasure.cs
		public virtual async Task<ICollection<UnitsOfMeasure>> UnitsOfMeasureParentFKs(string sqlFilter = "") => await UnitsOfMeasure.UnitsOfMeasure_X("--filteronly starts here" + sqlFilter);
		#endif
		#endregion One - to - Many
		#region Static CRUD Methods

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return "EXEC [MyPortal].SysData_Select @ModelName = '" + SysDataSP + "'" +
				", @User = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + 
				", @FilterName = " + MyCode.Utils.valNull(QuoteText(search)) + 
				", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
			return "EXEC [MyPortal].SysData_Select @ModelName = '" + SysDataSP + "'" +
				", @User = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + 
				", @FilterName = " + MyCode.Utils.valNull(QuoteText(search)) + ", @First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
			return "EXEC [MyPortal].SysData_Select @ModelName = '" + SysDataSP + "'" +
				", @User = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + 
				", @FilterName = " + MyCode.Utils.valNull(QuoteText(search)) + 
				", @Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
			return "EXEC [MyPortal].SysData_Select @ModelName = '" + SysDataSP + "'" +
				", @User = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + 
				", @FilterName = " + MyCode.Utils.valNull(QuoteText(search)) + 
				", @Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		public static string RowNext(int id, string search = "")
        {
			return "EXEC [MyPortal].SysData_Select @ModelName = '" + SysDataSP + "'" +
				", @User = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				", @Session = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + 
				", @FilterName = " + MyCode.Utils.valNull(QuoteText(search)) + 
				", @Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		private static string QuoteText(string value) => value?.Replace("'", "''");

		#endregion Static CRUD Methods
	}
}

# pragma warning restore 1591
