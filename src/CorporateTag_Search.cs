/*
 * Builds the SQL command strings that read corporate-tag rows through one shared stored procedure,
 * and holds a row's values once they are read. The search class collects optional paired filters
 * and turns the ones that are set into named procedure arguments. The entity class has static
 * builders for paged listing and for first, last, previous and next moves, each stamped with the
 * current session's user and session ids. Parent corporate and corporate-type rows are fetched on
 * first access and cached on the instance, and the ToString family renders the row as
 * brace-wrapped Key:value text in several quoting styles.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind(Exclude) stops MVC model binding from filling SysDataSP from request values, so posted
    /// form data cannot change the procedure name that Search() writes into the command.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CorporateTag_Search
    {
        /// <summary>
        /// Backing fields are hidden from the debugger's variable view so only the public property
        /// shows; Search() sends each _1 and _2 property as its own argument.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_1Value;

        public int? EntryID_1
        {
            get { return entryID_1Value; }
            set { entryID_1Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? corporateFK_1Value;

        public int? CorporateFK_1
        {
            get { return corporateFK_1Value; }
            set { corporateFK_1Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? corporateTypeFK_1Value;

        public int? CorporateTypeFK_1
        {
            get { return corporateTypeFK_1Value; }
            set { corporateTypeFK_1Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? startDate_1Value;

        public DateTime? StartDate_1
        {
            get { return startDate_1Value; }
            set { startDate_1Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_2Value;

        public int? EntryID_2
        {
            get { return entryID_2Value; }
            set { entryID_2Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? corporateFK_2Value;

        public int? CorporateFK_2
        {
            get { return corporateFK_2Value; }
            set { corporateFK_2Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? corporateTypeFK_2Value;

        public int? CorporateTypeFK_2
        {
            get { return corporateTypeFK_2Value; }
            set { corporateTypeFK_2Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? startDate_2Value;

        public DateTime? StartDate_2
        {
            get { return startDate_2Value; }
            set { startDate_2Value = value; }
        }

        /// <summary>
        /// Copied from DTO.SysDataSP when the object is constructed, so a later change to
        /// DTO.SysDataSP does not reach search objects that already exist.
        /// </summary>
        private string sysDataSPValue = DTO.SysDataSP;

        public string SysDataSP
        {
            get { return sysDataSPValue; }
            set { sysDataSPValue = value; }
        }

        public CorporateTag_Search() { }
        public string Search()
        {
            return "exec dbo." + SysDataSP + " @Action='Search'" +
                    ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    (EntryID_1 == null ? "" : (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) +
 			        (EntryID_2 == null ? "" : (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))) +
                    (CorporateFK_1 == null ? "" : (",@CorporateFK_1=" + Utils.valNull(CorporateFK_1.ToString(), true))) +
                    (CorporateFK_2 == null ? "" : (",@CorporateFK_2=" + Utils.valNull(CorporateFK_2.ToString(), true))) +
                    (CorporateTypeFK_1 == null ? "" : (",@CorporateTypeFK_1=" + Utils.valNull(CorporateTypeFK_1.ToString(), true))) +
                    (CorporateTypeFK_2 == null ? "" : (",@CorporateTypeFK_2=" + Utils.valNull(CorporateTypeFK_2.ToString(), true))) +
                    (StartDate_1 == null ? "" : (",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)))) +
                    (StartDate_2 == null ? "" : (",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)))) +
                    "";
        }
    }

    /// <summary>
    ///     group of corporates
    /// </summary>
    [Table("tbCorporateTag", Schema = "dbo")]
    public class CorporateTag
    {
        /// <summary>
        /// These three properties describe the model. _SelectSQL reads DTO.SysDataSP directly, so
        /// assigning the static SysDataSP below does not change it, and it carries no user, session
        /// or paging arguments.
        /// </summary>
        public string _ModelName { get { return "CorporateTag"; } }

        public string _TableName { get { return "tbCorporateTag"; } }
        public string _SelectSQL { get { return "exec dbo." + DTO.SysDataSP + " @action='selectCorporateTag'"; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int EntryIDValue;

        public int EntryID
        {
            get { return EntryIDValue; }
            set { EntryIDValue = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int corporateFKValue;

        /// <summary>
        /// parent table: tbCorporate
        /// </summary>
        public int CorporateFK
        {
            get { return corporateFKValue; }
            set { corporateFKValue = value; }
        }

        //     Synthetic Foreign Key propertyg for selecting into a table
        [ForeignKey("CorporateFK"), InverseProperty("CorporateTagCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                // A key below 1 means there is no parent, so null is returned without a query.
                // Otherwise the first read queries by EntryID and caches the row in
                // CorporateCorporateFKValue, and later reads reuse it. If no row matches,
                // FirstOrDefault gives null, nothing is cached, and every later read queries
                // again. Changing CorporateFK after a successful read does not clear the cache, so
                // the earlier parent is still returned.
                if (CorporateFK < 1) return null;
                if (CorporateCorporateFKValue == null)
                {
                    CorporateCorporateFKValue = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK).FirstOrDefault();
                }
                return CorporateCorporateFKValue;
            }
        }

        private Corporate CorporateCorporateFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int corporateTypeFKValue;

        /// <summary>
        /// CorporateType
        /// parent table: tbCorporateType
        /// </summary>
        public int CorporateTypeFK
        {
            get { return corporateTypeFKValue; }
            set { corporateTypeFKValue = value; }
        }

        //     Synthetic Foreign Key propertyg for selecting into a table
        [ForeignKey("CorporateTypeFK"), InverseProperty("CorporateTagCorporateTypeFKs")]
        public virtual CorporateType CorporateTypeCorporateTypeFK
        {
            get
            {
                // Follows the same lazy pattern as the corporate parent: no query for keys below
                // 1, one query per instance once a row is found, and no refresh when
                // CorporateTypeFK changes.
                if (CorporateTypeFK < 1) return null;
                if (CorporateTypeCorporateTypeFKValue == null)
                {
                    CorporateTypeCorporateTypeFKValue = DTO.CorporateType_X("SELECT * FROM tbCorporateType WHERE EntryID = " + CorporateTypeFK).FirstOrDefault();
                }
                return CorporateTypeCorporateTypeFKValue;
            }
        }

        private CorporateType CorporateTypeCorporateTypeFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? startDateValue;

        /// <summary>
        /// Tag value is active from this date
        /// </summary>
        public DateTime? StartDate
        {
            get { return startDateValue; }
            set { startDateValue = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdByValue;

        public int? CreatedBy
        {
            get { return createdByValue; }
            set { createdByValue = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOnValue;

        public DateTime? CreatedOn
        {
            get { return createdOnValue; }
            set { createdOnValue = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedByValue;

        public int? UpdatedBy
        {
            get { return updatedByValue; }
            set { updatedByValue = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOnValue;

        public DateTime? UpdatedOn
        {
            get { return updatedOnValue; }
            set { updatedOnValue = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeletedValue;

        public bool IsDeleted
        {
            get { return isDeletedValue; }
            set { isDeletedValue = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersionValue;

        public long SysRowVersion
        {
            get { return sysRowVersionValue; }
            set { sysRowVersionValue = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sysRefValue;

        public string SysRef
        {
            get { return sysRefValue; }
            set { sysRefValue = value; }
        }

        /// <summary>
        /// Static, so one value is shared by every CorporateTag and every thread. It is read from
        /// DTO.SysDataSP once, when the type is initialized, and assigning it redirects all later
        /// ALL and Row* commands.
        /// </summary>
        private static string sysDataSPValue = DTO.SysDataSP;

        public static string SysDataSP
        {
            get { return sysDataSPValue; }
            set { sysDataSPValue = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
                  "exec dbo." + SysDataSP + " @Action='selectCorporateTag'" +
                  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                  ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                  ",@Search=" + Utils.valNull(search) +
                  ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                  ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "") =>
            "exec dbo." + SysDataSP + " @Action='selectCorporateTagFirst'" +
              ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
              ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              ",@Search=" + Utils.valNull(search) +
              ",@ID=" + id.ToString(CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") =>
            "exec dbo." + SysDataSP + " @Action='selectCorporateTagLast'" +
              ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
              ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              ",@Search=" + Utils.valNull(search) +
              ",@ID=" + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") =>
             "exec dbo." + SysDataSP + " @Action='selectCorporateTagPrevious'" +
              ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
              ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              ",@Search=" + Utils.valNull(search) +
              ",@ID=" + id.ToString(CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") =>
               "exec dbo." + SysDataSP + " @Action='selectCorporateTagNext'" +
              ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
              ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              ",@Search=" + Utils.valNull(search) +
              ",@ID=" + id.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Puts a single quote before every '{' and after every '}', then deletes any "'{}," left
        /// by an empty group. It uses withParents=false, so no parent queries run.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "\'{").Replace("}", "}\'").Replace("'{},", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each foreign key of 1 or more triggers its parent
        /// lookup and nests that parent's text. After the braces are quoted, a double quote is
        /// added before every comma and every ')', and ': ' becomes ':"'. The replacements work on
        /// the whole string, so commas or parentheses inside SysRef or date text are changed as
        /// well.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "\'{").Replace("}", "}\'")
                    .Replace(": ", ":\"").Replace(",", "\",")
                    .Replace(")", "\")");
        }

        /// <summary>
        /// Each part carries its own trailing separator. EntryID and the foreign keys are left out
        /// when below 1, nullable fields print as 'Name:null', and IsDeleted, SysRowVersion and
        /// SysRef are always written. With withParents set, each parent's text comes from its own
        /// ToStringUrlParameters, so the call recurses up the chain. A key of 1 or more with no
        /// matching row gives a null parent, and the nested call then throws
        /// NullReferenceException.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID 5, CorporateFK 3, CorporateTypeFK 0 and withParents false gives
            // text that starts with '{ EntryID:5,CorporateFK:3,StartDate:null, '. Dates use
            // DateTime's default ToString, so their text follows the current culture.
            return "{"
                + (this.EntryID < 1 ? "" : " EntryID:" + this.EntryID + ",")
                + (CorporateFK < 1 ? "" : (withParents ?
                        "CorporateCorporateFK:" + CorporateCorporateFK.ToStringUrlParameters(withParents) + ",":
                        "CorporateFK:" + CorporateFK + ","))
                + (CorporateTypeFK < 1 ? "" : (withParents ?
                        "CorporateTypeCorporateTypeFK:" + CorporateTypeCorporateTypeFK.ToStringUrlParameters(withParents) + ",":
                        "CorporateTypeFK:" + CorporateTypeFK + ","))
                + (StartDate == null ? "StartDate:null, ": "StartDate:" + StartDate + ", ")
                + (CreatedBy == null ? "CreatedBy:null, " : "CreatedBy:" + CreatedBy + ", ")
                + (CreatedOn == null ? "CreatedOn:null, " : "CreatedOn:" + CreatedOn + ", ")
                + (UpdatedBy == null ? "UpdatedBy:null, " : "UpdatedBy:" + UpdatedBy + ", ")
                + (UpdatedOn == null ? "UpdatedOn:null, " : "UpdatedOn:" + UpdatedOn + ", ")
                + "IsDeleted:" + IsDeleted
                + ", SysRowVersion:" + SysRowVersion + ","
                + (string.IsNullOrEmpty(SysRef) ? ", SysRef:null": ", SysRef:'" + SysRef + "'")
                + "}";
        }

        /// <summary>
        /// Removes all braces and leaves a flat Key:value list. It uses withParents=false, so it
        /// never queries for parents.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                    .Replace("{", "").Replace("}", "").Replace("'{},", "");
        }
    }
}
