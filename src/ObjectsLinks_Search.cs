/*
 * Builds the search call for object links from range filters on EntryID, DashboardProceduresFK and
 * ObjectsFK. Model binding fills the six nullable bounds from the request. SysDataSP is excluded
 * from binding, so it keeps its default stored procedure name unless code sets it. Validation
 * attributes require digits in each bound, and each _2 bound must not be below its _1 partner.
 * Search then reads the current user and session from session state and adds a parameter only for
 * each bound that has a value.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Another model for the Search so it does not interferes with the ObjectsLinksController 
    /// </summary>

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ObjectsLinks_Search
    {
        /// <summary>
        /// Parameterless so the MVC model binder can create the instance before it fills the bound
        /// properties.
        /// </summary>
        public ObjectsLinks_Search() { }

        //============================================================================
        public string SysDataSP { private get; set; } = "spErpObjectsLinks_SELECT";

        //============================================================================
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        // db:  [EntryID] [int] IDENTITY(1,1) NOT NULL,
        public Nullable<int> EntryID_1 { get; set; }

        /// <summary>
        /// The _1 properties are the lower ends of each range; each _2 property below is checked
        /// against them.
        /// </summary>
        [Display(Name = "DashboardProceduresFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        // db:  [DashboardProceduresFK] [int] NOT NULL,
        public Nullable<int> DashboardProceduresFK_1 { get; set; }

        /// <summary>
        /// Lower bound for ObjectsFK; left null, it adds no parameter to the search call.
        /// </summary>
        [Display(Name = "ObjectsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        // db:  [ObjectsFK] [int] NOT NULL,
        public Nullable<int> ObjectsFK_1 { get; set; }

        /// <summary>
        /// Upper bound for EntryID; with EntryID_1 = 5, a value of 3 fails the GenericCompare check
        /// and 5 or more passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }

        /// <summary>
        /// Upper bound for DashboardProceduresFK, compared against DashboardProceduresFK_1 in the
        /// same way.
        /// </summary>
        [Display(Name = "DashboardProceduresFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DashboardProceduresFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> DashboardProceduresFK_2 { get; set; }

        [Display(Name = "ObjectsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> ObjectsFK_2 { get; set; }

        //============================================================================
        public string Search()
        {
            // Lower bounds map to @SearchBlankX and upper bounds to @SearchBlankX_1data. For
            // example, with only EntryID_1 = 5 set, the text is the EXECUTE prefix, @UserFK,
            // @SessionID, then @SearchBlankEntryID with the valNull form of "5". SessionID passes
            // through SingleQuotesExceptNull, while UserFK is appended as returned.
            return "EXECUTE " + SysDataSP
                    + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1.HasValue ? (", @SearchBlankEntryID=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
                    + (!EntryID_2.HasValue ? "" : (", @SearchBlankEntryID_1data=" + Utils.valNull(EntryID_2.ToString(), true)))
                    + (!DashboardProceduresFK_1.HasValue ? "" : (", @SearchBlankDashboardProceduresFK=" + Utils.valNull(DashboardProceduresFK_1.ToString(), true)))
                    + (!DashboardProceduresFK_2.HasValue ? "" : (", @SearchBlankDashboardProceduresFK_1data=" + Utils.valNull(DashboardProceduresFK_2.ToString(), true)))
                    + (!ObjectsFK_1.HasValue ? "" : (", @SearchBlankObjectsFK=" + Utils.valNull(ObjectsFK_1.ToString(), true)))
                    + (!ObjectsFK_2.HasValue ? "" : (", @SearchBlankObjectsFK_1data=" + Utils.valNull(ObjectsFK_2.ToString(), true)))
                ;
        }
    }
}
