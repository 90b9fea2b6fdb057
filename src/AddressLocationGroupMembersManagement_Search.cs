/*
 * Holds search filters for address-location group member records as start/end pairs, and turns
 * them into the text of one stored-procedure call. Each field has a _1 (start) and a _2 (end)
 * property. Search appends a named parameter only for properties that hold a value: _1 maps to the
 * plain parameter name and _2 to the same name with a "1" suffix. SysDataSP supplies the procedure
 * name and must be set in code before Search runs, because model binding never fills it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP keeps MVC model binding from setting the procedure name from request
    /// data, so it stays "" unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AddressLocationGroupMembersManagement_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "AddressLocationGroupMembersFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationGroupMembersFK_1 { get; set; }

        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value"
               , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
               , CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "AddressLocationGroupMembersFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value"
               , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
               , CompareToPropertyName = "AddressLocationGroupMembersFK_1")]
        public int? AddressLocationGroupMembersFK_2 { get; set; }

        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value"
               , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
               , CompareToPropertyName = "DepartmentFK_1")]
        public int? DepartmentFK_2 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value"
               , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
               , CompareToPropertyName = "DateStarted_1")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value"
               , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
               , CompareToPropertyName = "DateStopped_1")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_2 { get; set; }


        /// <summary>
        /// Starts as an empty string, so calling Search without setting it puts nothing between
        /// "exec" and the first parameter.
        /// </summary>
        private string _SysDataSP = "";
        public string SysDataSP
        {
            // The private getter lets only this class read the name, which it does inside Search.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the exec text in a fixed order: the mode literal, then the current user and
        /// session values from Utils.GetSessionValue, then the filters pair by pair in declared
        /// order.
        /// </summary>
        public string Search()
        {
            // Each filter is checked with HasValue, so a null property leaves its parameter out of
            // the call entirely. For example, EntryID_1 = 3 with EntryID_2 null appends only ",
            // @EntryID=" followed by Utils.valNull("3", true). Integers go through the
            // two-argument valNull, while dates go through Utils.ToDateString and then the
            // one-argument valNull.
            return
                "exec " + SysDataSP + " @_SprocMode='AddressLocationGroupMembersManagementALL', " +
                "@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!this.EntryID_1.HasValue ? "" : ", @EntryID=" + Utils.valNull(this.EntryID_1.ToString(), true))
                + (!this.EntryID_2.HasValue ? "" : ", @EntryID1=" + Utils.valNull(this.EntryID_2.ToString(), true))
                + (!this.AddressLocationGroupMembersFK_1.HasValue ? "" : ", @AddressLocationGroupMembersFK=" + Utils.valNull(this.AddressLocationGroupMembersFK_1.ToString(), true))
                + (!this.AddressLocationGroupMembersFK_2.HasValue ? "" : ", @AddressLocationGroupMembersFK1=" + Utils.valNull(this.AddressLocationGroupMembersFK_2.ToString(), true))
                + (!this.DepartmentFK_1.HasValue ? "" : ", @DepartmentFK=" + Utils.valNull(this.DepartmentFK_1.ToString(), true))
                + (!this.DepartmentFK_2.HasValue ? "" : ", @DepartmentFK1=" + Utils.valNull(this.DepartmentFK_2.ToString(), true))
                + (!this.DateStarted_1.HasValue ? "" : ", @DateStarted=" + Utils.valNull(Utils.ToDateString(this.DateStarted_1)))
                + (!this.DateStarted_2.HasValue ? "" : ", @DateStarted1=" + Utils.valNull(Utils.ToDateString(this.DateStarted_2)))
                + (!this.DateStopped_1.HasValue ? "" : ", @DateStopped=" + Utils.valNull(Utils.ToDateString(this.DateStopped_1)))
                + (!this.DateStopped_2.HasValue ? "" : ", @DateStopped1=" + Utils.valNull(Utils.ToDateString(this.DateStopped_2)))
                ;
        }

    }
}
