/*
 * Holds search criteria for staff loan request attachment types as paired first and second fields
 * filled from an MVC form, and turns them into a stored procedure call string. Validation
 * attributes restrict ID entries to digits, cap name length at 150, and require the second EntryID
 * to be at least the first. SysDataSP names the procedure; because Bind excludes it from form
 * binding, calling code must set it before Search.
 */
using ErpWeb.Services.MyCode;
using System.Web;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class StaffLoanRequestAttachmentType_Search
    {
        public StaffLoanRequestAttachmentType_Search()
        {
        }

        /// <summary>
        /// Starts empty, so a Search call made before SysDataSP is assigned yields "exec [dbo].[]
        /// ..." with no procedure name.
        /// </summary>
        private string sysDataSP = "";

        private int? _EntryID_1;
        /// <summary>
        /// The pattern "^\d+$" accepts digits only, so a signed entry such as "-5" fails
        /// validation.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 
        {
            get
            {
                return _EntryID_1;
            }
            set
            {
                this._EntryID_1 = value; 
            }
        }
        
        private string _StaffLoanRequestAttachmentTypeName_1;
        [MaxLength(150)]
        [Display(Name = "StaffLoanRequestAttachmentTypeName")]
        public string StaffLoanRequestAttachmentTypeName_1 
        {
            get
            {
                return _StaffLoanRequestAttachmentTypeName_1;
            }
            set
            {
                this._StaffLoanRequestAttachmentTypeName_1 = value; 
            }
        }
        
        private bool? _IsRequired_1;
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 
        {
            get
            {
                return _IsRequired_1;
            }
            set
            {
                this._IsRequired_1 = value; 
            }
        }
        
        private int? _EntryID_2;
        /// <summary>
        /// Compares against EntryID_1: a first value of 5 with a second of 3 fails, while 5 and 5
        /// passes.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 
        {
            get
            {
                return _EntryID_2;
            }
            set
            {
                this._EntryID_2 = value; 
            }
        }
        
        private string _StaffLoanRequestAttachmentTypeName_2;
        [Display(Name = "StaffLoanRequestAttachmentTypeName")]
        [MaxLength(150)]
        public string StaffLoanRequestAttachmentTypeName_2 
        {
            get
            {
                return _StaffLoanRequestAttachmentTypeName_2;
            }
            set
            {
                this._StaffLoanRequestAttachmentTypeName_2 = value; 
            }
        }
        
        private bool? _IsRequired_2;
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 
        {
            get
            {
                return _IsRequired_2;
            }
            set
            {
                this._IsRequired_2 = value; 
            }
        }
        
        /// <summary>
        /// The getter is private, so only Search reads the name; the setter stays public for code,
        /// while Bind keeps posted form data from assigning it.
        /// </summary>
        public string SysDataSP { private get {return sysDataSP; } set { sysDataSP = value; } }

        public string Search()
        {
            // Arguments are positional and must match the procedure's parameter order: user entry
            // ID, quoted session ID, first EntryID, second EntryID, first name, first IsRequired.
            // Unset nullable values become null through ?. before reaching valNull.
            return "exec [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(_EntryID_1?.ToString(), true) + ", " + ErpWeb.Services.MyCode.Utils.valNull(_EntryID_2?.ToString(), true) + ", " + ErpWeb.Services.MyCode.Utils.valNull(_StaffLoanRequestAttachmentTypeName_1) + ", " + ErpWeb.Services.MyCode.Utils.valNull(_IsRequired_1?.ToString(), true);
        }
    }
}
