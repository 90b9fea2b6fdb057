/*
 * Holds port-location search criteria bound from a request, validated by data annotations, and
 * turns them into a text command that executes a stored procedure. Search reads the current user
 * and session from session state and appends only the filters that were filled in.
 */
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding keeps request data from choosing the procedure name,
    /// so it comes from the default or from code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PortLocation_Search
    {
        /// <summary>
        /// Default procedure name that Search runs unless SysDataSP is assigned.
        /// </summary>
        private string _sysDataSP = "INIT_DB.PortLocation";

        public PortLocation_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PortLocationName")]
        [MaxLength(250)]
        public string PortLocationName_1 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }

        /// <summary>
        /// Pairs with EntryID_1 to form a range. For example, a start of 5 and an end of 3 fails
        /// validation with the message below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PortLocationName")]
        [MaxLength(250)]
        public string PortLocationName_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressLocationFK_2 { get; set; }

        /// <summary>
        /// The getter is private, so outside code can set the procedure name but only this class
        /// reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        //functions
        #region functions
        public string Search()
        {
            // User and session parameters are always sent. Each optional filter is appended only
            // when set, so with only EntryID_1 = 7 the command ends with ", @EntryID_1=" followed
            // by Utils.valNull's rendering of "7".
            return " exec " + SysDataSP
                + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
                + (EntryID_2.HasValue ? (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "")
                + (PortLocationName_1 == null ? "" : ", @PortLocationName=" + Utils.valNull(PortLocationName_1))
                + (AddressLocationFK_1.HasValue ? (", @AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true)) : "")
                + (AddressLocationFK_2.HasValue ? (", @AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true)) : "")
                ;
        }
        #endregion functions
    }
}
