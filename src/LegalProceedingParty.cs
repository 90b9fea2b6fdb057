/*
 * Maps one row linking a party to a legal proceeding, and builds the text forms and SQL strings
 * used around it. Three lazily loaded properties look up the LegalProceeding, Customer and
 * LegalProceedingRole rows that the integer keys point to. Each runs a DTO query on first access
 * and then caches the result in a private field. ToStringUrlParameters is the base that the other
 * string forms derive from by text replacement, and with withParents it pulls in those parent
 * objects. The static query builders and the search class read from the source named by SysDataSP
 * and filter by the current session's user and session IDs, so SysDataSP must be set before any of
 * them is called.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591

namespace ErpWeb.Services.Models {
    [Table("tbLegalProceedingParty", Schema = "dbo")]
    public partial class LegalProceedingParty
    {
        /// <summary>
        /// EntryID is the row key; ToStringUrlParameters treats any value below 1 as unset and
        /// omits it, so an unsaved row has no EntryID pair.
        /// </summary>
        public int EntryID { get; set; }
        public int LegalProceedingFK { get; set; }
        /// <summary>
        /// Party holds a customer key: CustomerParty matches it against CustomerID in tbCustomer,
        /// not against an EntryID column.
        /// </summary>
        public int Party { get; set; }
        public int LegalProceedingRoleFK { get; set; }
        public bool SendNotification { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// SysRowVersion and IsDeleted are always written into the URL form, even at zero or false,
        /// unlike the nullable audit fields, which are dropped when they have no value.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName { get { return "LegalProceedingParty"; } }
        public string _TableName { get { return "tbLegalProceedingParty"; } }
        /// <summary>
        /// Names a search source that is distinct from _TableName; only the string is supplied
        /// here.
        /// </summary>
        public string _SelectSQL { get { return "Select * from LegalProceedingParty_scw_Search"; } }
        /// <summary>
        /// Takes the URL form, strips the model name and "page=1", then removes every "&amp;",
        /// leaving a "?" followed by pairs run together. For EntryID 5, Party 7, SendNotification
        /// true, IsDeleted false, SysRowVersion 3 and nothing else set, the result is
        /// "?EntryID=5Party=7SendNotification=TrueIsDeleted=FalseSysRowVersion=3".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace(_ModelName, "").Replace("page=1", "").Replace("&", ""); }
        /// <summary>
        /// Defaults to withParents true, so parent objects are loaded and nested. The replacements
        /// turn each "?" into "{" and each "=" into ":", and escape single quotes as %27; no
        /// closing braces or quotes are added.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(_ModelName, "").Replace("page=1", "").Replace("'", "%27").Replace("?", "{").Replace("=", ":"); }
        /// <summary>
        /// Starts with "?page=1" and appends "&amp;Name=value" pairs, skipping keys below 1 and
        /// nullables without a value. With withParents, each set key is replaced by the parent's
        /// own parameter string nested after the property name, e.g.
        /// "&amp;CustomerParty?page=1&amp;...", which triggers the lazy getter and its query. For
        /// the ToString example with withParents false, the output is
        /// "?page=1&amp;EntryID=5&amp;Party=7&amp;SendNotification=True&amp;IsDeleted=False&amp;SysRowVersion=3".
        /// Dates use the current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return "?page=1" + ( EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + ""  )                        + (             LegalProceedingFK < 1 ? "" : ( withParents ? "&LegalProceedingLegalProceedingFK" + LegalProceedingLegalProceedingFK.ToStringUrlParameters(withParents) + "" :                                           "&LegalProceedingFK="     + LegalProceedingFK.ToString() + ""     ) )           + (                    Party < 1 ? "" : ( withParents ? "&CustomerParty"                     + CustomerParty.ToStringUrlParameters(withParents) + "" :                                           "&Party="                 + Party.ToString() + ""                 ) )       + (       LegalProceedingRoleFK < 1 ? "" : ( withParents ? "&LegalProceedingRoleLegalProceedingRoleFK" + LegalProceedingRoleLegalProceedingRoleFK.ToStringUrlParameters(withParents) + "" :                                           "&LegalProceedingRoleFK=" + LegalProceedingRoleFK.ToString() + ""  ) )       + "&SendNotification="       + SendNotification.ToString() + ""      + (  !CreatedBy.HasValue ? "" : "&CreatedBy="       + CreatedBy.ToString()     + "" )                                                              + (  !CreatedOn.HasValue ? "" : "&CreatedOn="       + CreatedOn.ToString()     + "" )                                                              + (  !UpdatedBy.HasValue ? "" : "&UpdatedBy="       + UpdatedBy.ToString()     + "" )                                                              + (  !UpdatedOn.HasValue ? "" : "&UpdatedOn="       + UpdatedOn.ToString()     + "" )                                                                                           + "&IsDeleted="       + IsDeleted.ToString()                                                                                                     + "&SysRowVersion="       + SysRowVersion.ToString() + ""  + ( string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "" )                                        +"";}
        /// <summary>
        /// Removes the leading "?page=1" and then every "&amp;", so the same example becomes
        /// "EntryID=5Party=7SendNotification=TrueIsDeleted=FalseSysRowVersion=3" without a "?".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?page=1", "").Replace("&page=1", "").Replace("&", ""); }

        // Foreign keys

        [ForeignKey("LegalProceedingFK"), InverseProperty("LegalProceedingPartyLegalProceedingFKs")]
        public virtual LegalProceeding LegalProceedingLegalProceedingFK 
        { 
            get 
            { 
            // A key below 1 means no parent, so null is returned without a query.
            if ( LegalProceedingFK < 1 ) return null;
             // Only the first matching row is kept. If none matches, the field stays null and the
             // query runs again on the next access. Once a row is cached it is returned even if
             // LegalProceedingFK is later changed.
             if (_LegalProceedingLegalProceedingFK == null) { _LegalProceedingLegalProceedingFK = DTO.LegalProceeding_X("SELECT * FROM tbLegalProceeding WHERE EntryID=" + LegalProceedingFK.ToString()).FirstOrDefault(); }
            return _LegalProceedingLegalProceedingFK ;
            }
        }

        [ForeignKey("Party"), InverseProperty("LegalProceedingPartyPartys")]
        public virtual Customer CustomerParty 
        { 
            get 
            { 
            if ( Party < 1 ) return null;
             // Same lazy pattern as the proceeding lookup, but matched on tbCustomer.CustomerID.
             if (_CustomerParty == null) { _CustomerParty = DTO.Customer_X("SELECT * FROM tbCustomer WHERE CustomerID=" + Party.ToString()).FirstOrDefault(); }
            return _CustomerParty ;
            }
        }

        [ForeignKey("LegalProceedingRoleFK"), InverseProperty("LegalProceedingPartyLegalProceedingRoleFKs")]
        public virtual LegalProceedingRole LegalProceedingRoleLegalProceedingRoleFK 
        { 
            get 
            { 
            if ( LegalProceedingRoleFK < 1 ) return null;
             // Same lazy pattern, matched on tbLegalProceedingRole.EntryID.
             if (_LegalProceedingRoleLegalProceedingRoleFK == null) { _LegalProceedingRoleLegalProceedingRoleFK = DTO.LegalProceedingRole_X("SELECT * FROM tbLegalProceedingRole WHERE EntryID=" + LegalProceedingRoleFK.ToString()).FirstOrDefault(); }
            return _LegalProceedingRoleLegalProceedingRoleFK ;
            }
        }

        /// <summary>
        /// Backing caches for the three getters; they start null and are filled only when a lookup
        /// finds a row.
        /// </summary>
        private LegalProceeding _LegalProceedingLegalProceedingFK = null;
        private Customer _CustomerParty = null;
        private LegalProceedingRole _LegalProceedingRoleLegalProceedingRoleFK = null;
        /// <summary>
        /// Builds a paging query against the source in the static SysDataSP, scoped to the
        /// session's user and session IDs. The search text goes through Utils.valNull, and page
        /// numbers use the invariant culture so they print as plain digits. With the defaults it
        /// asks for PageNo = 1 and PageSize = 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// The Row builders share ALL's session and Name filters. They differ only in which column
        /// receives id (FirstID, LastID, PreviousID or NextID), for record-by-record navigation
        /// relative to that row.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND FirstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND LastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND PreviousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND Name = " + Utils.valNull(search) + " AND NextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Columns BusinessLogic.LegalProceedingParty-LicenseApplication.cs reads on LegalProceedingParty.
        public string _TableDisplay { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LegalProceedingParty_Search
    {
        /// <summary>
        /// Search adds an "AND column = value" clause, passed through Utils.valNull with true, for
        /// a filter that has a value, and leaves it out when the filter is null. Model binding
        /// excludes SysDataSP, so the source name can't come from request data and must be assigned
        /// in code.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? LegalProceedingFK_1 { get; set; }
        public int? Party_1 { get; set; }
        public int? LegalProceedingRoleFK_1 { get; set; }
        public bool? SendNotification_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? LegalProceedingFK_2 { get; set; }
        public int? Party_2 { get; set; }
        public int? LegalProceedingRoleFK_2 { get; set; }
        public bool? SendNotification_2 { get; set; }

/*< MvcSearch >*/
public string Search()      { return "SELECT * FROM " + SysDataSP + " WHERE UserEntryID = '"  + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID = '"  + Utils.GetSessionValue(Sessions.SessionID) + "'" +     (!EntryID_1.HasValue ? "" : " AND EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),                  true) )    + (!EntryID_2.HasValue ? "" : " AND EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),                  true) )   + (!LegalProceedingFK_1.HasValue ? "" : " AND LegalProceedingFK_1 = " + Utils.valNull(LegalProceedingFK_1.ToString(),                  true) )  + (!LegalProceedingFK_2.HasValue ? "" : " AND LegalProceedingFK_2 = " + Utils.valNull(LegalProceedingFK_2.ToString(),                  true) )  + (!Party_1.HasValue ? "" : " AND Party_1 = " + Utils.valNull(Party_1.ToString(),                  true) )  + (!Party_2.HasValue ? "" : " AND Party_2 = " + Utils.valNull(Party_2.ToString(),                  true) )  + (!LegalProceedingRoleFK_1.HasValue ? "" : " AND LegalProceedingRoleFK_1 = " + Utils.valNull(LegalProceedingRoleFK_1.ToString(),                  true) )  + (!LegalProceedingRoleFK_2.HasValue ? "" : " AND LegalProceedingRoleFK_2 = " + Utils.valNull(LegalProceedingRoleFK_2.ToString(),                  true) )                                                                     + (!SendNotification_1.HasValue ? "" : " AND SendNotification_1 = " + Utils.valNull(SendNotification_1.ToString(),                  true) ) ; }
/*</ MvcSearch >*/
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
