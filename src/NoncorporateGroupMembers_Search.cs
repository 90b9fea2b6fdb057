/*
 * Holds optional start and end bounds for three integer columns of noncorporate group members, and
 * turns them into the text of one EXEC statement for a stored procedure. Each column has a _1
 * start value and a _2 end value, and each end value is checked against its start. Search reads
 * the session user and session ID, then adds a named parameter only for each bound that is set.
 */
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Leaving SysDataSP out of MVC model binding means a posted form field cannot set the
    /// procedure name, so only code can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NoncorporateGroupMembers_Search {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }
        
        [Display(Name = "NoncorporateGroupFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateGroupFK_1 { get; set; }
        
        /// <summary>
        /// The end bound is compared with EntryID_1 using GreaterThanOrEqual, so a range of 10 to 3
        /// fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "NoncorporateFK")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_2 { get; set; }
        
        [Display(Name = "NoncorporateGroupFK")]
        [GenericCompare(CompareToPropertyName = "NoncorporateGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateGroupFK_2 { get; set; }
        
        /// <summary>
        /// This is the default procedure name, and Search reads it through the private getter.
        /// </summary>
        string _SysDataSP = "NoncorporateGroupMembers_crud";
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        public string Search() {
            return @"EXEC " + SysDataSP + @"
@EntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"',
@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"',
@action = 'SCHM'"
+
(EntryID_1 != null ? ",	@EntryID_1 = N'" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'" : "")
+
(EntryID_2 != null ? ",	@EntryID_2 = N'" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'" : "")
+
(NoncorporateFK_1 != null ? ",	@NoncorporateFK_1 = N'" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) + "'" : "")
+
(NoncorporateFK_2 != null ? ",	@NoncorporateFK_2 = N'" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) + "'" : "")
+
(NoncorporateGroupFK_1 != null ? ",	@NoncorporateGroupFK_1 = N'" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateGroupFK_1.ToString(), true) + "'" : "")
+
(NoncorporateGroupFK_2 != null ? ",	@NoncorporateGroupFK_2 = N'" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateGroupFK_2.ToString(), true) + "'" : "")
;	}
    }
}
