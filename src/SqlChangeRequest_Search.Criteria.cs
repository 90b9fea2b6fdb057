using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using A;
#pragma warning disable 1591
namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SqlChangeRequest_Search
	{
        #region SystemFields
		 public string SysDataSP { private get; set; } = OTWB.B(1275887);

        #if REPEAT // built in SqlChangeRequest_Search.cs
        public string Search()
        {
            return @"
	" + SysDataSP + @" 
		  @SessionUID =" + Utils.GetSessionValue(Sessions.UserEntryID) +
          @",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
         (this.EntryID_1 == null ? "" : (", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))) +
        (this.EntryID_2 == null ? "" : (", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))) +
        (this.RequestedBy_1 == null ? "" : (", @RequestedBy_1 = " + Utils.valNull(this.RequestedBy_1.ToString(), true))) +
        (this.RequestedBy_2 == null ? "" : (", @RequestedBy_2 = " + Utils.valNull(this.RequestedBy_2.ToString(), true))) +
        (this.DateRequested_1 == null ? "" : (", @DateRequested_1 = " + Utils.valNull(Utils.ToDateString(this.DateRequested_1)))) +
        (this.DateRequested_2 == null ? "" : (", @DateRequested_2 = " + Utils.valNull(Utils.ToDateString(this.DateRequested_2)))) +
        (this.RequestNotes_1 == null ? "" : (", @RequestNotes_1 = " + Utils.valNull(this.RequestNotes_1 ))) +
        (this.EmailReference_1 == null ? "" : (", @EmailReference_1 = " + Utils.valNull(this.EmailReference_1 ))) +
        (this.ReviewedBy_1 == null ? "" : (", @ReviewedBy_1 = " + Utils.valNull(this.ReviewedBy_1.ToString(), true))) +
        (this.ReviewedBy_2 == null ? "" : (", @ReviewedBy_2 = " + Utils.valNull(this.ReviewedBy_2.ToString(), true))) +
        (this.ApprovedBy_1 == null ? "" : (", @ApprovedBy_1 = " + Utils.valNull(this.ApprovedBy_1.ToString(), true))) +
        (this.ApprovedBy_2 == null ? "" : (", @ApprovedBy_2 = " + Utils.valNull(this.ApprovedBy_2.ToString(), true))) +
        (this.SupportFK_1 == null ? "" : (", @SupportFK_1 = " + Utils.valNull(this.SupportFK_1.ToString(), true))) +
        (this.SupportFK_2 == null ? "" : (", @SupportFK_2 = " + Utils.valNull(this.SupportFK_2.ToString(), true)));
        }
        #endif
        #endregion
        #region model

        [Display(Name = "EntryID"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1{ get; set; }
		[Display(Name = "RequestedBy"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? RequestedBy_1{ get; set; }
		 [Display(Name = "DateRequested"),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
		public DateTime? DateRequested_1{ get; set; }
        [Display(Name = "RequestNotes"), MaxLength(400)]
        public string RequestNotes_1{ get; set; }
        [Display(Name = "EmailReference"), MaxLength(800)]
        public string EmailReference_1{ get; set; }
		[Display(Name = "ReviewedBy"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? ReviewedBy_1{ get; set; }
		[Display(Name = "ApprovedBy"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? ApprovedBy_1{ get; set; }
		[Display(Name = "SupportFK"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? SupportFK_1{ get; set; }
        [Display(Name = "EntryID"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"),GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2{ get; set; }
		[Display(Name = "RequestedBy"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"),GenericCompare(CompareToPropertyName = "RequestedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? RequestedBy_2{ get; set; }
		 [Display(Name = "DateRequested"),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date),GenericCompare(CompareToPropertyName = "DateRequested_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateRequested_2{ get; set; }
        [Display(Name = "RequestNotes"), MaxLength(400)]
        public string RequestNotes_2{ get; set; }
        [Display(Name = "EmailReference"), MaxLength(800)]
        public string EmailReference_2{ get; set; }
		[Display(Name = "ReviewedBy"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"),GenericCompare(CompareToPropertyName = "ReviewedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ReviewedBy_2{ get; set; }
		[Display(Name = "ApprovedBy"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"),GenericCompare(CompareToPropertyName = "ApprovedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ApprovedBy_2{ get; set; }
		[Display(Name = "SupportFK"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"),GenericCompare(CompareToPropertyName = "SupportFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SupportFK_2{ get; set; }

        #endregion
        #region Primary_Key_Fields

		#endregion
    }
}
#pragma warning restore 1591
