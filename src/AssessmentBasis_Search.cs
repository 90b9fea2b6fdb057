/*
 * Holds optional search filters bound from a request and turns them into the text of an EXEC call
 * to the stored procedure named in SysDataSP. The current session's user and session IDs always
 * come first, and any filter left null is dropped from the argument list.
 */
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding means request data cannot change which procedure
    /// runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AssessmentBasis_Search
    {
        
        private int? _EntryID_1;
        public int?  EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        private int? _EntryID_2;
        public int?  EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        private string _AssessmentBasisName_1;
        public string  AssessmentBasisName_1 { get => _AssessmentBasisName_1; set => _AssessmentBasisName_1 = value; }

        private string _AssessmentBasisName_2;
        public string  AssessmentBasisName_2 { get => _AssessmentBasisName_2; set => _AssessmentBasisName_2 = value; }

        private string _SysDataSP = "J00yvy";
        /// <summary>
        /// The getter is private, so only Search reads the procedure name.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }


        public AssessmentBasis_Search()
        { }


        public string Search()
        {
            // Each optional argument carries its own leading comma to follow @SessionID. The name
            // filter gets a "%" prefix, so "Land" is passed as "%Land".
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   ( (EntryID_1 == null)?"":",@EntryID_1=" +Utils.valNull(EntryID_1.ToString(),true) ) +
                   ( (EntryID_2 == null)?"":",@EntryID_2=" +Utils.valNull(EntryID_2.ToString(),true) ) +
                   ( (AssessmentBasisName_1 == null)?"":",@AssessmentBasisName_1=" +Utils.valNull("%" + AssessmentBasisName_1,false) );
        }
    }
}
