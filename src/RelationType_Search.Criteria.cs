/*
 * Holds relationship-type search criteria and turns them into a stored-procedure call string.
 * Search joins the procedure name, the session's user entry ID and session ID, then one parameter
 * fragment for each criterion that is set.
 */
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class RelationType_Search
    {

        public RelationType_Search() { }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

	    [MaxLength(50)]
        [Display(Name = "Relationship")]

        public string Relationship_1 { get; set; }

        /// <summary>
        /// Upper bound of an inclusive EntryID range. GenericCompare rejects a value below
        /// EntryID_1, while equal bounds pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Relationship")]
        public string Relationship_2 { get; set; }

        /// <summary>
        /// The private getter means only Search reads the procedure name, and the Bind exclusion
        /// keeps posted data from setting it.
        /// </summary>
        public string SysDataSP { set { _sp = value; } private get { return _sp; } }

        /// <summary>
        /// Defaults to the procedure name that RelationType exposes.
        /// </summary>
        private string _sp = RelationType.SysDataSP; 

        
        public string Search()
        {
            // A null criterion adds nothing. For example, with only EntryID_1 = 5 the call gets
            // ",@EntryID_1 = " followed by valNull("5", true).
            return
                " exec " + SysDataSP +
                " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                        (EntryID_1 == null ? "" : ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
        (EntryID_2 == null ? "" : ",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
        (Relationship_1 == null ? "" : ",@Relationship_1 = " + MyCode.Utils.valNull(Relationship_1)) +
                    ""
            ;
        }
    }
}
