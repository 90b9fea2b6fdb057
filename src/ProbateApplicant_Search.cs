/*
 * Builds the text of a stored-procedure call that filters by optional criteria. Search puts the
 * procedure name from SysDataSP after exec, adds the session's user and session values, then
 * appends one named parameter per criterion that is set.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary> Métodos y propiedades de la instancia a FILTRAR </summary>
    public class ProbateApplicant_Search
    {

#region PROPERTIES

        /// <summary>
        /// Each criterion comes as a _1/_2 pair, and each half is sent as its own parameter.
        /// </summary>
        public System.Nullable<int> EntryID_1 { get; set; }

        public System.Nullable<int> EntryID_2 { get; set; }

        public System.Nullable<int> ProbateFK_1 { get; set; }

        public System.Nullable<int> ProbateFK_2 { get; set; }

        public System.Nullable<int> Applicant_1 { get; set; }

        public System.Nullable<int> Applicant_2 { get; set; }

        public System.Nullable<int> RelationshipToDeceased_1 { get; set; }

        public System.Nullable<int> RelationshipToDeceased_2 { get; set; }

        /// <summary>
        /// This is the procedure name placed right after exec; Search reads it without any check.
        /// </summary>
        private string SysDataSP = "";

#endregion

#region METHODS

        public string Search()
        {
            // If the session values are missing, "0" and "1" are used. A null criterion adds
            // nothing, so setting only EntryID_1 = 5 adds just ", @EntryID_1 = " followed by
            // valNull's form of "5".
            string Sql = "exec " + SysDataSP
                         + " @FieldName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                         + "', @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                         + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                         + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                         + (ProbateFK_1 == null ? "" : ", @ProbateFK_1 = " + Utils.valNull(ProbateFK_1.ToString(), true))
                         + (ProbateFK_2 == null ? "" : ", @ProbateFK_2 = " + Utils.valNull(ProbateFK_2.ToString(), true))
                         + (Applicant_1 == null ? "" : ", @Applicant_1 = " + Utils.valNull(Applicant_1.ToString(), true))
                         + (Applicant_2 == null ? "" : ", @Applicant_2 = " + Utils.valNull(Applicant_2.ToString(), true))
                         + (RelationshipToDeceased_1 == null ? "" : ", @RelationshipToDeceased_1 = " + Utils.valNull(RelationshipToDeceased_1.ToString(), true))
                         + (RelationshipToDeceased_2 == null ? "" : ", @RelationshipToDeceased_2 = " + Utils.valNull(RelationshipToDeceased_2.ToString(), true));

            // Only the command text is returned; nothing runs here.
            return Sql;
        }

#endregion

    }

}
