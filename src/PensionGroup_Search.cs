/*
 * Holds optional search criteria for pension groups as numbered pairs, validates them with data
 * annotations, and builds a command string through Search. Search starts with "exec" and the
 * procedure name from SysDataSP, adds two session values, and then adds a "@name@" marker and
 * value for each criterion that is not null. Because Bind excludes SysDataSP, MVC model binding
 * never sets it from a request, so only code can replace the procedure name.
 */
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PensionGroup_Search
    {
        /// <summary>
        /// Fields ending in _1 hold the start of a criterion, and the matching _2 fields hold its
        /// end.
        /// </summary>
        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name="ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }

        /// <summary>
        /// MaxLength(150) caps each text criterion at 150 characters during validation.
        /// </summary>
        [Display(Name="PensionGroupName")]
        [MaxLength(150)]
        public string PensionGroupName_1 { get; set; }

        [Display(Name="Email")]
        [MaxLength(150)]
        public string Email_1 { get; set; }

        [Display(Name="DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { get; set; }

        [Display(Name="BelongsTo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BelongsTo_1 { get; set; }

        /// <summary>
        /// GenericCompare links this end value to EntryID_1 with GreaterThanOrEqual, so a pair such
        /// as 10 to 5 gets the error message shown here.
        /// </summary>
        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value" ,OperatorName= GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name="ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value" ,OperatorName= GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }

        [Display(Name="PensionGroupName")]
        [MaxLength(150)]
        public string PensionGroupName_2 { get; set; }

        [Display(Name="Email")]
        [MaxLength(150)]
        public string Email_2 { get; set; }

        [Display(Name="DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value" ,OperatorName= GenericCompareOperator.GreaterThanOrEqual)]
        public int? DepartmentFK_2 { get; set; }

        [Display(Name="BelongsTo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BelongsTo_1", ErrorMessage = "End value must be greater than or equal to start value" ,OperatorName= GenericCompareOperator.GreaterThanOrEqual)]
        public int? BelongsTo_2 { get; set; }

        private string _SysDataSP = "ERPWEB.usrDataPPGroup ";
        /// <summary>
        /// The getter is private, so outside code can assign the procedure name but only this class
        /// can read it.
        /// </summary>
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Each criterion left null adds nothing, so clearing a field removes its marker from the
        /// command. Numbers go through ToString with true as the second argument to valNull, and
        /// text goes in as is with false.
        /// </summary>
        public string Search()
        {
            // For example, with only EntryID_1 = 5 set, the result is " exec ERPWEB.usrDataPPGroup
            // @r@ " followed by the user value, ",@s@ " followed by the session value, and
            // ",@EntryID_1@ " followed by valNull("5", true).
            return " exec " + SysDataSP + " @r@ " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@s@ " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + (EntryID_1==null?"":",@EntryID_1@ " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2==null?"":",@EntryID_2@ " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                    (ParentFK_1==null?"":",@ParentFK_1@ " + MyCode.Utils.valNull(ParentFK_1.ToString(), true)) +
                    (ParentFK_2==null?"":",@ParentFK_2@ " + MyCode.Utils.valNull(ParentFK_2.ToString(), true)) +
                    (PensionGroupName_1==null?"":",@PensionGroupName_1@ " + MyCode.Utils.valNull(PensionGroupName_1, false)) +
                    (Email_1==null?"":",@Email_1@ " + MyCode.Utils.valNull(Email_1, false)) +
                    (DepartmentFK_1==null?"":",@DepartmentFK_1@ " + MyCode.Utils.valNull(DepartmentFK_1.ToString(), true)) +
                    (DepartmentFK_2==null?"":",@DepartmentFK_2@ " + MyCode.Utils.valNull(DepartmentFK_2.ToString(), true)) +
                    (BelongsTo_1==null?"":",@BelongsTo_1@ " + MyCode.Utils.valNull(BelongsTo_1.ToString(), true)) +
                    (BelongsTo_2==null?"":",@BelongsTo_2@ " + MyCode.Utils.valNull(BelongsTo_2.ToString(), true)); 
        }
    } // end
} // ns
