/*
 * Represents one row of tbChangeOfName and turns it into text: parameter strings built from its
 * properties, SELECT text for its child and parent rows, and EXECUTE statements for a shared
 * stored procedure used for paging, row navigation and search. ToString, ToStringJson and
 * ToStringUrl all reshape the one string from ToStringUrlParameters, so a field added there
 * appears in all three. The parent properties query once and keep the row in private fields, and
 * ToStringUrlParameters reads them when withParents is true. The static builders and
 * ChangeOfName_Search.Search put Sys.SqlScripObt, the procedure name, the session user and the
 * session id at the start of every statement.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class to hold one row of the table.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.Table(@"tbChangeOfName", Schema = @"dbo")]
    public partial class ChangeOfName
    {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int EntryID_Field;
  
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime DateOfChange_Field;
   
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string Notes_Field;
    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? BillDetailsFK_Field;
 
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int Applicant_Field;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool IsExpired_Field;
 
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string NewNoncorporateFullName_Field;
    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string OldNoncorporateFullName_Field;
 
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? CreatedBy_Field;
  
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? CreatedOn_Field;
    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? UpdatedBy_Field;
 
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? UpdatedOn_Field;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool IsDeleted_Field;
   
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long SysRowVersion_Field;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string SysRef_Field;
  
        /// <summary>
        /// Name of Model
        /// </summary>
        public string _ModelName
        {
            get { return "ChangeOfName"; }
        }

        public string _TableName
        {
            // Fixed strings that do not read the Table attribute, so renaming the table means
            // changing both places.
            get { return "tbChangeOfName"; }
        }

        public string _SelectSQL
        {
            // Ends with "WHERE ", so it is not a complete statement; a caller must append a
            // condition such as "EntryID = 5".
            get { return @"SELECT * FROM [dbo].[tbChangeOfName] WHERE " ; }
        }

        /// <summary>
        /// Prepare parameter string for HTTP get method.
        /// </summary>
        /// <returns>Parameter string.</returns>
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "'").Replace(@"\/Date(", "").Replace("?", ""); }

        /// <summary>
        /// Prepare Json string for HTTP post method.
        /// </summary>
        /// <returns>Json string.</returns>
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, unlike ToStringUrlParameters, so parent rows are
            // loaded and nested. The replacements run in order: double quotes become single
            // quotes, "\/Date(" and ")\/" each become a single quote, then "\\" becomes "\" and
            // "\'" becomes "'". For example, a Notes value of a"b ends as a'b, and \/Date(42)\/
            // ends as '42'. The leading "?" is kept, unlike in ToString.
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace(@"\/Date(", "'").Replace(@")\/","'").Replace(@"\\", @"\").Replace(@"\'", @"'");
        }

        /// <summary>
        /// Prepare parameter list for HTTP get method.
        /// </summary>
        /// <returns>Parameter string.</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present value is appended as Name=value plus "&", so the result starts with "?"
            // and always ends with "&". EntryID and Applicant count as absent below 1, strings
            // when null or empty, and nullable values when null. DateOfChange, IsExpired,
            // IsDeleted and SysRowVersion are always written. Values are not URL-encoded, and
            // dates use DateTime.ToString, so their format follows the current culture. When
            // withParents is true, the parent's own ToStringUrlParameters output is nested in
            // place of the key, which reads the lazy parent properties and can run a query.
            return "?" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + // int
            "DateOfChange=" + (DateOfChange.ToString()) + "&" + //Mandatory
             (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + // string
             (!BillDetailsFK.HasValue ? "" : (withParents ? ("BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&") : ("BillDetailsFK=" + BillDetailsFK.ToString() + "&"))) + // int
             (Applicant < 1 ? "" : (withParents ? ("CustomerApplicant=" + CustomerApplicant.ToStringUrlParameters(withParents) + "&") : ("Applicant=" + Applicant.ToString() + "&"))) + // int
            "IsExpired=" + (IsExpired.ToString()) + "&" + //Mandatory
             (string.IsNullOrEmpty(NewNoncorporateFullName) ? "" : "NewNoncorporateFullName=" + NewNoncorporateFullName + "&") + // string
             (string.IsNullOrEmpty(OldNoncorporateFullName) ? "" : "OldNoncorporateFullName=" + OldNoncorporateFullName + "&") + // string
             (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + // int
             (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + // DateTime
             (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + // int
             (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + // DateTime
            "IsDeleted=" + (IsDeleted.ToString()) + "&" + //Mandatory
            "SysRowVersion=" + (SysRowVersion.ToString()) + "&" + //Mandatory
             (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&" ) + "";
        }

        /// <summary>
        /// Prepare parameter list for HTTP get method.
        /// </summary>
        /// <returns>Parameter string.</returns>
        public string ToStringUrl()
        {
            // Uses the output without parents and then removes every "?" and "&", including any
            // inside values, so the name=value pairs run together with no separator.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");

        }
        
        /// <summary>
        /// Access child table ChangeOfNameAttachment through field ChangeOfNameFK
        /// </summary>
        /// <returns>ChangeOfNameAttachment</returns>
        public async virtual Task<ICollection<ChangeOfNameAttachment>> ChangeOfNameAttachmentChangeOfNameFKs(string sqlFilter = "")
        {
            // Declared async but has no await, so the query runs synchronously and the returned
            // Task is already complete. sqlFilter is appended right after EntryID, so it must
            // start with a space and a connector: EntryID 7 with " AND IsDeleted=0" gives "SELECT
            // * FROM tbChangeOfNameAttachment WHERE ChangeOfNameFK = 7 AND IsDeleted=0". Nothing
            // is cached, so each call builds and passes a new query.
            return DTO.ChangeOfNameAttachment_X(@"SELECT * FROM tbChangeOfNameAttachment WHERE ChangeOfNameFK = " + EntryID + sqlFilter) ;
        }
        
        /// <summary>
        /// Access child table NoncorporateMaritalProfile through field FormerChangeOfNameFK
        /// </summary>
        /// <returns>NoncorporateMaritalProfile</returns>
        public async virtual Task<ICollection<NoncorporateMaritalProfile>> NoncorporateMaritalProfileChangeOfNameFKs(string sqlFilter = "")
        {
            // Has the same shape as the attachment query: it filters on the ChangeOfNameFK column
            // with this row's EntryID plus the raw sqlFilter, runs synchronously despite async,
            // and caches nothing.
            return DTO.NoncorporateMaritalProfile_X(@"SELECT * FROM tbNoncorporateMaritalProfile WHERE ChangeOfNameFK = " + EntryID + sqlFilter) ;
        }
        
      /// <summary>
        /// Access parent field BillDetailsBillDetailsFK through field BillDetailsFK
        /// </summary>
        /// <returns>BillDetails</returns>
        [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("ChangeOfNameBillDetailsFKs")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {

            get
            {

	            // When BillDetailsFK has no value, it returns null without a query. Otherwise the
	            // first read runs the lookup and stores the row in _BillDetailsBillDetailsFK, and
	            // later reads return that row. If no row matches, FirstOrDefault yields null,
	            // nothing is stored, and the next read queries again. A stored row is kept even if
	            // BillDetailsFK changes afterwards.
	            return  !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ?? ( _BillDetailsBillDetailsFK = DTO.BillDetails_X(@"SELECT * FROM tbBillDetails WHERE EntryID= " + BillDetailsFK.ToString()).FirstOrDefault() );
            }
        }

        /// <summary>
        /// Access parent field CustomerApplicant through field Applicant
        /// </summary>
        /// <returns>Customer</returns>
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("Applicant")]
        [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("ChangeOfNameApplicants")]
        public virtual Customer CustomerApplicant
        {

            get
            {

	            // Uses the same lazy pattern, but Applicant is a non-nullable int, so any value
	            // below 1, including the default 0, returns null without a query.
	            return  Applicant < 1 ? null : _CustomerApplicant ?? ( _CustomerApplicant = DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID= " + Applicant.ToString()).FirstOrDefault() );
            }
        }
        
        /// <summary>
        /// Holds the loaded parent; null means it has not been loaded or no row matched.
        /// </summary>
        private BillDetails _BillDetailsBillDetailsFK;

        /// <summary>
        /// Holds the loaded Customer for Applicant, filled on the first read that finds a row.
        /// </summary>
        private Customer _CustomerApplicant;


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return Sys.SqlScripObt + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @filter='" + SqlLiteralText(search) + "', @RowOffsetBegin=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @RowOffsetEnd=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same prefix and filter as ALL; only the last named parameter differs, carrying
        /// id in invariant-culture digits. RowLast, RowPrevious and RowNext repeat this with their
        /// own parameter name.
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            return Sys.SqlScripObt + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @filter='" + SqlLiteralText(search) + "', @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") {
            return Sys.SqlScripObt + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @filter='" + SqlLiteralText(search) + "', @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return Sys.SqlScripObt + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @filter='" + SqlLiteralText(search) + "', @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return Sys.SqlScripObt + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @filter='" + SqlLiteralText(search) + "', @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Fits text inside a single-quoted SQL literal. Null becomes empty and each single quote
        /// is doubled, so "O'Neil" becomes "O''Neil" and does not close the literal early. No other
        /// characters are changed.
        /// </summary>
        private static string SqlLiteralText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private static string SysDataSP_Field = "EXECUTE SysDataSP";
        /// <summary>
        /// Only some of these properties are written by ToStringUrlParameters. AppointmentDate,
        /// CauseOfDeathFK, CertificateTypeFK, EntryDate, HandleCompleted, State, ChallengeNo and
        /// the other unlisted ones never appear in the parameter strings.
        /// </summary>
        public int Applicant { get; set; }
        public DateTime? AppointmentDate { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CauseOfDeathFK { get; set; }
        public string CauseOfDeathName { get; set; }
        public int? CertificateTypeFK { get; set; }
        public string CertificateTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime DateOfChange { get; set; }
        public DateTime EntryDate { get; set; }
        public int EntryID { get; set; }
        public bool HandleCompleted { get; set; }
        public bool IsAmendedIndicator { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsExpired { get; set; }
        public DateTime? NameEffectDate { get; set; }
        public string NewNoncorporateFullName { get; set; }
        public string Notes { get; set; }
        public string OldNoncorporateFullName { get; set; }
        public string State { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance and caller. The statement builders
        /// above read this property, not SysDataSP_Field.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? ChallengeNo { get; set; }
        public string ConsultedPersonPhone { get; set; }
    }


    public partial class ChangeOfName_Search
    {
        public ChangeOfName_Search() { }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateOfChange_1;
    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateOfChange_2;
   
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_2;
    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _Applicant_1;
     
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _Applicant_2;
   
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsExpired_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsExpired_2;
    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _NewNoncorporateFullName_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _NewNoncorporateFullName_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _OldNoncorporateFullName_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _OldNoncorporateFullName_2;
    
      /// <summary>
        /// This Method generate an SQL filtering text based on the filtering object
        /// </summary>
        /// <returns>String SQL filtering text</returns>
        public string Search()
        {
            // Each filter adds its named parameter only when set, so an empty search object gives
            // just the procedure call with user and session. Numeric and date filters send both _1
            // and _2, while the text filters and IsExpired send only _1. Text filters test for
            // null, not empty, so an empty Notes_1 still adds ", @Notes_1=" followed by valNull's
            // output for "". Dates go through Utils.ToDateString first, and IsExpired_1 becomes
            // "True" or "False". Like the static builders, it returns text only.
            return Sys.SqlScripObt + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (!DateOfChange_1.HasValue ? "" : ", @DateOfChange_1=" + Utils.valNull(Utils.ToDateString(DateOfChange_1))) +
                (!DateOfChange_2.HasValue ? "" : ", @DateOfChange_2=" + Utils.valNull(Utils.ToDateString(DateOfChange_2))) +
                (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false)) +
                (!BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
                (!BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
                (!Applicant_1.HasValue ? "" : ", @Applicant_1=" + Utils.valNull(Applicant_1.ToString(), true)) +
                (!Applicant_2.HasValue ? "" : ", @Applicant_2=" + Utils.valNull(Applicant_2.ToString(), true)) +
                (!IsExpired_1.HasValue ? "" : ", @IsExpired_1=" + Utils.valNull(IsExpired_1.ToString(), true)) +
                (NewNoncorporateFullName_1 == null ? "" : ", @NewNoncorporateFullName_1=" + Utils.valNull(NewNoncorporateFullName_1, false)) +
                (OldNoncorporateFullName_1 == null ? "" : ", @OldNoncorporateFullName_1=" + Utils.valNull(OldNoncorporateFullName_1, false));
        }

        private string SysDataSP_Field = "EXECUTE SysDataSP";
    }
}
