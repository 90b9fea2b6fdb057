/*
 * Maps one row of the crime-victims table, which links a crime report row to a victim row, and
 * gives it text renderings plus builders of stored-procedure calls. The two parents load lazily
 * through cached properties, and the rendering methods reach them only when asked to include
 * parents. The static builders return an "exec" string: the procedure name from the shared
 * SysDataSP, then the session's user and session ids, then the call's own arguments.
 * CrimeVictims_Search builds a similar call from optional id filters held on its own instance.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbCrimeVictims", Schema = "dbo")]
   public partial class CrimeVictims
   {
        
        /// <summary>
        /// Constant names of the model, its table and a select over its view, the same for every
        /// instance.
        /// </summary>
        public string _ModelName { get { return "CrimeVictims"; } }
        public string _TableName { get { return "tbCrimeVictims"; } }
        public string _SelectSQL { get { return "select * from dbo.[tbCrimeVictimsView]"; } }
        
        /// <summary>
        /// Uses the form without parents, so no parent row is fetched; each '&lt;' is escaped as
        /// &amp;lt; first, and then each '/b&gt;' left in the text becomes ', '.
        /// </summary>
        public override string ToString()
        {
            return
                ToStringUrlParameters()
                .Replace("<", "&lt;")
                .Replace("/b>", ", ")
                .Replace("!<DATETIME>", "");
        }
        /// <summary>
        /// withParents defaults to true here, so the text nests the report's and victim's own
        /// renderings, fetching both through the lazy properties; every double quote, including the
        /// two wrapping the whole string, is escaped with a backslash.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return
                ToStringUrlParameters(withParents)
                .Replace("<", "&lt;")
                .Replace("/b>", ", ")
                .Replace("\"", "\\\"")
                .Replace("!<DATETIME>", "\"")
                .Replace("!<String>", "");
        }
        /// <summary>
        /// Builds the base text that the other ToString forms rewrite: one bold "[Name]:" label per
        /// column, the whole wrapped in double quotes, with "!&lt;br&gt;" after set values and ", "
        /// after empty ones. For example, EntryID 7, CrimeReportingFK 0 and Victim 3 with
        /// withParents false start "\"&lt;b&gt;[Id]:&lt;/b&gt;
        /// 7!&lt;br&gt;&lt;b&gt;[Victim]:&lt;/b&gt; 3!&lt;br&gt;"; the case reference is dropped
        /// because its key is below 1. With withParents true, each key above 0 is replaced by that
        /// parent's own rendering, made with the same flag.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "\"" +
                "<b>[Id]:</b> " + (this.EntryID >= 1 ? this.EntryID.ToString() + "!<br>" : "0, ") +
                (this.CrimeReportingFK < 1 ? "" : (!withParents ? "<b>[CaseRef]:</b> " + this.CrimeReportingFK.ToString() + "!<br>" : "<b>[CaseRef]:</b> " + this.CrimeReportingCrimeReportingFK.ToStringUrlParameters(withParents) + ", ")) +
                (this.Victim < 1 ? "" : (!withParents ? "<b>[Victim]:</b> " + this.Victim.ToString() + "!<br>" : "<b>[Victim]:</b> " + this.NoncorporateVictim.ToStringUrlParameters(withParents) + ", ")) +
                (String.IsNullOrEmpty(this.Notes) ? "<b>[Notes]:</b> null, " : "<b>[Notes]:</b> " + this.Notes + "!<br>") +
                (!this.CreatedBy.HasValue ? "<b>[CreatedBy]:</b> null, " : "<b>[CreatedBy]:</b> " + this.CreatedBy.ToString() + "!<br>") +
                (!this.CreatedOn.HasValue ? "<b>[CreatedOn]:</b> null, " : "<b>[CreatedOn]:</b> " + this.CreatedOn.ToString() + "!<br>") +
                (!this.UpdatedBy.HasValue ? "<b>[UpdatedBy]:</b> null, " : "<b>[UpdatedBy]:</b> " + this.UpdatedBy.ToString() + "!<br>") +
                (!this.UpdatedOn.HasValue ? "<b>[UpdatedOn]:</b> null, " : "<b>[UpdatedOn]:</b> " + this.UpdatedOn.ToString() + "!<br>") +
                "<b>[IsDeleted]:</b> " + this.IsDeleted.ToString() + ", " +
                "<b>[Row Version]:</b> " + this.SysRowVersion.ToString() + "!<br>" +
                (String.IsNullOrEmpty(this.SysRef) ? "<b>[SysRef]:</b> null" : "<b>[SysRef]:</b> !<String>" + this.SysRef + "!<String>") + "!<br>"
                + "\"";
        }
        /// <summary>
        /// Strips the bold-open tags and the "!&lt;br&gt;" and "!&lt;String&gt;" markers from the
        /// form without parents, leaving the labels and values.
        /// </summary>
        public string ToStringUrl()
        {
            return
                 ToStringUrlParameters(false)
                .Replace("<b>", "")
                .Replace("!<br>", "")
                .Replace("!<String>", "");
        }
        

        /// <summary>
        /// Each call runs a new DataHelper query for attachments whose CrimeVictimsFK equals this
        /// EntryID, narrowed by sqlFilter when given; nothing is cached.
        /// </summary>
        public virtual async Task<ICollection<CrimeVictimsAttachment>> CrimeVictimsAttachmentCrimeVictimsFKs(string sqlFilter = "")
        {
            {
                return await DataHelper.ObjectListAsync<CrimeVictimsAttachment>(null, "CrimeVictimsFK", EntryID, sqlFilter);
            }
        }
        
        



        /// <summary>
        /// A key below 1 gives null without a query. Otherwise the first matching row is cached in
        /// _crimeReporting; when no row matches, null is not cached, so the next read queries
        /// again. Setting CrimeReportingFK later does not clear the cache.
        /// </summary>
        [ForeignKey("CrimeReportingFK"), InverseProperty("CrimeVictimsCrimeReportingFKs")]
        public virtual CrimeReporting CrimeReportingCrimeReportingFK { get { return CrimeReportingFK < 1 ? null : _crimeReporting ?? (_crimeReporting = DTO.CrimeReporting_X("SELECT * FROM tbCrimeReporting WHERE EntryID = " + CrimeReportingFK.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// Same lazy pattern for the victim: null for a key below 1, else the first tbNoncorporate
        /// row with that EntryID, kept in _noncorporate once found.
        /// </summary>
        [ForeignKey("Victim"), InverseProperty("CrimeVictimsVictims")]
        public virtual Noncorporate NoncorporateVictim { get { return Victim < 1 ? null : _noncorporate ?? (_noncorporate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + Victim.ToString()).FirstOrDefault()); } }



        #region Private Fields
        /// <summary>
        /// Backing stores of the mapped column properties near the end of the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _crimeReportingFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _victim;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Boolean _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _sysRef;
        
        /// <summary>
        /// Caches of the loaded parents, filled by the two lazy properties.
        /// </summary>
        private CrimeReporting _crimeReporting;
        private Noncorporate _noncorporate;
        #endregion Private Fields

        static string _selectTopSql = @"SELECT top 250 Id, CrimeReportingFK, Victim, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbCrimeVictimsView";

        
        
        
        /// <summary>
        /// Argument order: user id and session id from the session, quoted; the model name
        /// 'CrimeVictims'; the search passed through valNull; the mode 'Paging'; then page number
        /// and size. The invariant culture keeps the numbers as plain digits, so pageNo 2 and
        /// pageSize 25 end the string with "'Paging', 2, 25". SysDataSP is static, so all callers
        /// share one procedure name; if it is null, concatenation leaves "exec " with no name.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + CrimeVictims.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictims', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'Paging', "
                                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // The victims of one crime report, a page of them (CRUD.CrimeReportingAttachmentType-CrimeVictims.cs: CrimeVictims(crimeReportingFK, ...)).
        public static string ALL(int crimeReportingFK, int pageNo, int pageSize)
        {
            // The report key becomes the search text, so crimeReportingFK 12 sends
            // "CrimeReportingFK = 12" through valNull as the search argument.
            return ALL("CrimeReportingFK = " + crimeReportingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), pageNo, pageSize);
        }
        /// <summary>
        /// Same leading arguments as ALL, but the mode is 'RowFirst' and a single id follows in
        /// place of page number and size.
        /// </summary>
        public static string RowFirst(Int32 id, string search = "")
        {
            return "exec " + CrimeVictims.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictims', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'RowFirst', "
                                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from RowFirst only in the mode name, 'RowLast'; RowPrevious and RowNext follow
        /// the same layout.
        /// </summary>
        public static string RowLast(Int32 id, string search = "")
        {
            return "exec " + CrimeVictims.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictims', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'RowLast', "
                                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(Int32 id, string search = "")
        {
            return "exec " + CrimeVictims.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictims', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'RowPrevious', "
                                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Mode 'RowNext'; the id is formatted with the invariant culture, like every number in
        /// these builders.
        /// </summary>
        public static string RowNext(Int32 id, string search = "")
        {
            
            return "exec " + CrimeVictims.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictims', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'RowNext', "
                                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        
        /// <summary>
        /// Column properties that read and write the private fields above, so the lazy parents and
        /// renderings see the same values.
        /// </summary>
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        public int CrimeReportingFK { get { return _crimeReportingFK; } set { _crimeReportingFK = value; } }
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        /// <summary>
        /// Auto-properties with no backing field; none of them appear in any of the ToString forms.
        /// </summary>
        public int? GenderFK { get; set; }
        public bool IsCaseOwner { get; set; }
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        public string NoncorporateVictimRef { get; set; }
        public string Notes { get { return _notes; } set { _notes = value; } }
        /// <summary>
        /// Static, so one value serves every instance and every static builder in the class.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
        public int Victim { get { return _victim; } set { _victim = value; } }
}

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CrimeVictims_Search
    {
        /// <summary>The select list and FROM of tbCrimeVictims, after "SELECT " (CrimeReporting.cs).</summary>
        public const string _SELECT = "* FROM tbCrimeVictims";
        /// <summary>The condition every search of tbCrimeVictims starts from (CrimeReporting.cs).</summary>
        public const string _WHERE = "1 = 1";
        #region Private Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _crimeReportingFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _victim;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _sysRef;
        #endregion Private Fields

        string _selectTopSql = @"SELECT top 250 Id, CrimeReportingFK, Victim, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbCrimeVictimsView";
        
        /// <summary>
        /// Unlike ALL, this sends no model name or mode: after the user and session ids come six
        /// values in fixed positions, the _1 then _2 of EntryID, CrimeReportingFK and Victim. An
        /// unset value gives a null string through ?. before valNull is applied with its second
        /// argument true. The call passes arguments by position, so reordering these lines changes
        /// what the procedure receives.
        /// </summary>
        public string Search()
        {
            return "exec " + SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                                + ", " + MyCode.Utils.valNull( this.EntryID_1?.ToString(), true) + ""
                                + ", " + MyCode.Utils.valNull( this.EntryID_2?.ToString(), true) + ""
                                + ", " + MyCode.Utils.valNull( this.CrimeReportingFK_1?.ToString(), true) + ""
                                + ", " + MyCode.Utils.valNull( this.CrimeReportingFK_2?.ToString(), true) + ""
                                + ", " + MyCode.Utils.valNull( this.Victim_1?.ToString(), true) + ""
                                + ", " + MyCode.Utils.valNull( this.Victim_2?.ToString(), true);
        }
        
        /// <summary>
        /// Optional filters; each pair fills two adjacent positions in the Search call.
        /// </summary>
        public int? CrimeReportingFK_1 { get; set; }
        public int? CrimeReportingFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? Victim_1 { get; set; }
        public int? Victim_2 { get; set; }
        /// <summary>
        /// An instance property, separate from the static one on CrimeVictims; the Bind attribute
        /// keeps MVC model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
