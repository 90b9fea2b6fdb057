/*
 * Holds the start and end bounds a search form posts for compliance response team entries and
 * turns them into one text command for a stored procedure. Each column has a private nullable
 * field exposed through a _1 property for the start and a _2 property for the end, and the
 * data-annotation attributes on those properties validate posted values. Search() builds the
 * command from the procedure name, the current user's entry ID and session ID read from session
 * state, and one quoted filter argument. For each start that is set it adds a BETWEEN fragment,
 * and for each end that is set it adds an AND fragment. Search() only returns the text and does
 * not run it.
 */
using System;
using System.Linq;
using System.Web;

using System.ComponentModel.DataAnnotations;


using MyCode = ErpWeb.Services.MyCode;




namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Bind attribute keeps MVC model binding from filling SysDataSP, so a posted form field of
    /// that name cannot replace the procedure name; it keeps its default unless code sets the
    /// property.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceResponseTeam_Search
    {

        // ------------------------------------------------------------------------
        // ------------------------------------------------------------------------
        // [Model Properties from Table Columns ...]
        // ---------------------------------------
        // ------- 'EntryID' 'Start' of the 'Search' Range...
        private Nullable<int>   EntryID ;
        /// <summary>
        /// The pattern accepts only digit characters, so null passes while a negative value such as
        /// -3 fails on its minus sign; the same rule sits on every integer start and end property
        /// below.
        /// </summary>
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]

        // - -  USED BY 'Search()' function
        public Nullable<int> EntryID_1 { get { return EntryID ; } set { EntryID = value; } }
        // -------
        // ------- 'ComplianceVisitFK' 'Start' of the 'Search' Range...
        private Nullable<int>   ComplianceVisitFK ;
        /// <summary>
        /// Start bound for ComplianceVisitFK; when it is null, Search() leaves out the whole
        /// BETWEEN part for this column, and when set its text goes through valNull before being
        /// appended.
        /// </summary>
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ComplianceVisitFK")]

        // - -  USED BY 'Search()' function
        public Nullable<int> ComplianceVisitFK_1 { get { return ComplianceVisitFK ; } set { ComplianceVisitFK = value; } }
        // -------
        // ------- 'NoncorporateFK' 'Start' of the 'Search' Range...
        private Nullable<int>   NoncorporateFK ;
        /// <summary>
        /// Search() appends the fragments in a fixed order: EntryID, ComplianceVisitFK,
        /// NoncorporateFK, EmployeeFK, then IsTeamLead, each start followed by its end.
        /// </summary>
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]

        // - -  USED BY 'Search()' function
        public Nullable<int> NoncorporateFK_1 { get { return NoncorporateFK ; } set { NoncorporateFK = value; } }
        // -------
        // ------- 'EmployeeFK' 'Start' of the 'Search' Range...
        private Nullable<int>   EmployeeFK ;
        /// <summary>
        /// Start bound for EmployeeFK; a value of 0 is still non-null and adds a fragment, unlike
        /// an empty field.
        /// </summary>
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]

        // - -  USED BY 'Search()' function
        public Nullable<int> EmployeeFK_1 { get { return EmployeeFK ; } set { EmployeeFK = value; } }
        // -------
        // ------- 'IsTeamLead' 'Start' of the 'Search' Range...
        private Nullable<bool>   IsTeamLead ;
        /// <summary>
        /// Carries only a Display name, since a bool has no digit pattern; Search() writes a set
        /// value with ToString, so true appears as the text True after BETWEEN.
        /// </summary>
        [Display(Name = "IsTeamLead")]

        // - -  USED BY 'Search()' function
        public Nullable<bool> IsTeamLead_1 { get { return IsTeamLead ; } set { IsTeamLead = value; } }
        // -------
        // - - - - - - - - ( MODEL PROPERTIES FROM: [Table Columns ...] )
        // -------------------------------------------------------------------------













        // -------------------------------------------------------------------------
        // -------------------------------------------------------------------------
        // - SPECIAL:  'End' values of the 'Search' Ranges (UI Controls..)
        // - -  -------------------------------------------------------------------------
        // ------- 'End' of 'Search Range': GREATER than or equal [>=] 'Start'
        private Nullable<int>   EntryIDEnd ;
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",  OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get { return EntryIDEnd ; } set { EntryIDEnd = value; } }     
        // -------
        // ------- 'End' of 'Search Range': GREATER than or equal [>=] 'Start'
        private Nullable<int>   ComplianceVisitFKEnd ;
        /// <summary>
        /// End bound for ComplianceVisitFK; the attributes are listed in a different order than the
        /// EntryID pair, but each one is checked on its own.
        /// </summary>
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ComplianceVisitFK")]
        [GenericCompare(CompareToPropertyName = "ComplianceVisitFK_1",  OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        public Nullable<int> ComplianceVisitFK_2 { get { return ComplianceVisitFKEnd ; } set { ComplianceVisitFKEnd = value; } }     
        // -------
        // ------- 'End' of 'Search Range': GREATER than or equal [>=] 'Start'
        private Nullable<int>   NoncorporateFKEnd ;
        /// <summary>
        /// End bound for NoncorporateFK, compared against NoncorporateFK_1 with GreaterThanOrEqual.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1",  OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public Nullable<int> NoncorporateFK_2 { get { return NoncorporateFKEnd ; } set { NoncorporateFKEnd = value; } }     
        // -------
        // ------- 'End' of 'Search Range': GREATER than or equal [>=] 'Start'
        private Nullable<int>   EmployeeFKEnd ;
        /// <summary>
        /// End bound for EmployeeFK; if it is set while EmployeeFK_1 is null, Search() still
        /// appends its " AND " fragment, because each value is tested for null on its own.
        /// </summary>
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1",  OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
        [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EmployeeFK_2 { get { return EmployeeFKEnd ; } set { EmployeeFKEnd = value; } }     
        // -------
        // ------- 'End' of 'Search Range'
        private Nullable<bool>   IsTeamLeadEnd ;
        /// <summary>
        /// The IsTeamLead end carries only a Display name, with no compare rule tying it to
        /// IsTeamLead_1.
        /// </summary>
        [Display(Name = "IsTeamLead")]

        public Nullable<bool> IsTeamLead_2 { get { return IsTeamLeadEnd ; } set { IsTeamLeadEnd = value; } }     
        // -------
        // -------------------------------------------------------------------------
        // -------------------------------------------------------------------------




        // - Stored Procedure name 
        // -------------------------------------------------------------------------
        private string SysDataSP_ = "[Rw.tbComplianceResponseTeam]";
        /// <summary>
        /// The getter is private, so only code inside the class reads the name, and Search() joins
        /// it directly after "EXECUTE [dbo]." as written; a replacement value needs its own
        /// brackets, like the default.
        /// </summary>
        public string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }
        // -------------------------------------------------------------------------




        public string Search()
        {
    
                        // - Each 'Start' or 'End' value that is given adds its part to the search...
                        // ---------------------------------------------------------------------
                        return
                            "EXECUTE [dbo]." + SysDataSP + " " + "'SEARCH' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "' , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "' , '" +

                          ((EntryID_1 == null)   ? "" : ("@EntryID BETWEEN " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))) + 
                          ((EntryID_2 == null)   ? "" : (" AND " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))) + 
                          ((ComplianceVisitFK_1 == null)   ? "" : ("@ComplianceVisitFK_1 BETWEEN " + ErpWeb.Services.MyCode.Utils.valNull(ComplianceVisitFK_1.ToString(),true))) + 
                          ((ComplianceVisitFK_2 == null)   ? "" : (" AND " + ErpWeb.Services.MyCode.Utils.valNull(ComplianceVisitFK_2.ToString(),true))) + 
                          ((NoncorporateFK_1 == null)   ? "" : ("@NoncorporateFK_1 BETWEEN " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(),true))) + 
                          ((NoncorporateFK_2 == null)   ? "" : (" AND " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(),true))) + 
                          ((EmployeeFK_1 == null)   ? "" : ("@EmployeeFK_1 BETWEEN " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(),true))) + 
                          ((EmployeeFK_2 == null)   ? "" : (" AND " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(),true))) + 
                          ((IsTeamLead_1 == null)   ? "" : ("@IsTeamLead BETWEEN " + ErpWeb.Services.MyCode.Utils.valNull(IsTeamLead_1.ToString(),true))) + "'";
                           // -------------------------------------------------------------------
        }
    } // class ComplianceResponseTeam_Search   {
}
