/*
 * Maps one row of tbDrivingLicenseAppnProcessingException and builds the SQL text used to fetch
 * it. Instance members turn the row into query-string style text, and can nest the parent
 * application and exception type in place of their keys. Those parents are loaded by ID through
 * DTO on first access and cached per instance. Static builders produce exec batches for the stored
 * procedure named by SysDataSP. That name is shared by every instance and builder, so setting it
 * redirects every later call.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbDrivingLicenseAppnProcessingException", Schema = "dbo")]
    public partial class DrivingLicenseAppnProcessingException
    {
        public DrivingLicenseAppnProcessingException() {}

        #region ModelName and TableName var(s)
        public string _ModelName => "DrivingLicenseAppnProcessingException";
        public string _TableName => "tbDrivingLicenseAppnProcessingException";
        #endregion

        #region Stored Procedure name vars

        public string _SelectSQL => "exec " + SysDataSP + " @processing=0, @desiredAction=1, @optionFilter=";

    #endregion

    public override string ToString()
        {
            // Reuses the query-string form without parents, swapping "?" for Chars._sysTilda and
            // "&" for Chars._sysAmpersand.
            return ToStringUrlParameters().Replace("?", Chars._sysTilda).Replace("&", Chars._sysAmpersand).Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
             // Unlike ToString, this includes parents by default, and it also replaces "=" and
             // both braces with their Chars markers.
             return ToStringUrlParameters(withParents).Replace("?", Chars._sysTilda).Replace("&", Chars._sysAmpersand).Replace("=", Chars._sysEqual).Replace("{", Chars._sysOpBraces).Replace("}", Chars._sysClBraces);
        }

        public string ToStringUrlParameters(bool withParents = false)
        {

            // Starts with "?" and appends each field that is set as name=value followed by "&", so
            // the text always ends in "&". IDs below 1, null nullable fields and empty strings are
            // left out, while DateRaised, IsDeleted and SysRowVersion always appear. With
            // withParents true, each key is replaced by the parent's own parameter string, which
            // loads the parent through the lookup properties. Example: EntryID 7, both keys 0, no
            // notes and no audit values gives
            // "?EntryID=7&DateRaised=…&IsDeleted=False&SysRowVersion=3&".
            return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (DrivingLicenseAppnFK < 1 ? "" : withParents ? "DrivingLicenseAppnFK=" + DrivingLicenseAppnDrivingLicenseAppnFK.ToStringUrlParameters(withParents) +"&" : "DrivingLicenseAppnFK=" + DrivingLicenseAppnFK.ToString() + "&")
                + (ExceptionTypeFK < 1 ? "" : withParents ? "ExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) +"&" : "ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&")
                + "DateRaised=" + DateRaised.ToString() + "&"
                + ( !DateResolved.HasValue ? "" : "DateResolved=" + DateResolved.ToString() + "&")
                + (string.IsNullOrEmpty(ExceptionNotes) ? "" : "ExceptionNotes=" + ExceptionNotes + "&")
                + (string.IsNullOrEmpty(ResolutionNotes) ? "" : "ResolutionNotes=" + ResolutionNotes + "&")
                + ( !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + ( !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + ( !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + ( !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "";
        }

        public string ToStringUrl()
        {
            // Drops the leading "?" and every "&", so the pairs run together, as in
            // "EntryID=7DateRaised=…".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #region Values Inlcuded as Foreign key Data
        #region Lookup DrivingLicenseAppn
        [InverseProperty(nameof(Models.DrivingLicenseAppn.DrivingLicenseAppnProcessingExceptionDrivingLicenseAppnFKs))]
        [ForeignKey(nameof(DrivingLicenseAppnFK))]
        public virtual DrivingLicenseAppn DrivingLicenseAppnDrivingLicenseAppnFK
        {
            get
            {
                // A key below 1 means there is no parent, so null is returned without running a
                // query.
                if(DrivingLicenseAppnFK < 1)
                    return null;

                // The first row found is stored in the backing field and reused. If no row
                // matches, null is stored, so the next access queries again. The 1=2 term is
                // always false, which leaves the ID comparison alone to select the row.
                return _DrivingLicenseAppnDrivingLicenseAppnFK ?? (_DrivingLicenseAppnDrivingLicenseAppnFK = DTO.DrivingLicenseAppn_X("SELECT * FROM tbDrivingLicenseAppn WHERE 1=2 or DrivingLicenseAppnID" + " =" + DrivingLicenseAppnFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache for the parent row. It is not cleared when DrivingLicenseAppnFK changes, so after
        /// the key is reassigned the earlier parent is still returned.
        /// </summary>
        private DrivingLicenseAppn _DrivingLicenseAppnDrivingLicenseAppnFK;
        #endregion

        #region Lookup ExceptionType
        [InverseProperty(nameof(Models.ExceptionType.DrivingLicenseAppnProcessingExceptionExceptionTypeFKs))]
        [ForeignKey(nameof(ExceptionTypeFK))]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                // Same rule as the application lookup: a key below 1 yields null with no query.
                if(ExceptionTypeFK < 1)
                    return null;

                // Cached the same way as the application parent; a missing row leaves the cache
                // null, so the lookup is retried on the next access.
                return _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE 1=2 or ExceptionTypeID" + " =" + ExceptionTypeFK.ToString()).FirstOrDefault());
            }
        }
        private ExceptionType _ExceptionTypeExceptionTypeFK;
        #endregion

        #endregion

    
        private static string _SysDataSP = "sysDTO_CRUD";
        /// <summary>
        /// Shared by all instances and the static builders. The getter is private, so outside code
        /// can change the procedure name but cannot read it back.
        /// </summary>
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set { _SysDataSP = value; }
        }

        #region Static Results from Stored Procedures

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Declares @totalRows and calls the procedure with @desiredAction=0, the search filter
            // and paging. The session user and session ID are read at call time with "1" passed as
            // the fallback argument, and the session ID is quoted through SingleQuotesExceptNull.
            // Page values use the invariant culture, so the text does not depend on the current
            // culture.
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=0"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same batch as ALL but without paging, sending @desiredAction=1 and the given id as
            // @DrivingLicenseAppnProcessingExceptionID. RowLast, RowPrevious and RowNext differ
            // only in sending 2, 3 and 4.
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=1"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @DrivingLicenseAppnProcessingExceptionID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=2"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @DrivingLicenseAppnProcessingExceptionID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=3"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @DrivingLicenseAppnProcessingExceptionID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // With 4 this is the last of the row-navigation actions. The id is written with the
            // invariant culture like the others.
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=4"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @DrivingLicenseAppnProcessingExceptionID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    #endregion

        /// <summary>
        /// EntryID and both keys count as unset below 1 in the text builders and lookups.
        /// DateRaised, IsDeleted and SysRowVersion are non-nullable, so they are always written.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime DateRaised { get; set; }
        public DateTime? DateResolved { get; set; }
        public int DrivingLicenseAppnFK { get; set; }
        public int EntryID { get; set; }
        public string ExceptionNotes { get; set; }
        public int ExceptionTypeFK { get; set; }
        public bool IsDeleted { get; set; }
        public string ResolutionNotes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
}
}
