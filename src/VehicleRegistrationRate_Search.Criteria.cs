/*
 * Holds start and end bounds for searching vehicle registration rates, and renders them as a call
 * to the CRUD stored procedure with named parameters. Data annotations on the _1 (start) and _2
 * (end) properties validate input after binding. Search then appends only the bounds that were
 * actually given. Because each argument is named, their order does not matter, and a null bound is
 * left out of the call.
 */
using System.Globalization;
using System;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleRegistrationRate_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "RegisterCompanyFK")]
		public int? RegisterCompanyFK_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VehicleModelFK")]
		public int? VehicleModelFK_1 { get; set; }
		/// <summary>
		/// The Amount bound displays with two decimals through "{0:0.00}", so 12.5 shows as 12.50.
		/// </summary>
		[Display(Name = "Amount")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[DataType(DataType.Currency)]
		public decimal? Amount_1 { get; set; }
		/// <summary>
		/// The date bounds use the dd-MMM-yyyy format in both display and edit mode.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateStarted_1 { get; set; }
		[Display(Name = "DateEnded")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateEnded_1 { get; set; }
		/// <summary>
		/// The last start bound; its end partner is BillItemFK_2.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillItemFK")]
		public int? BillItemFK_1 { get; set; }
		//-----------s2
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// End of the RegisterCompanyFK range. GenericCompare reports an error when it is lower
		/// than RegisterCompanyFK_1, e.g. a start of 40 with an end of 35.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "RegisterCompanyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "RegisterCompanyFK")]
		public int? RegisterCompanyFK_2 { get; set; }
		[Display(Name = "VehicleModelFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleModelFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VehicleModelFK_2 { get; set; }
		/// <summary>
		/// The Amount end bound follows the same rule with decimals: a start of 100.00 with an end
		/// of 99.99 fails validation.
		/// </summary>
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2 { get; set; }
		/// <summary>
		/// DateStarted_2 must fall on or after DateStarted_1.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateStarted_2 { get; set; }
		[Display(Name = "DateEnded")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[GenericCompare(CompareToPropertyName = "DateEnded_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateEnded_2 { get; set; }
		/// <summary>
		/// BillItemFK_2 is the final pair's end bound, and Search appends it last.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "BillItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillItemFK")]
		public int? BillItemFK_2 { get; set; }

	  //----------------e2
	  //CRUD.SQLprocName: VehicleRegistrationRate
		string sysDataSP = "[dbo].[spCrud_VehicleRegistrationRate]";		// Procedure
		/// <summary>
		/// The private getter means only this class reads the name, and Bind(Exclude) on the class
		/// stops request data from changing it.
		/// </summary>
		public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }					// :  may be Ovveridden for Id handling
 
		//#Search Results Mathods - Build Return string
		public string Search()
		{
			// User and session ID are always included. Each other property adds nothing when null,
			// and otherwise appends ", @Name = value". For example, with only EntryID_1 = 3 and
			// Amount_2 = 12.5 set, the tail is ", @EntryID_1 = " plus valNull("3", true), then ",
			// @Amount_2= " plus valNull("12.5", true). Amounts use InvariantCulture, so the
			// decimal separator stays "." whatever the server culture is. Dates go through
			// ToDateString before valNull.
			return SysDataSP
					+ " @UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
					+ ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
					+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + valNull(EntryID_1.ToString(), true))
					+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + valNull(EntryID_2.ToString(), true))
					+ (RegisterCompanyFK_1 == null	? "" : ", @RegisterCompanyFK_1 = " + valNull(RegisterCompanyFK_1.ToString(), true))
					+ (RegisterCompanyFK_2 == null	? "" : ", @RegisterCompanyFK_2 = " + valNull(RegisterCompanyFK_2.ToString(), true))
					+ (VehicleModelFK_1 == null	? "" : ", @VehicleModelFK_1 = " + valNull(VehicleModelFK_1.ToString(), true))
					+ (VehicleModelFK_2 == null	? "" : ", @VehicleModelFK_2 = " + valNull(VehicleModelFK_2.ToString(), true))
					+ (Amount_1 == null		? "" : ", @Amount_1 = " + valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
					+ (Amount_2 == null		? "" : ", @Amount_2= " + valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
					+ (DateStarted_1 == null	? "" : ", @DateStarted_1 = " + valNull(ToDateString(DateStarted_1)))
					+ (DateStarted_2 == null	? "" : ", @DateStarted_2= " + valNull(ToDateString(DateStarted_2)))
					+ (DateEnded_1 == null	? "" : ", @DateEnded_1 = " + valNull(ToDateString(DateEnded_1)))
					+ (DateEnded_2 == null	? "" : ", @DateEnded_2= " + valNull(ToDateString(DateEnded_2)))
					+ (BillItemFK_1 == null	? "" : ", @BillItemFK_1 = " + valNull(BillItemFK_1.ToString(), true))
					+ (BillItemFK_2 == null	? "" : ", @BillItemFK_2= " + valNull(BillItemFK_2.ToString(), true));
		}
	}
}
