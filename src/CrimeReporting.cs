/*
 * Represents one row of dbo.tbCrimeReporting and builds the SQL text used to read it and its
 * related rows. Private fields back the plain properties at the end of the class. The string forms
 * all start from ToStringUrlParameters and differ only in how they rewrite its markers. The
 * child-collection methods and parent-reference properties build SELECT statements from each
 * related model's _Search constants and hand them to DTO. The static methods only return exec text
 * for one stored procedure, taking the user and session from the current session values; the
 * caller runs it.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [Table("tbCrimeReporting", Schema = "dbo")]
    public partial class CrimeReporting
    {
        /// <summary>
        /// Backing fields are hidden from the debugger so only the public properties show. They
        /// have no initializers, so a new instance has zero keys, DateTime.MinValue dates, null
        /// nullable values and a null SysRef.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _CrimeScene;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _TypeOfCrimeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime _DateOfCrime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateReportedPolice;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PoliceStationReportedTo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _LegalProceedingFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;

        /// <summary>
        /// These three members describe the model to code that works from strings. _SelectSQL is
        /// the "* FROM tbCrimeReporting" fragment, which only makes a statement once it follows
        /// "SELECT ".
        /// </summary>
        public string _ModelName => nameof(CrimeReporting);
        public string _TableName => "tbCrimeReporting";
        public string _SelectSQL => Models.CrimeReporting_Search._SELECT;

        /// <summary>
        /// Uses the default withParents=false, so no parent rows are loaded. Removing every "#"
        /// joins the name=value pairs with no separator, and only the final "&amp;" becomes
        /// "&lt;br/&gt;".
        /// </summary>
        public override string ToString() => ToStringUrlParameters()
                .Replace("&", "<br/>").Replace("?", "").Replace("#", "");

        /// <summary>
        /// Defaults to withParents=true, so each non-empty parent key can trigger a database read.
        /// It keeps the "#" separators and escapes double quotes, CR and LF so the result can sit
        /// inside a JSON string literal. Every "&amp;", including those from nested parents,
        /// becomes "&lt;br/&gt;".
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents)
            .Replace("&", "<br/>").Replace("?", "")
            .Replace("\"", @"\""").Replace("\r", @"\r").Replace("\n", @"\n");

        /// <summary>
        /// Emits "?" followed by "Name=value#" for each field and a closing "&amp;". EntryID is
        /// always written, as 0 when below 1. Int keys below 1 and null nullable keys are left out,
        /// while other null fields appear as a bare "Name#". Example: EntryID=0, CrimeScene=3,
        /// TypeOfCrimeFK=0 gives
        /// "?EntryID=0#CrimeScene=3#DateOfCrime=…#DateReportedPolice#CreatedBy#…&amp;". With
        /// withParents, a key is replaced by its parent's own nested parameter string. Dates use
        /// the current culture's default format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
          => $@"?{(EntryID < 1 ? "EntryID=0#" : $"EntryID={EntryID}#")}{(CrimeScene < 1 ? "" :
              (!withParents ? $"CrimeScene={CrimeScene}#" : "AddressLocationCrimeScene=" + AddressLocationCrimeScene.ToStringUrlParameters(withParents) + "#"))}{(TypeOfCrimeFK < 1 ? "" :
              (withParents ? "TypeOfCrimeTypeOfCrimeFK=" + TypeOfCrimeTypeOfCrimeFK.ToStringUrlParameters(withParents) + "#" : $"TypeOfCrimeFK={TypeOfCrimeFK}#"))}DateOfCrime={DateOfCrime}#{(!DateReportedPolice.HasValue ? "DateReportedPolice#" : $"DateReportedPolice={DateReportedPolice}#")}{(!PoliceStationReportedTo.HasValue ? "" :
                  (withParents ? "CorporatePoliceStationReportedTo=" + CorporatePoliceStationReportedTo.ToStringUrlParameters(withParents) + "#" : $"PoliceStationReportedTo={PoliceStationReportedTo}#"))}{(!LegalProceedingFK.HasValue ? "" :
              (withParents ? "LegalProceedingLegalProceedingFK=" + LegalProceedingLegalProceedingFK.ToStringUrlParameters(withParents) + "#" : $"LegalProceedingFK={LegalProceedingFK}#"))}{(!CreatedBy.HasValue ? "CreatedBy#" : $"CreatedBy={CreatedBy}#")}{(!CreatedOn.HasValue ? "CreatedOn#" : $"CreatedOn={CreatedOn}#")}{(!UpdatedBy.HasValue ? "UpdatedBy#" : $"UpdatedBy={UpdatedBy}#")}{(!UpdatedOn.HasValue ? "UpdatedOn#" : $"UpdatedOn={UpdatedOn}#")}IsDeleted={IsDeleted}#SysRowVersion={SysRowVersion}#{(string.IsNullOrEmpty(SysRef) ? "SysRef#" : $"SysRef={SysRef}#")}&";

        /// <summary>
        /// Removes all three markers, leaving the name=value pairs joined with no separator.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters()
            .Replace("?", "").Replace("#", "").Replace("&", "");

        public CrimeReporting() { }

        /// <summary>
        /// Builds the child query from AllegedCriminals_Search's _SELECT and _WHERE and adds a
        /// CrimeReportingFK = EntryID condition. sqlFilter is placed verbatim after that condition,
        /// so a non-empty filter must begin with a connective such as AND. Rows come back newest
        /// EntryID first. The statement is built and passed to DTO before the Task is returned.
        /// </summary>
        public async virtual Task<ICollection<AllegedCriminals>> AllegedCriminalsCrimeReportingFKs(string sqlFilter = "")
        {
            return (DTO.AllegedCriminals_X($@"
               SELECT " + ErpWeb.Services.Models.AllegedCriminals_Search._SELECT + $@" WHERE " + ErpWeb.Services.Models.AllegedCriminals_Search._WHERE + $@" AND tbAllegedCriminals.CrimeReportingFK = " + EntryID.ToString() + $@" 
                " + sqlFilter + @"
                ORDER BY tbAllegedCriminals.EntryID DESC"));
        }

        /// <summary>
        /// Same pattern as AllegedCriminalsCrimeReportingFKs, applied to tbCrimeReportingAttachment
        /// rows linked by CrimeReportingFK.
        /// </summary>
        public async virtual Task<ICollection<CrimeReportingAttachment>> CrimeReportingAttachmentCrimeReportingFKs(string sqlFilter = "")
        {
            return (DTO.CrimeReportingAttachment_X($@"
               SELECT " + ErpWeb.Services.Models.CrimeReportingAttachment_Search._SELECT + $@" WHERE " + ErpWeb.Services.Models.CrimeReportingAttachment_Search._WHERE + $@" AND tbCrimeReportingAttachment.CrimeReportingFK = " + EntryID.ToString() + $@" 
                " + sqlFilter + @"
                ORDER BY tbCrimeReportingAttachment.EntryID DESC"));
        }

        /// <summary>
        /// Same pattern, applied to tbCrimeVictims rows linked by CrimeReportingFK.
        /// </summary>
        public async virtual Task<ICollection<CrimeVictims>> CrimeVictimsCrimeReportingFKs(string sqlFilter = "")
        {
            return (DTO.CrimeVictims_X($@"
               SELECT " + ErpWeb.Services.Models.CrimeVictims_Search._SELECT + $@" WHERE " + ErpWeb.Services.Models.CrimeVictims_Search._WHERE + $@" AND tbCrimeVictims.CrimeReportingFK = " + EntryID.ToString() + $@" 
                " + sqlFilter + @"
                ORDER BY tbCrimeVictims.EntryID DESC"));
        }

        /// <summary>
        /// Same pattern, applied to tbVehiclesInvolved rows linked by CrimeReportingFK.
        /// </summary>
        public async virtual Task<ICollection<VehiclesInvolved>> VehiclesInvolvedCrimeReportingFKs(string sqlFilter = "")
        {
            return (DTO.VehiclesInvolved_X($@"
               SELECT " + ErpWeb.Services.Models.VehiclesInvolved_Search._SELECT + $@" WHERE " + ErpWeb.Services.Models.VehiclesInvolved_Search._WHERE + $@" AND tbVehiclesInvolved.CrimeReportingFK = " + EntryID.ToString() + $@" 
                " + sqlFilter + @"
                ORDER BY tbVehiclesInvolved.EntryID DESC"));
        }


        /// <summary>
        /// Lazily loads the parent address. A CrimeScene below 1 returns null without a query.
        /// Otherwise the first match is stored in _AddressLocationCrimeScene, and later reads reuse
        /// it even if CrimeScene changes afterwards. If no row matches, the cache stays null and
        /// every read queries again.
        /// </summary>
        [ForeignKey("CrimeScene")]
        [InverseProperty(nameof(AddressLocation.CrimeReportingCrimeScenes))]
        public virtual AddressLocation AddressLocationCrimeScene
            => CrimeScene < 1 ? null
                : (_AddressLocationCrimeScene ?? (_AddressLocationCrimeScene = DTO.AddressLocation_X(@"
                    SELECT " + ErpWeb.Services.Models.AddressLocation_Search._SELECT + $@" WHERE EntryID = " + CrimeScene.ToString()).FirstOrDefault()));

        /// <summary>
        /// Cache for AddressLocationCrimeScene. Nothing in this class clears it.
        /// </summary>
        AddressLocation _AddressLocationCrimeScene;


        /// <summary>
        /// Same lazy, cached load as AddressLocationCrimeScene, keyed on TypeOfCrimeFK, where any
        /// value below 1 means no parent.
        /// </summary>
        [InverseProperty(nameof(TypeOfCrime.CrimeReportingTypeOfCrimeFKs))]
        [ForeignKey("TypeOfCrimeFK")]
        public virtual TypeOfCrime TypeOfCrimeTypeOfCrimeFK
            => TypeOfCrimeFK < 1 ? null
                : (_TypeOfCrimeTypeOfCrimeFK ?? (_TypeOfCrimeTypeOfCrimeFK = DTO.TypeOfCrime_X(@"
                    SELECT " + ErpWeb.Services.Models.TypeOfCrime_Search._SELECT + $@" WHERE EntryID = " + TypeOfCrimeFK.ToString()).FirstOrDefault()));

        TypeOfCrime _TypeOfCrimeTypeOfCrimeFK;


        /// <summary>
        /// Because the key is nullable, only null skips the query, so a value of 0 is still looked
        /// up. The result is cached in _CorporatePoliceStationReportedTo.
        /// </summary>
        [InverseProperty(nameof(Corporate.CrimeReportingPoliceStationReportedTos))]
        [ForeignKey("PoliceStationReportedTo")]
        public virtual Corporate CorporatePoliceStationReportedTo
            => PoliceStationReportedTo == null ? null
                : (_CorporatePoliceStationReportedTo ?? (_CorporatePoliceStationReportedTo = DTO.Corporate_X(@"
                    SELECT " + ErpWeb.Services.Models.Corporate_Search._SELECT + $@" WHERE EntryID = " + PoliceStationReportedTo.ToString()).FirstOrDefault()));

        Corporate _CorporatePoliceStationReportedTo;


        /// <summary>
        /// Same null-only rule as CorporatePoliceStationReportedTo, keyed on LegalProceedingFK and
        /// cached in _LegalProceedingLegalProceedingFK.
        /// </summary>
        [ForeignKey("LegalProceedingFK")]
        [InverseProperty(nameof(LegalProceeding.CrimeReportingLegalProceedingFKs))]
        public virtual LegalProceeding LegalProceedingLegalProceedingFK
            => LegalProceedingFK == null ? null
                : (_LegalProceedingLegalProceedingFK ?? (_LegalProceedingLegalProceedingFK = DTO.LegalProceeding_X(@"
                    SELECT " + ErpWeb.Services.Models.LegalProceeding_Search._SELECT + $@" WHERE EntryID = " + LegalProceedingFK.ToString()).FirstOrDefault()));

        LegalProceeding _LegalProceedingLegalProceedingFK;



        /// <summary>
        /// The one procedure named by every exec builder below and by CrimeReporting_Search.Search.
        /// </summary>
        static string SysDataSP = "[dbo].[SysData_ia_CrimeReporting_ApiApp_exec]";

        /// <summary>
        /// Returns paging exec text. The session user ID is inserted as is, the session ID goes
        /// through SingleQuotesExceptNull and search goes through valNull. Page numbers are
        /// formatted with the invariant culture so no culture-specific digits or separators reach
        /// the SQL. The defaults ask for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $@"
                    exec {SysDataSP}
                         @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
                        ,@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}
                        ,@Search = {MyCode.Utils.valNull(search)}
                        ,@PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}
                        ,@PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";


        public static string RowFirst(int id, string search = "") => $@"
                    exec {SysDataSP}
                         @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
                        ,@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}
                        ,@Search = {MyCode.Utils.valNull(search)}
                        ,@LoadEntryIdFirst = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";


        public static string RowLast(int id, string search = "") => $@"
                    exec {SysDataSP}
                         @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
                        ,@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}
                        ,@Search = {MyCode.Utils.valNull(search)}
                        ,@LoadEntryIdLast = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";


        public static string RowPrevious(int id, string search = "") => $@"
                    exec {SysDataSP}
                         @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
                        ,@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}
                        ,@Search = {MyCode.Utils.valNull(search)}
                        ,@LoadEntryIdPrevious = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";


        public static string RowNext(int id, string search = "") => $@"
                    exec {SysDataSP}
                         @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
                        ,@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}
                        ,@Search = {MyCode.Utils.valNull(search)}
                        ,@LoadEntryIdNext = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";



        /// <summary>
        /// Plain pass-through accessors with no validation. Setting a foreign key here does not
        /// reset the matching cached parent reference above.
        /// </summary>
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int CrimeScene { get { return _CrimeScene; } set { _CrimeScene = value; } }
        public DateTime DateOfCrime { get { return _DateOfCrime; } set { _DateOfCrime = value; } }
        public DateTime? DateReportedPolice { get { return _DateReportedPolice; } set { _DateReportedPolice = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int? LegalProceedingFK { get { return _LegalProceedingFK; } set { _LegalProceedingFK = value; } }
        public int? PoliceStationReportedTo { get { return _PoliceStationReportedTo; } set { _PoliceStationReportedTo = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int TypeOfCrimeFK { get { return _TypeOfCrimeFK; } set { _TypeOfCrimeFK = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
