/*
 * Maps a case-party row and builds the text that surrounds it: key/value strings for display,
 * links and JSON, and SQL command strings for lookups, paging and record navigation. CaseParty's
 * serializers all start from ToStringUrlParameters and rewrite its "&key=value&" output with
 * chained Replace calls. Its parent properties run a query on first read and keep the result in a
 * backing field. CaseParty_Search turns optional range and name criteria into a filter and appends
 * it to the same search command that CaseParty's static paging and navigation methods emit.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks; using System.Diagnostics; using System.ComponentModel;

namespace ErpWeb.Services.Models {
    [Table("tbCaseParty", Schema = "dbo")]
    public class CaseParty {
        public CaseParty() { }

        public int EntryID { get; set; }
        public string PartyName { get; set; }
        public int? CustomerFK { get; set; }
        public int? AddressLocationFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Schema name put in front of every search command. Any caller may set it, but only this
        /// class can read it back.
        /// </summary>
        public static String SysDataSP { private get; set; } = "RVGF";
        public string _ModelName { get { return "CaseParty"; } }
        public string _TableName { get { return "dbo.tbCaseParty"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.udfCaseParty() "; } }
        /// <summary>
        /// Removes "&amp;Sys=1" and every "&amp;". For EntryID 7, PartyName "Ann", IsDeleted false,
        /// SysRowVersion 3 and everything else empty, the result is
        /// "Id=7PartyName=AnnCreatedBy=CreatedOn=UpdatedBy=UpdatedOn=IsDeleted=FalseSysRowVersion=3SysRef=".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("Id=0", "Id=").Replace("&Sys=1", "").Replace("&", "");
        }
        /// <summary>
        /// Turns "=null" into ":null" before the general "=" rewrite, because after that rewrite no
        /// "=null" would be left to match. Each "=" becomes :\" and each "&amp;" becomes \", so
        /// "&amp;Id=7&amp;" becomes \",Id:\"7\",. Parents are nested by default.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Id=0", "Id=").Replace("&Sys=1", "")
                .Replace("=null", @":null").Replace("=", @":\""").Replace("&", @"\"",");
        }
        /// <summary>
        /// Every field is written as "&amp;Name=value", with an empty value for null, empty or
        /// unset fields, and the string ends with "&amp;". Id is written empty when EntryID is
        /// below 1. An absent foreign key drops its pair entirely. When withParents is true, a set
        /// key is written empty and followed by the parent record's own parameter string, which
        /// loads that parent through its lazy property.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false) {
            return "" +
                "&Id=" + ((this.EntryID >= 1) ? this.EntryID.ToString() + "" : "") +
                "&PartyName=" + ((String.IsNullOrEmpty(this.PartyName)) ? "" : this.PartyName+"") +
                (this.CustomerFK.HasValue == false ? "" :
                    withParents ? "&CustomerFK=&CustomerCustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents)+"&" :
                    "&CustomerFK=" + this.CustomerFK.ToString() + "") +
                (this.AddressLocationFK.HasValue == false ? "" : 
                    withParents ? "&AddressLocationFK=&AddressLocationAddressLocationFK=" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents)+"&" :
                    "&AddressLocationFK=" + this.AddressLocationFK.ToString() + "") +
                "&CreatedBy=" + (this.CreatedBy.HasValue==false? "" : this.CreatedBy.ToString()+"") +
                "&CreatedOn=" + (this.CreatedOn.HasValue==false? "" : this.CreatedOn.ToString()+"") +
                "&UpdatedBy=" + (this.UpdatedBy.HasValue==false? "" : this.UpdatedBy.ToString()+"") +
                "&UpdatedOn=" + (this.UpdatedOn.HasValue==false? "" : this.UpdatedOn.ToString()+"") +
                "&Sys=1&IsDeleted=" + this.IsDeleted.ToString()+
                "&SysRowVersion=" + this.SysRowVersion.ToString()+ "" +
                "&SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef+"") +
                "&" +"";
        }
        /// <summary>
        /// Uses the flat form, then removes the "&amp;Id=" marker and every "&amp;". For EntryID 7
        /// the result therefore starts with "7PartyName=".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("&Id=", "")
                .Replace("&", "");
        }

        /// <summary>
        /// Child rows whose ApplicantFK equals this EntryID. A non-empty sqlFilter is wrapped in
        /// parentheses and ANDed, so EntryID 12 with "X=1" gives "WHERE ApplicantFK=12 AND (X=1)".
        /// </summary>
        public virtual async Task<ICollection<CaseApplicant>> CaseApplicantApplicantFKs(string sqlFilter = "")
        {
            return await DTO.CaseApplicant("SELECT x.* FROM [dbo].udfCaseApplicant() x WHERE ApplicantFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        /// <summary>
        /// Uses the same pattern as the applicant lookup, keyed on DefendantFK.
        /// </summary>
        public virtual async Task<ICollection<CaseDefendant>> CaseDefendantDefendantFKs(string sqlFilter = "")
        {
            return await DTO.CaseDefendant("SELECT x.* FROM [dbo].udfCaseDefendant() x WHERE DefendantFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        /// <summary>
        /// Backing cache for CustomerCustomerFK; it is filled on the first read that finds a row.
        /// </summary>
        Customer customerCustomerFK;
        [ForeignKey("CustomerFK"), InverseProperty("CasePartyCustomerFKs")]
        public virtual Customer CustomerCustomerFK {
            // Returns null without querying when CustomerFK is unset. Otherwise it queries by
            // EntryID and keeps the first row found. A lookup that finds nothing leaves the cache
            // null, so the next read queries again.
            get
            {
                if (!this.CustomerFK.HasValue) {
                    return null;
                }

                return this.customerCustomerFK ?? (this.customerCustomerFK = DTO.Customer_X("SELECT x.* FROM [dbo].udfCustomer() x WHERE x.EntryID=" + this.CustomerFK).FirstOrDefault());
            }
        }

        /// <summary>
        /// Backing cache for AddressLocationAddressLocationFK.
        /// </summary>
        AddressLocation addressLocationAddressLocationFK;
        [ForeignKey("AddressLocationFK"), InverseProperty("CasePartyAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK {
            // Same lazy lookup as the customer parent, keyed on AddressLocationFK.
            get
            {
                if (!this.AddressLocationFK.HasValue) {
                    return null;
                }

                return this.addressLocationAddressLocationFK ?? (this.addressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT x.* FROM [dbo].udfAddressLocation() x WHERE x.EntryID=" + this.AddressLocationFK).FirstOrDefault());
            }
        }

        /// <summary>
        /// Builds a space-separated search command: user ID, session ID (each "0" when absent), the
        /// search text passed through Utils.valNull, then the page number and page size. Numbers
        /// use the invariant culture, so they carry no culture-specific grouping or digits.
        /// </summary>
        public static string ALL(string search="", int pageNo=1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same command as ALL, but the paging pair is replaced by the letter "f" and the row ID.
        /// The other three navigation methods differ only in that letter: "g", "p" and "n".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " f " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " g " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " p " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " n " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Tells MVC model binding to ignore SysDataSP, so request data cannot change the schema used
    /// in the command.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseParty_Search {
        public CaseParty_Search() { }

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string PartyName_1 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }

        public String SysDataSP { private get; set; } = "RVGF";

        /// <summary>
        /// Each criterion that is set adds an " AND ..." clause. The _1 fields give lower bounds
        /// (&gt;=), the _2 fields give upper bounds (&lt;=), and PartyName_1 gives a contains match
        /// wrapped in '%'. Null fields add nothing.
        /// </summary>
        public string Search()
        {
            string filter = "" + ((this.EntryID_1 == null) ? "" : " AND EntryID " +
                 " >= " + Utils.valNull(this.EntryID_1.ToString(),true)) +
                 "" + ((this.EntryID_2 == null) ? "" : " AND EntryID " +
                 " <= " + Utils.valNull(this.EntryID_2.ToString(), true)) +
                 "" + ((this.PartyName_1 == null) ? "" : " AND PartyName " +
                "LIKE '%' + " + Utils.valNull(this.PartyName_1, false) + " + '%'") +
                "" + ((this.CustomerFK_1 == null) ? "" : " AND CustomerFK " +
                 " >= " + Utils.valNull(this.CustomerFK_1.ToString(), true)) +
                "" + ((this.CustomerFK_2 == null) ? "" : " AND CustomerFK " +
                 " <= " + Utils.valNull(this.CustomerFK_2.ToString(), true)) +
                "" + ((this.AddressLocationFK_1 == null) ? "" : " AND AddressLocationFK " +
                 " >= " + Utils.valNull(this.AddressLocationFK_1.ToString(), true)) +
                "" + ((this.AddressLocationFK_2 == null) ? "" : " AND AddressLocationFK " +
                 " <= " + Utils.valNull(this.AddressLocationFK_2.ToString(), true));
            // Removes the leading five-character " AND " so the first clause stands alone. When no
            // criteria are set the filter stays empty and no WHERE is added.
            if (filter.StartsWith(" AND ")) filter = filter.Substring(5);
            // Uses this instance's SysDataSP, not the static one on CaseParty, and passes only the
            // user and session IDs before the filter.
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                 "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                 (filter == "" ? "" : " WHERE " + filter);
        }
    }
}
