using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	///    Search criteria for rows of the dbo.tbJobBuildingInsurance SQL table.
	/// </summary>
	public partial class JobBuildingInsurance_Search
	{

		/// <summary>
		/// Gets or sets the EntryID (index) column value.
		/// </summary>
		/// <value>The EntryID column value.</value>
		/// <remarks>Key column in the database.</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_1;

		/// <summary>
		/// Gets or sets the EntryID (index) column value.
		/// </summary>
		/// <value>The EntryID column value.</value>
		/// <remarks>Key column in the database.</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_2;

		/// <summary>
		/// Gets or sets the JobFK_ column value.
		/// </summary>
		/// <value>The JobFK_ column value.</value>
		/// <remarks>Job Job</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? jobFK_1;

		/// <summary>
		/// Gets or sets the JobFK_ column value.
		/// </summary>
		/// <value>The JobFK_ column value.</value>
		/// <remarks>Job Job</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? jobFK_2;

		/// <summary>
		/// Gets or sets the PropertyInsuranceFK_ column value.
		/// </summary>
		/// <value>The PropertyInsuranceFK_ column value.</value>
		/// <remarks>Building Insurance Building Insurance</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? propertyInsuranceFK_1;

		/// <summary>
		/// Gets or sets the PropertyInsuranceFK_ column value.
		/// </summary>
		/// <value>The PropertyInsuranceFK_ column value.</value>
		/// <remarks>Building Insurance Building Insurance</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? propertyInsuranceFK_2;

		/// <summary>
		/// Gets or sets the Amount column value.
		/// </summary>
		/// <value>The Amount column value.</value>
		/// <remarks>Amount</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? amount_1;

		/// <summary>
		/// Gets or sets the Amount column value.
		/// </summary>
		/// <value>The Amount column value.</value>
		/// <remarks>Amount</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? amount_2;

		/// <summary>
		/// Gets or sets the CurrencyFK column value.
		/// </summary>
		/// <value>The CurrencyFK column value.</value>
		/// <remarks>Currency Currency</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? currencyFK_1;

		/// <summary>
		/// Gets or sets the CurrencyFK column value.
		/// </summary>
		/// <value>The CurrencyFK column value.</value>
		/// <remarks>Currency Currency</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? currencyFK_2;

		/// <summary>
		/// Gets or sets the TransDate column value.
		/// </summary>
		/// <value>The TransDate column value.</value>
		/// <remarks>Trans. Date Date the transaction occured</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? transDate_1;

		/// <summary>
		/// Gets or sets the TransDate column value.
		/// </summary>
		/// <value>The TransDate column value.</value>
		/// <remarks>Trans. Date Date the transaction occured</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? transDate_2;

		/// <summary>
		/// Gets or sets the Reference column value.
		/// </summary>
		/// <value>The Reference column value.</value>
		/// <remarks>Reference Description</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string reference_1;

		/// <summary>
		/// Gets or sets the Reference column value.
		/// </summary>
		/// <value>The Reference column value.</value>
		/// <remarks>Reference Description</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string reference_2;

		/// <summary>
		/// Gets or sets the Notes column value.
		/// </summary>
		/// <value>The Notes column value.</value>
		/// <remarks>Notes Description</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string notes_1;

		/// <summary>
		/// Gets or sets the Notes column value.
		/// </summary>
		/// <value>The Notes column value.</value>
		/// <remarks>Notes Description</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string notes_2;

		/// <summary>
		/// Gets or sets the CostAllocation column value.
		/// </summary>
		/// <value>The CostAllocation column value.</value>
		/// <remarks>Cost Allocation Job</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? costAllocation_1;

		/// <summary>
		/// Gets or sets the CostAllocation column value.
		/// </summary>
		/// <value>The CostAllocation column value.</value>
		/// <remarks>Cost Allocation Job</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? costAllocation_2;

		/// <summary>
		/// Gets or sets the ItemCount column value.
		/// </summary>
		/// <value>The ItemCount column value.</value>
		/// <remarks>Item Count Number of items</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? itemCount_1;

		/// <summary>
		/// Gets or sets the ItemCount column value.
		/// </summary>
		/// <value>The ItemCount column value.</value>
		/// <remarks>Item Count Number of items</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? itemCount_2;

		/// <summary>
		/// Stored procedure used for data access.
		/// </summary>
		#if REPEAT // built in JobBuildingInsurance_Search.Criteria.cs
		private string _SysDataSP = @"sysJobBuildingInsurance_DTO";
		#endif

		#if REPEAT // built in JobBuildingInsurance_Search.Criteria.cs
		public string SysDataSP
		{
			set { _SysDataSP = value; }
			private get { return _SysDataSP; }
		}
		public string Search()
		{
			return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID,"1")}','{Utils.GetSessionValue(Sessions.SessionID,"1")}'{(EntryID_1.HasValue ? ","+ Utils.valNull(EntryID_1.ToString(), true) :"")}{(EntryID_2.HasValue ? ","+ Utils.valNull(EntryID_2.ToString(), true) :"")}{(JobFK_1.HasValue ? ","+ Utils.valNull(JobFK_1.ToString(), true) :"")}{(JobFK_2.HasValue ? ","+ Utils.valNull(JobFK_2.ToString(), true) :"")}{(PropertyInsuranceFK_1.HasValue ? ","+ Utils.valNull(PropertyInsuranceFK_1.ToString(), true) :"")}{(PropertyInsuranceFK_2.HasValue ? ","+ Utils.valNull(PropertyInsuranceFK_2.ToString(), true) :"")}{(Amount_1.HasValue ? ","+ Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) :"")}{(Amount_2.HasValue ? ","+ Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) :"")}{(CurrencyFK_1.HasValue ? ","+ Utils.valNull(CurrencyFK_1.ToString(), true) :"")}{(CurrencyFK_2.HasValue ? ","+ Utils.valNull(CurrencyFK_2.ToString(), true) :"")}{(TransDate_1.HasValue ? ","+ Utils.valNull(Utils.ToDateString(TransDate_1)) :"")}{(TransDate_2.HasValue ? ","+ Utils.valNull(Utils.ToDateString(TransDate_2)) :"")}{(Reference_1 != null ? ","+ Utils.valNull(Reference_1, false) :"")}{(Notes_1 != null ? ","+ Utils.valNull(Notes_1, false) :"")}{(CostAllocation_1.HasValue ? ","+ Utils.valNull(CostAllocation_1.ToString(), true) :"")}{(CostAllocation_2.HasValue ? ","+ Utils.valNull(CostAllocation_2.ToString(), true) :"")}{(ItemCount_1.HasValue ? ","+ Utils.valNull(ItemCount_1.ToString(), true) :"")}{(ItemCount_2.HasValue ? ","+ Utils.valNull(ItemCount_2.ToString(), true) :"")}";
		}
		#endif
		public string SysData { get; set; }
	} // End Class
} // End Namespace
