/*
 * Holds a vehicle insurance search form in which each searchable column has a _1 start bound and a
 * _2 end bound. MVC model binding fills these properties, and the Bind attribute keeps SysDataSP
 * out of binding. Validation attributes require digit-only numbers and each _2 value to be at
 * least its _1 partner. Search then reads the bound values and the session and builds a
 * JSON-shaped request string. The string names the procedure in sysDataSP and lists one filter for
 * each property that was supplied.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class VehicleInsurance_Search
	{
		/// <summary>
		/// The backing fields are hidden from debugger variable windows, so only the public
		/// properties appear while debugging.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? vehicleFK1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? insuranceCompany1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? insuranceTypeFK1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? coverageStartDate1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? coverageExpiryDate1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string insuranceRef1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? billDetailsFK1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? vehicleTypeFK1;

		/// <summary>
		/// The _2 fields hold the upper end of each range, paired by name with the _1 fields above.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? vehicleFK2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? insuranceCompany2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? insuranceTypeFK2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? coverageStartDate2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? coverageExpiryDate2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string insuranceRef2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? billDetailsFK2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? vehicleTypeFK2;

		/// <summary>
		/// This is the default value written under key P. A posted form cannot replace it because
		/// of the Bind exclusion, so only code calling the SysDataSP setter can change it.
		/// </summary>
		private string sysDataSP = "EMPLOYEE_Vehicle_Insurance_Search";

		/// <summary>
		/// The pattern accepts only unsigned digit strings. A negative number such as -3 therefore
		/// fails validation with this message, even though int? could hold it.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get
			{
				return entryID1;
			}
			set
			{
				entryID1 = value;
			}
		}

		[Display(Name = "VehicleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleFK_1
		{
			get
			{
				return vehicleFK1;
			}
			set
			{
				vehicleFK1 = value;
			}
		}

		[Display(Name = "InsuranceCompany")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InsuranceCompany_1
		{
			get
			{
				return insuranceCompany1;
			}
			set
			{
				insuranceCompany1 = value;
			}
		}

		[Display(Name = "InsuranceTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InsuranceTypeFK_1
		{
			get
			{
				return insuranceTypeFK1;
			}
			set
			{
				insuranceTypeFK1 = value;
			}
		}

		/// <summary>
		/// The display format also applies in edit mode, so the date editor shows a two-digit day,
		/// an abbreviated month name and a four-digit year. Model binding must be able to parse
		/// input in that form.
		/// </summary>
		[Display(Name = "CoverageStartDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CoverageStartDate_1
		{
			get
			{
				return coverageStartDate1;
			}
			set
			{
				coverageStartDate1 = value;
			}
		}

		[Display(Name = "CoverageExpiryDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CoverageExpiryDate_1
		{
			get
			{
				return coverageExpiryDate1;
			}
			set
			{
				coverageExpiryDate1 = value;
			}
		}

		/// <summary>
		/// The reference text is limited to 50 characters. This is the only free-text pair, so it
		/// carries no digit pattern.
		/// </summary>
		[Display(Name = "InsuranceRef")]
		[MaxLength(50)]
		public string InsuranceRef_1
		{
			get
			{
				return insuranceRef1;
			}
			set
			{
				insuranceRef1 = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillDetailsFK")]
		public int? BillDetailsFK_1
		{
			get
			{
				return billDetailsFK1;
			}
			set
			{
				billDetailsFK1 = value;
			}
		}

		[Display(Name = "VehicleTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleTypeFK_1
		{
			get
			{
				return vehicleTypeFK1;
			}
			set
			{
				vehicleTypeFK1 = value;
			}
		}

		/// <summary>
		/// The comparison checks that this end value is at least the start in EntryID_1. For
		/// example, EntryID_1 = 10 with EntryID_2 = 5 fails with this message, while 10 and 10
		/// passes.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2
		{
			get
			{
				return entryID2;
			}
			set
			{
				entryID2 = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VehicleFK")]
		[GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleFK_2
		{
			get
			{
				return vehicleFK2;
			}
			set
			{
				vehicleFK2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName = "InsuranceCompany_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "InsuranceCompany")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InsuranceCompany_2
		{
			get
			{
				return insuranceCompany2;
			}
			set
			{
				insuranceCompany2 = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InsuranceTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "InsuranceTypeFK")]
		public int? InsuranceTypeFK_2
		{
			get
			{
				return insuranceTypeFK2;
			}
			set
			{
				insuranceTypeFK2 = value;
			}
		}

		/// <summary>
		/// The comparison uses the same greater-or-equal rule as the numeric pairs, but on dates. A
		/// start-date range whose end date comes before its start is rejected.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "CoverageStartDate")]
		[GenericCompare(CompareToPropertyName = "CoverageStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? CoverageStartDate_2
		{
			get
			{
				return coverageStartDate2;
			}
			set
			{
				coverageStartDate2 = value;
			}
		}

		[DataType(DataType.Date)]
		[Display(Name = "CoverageExpiryDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CoverageExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? CoverageExpiryDate_2
		{
			get
			{
				return coverageExpiryDate2;
			}
			set
			{
				coverageExpiryDate2 = value;
			}
		}

		[Display(Name = "InsuranceRef")]
		[MaxLength(50)]
		public string InsuranceRef_2
		{
			get
			{
				return insuranceRef2;
			}
			set
			{
				insuranceRef2 = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "BillDetailsFK")]
		public int? BillDetailsFK_2
		{
			get
			{
				return billDetailsFK2;
			}
			set
			{
				billDetailsFK2 = value;
			}
		}

		/// <summary>
		/// This is the last range pair. Each of these properties adds its own filter in Search, so
		/// a new pair needs both a property and a fragment there.
		/// </summary>
		[Display(Name = "VehicleTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleTypeFK_2
		{
			get
			{
				return vehicleTypeFK2;
			}
			set
			{
				vehicleTypeFK2 = value;
			}
		}

		/// <summary>
		/// The getter is private, so within this class only Search reads the value. The public
		/// setter lets calling code point the request at a different procedure name.
		/// </summary>
		public string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			// A null assignment is not checked here. Search would then concatenate null, which
			// string.Concat treats as empty, leaving P as an empty value.
			set
			{
				sysDataSP = value;
			}
		}

		/// <summary>
		/// Concatenates 24 fragments in a fixed order. It opens the object with P, then starts the
		/// Filters array with two session filters: UserEntryID, and ClientCode, which is filled
		/// from the session ID. Both use an empty string when the session has no value. Every later
		/// fragment begins with a comma, so it appends after those two. Each fragment appears only
		/// when its property is non-null; an InsuranceRef_1 that is empty but not null still adds a
		/// filter. Filter names are the property names prefixed with VehicleInsurance_Entry.
		/// Numbers are passed to Utils.valNull with true, text with false, and dates go through
		/// Utils.ToDateString first. The result of valNull is placed after "V": without quotes
		/// added here. For example, with only EntryID_1 = 7 set, the output ends with
		/// ,{"N":"VehicleInsurance_Entry.EntryID_1","V":&lt;valNull("7", true)&gt;}]}. The array
		/// length must equal the fragment count, so adding a filter means raising 24 as well.
		/// </summary>
		public string Search()
		{
			return string.Concat(new string[24]
			{
				"{\"P\":\"",
				SysDataSP,
				"\",\"Filters\":[{\"N\":\"UserEntryID\",\"V\":\"",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"\"},{\"N\":\"ClientCode\",\"V\":\"",
				Utils.GetSessionValue(Sessions.SessionID, "") + "\"}",
				EntryID_1.HasValue ? ",{\"N\":\"VehicleInsurance_Entry.EntryID_1\",\"V\":" + Utils.valNull(EntryID_1.ToString(), true) + "}" : "",
				(!EntryID_2.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.EntryID_2\",\"V\":" + Utils.valNull(EntryID_2.ToString(), true) + "}",
				(!VehicleFK_1.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.VehicleFK_1\",\"V\":" + Utils.valNull(VehicleFK_1.ToString(), true) + "}",
				(!VehicleFK_2.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.VehicleFK_2\",\"V\":" + Utils.valNull(VehicleFK_2.ToString(), true) + "}",
				(!InsuranceCompany_1.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.InsuranceCompany_1\",\"V\":" + Utils.valNull(InsuranceCompany_1.ToString(), true) + "}",
				(!InsuranceCompany_2.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.InsuranceCompany_2\",\"V\":" + Utils.valNull(InsuranceCompany_2.ToString(), true) + "}",
				(!InsuranceTypeFK_1.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.InsuranceTypeFK_1\",\"V\":" + Utils.valNull(InsuranceTypeFK_1.ToString(), true) + "}",
				(!InsuranceTypeFK_2.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.InsuranceTypeFK_2\",\"V\":" + Utils.valNull(InsuranceTypeFK_2.ToString(), true) + "}",
				(!CoverageStartDate_1.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.CoverageStartDate_1\",\"V\":" + Utils.valNull(Utils.ToDateString(CoverageStartDate_1)) + "}",
				(!CoverageStartDate_2.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.CoverageStartDate_2\",\"V\":" + Utils.valNull(Utils.ToDateString(CoverageStartDate_2)) + "}",
				(!CoverageExpiryDate_1.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.CoverageExpiryDate_1\",\"V\":" + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_1)) + "}",
				(!CoverageExpiryDate_2.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.CoverageExpiryDate_2\",\"V\":" + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_2)) + "}",
				(InsuranceRef_1 == null) ? "" : ",{\"N\":\"VehicleInsurance_Entry.InsuranceRef_1\",\"V\":" + Utils.valNull(InsuranceRef_1, false) + "}",
				(!BillDetailsFK_1.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.BillDetailsFK_1\",\"V\":" + Utils.valNull(BillDetailsFK_1.ToString(), true) + "}",
				(!BillDetailsFK_2.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.BillDetailsFK_2\",\"V\":" + Utils.valNull(BillDetailsFK_2.ToString(), true) + "}",
				(!VehicleTypeFK_1.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.VehicleTypeFK_1\",\"V\":" + Utils.valNull(VehicleTypeFK_1.ToString(), true) + "}",
				(!VehicleTypeFK_2.HasValue) ? "" : ",{\"N\":\"VehicleInsurance_Entry.VehicleTypeFK_2\",\"V\":" + Utils.valNull(VehicleTypeFK_2.ToString(), true) + "}",
				"]}"
			});
		}
	}
}
