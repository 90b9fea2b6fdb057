/*
 * Builds a JSON-shaped request string for a search stored procedure from optional filter values.
 * Search always writes the procedure name and the session's user and session IDs. It then adds one
 * key for each filter that has a value, so unset filters are left out of the request.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
   #region --- ExpertiseAssessment_Search ---
    /// <summary>
    /// Exclude stops MVC model binding from filling SysDataSP from request data, so only code can
    /// change the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ExpertiseAssessment_Search
    {
        public ExpertiseAssessment_Search()
        {
        }
        #region --- SEARCH PROPERTIES ---
        /// <summary>
        /// Each filter comes as a _1/_2 pair, and each half is sent under its own key; how the two
        /// are combined is left to the procedure.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ExpertiseFK_1 { get; set; }
        public int? ExpertiseFK_2 { get; set; }
        public int? AssessedBy_1 { get; set; }
        public int? AssessedBy_2 { get; set; }
        public int? ExpertiseLevelFK_1 { get; set; }
        public int? ExpertiseLevelFK_2 { get; set; }
        public int? AssessmentBasisFK_1 { get; set; }
        public int? AssessmentBasisFK_2 { get; set; }
        /// <summary>
        /// Notes_1 is tested against null, not empty, so an empty string still adds a Notes_1 key.
        /// </summary>
        public string Notes_1 { get; set; }
        #endregion --- SEARCH PROPERTIES ---

        private string _SysDataSP = "nsp_Search";
        public string SysDataSP
        {
            // The getter is private, so callers can set the name but only Search reads it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // Every value is quoted, numbers included, and each optional key starts with a comma
            // because SessionID is always written before it. With only EntryID_1 = 5 set, the
            // result has one extra pair after SessionID, "EntryID_1" holding valNull("5", true) in
            // quotes, and then the closing brace.
            return "{\"SysDataSP\":\""
            + SysDataSP + @""",""UserEntryID"":"""
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @""",""SessionID"":"""
            + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @""""
            + (!EntryID_1.HasValue ? "" : @",""EntryID_1"":""" + MyCode.Utils.valNull(EntryID_1.ToString(),true) + @"""")
            + (!EntryID_2.HasValue ? "" : @",""EntryID_2"":""" + MyCode.Utils.valNull(EntryID_2.ToString(),true) + @"""")
            + (!ExpertiseFK_1.HasValue ? "" : @",""ExpertiseFK_1"":""" + MyCode.Utils.valNull(ExpertiseFK_1.ToString(),true) + @"""")
            + (!ExpertiseFK_2.HasValue ? "" : @",""ExpertiseFK_2"":""" + MyCode.Utils.valNull(ExpertiseFK_2.ToString(),true) + @"""")
            + (!AssessedBy_1.HasValue ? "" : @",""AssessedBy_1"":""" + MyCode.Utils.valNull(AssessedBy_1.ToString(),true) + @"""")
            + (!AssessedBy_2.HasValue ? "" : @",""AssessedBy_2"":""" + MyCode.Utils.valNull(AssessedBy_2.ToString(),true) + @"""")
            + (!ExpertiseLevelFK_1.HasValue ? "" : @",""ExpertiseLevelFK_1"":""" + MyCode.Utils.valNull(ExpertiseLevelFK_1.ToString(),true) + @"""")
            + (!ExpertiseLevelFK_2.HasValue ? "" : @",""ExpertiseLevelFK_2"":""" + MyCode.Utils.valNull(ExpertiseLevelFK_2.ToString(),true) + @"""")
            + (!AssessmentBasisFK_1.HasValue ? "" : @",""AssessmentBasisFK_1"":""" + MyCode.Utils.valNull(AssessmentBasisFK_1.ToString(),true) + @"""")
            + (!AssessmentBasisFK_2.HasValue ? "" : @",""AssessmentBasisFK_2"":""" + MyCode.Utils.valNull(AssessmentBasisFK_2.ToString(),true) + @"""")
            + (Notes_1 == null ? "" : @",""Notes_1"":""" + MyCode.Utils.valNull(Notes_1,false) + @"""")
            + "}"
            ;
        }
    }

    #endregion --- ExpertiseAssessment_Search ---
}
