/*
 * Describes one row of tbVacancyExpertise, which links a vacancy to an expertise area and an
 * expertise level by integer keys. Each of the three navigation properties loads its parent row on
 * first read and keeps it in a private field. ToStringUrlParameters either writes the raw keys or,
 * when withParents is set, nests each parent's own parameter string, which triggers those loads.
 * The same static SQL builders and search class follow the pattern used for other tables, passing
 * the session's user and session ids first.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;


    [Table("tbVacancyExpertise", Schema = "dbo")]
    public partial class VacancyExpertise
    {
        /// <summary>
        /// These fields cache the parents that the navigation getters load. Each one stays null
        /// until its getter first reads the parent through DTO.
        /// </summary>
        private Vacancy m_VacancyVacancyFK;
        private ExpertiseArea m_ExpertiseAreaExpertiseAreaFK;
        private ExpertiseLevel m_ExpertiseLevelExpertiseLevelFK;

        #region MODEL INIT

        public string _ModelName => @"DTO.VacancyExpertise";
        public string _TableName => @"tbVacancyExpertise";
        /// <summary>
        /// This has the same two-slot template as other tables, so whatever fills {1} must end in
        /// ORDER BY for OFFSET and FETCH to run.
        /// </summary>
        public string _SelectSQL => @"SELECT * FROM [dbo].[tbVacancyExpertise] Entity{0} /*WhereStr*/ {1} OFFSET @pageStart ROWS FETCH NEXT @pageSize ROWS ONLY";

        #endregion

        #region URL PARAMETERS

        public override string ToString()
        {
            // The default withParents of false writes only the raw keys, so this does not load any
            // parent row.
            return ToStringUrlParameters().Replace(",", ".").Replace("&", "").Replace("+", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each parent key at 1 or above loads its parent
            // row and nests the parent's fields inside this string. Double quotes are escaped
            // before the single-to-double quote swap.
            return ToStringUrlParameters(withParents).Replace(",", ".")
                .Replace("&", "")
                .Replace("\"", "\\\"").Replace("'", "\"")
                .Replace("{}", "\"{}\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A key below 1 leaves out its whole part. With withParents false, VacancyFK 4 gives
            // VacancyFK='+4+'&. With withParents true, the part becomes Vacancy='+ followed by the
            // vacancy's own string, which opens with & and ends with '+', then +'&. The flag is
            // passed down, so the parents' own parents are expanded too. SysRef is written only
            // when it is not empty.
            return "&"
                + (EntryID < 1 ? "" : "EntryID='+" + EntryID.ToString() + "+'&")
                + (VacancyFK < 1 ? "" : (withParents ? "Vacancy='+" + VacancyVacancyFK.ToStringUrlParameters(withParents) + "+'" : "VacancyFK='+" + VacancyFK.ToString() + "+'") + "&")
                + (ExpertiseAreaFK < 1 ? "" : (withParents ? "ExpertiseArea='+" + ExpertiseAreaExpertiseAreaFK.ToStringUrlParameters(withParents) + "+'" : "ExpertiseAreaFK='+" + ExpertiseAreaFK.ToString() + "+'") + "&")
                + (string.IsNullOrEmpty(ExpertiseType) ? "" : "ExpertiseType='+" + ExpertiseType + "+'&")
                + (ExpertiseLevelFK < 1 ? "" : (withParents ? "ExpertiseLevel='+" + ExpertiseLevelExpertiseLevelFK.ToStringUrlParameters(withParents) + "+'" : "ExpertiseLevelFK='+" + ExpertiseLevelFK.ToString() + "+'") + "&")
                + (CreatedBy == null ? "" : "CreatedBy='+" + CreatedBy.ToString() + "+'&")
                + (CreatedOn == null ? "" : "CreatedOn='+" + CreatedOn.ToString() + "+'&")
                + (UpdatedBy == null ? "" : "UpdatedBy='+" + UpdatedBy.ToString() + "+'&")
                + (UpdatedOn == null ? "" : "UpdatedOn='+" + UpdatedOn.ToString() + "+'&")
                + "IsDeleted='+" + IsDeleted.ToString() + "+'&"
                + "SysRowVersion='+" + SysRowVersion.ToString() + "+'&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef='+" + SysRef + "+'&")
                + "'+'"
                ;
        }

        public string ToStringUrl()
        {
            // Dropping ampersands and the '+' markers before the pluses leaves VacancyFK='4' style
            // pairs. Commas are kept, unlike in ToString.
            return ToStringUrlParameters().Replace("&", "")
                .Replace("'+'", "").Replace("+", "");
        }

        #endregion

        #region NAVIGATION

        /// <summary>
        ///  Navigation (Foreign Key) Property Association
        ///  One-to-Many association. Defines how to identify the parent of this child record
        /// </summary>
        [ForeignKey("VacancyFK"), InverseProperty("VacancyExpertiseVacancyFKs")]
        public virtual Vacancy VacancyVacancyFK
        {
            // A key below 1 returns null without a query. Otherwise the first tbVacancy row with
            // that EntryID is cached. If no row matches, FirstOrDefault yields null, the field
            // stays null, and the next read queries again.
            get { return VacancyFK < 1 ? null : (m_VacancyVacancyFK ?? (m_VacancyVacancyFK = DTO.Vacancy_X("SELECT * FROM tbVacancy WHERE EntryID = " + VacancyFK.ToString()).FirstOrDefault())); }
        }

        /// <summary>
        ///  Navigation (Foreign Key) Property Association
        ///  One-to-Many association. Defines how to identify the parent of this child record
        /// </summary>
        [ForeignKey("ExpertiseAreaFK"), InverseProperty("VacancyExpertiseExpertiseAreaFKs")]
        public virtual ExpertiseArea ExpertiseAreaExpertiseAreaFK
        {
            // This works like the vacancy getter: it returns null for a key below 1 and otherwise
            // caches the first tbExpertiseArea row found.
            get { return ExpertiseAreaFK < 1 ? null : (m_ExpertiseAreaExpertiseAreaFK ?? (m_ExpertiseAreaExpertiseAreaFK = DTO.ExpertiseArea_X("SELECT * FROM tbExpertiseArea WHERE EntryID = " + ExpertiseAreaFK.ToString()).FirstOrDefault())); }
        }

        /// <summary>
        ///  Navigation (Foreign Key) Property Association
        ///  One-to-Many association. Defines how to identify the parent of this child record
        /// </summary>
        [ForeignKey("ExpertiseLevelFK"), InverseProperty("VacancyExpertiseExpertiseLevelFKs")]
        public virtual ExpertiseLevel ExpertiseLevelExpertiseLevelFK
        {
            // This uses the same rule for tbExpertiseLevel: it returns null for a key below 1 and
            // otherwise caches the first match.
            get { return ExpertiseLevelFK < 1 ? null : (m_ExpertiseLevelExpertiseLevelFK ?? (m_ExpertiseLevelExpertiseLevelFK = DTO.ExpertiseLevel_X("SELECT * FROM tbExpertiseLevel WHERE EntryID = " + ExpertiseLevelFK.ToString()).FirstOrDefault())); }
        }

        #endregion

        #region SQL

        /// <summary>
        /// Because it is static, a value assigned here changes the function used by every builder
        /// below for all callers.
        /// </summary>
        public static string SysDataSP { private get; set; } = "DTO.VacancyExpertise";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The call takes the user id, session id, the valNull form of search, then page number
            // and page size; the defaults give ,1,25) at the end.
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowFirst(int id, string search = "")
        {
            // The mode literal and id replace the paging numbers, so id 9 ends the call with
            // ,'firstRow',9).
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'firstRow'," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'lastRow'," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'previousRow'," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'nextRow'," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int ExpertiseAreaFK { get; set; }
        public int ExpertiseLevelFK { get; set; }
        public string ExpertiseType { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Like the other two keys, a value below 1 counts as unset: the getter returns null and
        /// the URL strings leave it out.
        /// </summary>
        public int VacancyFK { get; set; }

        /// <summary>Column names of tbVacancyExpertise that queries name.</summary>
        public static class Columns
        {
            /// <summary>
            /// This gives queries a constant for the key column name instead of a repeated literal.
            /// </summary>
            public const string EntryID = "EntryID";
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VacancyExpertise_Search
    {
        #region SQL

        /// <summary>
        /// It is excluded from MVC binding, so only code can change which function Search calls.
        /// </summary>
        public string SysDataSP { private get; set; } = "DTO.VacancyExpertise";

        public string Search()
        {
            // Only filters that are not null add a named argument, in the order listed. Numeric
            // filters pass true to valNull, while ExpertiseType_1 passes false; an empty
            // ExpertiseType_1 is still sent. With none set, the call holds just the two session
            // values.
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (VacancyFK_1 == null ? "" : ",@VacancyFK_1=" + Utils.valNull(VacancyFK_1.ToString(), true))
                + (VacancyFK_2 == null ? "" : ",@VacancyFK_2=" + Utils.valNull(VacancyFK_2.ToString(), true))
                + (ExpertiseAreaFK_1 == null ? "" : ",@ExpertiseAreaFK_1=" + Utils.valNull(ExpertiseAreaFK_1.ToString(), true))
                + (ExpertiseAreaFK_2 == null ? "" : ",@ExpertiseAreaFK_2=" + Utils.valNull(ExpertiseAreaFK_2.ToString(), true))
                + (ExpertiseType_1 == null ? "" : ",@ExpertiseType_1=" + Utils.valNull(ExpertiseType_1, false))
                + (ExpertiseLevelFK_1 == null ? "" : ",@ExpertiseLevelFK_1=" + Utils.valNull(ExpertiseLevelFK_1.ToString(), true))
                + (ExpertiseLevelFK_2 == null ? "" : ",@ExpertiseLevelFK_2=" + Utils.valNull(ExpertiseLevelFK_2.ToString(), true)) + ")";
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ExpertiseAreaFK_1 { get; set; }
        public int? ExpertiseAreaFK_2 { get; set; }
        public int? ExpertiseLevelFK_1 { get; set; }
        public int? ExpertiseLevelFK_2 { get; set; }
        public string ExpertiseType_1 { get; set; }
        public int? VacancyFK_1 { get; set; }
        public int? VacancyFK_2 { get; set; }
    }

}
