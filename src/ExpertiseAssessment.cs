/*
 * Represents one row of dbo.tbExpertiseAssessment, which points by integer key to an Expertise, an
 * assessing Noncorporate, an ExpertiseLevel and an AssessmentBasis. Each related object is fetched
 * through DTO the first time it is read and then kept in a private field. ToStringUrlParameters
 * lists the fields as text; with withParents set, it nests each parent's own text in place of its
 * key, and that is what triggers the fetches. ToString, ToStringJson and ToStringUrl rewrite that
 * text. Static methods build EXEC text for the procedure in SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbExpertiseAssessment", Schema = "dbo")]
    public partial class ExpertiseAssessment
    {
        private int _EntryID;
        /// <summary>
        /// The four foreign keys are non-nullable. A value below 1 means no parent, both in
        /// ToStringUrlParameters and in the navigation getters.
        /// </summary>
        private int _ExpertiseFK;
        private int _AssessedBy;
        private int _ExpertiseLevelFK;
        private int _AssessmentBasisFK;
        private string _Notes;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        /// <summary>
        /// Written last in the parameter list, after a "&amp;". An empty value writes a fixed text
        /// instead of a "SysRef=" pair.
        /// </summary>
        private string _SysRef;


        public string _ModelName { get { return "J000yy"; } }
        public string _TableName { get { return "J00yw0"; } }
        public string _SelectSQL { get { return "J00ywj"; } }


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=", ":").Replace("}", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so building JSON loads every parent that has a
            // key and nests its text. The date and "Id:" replacements are the same as in
            // AssessmentBasis.
            return ToStringUrlParameters(withParents).Replace("=", ":").Replace("}", "?").Replace("/DateTime(","\\/Date(").Replace(")/",")\\/").Replace("Id:","\"Id\":");
        }
        /// <summary>
        /// With the default of false, keys are written as plain numbers and no parent is loaded.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // For example, with ExpertiseFK 4 and withParents true, the output holds
            // "ExpertiseFK=" followed by the parent's own "?...&" text and a "&". The nested pairs
            // therefore merge into this flat string. If DTO finds no parent row, FirstOrDefault
            // yields null and the nested ToStringUrlParameters call throws. AssessmentBasis
            // ignores withParents, so nesting stops at that parent.
            return
                    "?"+ ((EntryID < 1)? "": "EntryID=" + EntryID + "&") +
                    ((ExpertiseFK < 1)? "": withParents? "ExpertiseFK=" + ExpertiseExpertiseFK.ToStringUrlParameters(withParents) + "&" : "ExpertiseFK=" + ExpertiseFK + "&") +
                    ((AssessedBy < 1)? "": withParents? "AssessedBy=" + NoncorporateAssessedBy.ToStringUrlParameters(withParents) + "&" : "AssessedBy=" + AssessedBy + "&") +
                    ((ExpertiseLevelFK < 1)? "": withParents? "ExpertiseLevelFK=" + ExpertiseLevelExpertiseLevelFK.ToStringUrlParameters(withParents) + "&" : "ExpertiseLevelFK=" + ExpertiseLevelFK + "&") +
                    ((AssessmentBasisFK < 1)? "": withParents? "AssessmentBasisFK=" + AssessmentBasisAssessmentBasisFK.ToStringUrlParameters(withParents) + "&" : "AssessmentBasisFK=" + AssessmentBasisFK + "&") +
                    ((string.IsNullOrEmpty(Notes))? "J00yyd" : "Notes=" + Notes + "&") +
                    ((CreatedBy == null)? "J00yyl" : "CreatedBy=" + CreatedBy + "&") +
                    ((CreatedOn == null)? "J00yz4" : "CreatedOn=" + CreatedOn + "&") +
                    ((UpdatedBy == null)? "J00z0m" : "UpdatedBy=" + UpdatedBy + "&") +
                    ((UpdatedOn == null)? "J00z13" : "UpdatedOn=" + UpdatedOn + "&") +
                    "J00z1c"+IsDeleted +
                    "J00z1p"+SysRowVersion +
                    "&" +((string.IsNullOrEmpty(SysRef))? "J00z2n" : "SysRef=" + SysRef + "&") +
                    "J00x66";  
        }

        public string ToStringUrl()
        {
            // Removes every "?", the end marker and every "&". Because withParents is false here,
            // keys stay numeric.
            return ToStringUrlParameters().Replace("?", "").Replace("J00x66", "").Replace("&", "");
        }




        // Remote relationship
        [InverseProperty("ExpertiseAssessmentExpertiseFKs")]
        [ForeignKey("ExpertiseFK")]
        public virtual Expertise ExpertiseExpertiseFK { get => (ExpertiseFK < 1)? null:_ExpertiseExpertiseFK ?? (_ExpertiseExpertiseFK = DTO.Expertise_X("J00z2v" + ExpertiseFK).FirstOrDefault()); }
        /// <summary>
        /// Cache for ExpertiseExpertiseFK. The getter returns null while ExpertiseFK is below 1;
        /// otherwise it queries DTO.Expertise_X with the key appended to a fixed prefix. A null
        /// result is not stored, so every read repeats the query until a row is found. The cache is
        /// never cleared, so changing ExpertiseFK after a read still returns the old parent.
        /// </summary>
        private Expertise _ExpertiseExpertiseFK;


        // Remote relationship
        [InverseProperty("ExpertiseAssessmentAssessedBys")]
        [ForeignKey("AssessedBy")]
        public virtual Noncorporate NoncorporateAssessedBy { get => (AssessedBy < 1)? null:_NoncorporateAssessedBy ?? (_NoncorporateAssessedBy = DTO.Noncorporate_X("J00ygu" + AssessedBy).FirstOrDefault()); }
        /// <summary>
        /// Same lazy cache for the assessor, keyed by AssessedBy and loaded through
        /// DTO.Noncorporate_X.
        /// </summary>
        private Noncorporate _NoncorporateAssessedBy;


        // Remote relationship
        [InverseProperty("ExpertiseAssessmentExpertiseLevelFKs")]
        [ForeignKey("ExpertiseLevelFK")]
        public virtual ExpertiseLevel ExpertiseLevelExpertiseLevelFK { get => (ExpertiseLevelFK < 1)? null:_ExpertiseLevelExpertiseLevelFK ?? (_ExpertiseLevelExpertiseLevelFK = DTO.ExpertiseLevel_X("J00z3f" + ExpertiseLevelFK).FirstOrDefault()); }
        /// <summary>
        /// Same lazy cache for the level, keyed by ExpertiseLevelFK and loaded through
        /// DTO.ExpertiseLevel_X.
        /// </summary>
        private ExpertiseLevel _ExpertiseLevelExpertiseLevelFK;


        // Remote relationship
        [InverseProperty("ExpertiseAssessmentAssessmentBasisFKs")]
        [ForeignKey("AssessmentBasisFK")]
        public virtual AssessmentBasis AssessmentBasisAssessmentBasisFK { get => (AssessmentBasisFK < 1)? null:_AssessmentBasisAssessmentBasisFK ?? (_AssessmentBasisAssessmentBasisFK = DTO.AssessmentBasis_X("J00z3m" + AssessmentBasisFK).FirstOrDefault()); }
        /// <summary>
        /// Same lazy cache for the basis, keyed by AssessmentBasisFK and loaded through
        /// DTO.AssessmentBasis_X.
        /// </summary>
        private AssessmentBasis _AssessmentBasisAssessmentBasisFK;

        /// <summary>
        /// Static, so a value set through SysDataSP applies to every later command built by any
        /// instance or static method.
        /// </summary>
        private static string _SysDataSP = "J00z3x";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Same parameter order as AssessmentBasis.ALL: user, session, filter, then page number
            // and size in the invariant culture. The defaults give page 1 of 25 rows.
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                    "@RecordFilter=" + Utils.valNull(search) + "," +
                    "@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)+","+
                    "@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
    
        public static string RowFirst(int id, string search = "")
        {
            // Passes id as @CurrentID after the user, session and filter parameters, without
            // paging.
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                   "@RecordFilter=" + Utils.valNull(search) + "," +
                   "@CurrentID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    
        public static string RowLast(int id, string search = "")
        {
            // Builds the same parameter list as RowFirst, with id as @CurrentID.
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                   "@RecordFilter=" + Utils.valNull(search) + "," +
                   "@CurrentID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    
        public static string RowPrevious(int id, string search = "")
        {
            // Builds the same parameter list as RowFirst, with id as @CurrentID.
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                   "@RecordFilter=" + Utils.valNull(search) + "," +
                   "@CurrentID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    
        public static string RowNext(int id, string search = "")
        {
            // Builds the same parameter list as RowFirst, with id as @CurrentID.
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","+
                   "@RecordFilter=" + Utils.valNull(search) + "," +
                   "@CurrentID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public int AssessedBy { get { return _AssessedBy; } set { _AssessedBy = value; } }
        public int AssessmentBasisFK { get { return _AssessmentBasisFK; } set { _AssessmentBasisFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// ExpertAssessmentId, ExpertName, NumberOfFloors, OccupancyCategoryId, ParkingSpaces,
        /// RateId, TableName, RejectOfAssessmentBy and SubmittedBy are auto-properties with no
        /// backing field. None of the text builders in this class reads them.
        /// </summary>
        public int ExpertAssessmentId { get; set; }
        public string ExpertName { get; set; }
        public int ExpertiseFK { get { return _ExpertiseFK; } set { _ExpertiseFK = value; } }
        public int ExpertiseLevelFK { get { return _ExpertiseLevelFK; } set { _ExpertiseLevelFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int NumberOfFloors { get; set; }
        public int OccupancyCategoryId { get; set; }
        public int ParkingSpaces { get; set; }
        public int RateId { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public string TableName { get; set; }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public string RejectOfAssessmentBy { get; set; }
        public string SubmittedBy { get; set; }
    }
}
