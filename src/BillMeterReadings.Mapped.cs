using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[System.ComponentModel.DataAnnotations.Schema.Table("tbBillMeterReadings", Schema = "dbo")]
	public partial class BillMeterReadings
	{
		private BillMeter _billMeterBillMeterFK;
		private UserData _userDataReadingBy;

		public BillMeterReadings() { }
		
    		[System.ComponentModel.DataAnnotations.Key, System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
[System.ComponentModel.DataAnnotations.Display(Name="Id")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int EntryID { get; set; }
    		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillMeterBillMeterFK"), System.ComponentModel.DataAnnotations.Required, System.ComponentModel.DataAnnotations.Display(Name = "Bill Meter")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int BillMeterFK { get; set; }
		[System.ComponentModel.DataAnnotations.Required, System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), System.ComponentModel.DataAnnotations.Display(Name = "Reading Date")]
public DateTime ReadingDate { get; set; }
		[System.ComponentModel.DataAnnotations.Required, System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "Meter Reading")]
public int MeterReading { get; set; }
    		[System.ComponentModel.DataAnnotations.Display(Name = "Reading By")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? ReadingBy { get; set; }
    		[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? CreatedBy { get; set; }
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
public DateTime? CreatedOn { get; set; }
    		[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? UpdatedBy { get; set; }
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
public DateTime? UpdatedOn { get; set; }
		[System.ComponentModel.DataAnnotations.Required, System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
public bool IsDeleted { get; set; }
		[System.Web.Mvc.HiddenInput, System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
public long SysRowVersion { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(150), System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
public string SysRef { get; set; }

		public string _ModelName
		{
			get { return "Bill Meter Reading"; }
		}

		public string _TableName
		{
			get { return "tbBillMeterReadings"; }
		}

		public string _SelectSQL
		{
			get { return "Select t.* from dbo.tbBillMeterReadings t"; }
		}

		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("?EntryID=", "").Replace("&EntryID=", "").Replace("null", "");
		}

		public string ToStringJson(bool withParents = true)
		{
                var json = this.ToStringUrlParameters(withParents);

                json = json.Replace("?EntryID=", "").Replace("&EntryID=", "").Replace(System.Environment.NewLine, "").Replace("ccc&nbsp;", "c");
                json = json.Replace("'", "&#39;");

                return json;
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" + 
				(EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "") +
				(BillMeterFK < 1 ? "" : withParents ? "&" + BillMeterBillMeterFK.ToStringUrlParameters(withParents) + "" : "&BillMeterFK=" + BillMeterFK.ToString() + "") +
				("&ReadingDate=" + ReadingDate.ToString() + "") +
				(MeterReading < 1 ? "&MeterReading=" : "&MeterReading=" + MeterReading.ToString() + "") +
				(!ReadingBy.HasValue ? "" : withParents ? "&" + UserDataReadingBy.ToStringUrlParameters(withParents) + "" : "&ReadingBy=" + ReadingBy.ToString() + "") +
				(!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "") +
				(!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "") +
				(!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
				(!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
				("&IsDeleted=" + IsDeleted.ToString()) +
				("&SysRowVersion=" + SysRowVersion.ToString() + "") +
				(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "") +
				"";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?EntryID=", "").Replace("&EntryID=", "").Replace("?", "");
		}

#if REPEAT // built in BillMeterReadings.cs
[System.ComponentModel.DataAnnotations.Schema.InverseProperty("BillMeterReadingsBillMeterFKs"), System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillMeterFK")]
public virtual BillMeter BillMeterBillMeterFK {
			get { return BillMeterFK >= 1 ? _billMeterBillMeterFK ?? (_billMeterBillMeterFK = DTO.BillMeter_X("SELECT * FROM tbBillMeter WHERE EntryID = " + BillMeterFK).FirstOrDefault()) : null; }
		}
#endif

#if REPEAT // built in BillMeterReadings.cs
[System.ComponentModel.DataAnnotations.Schema.InverseProperty("BillMeterReadingsReadingBys"), System.ComponentModel.DataAnnotations.Schema.ForeignKey("ReadingBy")]
public virtual UserData UserDataReadingBy {
			get { return ReadingBy.HasValue ? _userDataReadingBy ?? (_userDataReadingBy = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + ReadingBy).FirstOrDefault()) : null; }
		}
#endif

		private static string _SysDataSP = "dbo.BillMeterReadings_X";
		public static string SysDataSP 
		{ 
			private get { return _SysDataSP; } 
			set { _SysDataSP = value; }
		}
        //
        // All for PageNo
        //
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			var SB = "Exec " + SysDataSP + " @SessionAppID = " + 
					Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " +
					Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					", @Search = " + Utils.valNull(search) + 
					", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
					", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
					;
			return SB;
		}

        //
        // First
        //
		public static string RowFirst(int id, string search = "")
		{
			var SB = "Exec " + SysDataSP + " @SessionAppID = " + 
					Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " +
					Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					", @Search = " + Utils.valNull(search) +
					", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
			return SB;
		}
        //
        // Last
        //
		public static string RowLast(int id, string search = "")
		{
			var SB = "Exec " + SysDataSP + " @SessionAppID = " + 
					Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " +
					Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					", @Search = " + Utils.valNull(search) +
					", @LastID = " + id.ToString(CultureInfo.InvariantCulture);
			return SB;
		}
        //
        // Previous
        //
		public static string RowPrevious(int id, string search = "")
		{
			var SB = "Exec " + SysDataSP + " @SessionAppID = " + 
					Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " +
					Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					", @Search = " + Utils.valNull(search) +
					", @PreviousID = " + id.ToString(CultureInfo.InvariantCulture);
			return SB;
		}
        //
        // Next
        //
		public static string RowNext(int id, string search = "")
		{
			var SB = "Exec " + SysDataSP + " @SessionAppID = " + 
					Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " +
					Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					", @Search = " + Utils.valNull(search) +
					", @NextID = " + id.ToString(CultureInfo.InvariantCulture);
			return SB;
		}
	}
}
