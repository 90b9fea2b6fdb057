/*
 * Maps one row of tbNoncorporateQualification to an object whose validation and display attributes
 * drive MVC forms, and whose key properties load parent records on first read. Parents are fetched
 * through the statically imported lookup helpers and cached in private fields, so later reads
 * reuse the first result. ToStringUrlParameters builds a single delimited text form of the row,
 * which ToString, ToStringJson and ToStringUrl then rewrite by string replacement; with
 * withParents set, it nests each parent's own text. The static members build exec statements for
 * the stored procedure named in SysDataSP, passing the current session's user and session ids.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.DTO;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateQualification", Schema = "dbo")]
    public class NoncorporateQualification
    {
        /// <summary>
        /// The backing fields are hidden from the debugger, so only the public properties appear
        /// when an instance is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _NoncorporateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _QualificationTypeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _FieldOfStudyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ClassAwardedFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _Institution;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int16 _YearObtained;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _StudyStartDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _StudyEndDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
        /// <summary>
        /// These fields cache parents loaded by the navigation properties below. They start null
        /// and are filled on the first read that has a usable key.
        /// </summary>
        private Noncorporate Noncorporate_FK;
        private QualificationType QualificationType_FK;
        private FieldOfStudy FieldOfStudy_FK;
        private ClassAwarded ClassAwarded_FK;
        private Corporate Corporate_FK;
        public NoncorporateQualification() { }
        /// <summary>
        /// This value is static, so every instance and every SQL builder below shares it. Setting
        /// SysDataSP changes the procedure for all later calls in the process.
        /// </summary>
        private static string _SysDataSP = "spSysData";
        /// <summary>
        /// The getter is private, so outside code can change the procedure name but cannot read it
        /// back.
        /// </summary>
        static public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


        /// <summary>
        /// The database assigns this identity key. A new unsaved object keeps 0, which
        /// ToStringUrlParameters writes as an empty value.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }


        [Display(Name = "Noncorporate")]
        [ForeignKey("NoncorporateNoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int NoncorporateFK { get { return _NoncorporateFK; } set { _NoncorporateFK = value; } }


        [Display(Name = "Qualification Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int QualificationTypeFK { get { return _QualificationTypeFK; } set { _QualificationTypeFK = value; } }


        [Display(Name = "Field Of Study")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FieldOfStudyFK { get { return _FieldOfStudyFK; } set { _FieldOfStudyFK = value; } }


        [Display(Name = "Class Awarded")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ClassAwardedFK { get { return _ClassAwardedFK; } set { _ClassAwardedFK = value; } }

        [Display(Name = "Institution")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int Institution { get { return _Institution; } set { _Institution = value; } }

        /// <summary>
        /// This is a 16-bit value. Zero or a negative value is written as an empty value by
        /// ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Year Obtained")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public Int16 YearObtained { get { return _YearObtained; } set { _YearObtained = value; } }

        /// <summary>
        /// On input and display, both study dates use a day-month-name-year pattern, for example
        /// 05-Mar-2020.
        /// </summary>
        [Display(Name = "Study Start Date")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Required]
        public DateTime StudyStartDate { get { return _StudyStartDate; } set { _StudyStartDate = value; } }


        [Display(Name = "Study End Date")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Required]
        public DateTime StudyEndDate { get { return _StudyEndDate; } set { _StudyEndDate = value; } }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }


        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }


        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }


        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }


        /// <summary>
        /// This is rendered as a hidden form field, so the value makes a round trip with the form
        /// instead of being edited.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }


        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

        /// <summary>
        /// Commas become ampersands, and "[" and "$" are removed. The closing "]" stays, so EntryID
        /// 5 with nothing else set begins as "EntryID5&amp;" and ends with "&amp;]".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace(",", "&").Replace("[", "").Replace("$", ""); }
        public string ToStringJson(bool withParents = true)
        {
            // The order of replacements matters. "::" and "$$" are rewritten before the single
            // "$", because replacing the single "$" first would leave nothing for the double form
            // to match. Each remaining "$" becomes a double quote, so "EntryID$5," turns into
            // "EntryID\"5&".
            return ToStringUrlParameters(withParents).Replace(",", "&").Replace("[", "").Replace("::", "\": \"").Replace("$$", "\", \"").Replace("$", "\"");
        }
        
        /// <summary>
        /// Each field is written as Name$value followed by a comma, inside brackets. The foreign
        /// keys are left out entirely when they are below 1 or null. EntryID, YearObtained, the
        /// audit fields and SysRef keep their name with an empty value. With withParents, a key's
        /// value is replaced by the parent's own bracketed text, which is loaded through the
        /// navigation properties and may query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            var res = "" +
                    "[" +
                     (EntryID < 1 ? "EntryID$," : "EntryID$" + EntryID + ",") +
                     (NoncorporateFK < 1 ? "" : (withParents ? "NoncorporateFK$" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "," : "NoncorporateFK$" + NoncorporateFK + ",")) +
                     (QualificationTypeFK < 1 ? "" : (withParents ? "QualificationTypeFK$" + QualificationTypeQualificationTypeFK.ToStringUrlParameters(withParents) + "," : "QualificationTypeFK$" + QualificationTypeFK + ",")) +
                     (FieldOfStudyFK == null ? "" : (withParents ? "FieldOfStudyFK$" + FieldOfStudyFieldOfStudyFK.ToStringUrlParameters(withParents) + "," : "FieldOfStudyFK$" + FieldOfStudyFK + ",")) +
                     (ClassAwardedFK < 1 ? "" : (withParents ? "ClassAwardedFK$" + ClassAwardedClassAwardedFK.ToStringUrlParameters(withParents) + "," : "ClassAwardedFK$" + ClassAwardedFK + ",")) +
                     (Institution < 1 ? "" : (withParents ? "Institution$" + CorporateInstitution.ToStringUrlParameters(withParents) + "," : "Institution$" + Institution + ",")) +
                     (YearObtained < 1 ? "YearObtained$," : "YearObtained$" + YearObtained + ",") +
                     "StudyStartDate$" + StudyStartDate +
                     ",StudyEndDate$" + StudyEndDate +
                     "," +
                     (CreatedBy == null ? "CreatedBy$," : "CreatedBy$" + CreatedBy + ",") +
                     (CreatedOn == null ? "CreatedOn$," : "CreatedOn$" + CreatedOn + ",") +
                     (UpdatedBy == null ? "UpdatedBy$," : "UpdatedBy$" + UpdatedBy + ",") +
                     (UpdatedOn == null ? "UpdatedOn$," : "UpdatedOn$" + UpdatedOn + ",") +
                     "IsDeleted$" + IsDeleted +
                     ",SysRowVersion$" + SysRowVersion +
                     "," +
                     (String.IsNullOrEmpty(SysRef) ? "SysRef$," : "SysRef$" + SysRef + ",") +
                    "]"
                    ;
            // The result always ends with ",]" because SysRef is the last item and carries its own
            // trailing comma. The dates are concatenated with the current culture's default
            // DateTime format.
            return res;
        }
        /// <summary>
        /// This strips the brackets and commas but keeps "$". EntryID 5 followed by NoncorporateFK
        /// 3 gives "EntryID$5NoncorporateFK$3", with no separator between the pairs.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace(",", ""); }

        #region Source specific
        /// <summary>
        /// A key below 1 returns null without a lookup. Otherwise, the lookup receives the key as
        /// text and the first match, or null, is cached. Once a parent is cached, it is returned
        /// even if NoncorporateFK later changes to another positive value.
        /// </summary>
        [InverseProperty("NoncorporateQualificationNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK { get { return NoncorporateFK < 1 ? null : Noncorporate_FK ?? (Noncorporate_FK = Noncorporate_X("" + NoncorporateFK).FirstOrDefault()); } }

        /// <summary>
        /// The filter is appended verbatim after a space, so it must be a complete SQL
        /// continuation. For EntryID 7 and the filter "AND IsDeleted = 0", the query becomes "...
        /// WHERE NoncorporateQualificationFK = 7 AND IsDeleted = 0".
        /// </summary>
        public virtual async Task<ICollection<NoncorporateQualificationAttachment>> NoncorporateQualificationAttachmentNoncorporateQualificationFKs(string sqlFilter = "") { return NoncorporateQualificationAttachment_X("SELECT * FROM tbNoncorporateQualificationAttachment WHERE NoncorporateQualificationFK = " + EntryID + " " + sqlFilter); }

        [InverseProperty("NoncorporateQualificationQualificationTypeFKs")]
        [ForeignKey("QualificationTypeFK")]
        public virtual QualificationType QualificationTypeQualificationTypeFK { get { return QualificationTypeFK < 1 ? null : QualificationType_FK ?? (QualificationType_FK = QualificationType_X("" + QualificationTypeFK).FirstOrDefault()); } }

        /// <summary>
        /// FieldOfStudyFK is the only optional parent, so it is tested against null instead of
        /// below 1. Any non-null value, including 0, triggers a lookup.
        /// </summary>
        [InverseProperty("NoncorporateQualificationFieldOfStudyFKs")]
        [ForeignKey("FieldOfStudyFK")]
        public virtual FieldOfStudy FieldOfStudyFieldOfStudyFK { get { return FieldOfStudyFK == null ? null : FieldOfStudy_FK ?? (FieldOfStudy_FK = FieldOfStudy_X("" + FieldOfStudyFK).FirstOrDefault()); } }

        [InverseProperty("NoncorporateQualificationClassAwardedFKs")]
        [ForeignKey("ClassAwardedFK")]
        public virtual ClassAwarded ClassAwardedClassAwardedFK { get { return ClassAwardedFK < 1 ? null : ClassAwarded_FK ?? (ClassAwarded_FK = ClassAwarded_X("" + ClassAwardedFK).FirstOrDefault()); } }

        /// <summary>
        /// The Institution key resolves to a Corporate record. It follows the same below-1 and
        /// caching rules as the other parents.
        /// </summary>
        [InverseProperty("NoncorporateQualificationInstitutions")]
        [ForeignKey("Institution")]
        public virtual Corporate CorporateInstitution { get { return Institution < 1 ? null : Corporate_FK ?? (Corporate_FK = Corporate_X("" + Institution).FirstOrDefault()); } }
        #endregion
        #region Source extras

        /// <summary>
        /// These expressions build a new string on each read and hold no state.
        /// </summary>
        public string _ModelName => "NoncorporateQualification";
        public string _TableName => "tbNoncorporateQualification";
        /// <summary>
        /// EntryID and the audit columns are qualified with the table name. This keeps them
        /// unambiguous if the statement joins another table that has columns with the same names.
        /// </summary>
        public string _SelectSQL => "tbNoncorporateQualification.EntryID,NoncorporateFK,QualificationTypeFK,FieldOfStudyFK,ClassAwardedFK,Institution,YearObtained,StudyStartDate,StudyEndDate,tbNoncorporateQualification.CreatedBy,tbNoncorporateQualification.CreatedOn,tbNoncorporateQualification.UpdatedBy,tbNoncorporateQualification.UpdatedOn,tbNoncorporateQualification.IsDeleted,tbNoncorporateQualification.SysRowVersion,tbNoncorporateQualification.SysRef";
        // SQL pieces of the parents' child queries (FieldOfStudy, FilingRole): the joins and conditions of the search
        // fields (none) and the columns read.
        public static string SearchFieldJoin { get; set; } = "";
        /// <summary>
        /// This starts with the same text as _SelectSQL, but it is a settable static. Changing it
        /// affects every caller and does not change _SelectSQL.
        /// </summary>
        public static string ColumnList { get; set; } = "tbNoncorporateQualification.EntryID,NoncorporateFK,QualificationTypeFK,FieldOfStudyFK,ClassAwardedFK,Institution,YearObtained,StudyStartDate,StudyEndDate,tbNoncorporateQualification.CreatedBy,tbNoncorporateQualification.CreatedOn,tbNoncorporateQualification.UpdatedBy,tbNoncorporateQualification.UpdatedOn,tbNoncorporateQualification.IsDeleted,tbNoncorporateQualification.SysRowVersion,tbNoncorporateQualification.SysRef";
        public static string SearchFieldWhere { get; set; } = "";

        /// <summary>
        /// Concatenating with an empty string turns null into an empty string, and each single
        /// quote is doubled. For example, O'Neil becomes O''Neil, which stays one literal inside
        /// the surrounding quotes.
        /// </summary>
        private static string SqlLiteralText(string value) { return ("" + value).Replace("'", "''"); }

        /// <summary>
        /// The arguments are the procedure, the table name, 0, the session user id unquoted, and
        /// the session id quoted unless null. These are followed by the quoted search and the page
        /// number and size. The numbers use the invariant culture, so pageNo 2 and pageSize 25
        /// always appear as "2, 25".
        /// </summary>
        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " 'tbNoncorporateQualification', 0, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteralText(search) + "', " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// The single-row builders pass NULL in place of the two paging values, then a mode letter
        /// and the id. They differ only in that letter: F here, then L, P and N in the next three
        /// methods.
        /// </summary>
        static public string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " 'tbNoncorporateQualification', 0, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteralText(search) + "', NULL, NULL, 'F', " + id.ToString(CultureInfo.InvariantCulture); }
        static public string RowLast(int id, string search = "") { return "exec " + SysDataSP + " 'tbNoncorporateQualification', 0, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteralText(search) + "', NULL, NULL, 'L', " + id.ToString(CultureInfo.InvariantCulture); }
        static public string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " 'tbNoncorporateQualification', 0, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteralText(search) + "', NULL, NULL, 'P', " + id.ToString(CultureInfo.InvariantCulture); }
        static public string RowNext(int id, string search = "") { return "exec " + SysDataSP + " 'tbNoncorporateQualification', 0, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteralText(search) + "', NULL, NULL, 'N', " + id.ToString(CultureInfo.InvariantCulture); }

        #endregion
    }
}
