namespace ErpWeb.Services.Models {

    using System.Linq;
    using System;
    using ErpWeb.Services.Models;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    using System.Threading.Tasks;
    using System.Web.Mvc;

	[Table("tbBilledCustomerItem", Schema="dbo")]
	public partial class BilledCustomerItem {
		public BilledCustomerItem () {}

		#region Helpers

		private static string _SysDataSP = "sysBilledCustomerItemData";
		public static string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL (string search = "", int pageNo = 1, int pageSize = 25) {
			return "exec " + SysDataSP + " '{\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID,"0") + "\",\"Search\":\"" + Utils.ReplaceQuote(search) + "\",\"PageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"PageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}

		public static string RowFirst (int id, string search = "") {
			return "exec " + SysDataSP + " '{\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID,"0") + "\",\"Search\":\"" + Utils.ReplaceQuote(search) + "\",\"EntryID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		} // RowFirst

		public static string RowLast (int id, string search = "") {
			return "exec " + SysDataSP + " '{\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID,"0") + "\",\"Search\":\"" + Utils.ReplaceQuote(search) + "\",\"EntryID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		} // RowLast

		public static string RowPrevious (int id, string search = "") {
			return "exec " + SysDataSP + " '{\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID,"0") + "\",\"Search\":\"" + Utils.ReplaceQuote(search) + "\",\"EntryID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		} // RowPrevious

		public static string RowNext (int id, string search = "") {
			return "exec " + SysDataSP + " '{\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID,"0") + "\",\"Search\":\"" + Utils.ReplaceQuote(search) + "\",\"EntryID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		} // RowNext

		#endregion Helpers
		#region Properties

		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
		[Key]
		public int EntryID { get; set; }

		[Display(Name = "Parent")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("BilledCustomerItemParentFK")]
        public int? ParentFK { get; set; }

		[Display(Name = "Billed Customer Class")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
        public int BilledCustomerClassFK { get; set; }

		[Display(Name = "Bill Group")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
        public int BillGroupFK { get; set; }

		[Display(Name = "Bill Item")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
        public int BillItemFK { get; set; }

		[Display(Name = "Date Started")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[Required]
        public DateTime DateStarted { get; set; }

		[Display(Name = "Date Stopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        public DateTime? DateStopped { get; set; }

		[Display(Name = "Fixed Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
        public decimal? FixedAmount { get; set; }

		[Display(Name = "Min Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
        public decimal? MinAmount { get; set; }

		[Display(Name = "Max Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
        public decimal? MaxAmount { get; set; }

		[Display(Name = "Currency")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }

		[Display(Name = "Meter Rate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString="{0:0.000000}",ApplyFormatInEditMode=true)]
        public decimal? MeterRate { get; set; }

		[Display(Name = "Valuation Rate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString="{0:0.000000}",ApplyFormatInEditMode=true)]
        public decimal? ValuationRate { get; set; }

		[Display(Name = "Parent Percent")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString="{0:0.0000}",ApplyFormatInEditMode=true)]
        public decimal? ParentPercent { get; set; }

		[Display(Name = "Price Per Unit")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
        public decimal? PricePerUnit { get; set; }

		[Display(Name = "Units Of Measure")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK { get; set; }

		[Display(Name = "Deduction?")]
		[Required]
        public bool IsDeduction { get; set; }

		[Display(Name = "Once At Start?")]
		[Required]
        public bool IsOnceAtStart { get; set; }

		[Display(Name = "Once At End?")]
		[Required]
        public bool IsOnceAtEnd { get; set; }

		[Display(Name = "Monthly?")]
		[Required]
        public bool IsMonthly { get; set; }

		[Display(Name = "Yearly?")]
		[Required]
        public bool IsYearly { get; set; }

		[Display(Name = "Month01?")]
		[Required]
        public bool IsMonth01 { get; set; }

		[Display(Name = "Month02?")]
		[Required]
        public bool IsMonth02 { get; set; }

		[Display(Name = "Month03?")]
		[Required]
        public bool IsMonth03 { get; set; }

		[Display(Name = "Month04?")]
		[Required]
        public bool IsMonth04 { get; set; }

		[Display(Name = "Month05?")]
		[Required]
        public bool IsMonth05 { get; set; }

		[Display(Name = "Month06?")]
		[Required]
        public bool IsMonth06 { get; set; }

		[Display(Name = "Month07?")]
		[Required]
        public bool IsMonth07 { get; set; }

		[Display(Name = "Month08?")]
		[Required]
        public bool IsMonth08 { get; set; }

		[Display(Name = "Month09?")]
		[Required]
        public bool IsMonth09 { get; set; }

		[Display(Name = "Month10?")]
		[Required]
        public bool IsMonth10 { get; set; }

		[Display(Name = "Month11?")]
		[Required]
        public bool IsMonth11 { get; set; }

		[Display(Name = "Month12?")]
		[Required]
        public bool IsMonth12 { get; set; }

		[Display(Name = "By Schedule?")]
		[Required]
        public bool IsBySchedule { get; set; }

		[Display(Name = "Min Violation Count")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinViolationCount { get; set; }

		[Display(Name = "Max Violation Count")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxViolationCount { get; set; }

		[Display(Name = "Posting Chart")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		[Required]
        public string Notes { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
        public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
        public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
        public string SysRef { get; set; }


		public string _ModelName {
			get { 
				return "BilledCustomerItem"; 
			}
		}

		public string _TableName {
			get { 
				return "tbBilledCustomerItem"; 
			}
		}

		public string _SelectSQL {
			get { 
				return "SELECT * FROM fnBilledCustomerItems()"; 
			}
		}

		#endregion Properties
		#region UI

        public override string ToString()
        {
           	return ToStringUrlParameters().Replace("\"","][").Replace(",", ".").Replace("\"", "");
        } 

        #if REPEAT // built in DTO.BilledCustomerItem.cs
        public string ToStringJson(bool withParents = true)
        {
           	return ToStringUrlParameters(withParents).Replace("\"","][").Replace(",", ".").Replace(":", "{colon}").Replace("*", "{star}").Replace("!", "{exclamation}");
        } 
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
			return "{" + (EntryID < 1 ? "\"EntryID\":\"\"" : "\"EntryID\":\"" + EntryID.ToString() + "\"") + (ParentFK==null ? "" : withParents ? ",\"BilledCustomerItemParentFK\":" + BilledCustomerItemParentFK.ToStringUrlParameters(withParents) : ",\"BilledCustomerItemParentFK\":\"" + ParentFK.ToString() + "\"") + (BilledCustomerClassFK < 1 ? "" : withParents ? ",\"BilledCustomerClass\":" + BilledCustomerClassBilledCustomerClassFK.ToStringUrlParameters(withParents) : ",\"BilledCustomerClass\":\"" + BilledCustomerClassFK.ToString() + "\"") + (BillGroupFK < 1 ? "" : withParents ? ",\"BillGroup\":" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) : ",\"BillGroup\":\"" + BillGroupFK.ToString() + "\"") + (BillItemFK < 1 ? "" : withParents ? ",\"BillItem\":" + BillItemBillItemFK.ToStringUrlParameters(withParents) : ",\"BillItem\":\"" + BillItemFK.ToString() + "\"") + ",\"DateStarted\":\"" +
				DateStarted + "\"" + (DateStopped==null ? ",\"DateStopped\":\"\"" : ",\"DateStopped\":\"" + DateStopped + "\"") + (FixedAmount==null ? ",\"FixedAmount\":\"\"" : ",\"FixedAmount\":\"" + FixedAmount.ToString() + "\"") + (MinAmount==null ? ",\"MinAmount\":\"\"" : ",\"MinAmount\":\"" + MinAmount.ToString() + "\"") + (MaxAmount==null ? ",\"MaxAmount\":\"\"" : ",\"MaxAmount\":\"" + MaxAmount.ToString() + "\"") + (CurrencyFK==null ? "" : withParents ? ",\"Currency\":" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) : ",\"Currency\":\"" + CurrencyFK.ToString() + "\"") + (MeterRate==null ? ",\"MeterRate\":\"\"" : ",\"MeterRate\":\"" + MeterRate.ToString() + "\"") + (ValuationRate==null ? ",\"ValuationRate\":\"\"" : ",\"ValuationRate\":\"" + ValuationRate.ToString() + "\"") + (ParentPercent==null ? ",\"ParentPercent\":\"\"" : ",\"ParentPercent\":\"" + ParentPercent.ToString() + "\"") + (PricePerUnit==null ? ",\"PricePerUnit\":\"\"" : ",\"PricePerUnit\":\"" + PricePerUnit.ToString() + "\"") + (UnitsOfMeasureFK==null ? "" : withParents ? ",\"UnitsOfMeasureUnitsOfMeasureFK\":" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) : ",\"UnitsOfMeasureUnitsOfMeasureFK\":\"" + UnitsOfMeasureFK.ToString() + "\"") + ",\"IsDeduction\":\"" +
				IsDeduction.ToString() + "\",\"IsOnceAtStart\":\"" +
				IsOnceAtStart.ToString() + "\",\"IsOnceAtEnd\":\"" +
				IsOnceAtEnd.ToString() + "\",\"IsMonthly\":\"" +
				IsMonthly.ToString() + "\",\"IsYearly\":\"" +
				IsYearly.ToString() + "\",\"IsMonth01\":\"" +
				IsMonth01.ToString() + "\",\"IsMonth02\":\"" +
				IsMonth02.ToString() + "\",\"IsMonth03\":\"" +
				IsMonth03.ToString() + "\",\"IsMonth04\":\"" +
				IsMonth04.ToString() + "\",\"IsMonth05\":\"" +
				IsMonth05.ToString() + "\",\"IsMonth06\":\"" +
				IsMonth06.ToString() + "\",\"IsMonth07\":\"" +
				IsMonth07.ToString() + "\",\"IsMonth08\":\"" +
				IsMonth08.ToString() + "\",\"IsMonth09\":\"" +
				IsMonth09.ToString() + "\",\"IsMonth10\":\"" +
				IsMonth10.ToString() + "\",\"IsMonth11\":\"" +
				IsMonth11.ToString() + "\",\"IsMonth12\":\"" +
				IsMonth12.ToString() + "\",\"IsBySchedule\":\"" +
				IsBySchedule.ToString() + "\"" + (MinViolationCount==null ? ",\"MinViolationCount\":\"\"" : ",\"MinViolationCount\":\"" + MinViolationCount.ToString() + "\"") + (MaxViolationCount==null ? ",\"MaxViolationCount\":\"\"" : ",\"MaxViolationCount\":\"" + MaxViolationCount.ToString() + "\"") + (PostingChartFK==null ? "" : withParents ? ",\"PostingChart\":" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) : ",\"PostingChart\":\"" + PostingChartFK.ToString() + "\"") + (String.IsNullOrEmpty(Notes) ? ",\"Notes\":\"\"" : ",\"Notes\":\"" + Notes + "\"") + (CreatedBy==null ? ",\"CreatedBy\":\"\"" : ",\"CreatedBy\":\"" + CreatedBy.ToString() + "\"") + (CreatedOn==null ? ",\"CreatedOn\":\"\"" : ",\"CreatedOn\":\"" + CreatedOn + "\"") + (UpdatedBy==null ? ",\"UpdatedBy\":\"\"" : ",\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\"") + (UpdatedOn==null ? ",\"UpdatedOn\":\"\"" : ",\"UpdatedOn\":\"" + UpdatedOn + "\"") + ",\"IsDeleted\":\"" +
				IsDeleted.ToString() + "\",\"SysRowVersion\":\"" +
				SysRowVersion + "\"" + (String.IsNullOrEmpty(SysRef) ? ",\"SysRef\":\"\"" : ",\"SysRef\":\"" + SysRef + "\"") + "}";
		}


		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
		}

		#endregion UI

		private BilledCustomerItem _BilledCustomerItemParentFK;
		[ForeignKey("ParentFK")]
		[InverseProperty("BilledCustomerItemParentFKs")]
		public virtual BilledCustomerItem BilledCustomerItemParentFK {
			get {
				if (ParentFK == null)
					return null;
				if (_BilledCustomerItemParentFK == null)
					_BilledCustomerItemParentFK = DTO.BilledCustomerItem_X("SELECT * FROM tbBilledCustomerItem WHERE EntryID = " + ParentFK).FirstOrDefault();

				return _BilledCustomerItemParentFK;
			}
		}

		private BilledCustomerClass _BilledCustomerClassBilledCustomerClassFK;
		[InverseProperty("BilledCustomerItemBilledCustomerClassFKs")]
		[ForeignKey("BilledCustomerClassFK")]
		public virtual BilledCustomerClass BilledCustomerClassBilledCustomerClassFK {
			get {
				if (BilledCustomerClassFK < 1)
					return null;
				if (_BilledCustomerClassBilledCustomerClassFK == null)
					_BilledCustomerClassBilledCustomerClassFK = DTO.BilledCustomerClass_X("SELECT * FROM tbBilledCustomerClass WHERE EntryID = " + BilledCustomerClassFK).FirstOrDefault();

				return _BilledCustomerClassBilledCustomerClassFK;
			}
		}

		private BillGroup _BillGroupBillGroupFK;
		[InverseProperty("BilledCustomerItemBillGroupFKs")]
		[ForeignKey("BillGroupFK")]
		public virtual BillGroup BillGroupBillGroupFK {
			get {
				if (BillGroupFK < 1)
					return null;
				if (_BillGroupBillGroupFK == null)
					_BillGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID = " + BillGroupFK).FirstOrDefault();

				return _BillGroupBillGroupFK;
			}
		}

		private BillItem _BillItemBillItemFK;
		[InverseProperty("BilledCustomerItemBillItemFKs")]
		[ForeignKey("BillItemFK")]
		public virtual BillItem BillItemBillItemFK {
			get {
				if (BillItemFK < 1)
					return null;
				if (_BillItemBillItemFK == null)
					_BillItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID = " + BillItemFK).FirstOrDefault();

				return _BillItemBillItemFK;
			}
		}

		private Currency _CurrencyCurrencyFK;
		[InverseProperty("BilledCustomerItemCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK {
			get {
				if (CurrencyFK == null)
					return null;
				if (_CurrencyCurrencyFK == null)
					_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault();

				return _CurrencyCurrencyFK;
			}
		}

		private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
		[InverseProperty("BilledCustomerItemUnitsOfMeasureFKs")]
		[ForeignKey("UnitsOfMeasureFK")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK {
			get {
				if (UnitsOfMeasureFK == null)
					return null;
				if (_UnitsOfMeasureUnitsOfMeasureFK == null)
					_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + UnitsOfMeasureFK).FirstOrDefault();

				return _UnitsOfMeasureUnitsOfMeasureFK;
			}
		}

		private PostingChart _PostingChartPostingChartFK;
		[ForeignKey("PostingChartFK")]
		[InverseProperty("BilledCustomerItemPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK {
			get {
				if (PostingChartFK == null)
					return null;
				if (_PostingChartPostingChartFK == null)
					_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK).FirstOrDefault();

				return _PostingChartPostingChartFK;
			}
		}


		public virtual async Task<ICollection<BillDetails>> BillDetailsBilledCustomerItemFKs (string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " AND " + sqlFilter;

			var BillDetailss = await DTO.BillDetails("select * from fnBillDetails() i where i.BilledCustomerItem = " +
				EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY i.EntryID"));

			return BillDetailss;
		}


		public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemParentFKs (string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " AND " + sqlFilter;

			var BilledCustomerItems = await DTO.BilledCustomerItem("select * from fnBilledCustomerItems() i where i.BilledCustomerItemParentFK = " +
				EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY i.EntryID"));

			return BilledCustomerItems;
		}


		public virtual async Task<ICollection<BilledCustomerItemSchedule>> BilledCustomerItemScheduleBilledCustomerItemFKs (string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " AND " + sqlFilter;

			var BilledCustomerItemSchedules = await DTO.BilledCustomerItemSchedule("select * from fnBilledCustomerItemSchedules() i where i.BilledCustomerItem = " +
				EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY i.EntryID"));

			return BilledCustomerItemSchedules;
		}
		public int? DepartmentFK { get; set; }
		public int? MinDiscountQuantity { get; set; }
		public decimal? ParentDiscountRate { get; set; }
		public int? RateHeaderFK { get; set; }
		public string Reference { get; set; }
	} // BilledCustomerItem
} // ErpWeb.Services.Models
