/*
 * Builds the SQL command strings that read rows linking a corporate to a tax classification and a
 * tax authority through one shared stored procedure, and holds such a row once it is read. The
 * search class turns whichever of its paired filters are set into named procedure arguments. The
 * entity class builds the paged listing and first, last, previous and next commands, each with the
 * session's user and session ids. Three parent rows are each loaded on first access and kept on
 * the instance, and several text renderings are derived from one Key:value builder.
 */
using System.Linq;
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC binding means request data can fill the filters but not the
    /// procedure name used by Search().
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CorporateTaxClassification_Search
    {
        /// <summary>
        /// Backing fields are hidden from the debugger so only the properties are listed. Search()
        /// sends the _1 and _2 members separately.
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
        private int? taxClassificationFK_1Value;

        public int? TaxClassificationFK_1
        {
            get { return taxClassificationFK_1Value; }
            set { taxClassificationFK_1Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? taxAuthorityFK_1Value;

        public int? TaxAuthorityFK_1
        {
            get { return taxAuthorityFK_1Value; }
            set { taxAuthorityFK_1Value = value; }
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
        private int? taxClassificationFK_2Value;

        public int? TaxClassificationFK_2
        {
            get { return taxClassificationFK_2Value; }
            set { taxClassificationFK_2Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? taxAuthorityFK_2Value;

        public int? TaxAuthorityFK_2
        {
            get { return taxAuthorityFK_2Value; }
            set { taxAuthorityFK_2Value = value; }
        }

        /// <summary>
        /// Each new search object takes DTO.SysDataSP at construction and keeps that value, even if
        /// DTO.SysDataSP changes afterwards.
        /// </summary>
        private string sysDataSPValue = DTO.SysDataSP;

        public string SysDataSP
        {
            get { return sysDataSPValue; }
            set { sysDataSPValue = value; }
        }

        public CorporateTaxClassification_Search() { }
        public string Search()
        {
            return "exec dbo." + SysDataSP + " @Action='Search'" +
                    ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    (EntryID_1 == null ? "" : (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) +
 			        (EntryID_2 == null ? "" : (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))) +
                    (CorporateFK_1 == null ? "" : (",@CorporateFK_1=" + Utils.valNull(CorporateFK_1.ToString(), true))) +
                    (CorporateFK_2 == null ? "" : (",@CorporateFK_2=" + Utils.valNull(CorporateFK_2.ToString(), true))) +
                    (TaxClassificationFK_1 == null ? "" : (",@TaxClassificationFK_1=" + Utils.valNull(TaxClassificationFK_1.ToString(), true))) +
                    (TaxClassificationFK_2 == null ? "" : (",@TaxClassificationFK_2=" + Utils.valNull(TaxClassificationFK_2.ToString(), true))) +
                    (TaxAuthorityFK_1 == null ? "" : (",@TaxAuthorityFK_1=" + Utils.valNull(TaxAuthorityFK_1.ToString(), true))) +
                    (TaxAuthorityFK_2 == null ? "" : (",@TaxAuthorityFK_2=" + Utils.valNull(TaxAuthorityFK_2.ToString(), true))) +
                    "";
        }
    }

    /// <summary>
    ///     a corporates classification like @tax categories or tax districts
    /// </summary>
    [Table("tbCorporateTaxClassification", Schema = "dbo")]
    public class CorporateTaxClassification
    {
        /// <summary>
        /// These are constant descriptions of the model. _SelectSQL uses DTO.SysDataSP directly,
        /// not the static SysDataSP of this class, and sends no session or paging arguments.
        /// </summary>
        public string _ModelName { get { return "CorporateTaxClassification"; } }

        public string _TableName { get { return "tbCorporateTaxClassification"; } }
        public string _SelectSQL { get { return "exec dbo." + DTO.SysDataSP + " @action='selectCorporateTaxClassification'"; } }

        /// <summary>
        /// EntryID below 1 counts as "no row" in ToStringUrlParameters, which then omits the key.
        /// </summary>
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
        [ForeignKey("CorporateFK"), InverseProperty("CorporateTaxClassificationCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                // Keys below 1 return null at once with no database access. On the first read with
                // a real key, a single query by EntryID runs and its first row is stored in
                // CorporateCorporateFKValue for reuse. When no row matches, null is stored, so
                // each later read repeats the query. The cache is not tied to CorporateFK:
                // changing the key later keeps returning the first parent found.
                if (CorporateFK < 1) return null;
                if (CorporateCorporateFKValue == null)
                {
                    CorporateCorporateFKValue = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK).FirstOrDefault();
                }
                return CorporateCorporateFKValue;
            }
        }

        /// <summary>
        /// Per-instance cache for the corporate parent; this class never resets it.
        /// </summary>
        private Corporate CorporateCorporateFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int taxClassificationFKValue;

        /// <summary>
        /// Classification (category) of tax entity
        /// parent table: tbTaxClassification
        /// </summary>
        public int TaxClassificationFK
        {
            get { return taxClassificationFKValue; }
            set { taxClassificationFKValue = value; }
        }

        //     Synthetic Foreign Key propertyg for selecting into a table
        [ForeignKey("TaxClassificationFK"), InverseProperty("CorporateTaxClassificationTaxClassificationFKs")]
        public virtual TaxClassification TaxClassificationTaxClassificationFK
        {
            get
            {
                // Same load-once rule as the corporate parent, keyed on TaxClassificationFK: no
                // query below 1, a repeated query while no row is found, and no refresh after the
                // key changes.
                if (TaxClassificationFK < 1) return null;
                if (TaxClassificationTaxClassificationFKValue == null)
                {
                    TaxClassificationTaxClassificationFKValue = DTO.TaxClassification_X("SELECT * FROM tbTaxClassification WHERE EntryID = " + TaxClassificationFK).FirstOrDefault();
                }
                return TaxClassificationTaxClassificationFKValue;
            }
        }

        private TaxClassification TaxClassificationTaxClassificationFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int taxAuthorityFKValue;

        /// <summary>
        /// Tax Authority who implements classification
        /// parent table: tbTaxAuthority
        /// </summary>
        public int TaxAuthorityFK
        {
            get { return taxAuthorityFKValue; }
            set { taxAuthorityFKValue = value; }
        }

        //     Synthetic Foreign Key propertyg for selecting into a table
        [ForeignKey("TaxAuthorityFK"), InverseProperty("CorporateTaxClassificationTaxAuthorityFKs")]
        public virtual TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            get
            {
                // Same load-once rule again, keyed on TaxAuthorityFK and cached in
                // TaxAuthorityTaxAuthorityFKValue.
                if (TaxAuthorityFK < 1) return null;
                if (TaxAuthorityTaxAuthorityFKValue == null)
                {
                    TaxAuthorityTaxAuthorityFKValue = DTO.TaxAuthority_X("SELECT * FROM tbTaxAuthority WHERE EntryID = " + TaxAuthorityFK).FirstOrDefault();
                }
                return TaxAuthorityTaxAuthorityFKValue;
            }
        }

        private TaxAuthority TaxAuthorityTaxAuthorityFKValue;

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
        /// Static, so every instance and every thread share one procedure name. It is taken from
        /// DTO.SysDataSP when the type is first initialized, and setting it changes all later ALL
        /// and Row* commands.
        /// </summary>
        private static string sysDataSPValue = DTO.SysDataSP;

        public static string SysDataSP
        {
            get { return sysDataSPValue; }
            set { sysDataSPValue = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
                  "exec dbo." + SysDataSP + " @Action='selectCorporateTaxClassification'" +
                  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                  ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                  ",@Search=" + Utils.valNull(search) +
                  ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                  ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "") =>
            "exec dbo." + SysDataSP + " @Action='selectCorporateTaxClassificationFirst'" +
              ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
              ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              ",@Search=" + Utils.valNull(search) +
              ",@ID=" + id.ToString(CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") =>
            "exec dbo." + SysDataSP + " @Action='selectCorporateTaxClassificationLast'" +
              ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
              ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              ",@Search=" + Utils.valNull(search) +
              ",@ID=" + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") =>
             "exec dbo." + SysDataSP + " @Action='selectCorporateTaxClassificationPrevious'" +
              ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
              ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              ",@Search=" + Utils.valNull(search) +
              ",@ID=" + id.ToString(CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") =>
               "exec dbo." + SysDataSP + " @Action='selectCorporateTaxClassificationNext'" +
              ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
              ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              ",@Search=" + Utils.valNull(search) +
              ",@ID=" + id.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Wraps each brace in single quotes and strips any "'{}," produced by an empty group. It
        /// relies on withParents=false, so no parent is loaded.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "\'{").Replace("}", "}\'").Replace("'{},", "");
        }

        /// <summary>
        /// The default withParents=true loads the corporate, classification and authority parents
        /// for keys of 1 or more and nests their text. The string is then quoted by replacing
        /// braces, ': ', every comma and every ')', so any of those characters inside SysRef or
        /// date text change too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "\'{").Replace("}", "}\'")
                    .Replace(": ", ":\"").Replace(",", "\",")
                    .Replace(")", "\")");
        }

        /// <summary>
        /// Every part ends with its own separator. Key fields below 1 are skipped, null audit
        /// fields print 'Name:null', and IsDeleted, SysRowVersion and SysRef are always present.
        /// With withParents set, each parent's own ToStringUrlParameters is inlined, so nesting
        /// follows the parents' chains. If a key of 1 or more has no row, the parent getter returns
        /// null and the nested call throws NullReferenceException.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID 12, CorporateFK 0, TaxClassificationFK 4, TaxAuthorityFK 0 and
            // withParents false starts with '{ EntryID:12,TaxClassificationFK:4,CreatedBy:null, '.
            // Date fields use DateTime's default ToString and so follow the current culture.
            return "{"
                + (this.EntryID < 1 ? "" : " EntryID:" + this.EntryID + ",")
                + (CorporateFK < 1 ? "" : (withParents ?
                        "CorporateCorporateFK:" + CorporateCorporateFK.ToStringUrlParameters(withParents) + ",":
                        "CorporateFK:" + CorporateFK + ","))
                + (TaxClassificationFK < 1 ? "" : (withParents ?
                        "TaxClassificationTaxClassificationFK:" + TaxClassificationTaxClassificationFK.ToStringUrlParameters(withParents) + ",":
                        "TaxClassificationFK:" + TaxClassificationFK + ","))
                + (TaxAuthorityFK < 1 ? "" : (withParents ?
                        "TaxAuthorityTaxAuthorityFK:" + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + ",":
                        "TaxAuthorityFK:" + TaxAuthorityFK + ","))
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
        /// Removes every brace to give a flat Key:value list. withParents is false, so no parent
        /// queries run.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                    .Replace("{", "").Replace("}", "").Replace("'{},", "");
        }
    }
}
