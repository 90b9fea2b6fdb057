using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
	public partial class InvoiceItemDeduction_Search
	{
		public InvoiceItemDeduction_Search() { } 
		string _SysDataSP = "sp_InvoiceItemDeduction";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#if REPEAT // built in InvoiceItemDeduction_Search.Criteria.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
				+ (this.EntryID_1.HasValue == true? ",@EntryID=" + Utils.valNull(this.EntryID_1.ToString(), true) :"")
				+ (this.EntryID_2.HasValue == true? ",@EntryID_=" + Utils.valNull(this.EntryID_2.ToString(), true) :"") 
				+ (this.InvoiceItemFK_1.HasValue == true? ",@InvoiceItemFK=" + Utils.valNull(this.InvoiceItemFK_1.ToString(), true) :"") 
				+ (this.InvoiceItemFK_2.HasValue == true? ",@InvoiceItemFK_=" + Utils.valNull(this.InvoiceItemFK_2.ToString(), true) :"") 
				+ (this.DeductionBeneficiaryFK_1.HasValue == true? ",@DeductionBeneficiaryFK=" + Utils.valNull(this.DeductionBeneficiaryFK_1.ToString(), true) :"") 
				+ (this.DeductionBeneficiaryFK_2.HasValue == true? ",@DeductionBeneficiaryFK_=" + Utils.valNull(this.DeductionBeneficiaryFK_2.ToString(), true) :"") 
				+ (this.DateStarted_1.HasValue == true? ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(this.DateStarted_1)) :"")
				+ (this.DateStarted_2.HasValue == true? ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(this.DateStarted_2)) :"") 
				+ (this.DateStopped_1.HasValue == true? ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(this.DateStopped_1)) :"")
				+ (this.DateStopped_2.HasValue == true? ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(this.DateStopped_2)) :"") 
				+ (this.DeductionID_1 == null ? "" : ",@DeductionID=" + Utils.valNull(this.DeductionID_1, false))
				+ (this.DeductionBeneficiaryAccountFK_1.HasValue == true? ",@DeductionBeneficiaryAccountFK=" + Utils.valNull(this.DeductionBeneficiaryAccountFK_1.ToString(), true) :"") 
				+ (this.DeductionBeneficiaryAccountFK_2.HasValue == true? ",@DeductionBeneficiaryAccountFK_=" + Utils.valNull(this.DeductionBeneficiaryAccountFK_2.ToString(), true) :"") 
				+ (this.FixedAmount_1.HasValue == true? ",@FixedAmount=" + Utils.valNull(this.FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) :"") 
				+ (this.FixedAmount_2.HasValue == true? ",@FixedAmount_=" + Utils.valNull(this.FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) :"") 
				+ (this.ParentPercent_1.HasValue == true? ",@ParentPercent=" + Utils.valNull(this.ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) :"") 
				+ (this.ParentPercent_2.HasValue == true? ",@ParentPercent_=" + Utils.valNull(this.ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) :"") 
				+ (this.ParentInvoiceItem_1.HasValue == true? ",@ParentInvoiceItem=" + Utils.valNull(this.ParentInvoiceItem_1.ToString(), true) :"") 
				+ (this.ParentInvoiceItem_2.HasValue == true? ",@ParentInvoiceItem_=" + Utils.valNull(this.ParentInvoiceItem_2.ToString(), true) :"") 
				+ (this.Notes_1 == null ? "" : ",@Notes=N" + Utils.valNull(this.Notes_1, false))
			;
		}
		#endif
		
		#region==============================================================Properties
		#if REPEAT // built in InvoiceItemDeduction_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }		
		public int? InvoiceItemFK_1 { get; set; }
		public int? InvoiceItemFK_2 { get; set; }		
		public int? DeductionBeneficiaryFK_1 { get; set; }
		public int? DeductionBeneficiaryFK_2 { get; set; }		
		public DateTime? DateStarted_1 { get; set; }
		public DateTime? DateStarted_2 { get; set; }		
		public DateTime? DateStopped_1 { get; set; }
		public DateTime? DateStopped_2 { get; set; }		
		public string DeductionID_1 { get; set; }		
		public string DeductionID_2 { get; set; }		
		public int? DeductionBeneficiaryAccountFK_1 { get; set; }
		public int? DeductionBeneficiaryAccountFK_2 { get; set; }		
		public Decimal? FixedAmount_1 { get; set; }
		public Decimal? FixedAmount_2 { get; set; }		
		public Decimal? ParentPercent_1 { get; set; }
		public Decimal? ParentPercent_2 { get; set; }		
		public int? ParentInvoiceItem_1 { get; set; }
		public int? ParentInvoiceItem_2 { get; set; }		
		public string Notes_1 { get; set; }		
		public string Notes_2 { get; set; }		
		#endif
		#endregion
	}
}
