using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MembershipCorporate_Search {
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		[Display(Name = "MemberCorporateFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MemberCorporateFK_1 { get; set; }
		[Display(Name = "MemberCorporateFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "MemberCorporateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? MemberCorporateFK_2 { get; set; }
		[Display(Name = "AssociationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AssociationFK_1 { get; set; }
		[Display(Name = "AssociationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AssociationFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AssociationFK_2 { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateJoined")]
		public DateTime? DateJoined_1 { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateJoined")]
		[GenericCompare(CompareToPropertyName = "DateJoined_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateJoined_2 { get; set; }
		[Display(Name = "MembershipCategoryFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MembershipCategoryFK_1 { get; set; }
		[Display(Name = "MembershipCategoryFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "MembershipCategoryFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? MembershipCategoryFK_2 { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateLeft")]
		public DateTime? DateLeft_1 { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateLeft")]
		[GenericCompare(CompareToPropertyName = "DateLeft_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateLeft_2 { get; set; }
		private string _sysDataSP = "dbproc_MembershipCorporate_Select";
		/// <summary>
		/// What Stored Procedure would you like to use instead the the default? Change that here.
		/// </summary>
		public string SysDataSP {
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}

		#if REPEAT // built in MembershipCorporate.cs
		public string Search() {
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue( Sessions.UserEntryID, "" ) + ", " + Utils.GetSessionValue( Sessions.SessionID, "" )
				+ (EntryID_1 != null ? ",[EntryIDStart]=" + Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2 != null ? ",[EntryIDEnd]=" + Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (MemberCorporateFK_1 != null ? ",[MemberCorporateFKStart]=" + Utils.valNull(MemberCorporateFK_1.ToString(), true) : "")
				+ (MemberCorporateFK_2 != null ? ",[MemberCorporateFKEnd]=" + Utils.valNull(MemberCorporateFK_2.ToString(), true) : "")
				+ (AssociationFK_1 != null ? ",[AssociationFKStart]=" + Utils.valNull(AssociationFK_1.ToString(), true) : "")
				+ (AssociationFK_2 != null ? ",[AssociationFKEnd]=" + Utils.valNull(AssociationFK_2.ToString(), true) : "")
				+ (DateJoined_1 != null ? ",[DateJoinedStart]=" + Utils.valNull(Utils.ToDateString(DateJoined_1)) : "")
				+ (DateJoined_2 != null ? ",[DateJoinedEnd]=" + Utils.valNull(Utils.ToDateString(DateJoined_2)) : "")
				+ (MembershipCategoryFK_1 != null ? ",[MembershipCategoryFKStart]=" + Utils.valNull(MembershipCategoryFK_1.ToString(), true) : "")
				+ (MembershipCategoryFK_2 != null ? ",[MembershipCategoryFKEnd]=" + Utils.valNull(MembershipCategoryFK_2.ToString(), true) : "")
				+ (DateLeft_1 != null ? ",[DateLeftStart]=" + Utils.valNull(Utils.ToDateString(DateLeft_1)) : "")
				+ (DateLeft_2 != null ? ",[DateLeftEnd]=" + Utils.valNull(Utils.ToDateString(DateLeft_2)) : "")
				;
		}
		#endif
	}
}
