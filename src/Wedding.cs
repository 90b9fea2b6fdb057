/*
 * Maps one row of tbWedding to an object and builds the SQL text and string forms used to read and
 * show it. Scalar columns sit in private backing fields behind plain properties. The parent
 * properties (registry, bride, groom, officiating, bill details, applicant) query their row the
 * first time they are read and then keep it. The child methods query dependent tables by this
 * row's EntryID. ToStringUrlParameters is the single serializer, and ToString, ToStringJson and
 * ToStringUrl only rewrite its output with chained Replace calls. The static ALL and Row methods,
 * and Wedding_Search.Search, build EXEC statements for spWedding_List that carry values read
 * through Utils.GetSessionValue.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWedding", Schema = "dbo")]
    public partial class Wedding
    {
        // Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
        public enum Field
        {
            /// <summary>
            /// Members are in the same order in which ToStringUrlParameters writes the columns.
            /// </summary>
            EntryID,
            Registry,
            Bride,
            Groom,
            WeddingDate,
            Officiating,
            Notes,
            BillDetailsFK,
            Applicant,
            CreatedBy,
            CreatedOn,
            UpdatedBy,
            UpdatedOn,
            IsDeleted,
            SysRowVersion,
            SysRef
        }
        /// <summary>
        /// The attribute hides these backing fields from the debugger's variable view, so inspect
        /// the public properties instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Registry;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Bride;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Groom;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _WeddingDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Officiating;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        /// <summary>
        /// Unlike the other keys this one is nullable, so absence is tested with null rather than
        /// with &lt; 1 wherever it is used.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Applicant;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Static, so every Wedding shares one value. It is placed in front of .spWedding_List in
        /// every statement that ALL and the Row methods build, so setting SysDataSP once changes
        /// all of them.
        /// </summary>
        private static string _SysDataSP = "";


         public string _ModelName { get {
            return "Wedding";
         }}

         public string _TableName { get {
            return "tbWedding";
         }}

         /// <summary>
         /// Selects from the table-valued function [Customer].[fnWedding]() rather than from
         /// tbWedding, so callers using this text get the function's result set.
         /// </summary>
         public string _SelectSQL { get {
            return "SELECT * FROM [Customer].[fnWedding]()";
         }}



        /// <summary>
        /// Trace for EntryID 5 and Registry 3: ToStringUrlParameters gives
        /// "?EntryID=5&amp;Registry=3&amp;...&amp;EntryID={EntryID}&amp;". Dropping "?" and turning
        /// each "&amp;" into "?" yields "EntryID=5?Registry=3?...EntryID={EntryID}?". The last
        /// Replace finds no "&amp;" left. A "?" or "&amp;" inside Notes or SysRef is rewritten the
        /// same way.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "?").Replace("&", "");
        }


        /// <summary>
        /// Applies further replacements to the same output: "?" is removed, "&amp;" becomes "?",
        /// every "=" is removed, each "}" that closes a nested parent becomes "\"}", and "},\""
        /// becomes "},{\"". Because withParents defaults to true here, each present parent is
        /// loaded and embedded, so one call can issue several database queries.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("=", "").Replace("}", "\"}").Replace("},\"", "},{\"");
        }
        /// <summary>
        /// Writes each column as name=value&amp;. Keys below 1, or a null BillDetailsFK, are left
        /// out entirely. An EntryID below 1, null audit columns and an empty Notes or SysRef still
        /// appear, with an empty value. With withParents true, a key becomes
        /// "Registry={Registry_Corporate=" plus the parent's own string plus "}", with no "&amp;"
        /// after it. Reading that parent property loads it.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example with EntryID 0, Registry 0, Bride 7 and withParents false: the text starts
            // "?EntryID=&Bride=7&WeddingDate=". DateTime.ToString() follows the current culture.
            // The string always ends with the literal "EntryID={EntryID}&".
            return "?" +
                   (EntryID < 1 ? "EntryID=&" :
                   "EntryID=" + EntryID.ToString() + "&") +
                   (Registry < 1 ? "" :
                   withParents == false ? "Registry=" + Registry.ToString() + "&" : "Registry={Registry_Corporate=" + CorporateRegistry.ToStringUrlParameters(withParents: withParents) + "}") +
                   (Bride < 1 ? "" :
                   withParents == false ? "Bride=" + Bride.ToString() + "&" : "Bride={Bride_Noncorporate=" + NoncorporateBride.ToStringUrlParameters(withParents: withParents) + "}") +
                   (Groom < 1 ? "" :
                   withParents == false ? "Groom=" + Groom.ToString() + "&" : "Groom={Groom_Noncorporate=" + NoncorporateGroom.ToStringUrlParameters(withParents: withParents) + "}") +
                   "WeddingDate=" +
                   WeddingDate.ToString() + "&" +
                   (Officiating < 1 ? "" :
                   withParents == false ? "Officiating=" + Officiating.ToString() + "&" : "Officiating={Officiating_Noncorporate=" + NoncorporateOfficiating.ToStringUrlParameters(withParents: withParents) + "}") +
                   "Notes=" + (string.IsNullOrEmpty(Notes) ? "&" :
                   Notes + "&") +
                   (BillDetailsFK == null ? "" :
                   withParents == false ? "BillDetailsFK=" + BillDetailsFK.ToString() + "&" : "BillDetailsFK={BillDetailsFK_BillDetails=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents: withParents) + "}") +
                   (Applicant < 1 ? "" :
                   withParents == false ? "Applicant=" + Applicant.ToString() + "&" : "Applicant={Applicant_Customer=" + CustomerApplicant.ToStringUrlParameters(withParents: withParents) + "}") +
                   "CreatedBy=" +
                   (CreatedBy == null ? "&" :
                   CreatedBy.ToString() + "&") +
                   "CreatedOn=" +
                   (CreatedOn == null ? "&" :
                   CreatedOn.ToString() + "&") +
                   "UpdatedBy=" +
                   (UpdatedBy == null ? "&" :
                   UpdatedBy.ToString() + "&") +
                   "UpdatedOn=" +
                   (UpdatedOn == null ? "&" :
                   UpdatedOn.ToString() + "&") +
                   "IsDeleted=" +
                   IsDeleted.ToString() + "&" +
                   "SysRowVersion=" +
                   SysRowVersion.ToString() + "&" +
                   (string.IsNullOrEmpty(SysRef) ? "SysRef=&" :
                   "SysRef=" + SysRef + "&") +
                   "EntryID={EntryID}&";
        }

        /// <summary>
        /// Strips the leading "?", removes the closing "EntryID={EntryID}&amp;" literal, then
        /// removes every "&amp;", so EntryID 5 and Registry 3 give
        /// "EntryID=5Registry=3WeddingDate=...". The literal must be removed before the "&amp;"
        /// characters, because afterwards it would no longer match.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("EntryID={EntryID}&", "").Replace("&", "");
        }

        public virtual async Task<ICollection<Divorce>> DivorceWeddingFKs(string sqlFilter = "")
        { return DTO.Divorce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbDivorce] WHERE WeddingFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }
        /// <summary>
        /// Same pattern against tbWeddingAttachment. An empty sqlFilter returns every attachment
        /// whose WeddingFK is this EntryID.
        /// </summary>
        public virtual async Task<ICollection<WeddingAttachment>> WeddingAttachmentWeddingFKs(string sqlFilter = "")
        { return DTO.WeddingAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWeddingAttachment] WHERE WeddingFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }
        /// <summary>
        /// Same pattern against tbWeddingWitness, so each call re-reads the witness rows for the
        /// current EntryID.
        /// </summary>
        public virtual async Task<ICollection<WeddingWitness>> WeddingWitnessWeddingFKs(string sqlFilter = "")
        { return DTO.WeddingWitness(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWeddingWitness] WHERE WeddingFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }
        /// <summary>
        /// Cache behind CorporateRegistry. It stays null until the property is read while Registry
        /// is 1 or more.
        /// </summary>
        private Corporate _CorporateRegistry;
        [ForeignKey("Registry")]
        [InverseProperty("WeddingRegistrys")]
        public virtual Corporate CorporateRegistry { get {
                // A Registry below 1 means there is no parent, so null is returned without a
                // query.
                if (Registry < 1)
                return null;
                // The ?? keeps the first Corporate that was loaded. A query that finds no row
                // leaves the cache null, so the next read queries again. Setting Registry
                // afterwards does not reset the cache, so the earlier row keeps being returned.
                return _CorporateRegistry =  _CorporateRegistry ?? DTO.Corporate_X($"SELECT * FROM tbCorporate WHERE EntryID={Registry}").FirstOrDefault();
        }}
        private Noncorporate _NoncorporateBride;
        [ForeignKey("Bride")]
        [InverseProperty("WeddingBrides")]
        public virtual Noncorporate NoncorporateBride { get {
                if (Bride < 1)
                return null;
                // Same caching as CorporateRegistry, keyed by Bride and reading tbNoncorporate.
                return _NoncorporateBride =  _NoncorporateBride ?? DTO.Noncorporate_X($"SELECT * FROM tbNoncorporate WHERE EntryID={Bride}").FirstOrDefault();
        }}
        private Noncorporate _NoncorporateGroom;
        [ForeignKey("Groom")]
        [InverseProperty("WeddingGrooms")]
        public virtual Noncorporate NoncorporateGroom { get {
                if (Groom < 1)
                return null;
                // Same caching, keyed by Groom. The bride and groom each have their own cache
                // field even though both read tbNoncorporate.
                return _NoncorporateGroom =  _NoncorporateGroom ?? DTO.Noncorporate_X($"SELECT * FROM tbNoncorporate WHERE EntryID={Groom}").FirstOrDefault();
        }}
        private Noncorporate _NoncorporateOfficiating;
        [ForeignKey("Officiating")]
        [InverseProperty("WeddingOfficiatings")]
        public virtual Noncorporate NoncorporateOfficiating { get {
                if (Officiating < 1)
                return null;
                // Same caching, keyed by Officiating.
                return _NoncorporateOfficiating =  _NoncorporateOfficiating ?? DTO.Noncorporate_X($"SELECT * FROM tbNoncorporate WHERE EntryID={Officiating}").FirstOrDefault();
        }}
        private BillDetails _BillDetailsBillDetailsFK;
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("WeddingBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK { get {
                // Only null skips the query here, so a BillDetailsFK of 0 is still looked up in
                // tbBillDetails.
                if (BillDetailsFK == null)
                return null;
                // The cache is filled once per object, as for the other parents.
                return _BillDetailsBillDetailsFK =  _BillDetailsBillDetailsFK ?? DTO.BillDetails_X($"SELECT * FROM tbBillDetails WHERE EntryID={BillDetailsFK}").FirstOrDefault();
        }}
        private Customer _CustomerApplicant;
        [ForeignKey("Applicant")]
        [InverseProperty("WeddingApplicants")]
        public virtual Customer CustomerApplicant { get {
                if (Applicant < 1)
                return null;
                // Same caching, keyed by Applicant and reading tbCustomer.
                return _CustomerApplicant =  _CustomerApplicant ?? DTO.Customer_X($"SELECT * FROM tbCustomer WHERE EntryID={Applicant}").FirstOrDefault();
        }}
    


        public static string ALL(
            string search = "",
            int pageNo = 1, int pageSize = 25)
        {
            return
                $"EXEC {SysDataSP}.spWedding_List " +
                $"@pLoggedInUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
                $"@pLoggedInUserSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))}, " +
                $"@Search = {Utils.valNull(search)}, " +
                $"@PageNumber = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, " +
                $"@RowspPage = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(
            int id, string search = "")
        {
            return
                $"EXEC {SysDataSP}.spWedding_List " +
                $"@pLoggedInUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID,"0")}, " +
                $"@pLoggedInUserSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))}, " +
                $"@Search = {Utils.valNull(search)}, " +
                $"@ReturnSingleRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Produces exactly the same text as RowFirst for the same id and search. Only those two
        /// arguments change the statement, not the method chosen.
        /// </summary>
        public static string RowLast(
            int id, string search = "")
        {
            return
                $"EXEC {SysDataSP}.spWedding_List " +
                $"@pLoggedInUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID,"0")}, " +
                $"@pLoggedInUserSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))}, " +
                $"@Search = {Utils.valNull(search)}, " +
                $"@ReturnSingleRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Identical statement to RowFirst and RowLast for equal arguments.
        /// </summary>
        public static string RowPrevious(
            int id, string search = "")
        {
            return
                $"EXEC {SysDataSP}.spWedding_List " +
                $"@pLoggedInUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID,"0")}, " +
                $"@pLoggedInUserSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))}, " +
                $"@Search = {Utils.valNull(search)}, " +
                $"@ReturnSingleRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Identical statement to the other Row methods for equal arguments.
        /// </summary>
        public static string RowNext(
            int id, string search = "")
        {
            return
                $"EXEC {SysDataSP}.spWedding_List " +
                $"@pLoggedInUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID,"0")}, " +
                $"@pLoggedInUserSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))}, " +
                $"@Search = {Utils.valNull(search)}, " +
                $"@ReturnSingleRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int Applicant { get { return _Applicant; } set { _Applicant = value; } }
        public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
        public int Bride { get { return _Bride; } set { _Bride = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int Groom { get { return _Groom; } set { _Groom = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int Officiating { get { return _Officiating; } set { _Officiating = value; } }
        public int Registry { get { return _Registry; } set { _Registry = value; } }
        /// <summary>
        /// Static, so the prefix set here applies to every Wedding statement at once.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Non-nullable, so ToStringUrlParameters always writes a WeddingDate value, even for an
        /// object that was never filled.
        /// </summary>
        public DateTime WeddingDate { get { return _WeddingDate; } set { _WeddingDate = value; } }
    }
    public partial class Wedding_Search
    {
        /// <summary>
        /// Nullable so that null can mean no filter. Search() leaves out every parameter whose
        /// field is null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Registry_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Registry_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Bride_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Bride_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Groom_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Groom_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _WeddingDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _WeddingDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Officiating_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Officiating_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Applicant_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Applicant_2;

        /// <summary>
        /// An instance field, unlike the static field in Wedding, so each Wedding_Search object
        /// keeps its own value.
        /// </summary>
        private string _SysDataSP = "";

/// <summary>
/// Leaves every filter null, so calling Search() on a new object sends only the two session
/// parameters.
/// </summary>
public Wedding_Search()
        {
        }
        public string Search()
        {
            return
                $"EXEC {SysDataSP}.spWedding_List " +
                $"@pLoggedInUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
                $"@pLoggedInUserSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" +
                (EntryID_1 == null ? "" :
                $", @EntryID_1 = {Utils.valNull(EntryID_1.ToString(), isNumeric: true)}") +
                (EntryID_2 == null ? "" :
                $", @EntryID_2 = {Utils.valNull(EntryID_2.ToString(), isNumeric: true)}") +
                (Registry_1 == null ? "" :
                $", @Registry_1 = {Utils.valNull(Registry_1.ToString(), isNumeric: true)}") +
                (Registry_2 == null ? "" :
                $", @Registry_2 = {Utils.valNull(Registry_2.ToString(), isNumeric: true)}") +
                (Bride_1 == null ? "" :
                $", @Bride_1 = {Utils.valNull(Bride_1.ToString(), isNumeric: true)}") +
                (Bride_2 == null ? "" :
                $", @Bride_2 = {Utils.valNull(Bride_2.ToString(), isNumeric: true)}") +
                (Groom_1 == null ? "" :
                $", @Groom_1 = {Utils.valNull(Groom_1.ToString(), isNumeric: true)}") +
                (Groom_2 == null ? "" :
                $", @Groom_2 = {Utils.valNull(Groom_2.ToString(), isNumeric: true)}") +
                (WeddingDate_1 == null ? "" :
                $", @WeddingDate_1 = {Utils.valNull(Utils.ToDateString(WeddingDate_1))}") +
                (WeddingDate_2 == null ? "" :
                $", @WeddingDate_2 = {Utils.valNull(Utils.ToDateString(WeddingDate_2))}") +
                (Officiating_1 == null ? "" :
                $", @Officiating_1 = {Utils.valNull(Officiating_1.ToString(), isNumeric: true)}") +
                (Officiating_2 == null ? "" :
                $", @Officiating_2 = {Utils.valNull(Officiating_2.ToString(), isNumeric: true)}") +
                (Notes_1 == null ? "" :
                $", @Notes_1 = {Utils.valNull(Notes_1, false)}") +
                (BillDetailsFK_1 == null ? "" :
                $", @BillDetailsFK_1 = {Utils.valNull(BillDetailsFK_1.ToString(), isNumeric: true)}") +
                (BillDetailsFK_2 == null ? "" :
                $", @BillDetailsFK_2 = {Utils.valNull(BillDetailsFK_2.ToString(), isNumeric: true)}") +
                (Applicant_1 == null ? "" :
                $", @Applicant_1 = {Utils.valNull(Applicant_1.ToString(), isNumeric: true)}") +
                (Applicant_2 == null ? "" :
                $", @Applicant_2 = {Utils.valNull(Applicant_2.ToString(), isNumeric: true)}") +
                "";
        }
    }
}
