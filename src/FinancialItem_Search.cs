/*
 * Holds the criteria of a financial-item search as start/end pairs for an entry ID and a name, and
 * turns them into one SQL EXEC command string. MVC model binding fills the four criteria
 * properties, and their attributes validate them. Binding skips SysDataSP, so the procedure name
 * keeps its default unless code sets it. Search then adds the session's user and session IDs to
 * the set criteria to build the call.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FinancialItem_Search
    {
        #region Fields

        /// <summary>
        /// Each criterion is a _1/_2 pair; the compare attribute on EntryID_2 and the parameter
        /// names treat them as a range's start and end.
        /// </summary>
        private int? _EntryID_1;
        private string _FinancialItemName_1;
        private int? _EntryID_2;
        private string _FinancialItemName_2;

        #endregion

        #region Constructors

        public FinancialItem_Search() { }

        #endregion

        #region Properties
        /// <summary>
        /// Base of the stored procedure name: Search appends ALL, so the default call is
        /// SysData_FinancialItemALL.
        /// </summary>
        private string _SysDataSP = "SysData_FinancialItem"; 
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        
        [Display(Name = "FinancialItemName")]
        [MaxLength(150)]
        public string FinancialItemName_1
        {
            get { return _FinancialItemName_1; }
            set { _FinancialItemName_1 = value; }
        }
        
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        
        [Display(Name = "FinancialItemName")]
        [MaxLength(150)]
        public string FinancialItemName_2
        {
            get { return _FinancialItemName_2; }
            set { _FinancialItemName_2 = value; }
        }
        
        /// <summary>
        /// The getter is private, so outside code can set the procedure name but cannot read it
        /// back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #endregion

        #region Sys Data Functions

        public string Search()
        {
            // A criterion adds its parameter only when it has a value, and names are skipped only
            // when null, so an empty string still adds a parameter. For example, with only
            // EntryID_1 = 5 the command ends with ", @SP_WHERE_EntryID_1 = " followed by valNull's
            // output for "5".
            return "EXEC " + SysDataSP + "ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (EntryID_1.HasValue ? ", @SP_WHERE_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true): "")
                + (EntryID_2.HasValue ? ", @SP_WHERE_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true): "")
                + (FinancialItemName_1 == null ? "" : ", @SP_WHERE_FinancialItemName_1 = " + Utils.valNull(FinancialItemName_1, false))
                + (FinancialItemName_2 == null ? "" : ", @SP_WHERE_FinancialItemName_2 = " + Utils.valNull(FinancialItemName_2, false))
                ;
        }

        #endregion


    }
}
