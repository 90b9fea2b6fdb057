/*
 * Holds the filters of a BailConditions search and builds from them a stored-procedure command
 * text. Each field comes as a _1/_2 pair, and the _2 half of each numeric pair is checked against
 * its _1 half. The binder fills the properties from the request but never touches SysDataSP.
 * Search then joins the procedure name, the current user and session IDs and every non-null filter
 * into one comma-separated parameter list.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Searching for BailConditions
    /// </summary>
 
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BailConditions_Search
    {
        #region For creating search select sql string
        int? _BailConditionsEntryID_1;

        /// <summary>
        /// The pattern accepts digits only, so it has no room for a sign or a decimal point.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return this._BailConditionsEntryID_1; }
            set { this._BailConditionsEntryID_1 = value; }
        }

        int? _BailConditionsBailRequestFK_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BailRequestFK")]
        public int? BailRequestFK_1
        {
            get { return this._BailConditionsBailRequestFK_1; }
            set { this._BailConditionsBailRequestFK_1 = value; }
        }

        string _BailConditionsNotes_1;

        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return this._BailConditionsNotes_1; }
            set { this._BailConditionsNotes_1 = value; }
        }

        int? _BailConditionsEntryID_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return this._BailConditionsEntryID_2; }
            set { this._BailConditionsEntryID_2 = value; }
        }

        int? _BailConditionsBailRequestFK_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BailRequestFK")]
        [GenericCompare(CompareToPropertyName = "BailRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BailRequestFK_2
        {
            get { return this._BailConditionsBailRequestFK_2; }
            set { this._BailConditionsBailRequestFK_2 = value; }
        }

        string _BailConditionsNotes_2;

        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return this._BailConditionsNotes_2; }
            set { this._BailConditionsNotes_2 = value; }
        }

        string _SysDataSP = "SysData_BailConditions ";

        public string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but only
            // Search reads it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Numeric filters go through valNull with true and Notes_1 with false. Every filter is
            // appended only when non-null, in the order EntryID, BailRequestFK, Notes, so with
            // only BailRequestFK_2 = 7 set, the one filter added is ",@BailRequestFK_2=" followed
            // by the result of valNull("7", true).
            return ""
              + " " + SysDataSP
              + " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
              + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
              + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
              + (BailRequestFK_1 == null ? "" : ",@BailRequestFK_1=" + Utils.valNull(BailRequestFK_1.ToString(), true))
              + (BailRequestFK_2 == null ? "" : ",@BailRequestFK_2=" + Utils.valNull(BailRequestFK_2.ToString(), true))
              + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))
            ;
        }
        #endregion
    }
}
