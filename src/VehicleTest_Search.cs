/*
 * Holds the filter values of a vehicle test search form and turns them into the text of a stored
 * procedure call. Each searchable column has a _1 and a _2 property acting as a lower and an upper
 * bound. Validation attributes require digit-only numbers, limit text length, set the date format,
 * and check that an upper bound is not below its lower bound. Search reads the user's entry ID and
 * session ID from session state, adds every bound that has a value, and builds an exec statement
 * for the procedure named in SysDataSP.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so posted form fields cannot change which procedure
    /// Search names.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleTest_Search 
    {
        #region Variables
        /// <summary>
        /// Each backing field starts as null, and a null bound is left out of the Search call
        /// entirely.
        /// </summary>
        private int? _entryID_1;
        /// <summary>
        /// The digit-only pattern is checked against the value's string form, so an entry such as
        /// -5 fails with this message even though the property is an int?.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _entryID_1; }
            set { _entryID_1 = value; }
        }


        private int? _vehicleFK_1;
        [Display(Name = "VehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1
        {
            get { return _vehicleFK_1; }
            set { _vehicleFK_1 = value; }
        }


        private DateTime? _startDate_1;
        /// <summary>
        /// The date is shown as a two-digit day, an abbreviated month name and a four-digit year,
        /// and edit fields use the same format.
        /// </summary>
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1
        {
            get { return _startDate_1; }
            set { _startDate_1 = value; }
        }


        private DateTime? _expiryDate_1;
        [Display(Name = "ExpiryDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpiryDate_1
        {
            get { return _expiryDate_1; }
            set { _expiryDate_1 = value; }
        }


        /// <summary>
        /// Only TestNumber_1 reaches Search, where it is checked against null rather than HasValue,
        /// so any non-null string is appended.
        /// </summary>
        private string _testNumber_1;
        [Display(Name = "TestNumber")]
        [MaxLength(50)]
        public string TestNumber_1
        {
            get { return _testNumber_1; }
            set { _testNumber_1 = value; }
        }


        private int? _issuedBy_1;
        [Display(Name = "IssuedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuedBy_1
        {
            get { return _issuedBy_1; }
            set { _issuedBy_1 = value; }
        }


        private int? _billDetailsFK_1;
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1
        {
            get { return _billDetailsFK_1; }
            set { _billDetailsFK_1 = value; }
        }


        /// <summary>
        /// The _2 properties are the upper bounds, and each numeric or date one names its _1
        /// partner with GreaterThanOrEqual. For example, EntryID_1 = 10 with EntryID_2 = 5 is set
        /// up to raise the end-value error, while equal values pass.
        /// </summary>
        private int? _entryID_2;
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get { return _entryID_2; }
            set { _entryID_2 = value; }
        }


        private int? _vehicleFK_2;
        [Display(Name = "VehicleFK")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_2
        {
            get { return _vehicleFK_2; }
            set { _vehicleFK_2 = value; }
        }


        private DateTime? _startDate_2;
        [Display(Name = "StartDate")]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_2
        {
            get { return _startDate_2; }
            set { _startDate_2 = value; }
        }


        private DateTime? _expiryDate_2;
        [Display(Name = "ExpiryDate")]
        [GenericCompare(CompareToPropertyName = "ExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpiryDate_2
        {
            get { return _expiryDate_2; }
            set { _expiryDate_2 = value; }
        }


        private string _testNumber_2;
        [Display(Name = "TestNumber")]
        [MaxLength(50)]
        public string TestNumber_2
        {
            get { return _testNumber_2; }
            set { _testNumber_2 = value; }
        }


        private int? _issuedBy_2;
        [Display(Name = "IssuedBy")]
        [GenericCompare(CompareToPropertyName = "IssuedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuedBy_2
        {
            get { return _issuedBy_2; }
            set { _issuedBy_2 = value; }
        }


        private int? _billDetailsFK_2;
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_2
        {
            get { return _billDetailsFK_2; }
            set { _billDetailsFK_2 = value; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Defaults to the procedure name used by Search. A caller may assign another name in code,
        /// but the Bind exclusion keeps form data from doing so.
        /// </summary>
        private string _sysDataSP = "VehicleTest_Search";
        public string SysDataSP
        {
            // The private getter lets only this class read the procedure name, while the public
            // setter lets code outside it assign one.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Returns the call as a single string, which this class does not execute.
        /// </summary>
        public string Search()
        {
            // The two session parameters always come first. Each filter that is set is then
            // appended in a fixed order with a leading comma. Numeric values pass true as the
            // second valNull argument, while dates first go through ToDateString. For example,
            // setting only VehicleFK_1 = 7 produces the procedure name, @EntryID, @SessionID, and
            // then ",@VehicleFK_1=" followed by whatever valNull returns for "7".
            return "exec " + SysDataSP + " " +
                   "@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + 
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
	               (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
	               (VehicleFK_1.HasValue ? ",@VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true) : "") +
	               (VehicleFK_2.HasValue ? ",@VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true) : "") +
	               (StartDate_1.HasValue ? ",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)) : "") +
	               (StartDate_2.HasValue ? ",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)) : "") +
	               (ExpiryDate_1.HasValue ? ",@ExpiryDate_1=" + Utils.valNull(Utils.ToDateString(ExpiryDate_1)) : "") +
	               (ExpiryDate_2.HasValue ? ",@ExpiryDate_2=" + Utils.valNull(Utils.ToDateString(ExpiryDate_2)) : "") +
	               (TestNumber_1 != null ? ",@TestNumber_1=" + Utils.valNull(TestNumber_1) : "") +
	               (IssuedBy_1.HasValue ? ",@IssuedBy_1=" + Utils.valNull(IssuedBy_1.ToString(), true) : "") +
	               (IssuedBy_2.HasValue ? ",@IssuedBy_2=" + Utils.valNull(IssuedBy_2.ToString(), true) : "") +
	               (BillDetailsFK_1.HasValue ? ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
	               (BillDetailsFK_2.HasValue ? ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
        }
        #endregion
    }
}
