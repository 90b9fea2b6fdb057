/*
 * Builds SQL command text and serialized strings for two customer and officer model pairs: the
 * *_Search criteria classes and the table-mapped MdaCustomer and MdaOfficer entities. Search() on
 * a criteria object starts an Exec of its SysDataSP with the session user and session id, then
 * appends one named argument for each criterion that is not null. The entities' static ALL and
 * Row* methods build the same Exec prefix with a search string, a message code from 1 to 5, and
 * either paging values or a row id. ToStringUrlParameters writes a marker-laden field string that
 * ToString, ToStringJson and ToStringUrl rewrite with ordered Replace chains, and the navigation
 * members load related payment rows or the parent customer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MdaCustomer_Search
    {
        #region Constructors
        #region Constructors - Auto populate of variables 
        /// <summary>
        /// Every criterion starts null, so a fresh object makes Search() emit only the user and
        /// session arguments.
        /// </summary>
        public MdaCustomer_Search()
        {
        }

        #endregion Constructors - Auto populate of variables 
        #endregion Constructors

        /// <summary>
        /// Per-instance default procedure name, interpolated straight after Exec by Search().
        /// </summary>
        string _SysDataSP = "SP_erp_sys_MdaCustomer";
        /// <summary>
        /// Readable only inside the class; the Bind attribute on the class keeps MVC model binding
        /// from filling it from posted values, while code can still assign it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // Each criterion is tested for null and adds an empty string when absent, so only
            // supplied arguments appear. Example: EntryID_1 = 5 with all else null gives the Exec
            // prefix followed by ",@sys_search_EntryID_1 = " and valNull's output for "5". The
            // session id goes through SingleQuotesExceptNull; the user entry id is appended as
            // returned.
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                   ", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1 == null ? "" : ",@sys_search_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : ",@sys_search_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                   (CustomerName_1 == null ? "" : ",@sys_search_CustomerName_1 = " + Utils.valNull(CustomerName_1, false)) +
               (CustomerFK_1 == null ? "" : ",@sys_search_CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true)) +
               (CustomerFK_2 == null ? "" : ",@sys_search_CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true));
            }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CustomerFK_1 { get; set; }
        /// <summary>
        /// Upper bound paired with CustomerFK_1; the two bounds are sent independently, so either
        /// may be given alone.
        /// </summary>
        public int? CustomerFK_2 { get; set; }
        /// <summary>
        /// The only text criterion, passed to valNull with false where the numeric ones pass true.
        /// </summary>
        public string CustomerName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }

    /// <summary>
    /// There are no comments for MdaCustomer in the schema.
    /// </summary>
    [Table("tbMdaCustomer", Schema = "dbo")]
    public partial class MdaCustomer
    {
        #region Constructors

        /// <summary>
        /// EntryID starts at 0, so ToStringUrlParameters writes the @@[ENTRY.ID] placeholder until
        /// an id of 1 or more is assigned.
        /// </summary>
        public MdaCustomer()
        {
        }
        #endregion Constructors

        #region Model

        #region Model Properties

        #endregion Model Properties
        #endregion Model

        public string _ModelName { get { return "MdaCustomer"; } }

        public string _TableName { get { return "tbMdaCustomer"; } }

        /// <summary>
        /// Fixed SELECT from the view with a NOLOCK table hint; it ends in a space so text appended
        /// to it stays separated.
        /// </summary>
        public string _SelectSQL { get { return "Select * from dbo.View_erp_MdaCustomer WITH (NOLOCK) "; } }

        /// <summary>
        /// Static, so one value is shared by every instance and thread; assigning it changes the
        /// procedure used by every later ALL and Row* call.
        /// </summary>
        static string _SysDataSP = "SP_erp_sys_MdaCustomer";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public override string ToString()
        {
            // Example: EntryID = 7 and all other fields empty gives "&&EntryID=7, &CustomerName@,
            // &CreatedBy@, ..."; the final Replace drops every ", " to leave
            // "&&EntryID=7&CustomerName@&CreatedBy@...". An EntryID below 1 shows as 0 through the
            // first Replace.
            return ToStringUrlParameters().Replace("@@[ENTRY.ID]", "0").Replace("'", "&").Replace(", ", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in order, so later ones see the output of earlier ones:
            // apostrophes become "&" before the ":&" pattern is searched. withParents defaults to
            // true here, so a set CustomerFK pulls in the parent's string through
            // CustomerCustomerFK.
            return ToStringUrlParameters(withParents).Replace("@@[ENTRY.ID]", "0").Replace("'", "&").Replace(":&", @":\""@@&").Replace(",@", @",@@").Replace("&-true^", "@@\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Empty or null fields are written as "&Name@, " and set ones as "&Name=@&value, ";
            // IsDeleted and SysRowVersion are always written. A null CustomerFK adds nothing at
            // all; otherwise withParents picks between the raw key and the parent customer's own
            // parameter string, which loads that customer on first use.
            return "&" + (EntryID < 1 ? "&EntryID=@@[ENTRY.ID], " : "&EntryID=" + EntryID.ToString() + ", ") +
                  (string.IsNullOrEmpty(CustomerName) ? "&CustomerName@, " : "&CustomerName=@&" + CustomerName + ", ") +
                  (CustomerFK == null ? "" : !withParents ? "&CustomerFK=@&" + CustomerFK.ToString() + ", " : "&CustomerFK=@&" + CustomerCustomerFK.ToStringUrlParameters(withParents) + ", ") +
                  (CreatedBy == null ? "&CreatedBy@, " : "&CreatedBy=@&" + CreatedBy.ToString() + ", ") +
                  (CreatedOn == null ? "&CreatedOn@, " : "&CreatedOn=@&" + CreatedOn.ToString() + ", ") +
                  (UpdatedBy == null ? "&UpdatedBy@, " : "&UpdatedBy=@&" + UpdatedBy.ToString() + ", ") +
                  (UpdatedOn == null ? "&UpdatedOn@, " : "&UpdatedOn=@&" + UpdatedOn.ToString() + ", ") +
                  "&IsDeleted=@&" + IsDeleted.ToString() + ", " +
                  "&SysRowVersion=@&" + SysRowVersion.ToString() + ", " +
                  (string.IsNullOrEmpty(SysRef) ? "&SysRef@, " : "&SysRef=@&" + SysRef + ", ") +
                  "&";
        }

        public string ToStringUrl()
        {
            // Strips every "&", apostrophe and ", ", so EntryID = 7 with other fields empty starts
            // "EntryID=7CustomerName@CreatedBy@".
            return ToStringUrlParameters().Replace("&", "").Replace("'", "").Replace(", ", "");
        }

        #region Navigation Methods

        public virtual async Task<ICollection<MdaPayment>> MdaPaymentMdaCustomerFKs(string sqlFilter = "")
        {
            // EntryID is bound as a SqlParameter; a non-empty sqlFilter is appended verbatim
            // inside "AND ( )", and null or empty adds nothing. The text and parameter go to
            // Utils.V and the awaited result to DTO.MdaPayment.
            return DTO.MdaPayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMdaPayment] WHERE MdaCustomerFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        #endregion Navigation Methods

        #region Navigation Properties

        /// <summary>
        /// Cache for CustomerCustomerFK, filled on its first read.
        /// </summary>
        private Customer _CustomerCustomerFK;

        [ForeignKey("CustomerFK"), InverseProperty("MdaCustomerCustomerFKs")]
        public virtual Customer CustomerCustomerFK { get { return this.CustomerFK == null ? null : (_CustomerCustomerFK == null ? _CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK.ToString()).FirstOrDefault() : _CustomerCustomerFK); } }

        #endregion Navigation Properties

        #region Data Functions

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Message code 1 carries paging; pageNo and pageSize are formatted with the invariant
            // culture, so ALL("", 2, 25) ends "@sys_message_code=1, @sys_page_no = 2,
            // @sys_page_size = 25" under any locale.
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=1, @sys_page_no = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                $", @sys_page_size = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL but message code 2 and a row id instead of paging values;
            // RowLast, RowPrevious and RowNext differ only in codes 3, 4 and 5.
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=2, @sys_search_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=3, @sys_search_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=4, @sys_search_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=5, @sys_search_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion Data Functions
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CustomerFK { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// Non-nullable, so an unsaved row reads 0, which ToStringUrlParameters treats as "no id
        /// yet".
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MdaOfficer_Search
    {
        #region Constructors
        #region Constructors - Auto populate of variables 
        /// <summary>
        /// All criteria start null, so Search() initially sends only the user and session
        /// arguments.
        /// </summary>
        public MdaOfficer_Search()
        {
        }

        #endregion Constructors - Auto populate of variables 
        #endregion Constructors

        string _SysDataSP = "SP_erp_sys_MdaOfficer";
        /// <summary>
        /// Excluded from model binding by the class's Bind attribute, as on MdaCustomer_Search.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // Phone bounds are decimals formatted with the invariant culture, so 5550100.5 is sent
            // as "5550100.5" even where the locale uses a comma; the ?. and ?? "" are reached only
            // after the null test has passed.
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                   ", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1 == null ? "" : ",@sys_search_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : ",@sys_search_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                   (OfficerName_1 == null ? "" : ",@sys_search_OfficerName_1 = " + Utils.valNull(OfficerName_1, false)) +
               (Phone_1 == null ? "" : ",@sys_search_Phone_1 = " + Utils.valNull(Phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
               (Phone_2 == null ? "" : ",@sys_search_Phone_2 = " + Utils.valNull(Phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string OfficerName_1 { get; set; }
        /// <summary>
        /// Numeric range on the phone column; Phone_2 is the upper bound.
        /// </summary>
        public decimal? Phone_1 { get; set; }
        public decimal? Phone_2 { get; set; }
    }

    /// <summary>
    /// There are no comments for MdaOfficer in the schema.
    /// </summary>
    [Table("tbMdaOfficer", Schema = "dbo")]
    public partial class MdaOfficer
    {
        #region Constructors

        /// <summary>
        /// EntryID starts at 0, so serialization writes the @@[ENTRY.ID] placeholder until a real
        /// id is set.
        /// </summary>
        public MdaOfficer()
        {
        }
        #endregion Constructors

        #region Model

        #region Model Properties

        #endregion Model Properties
        #endregion Model

        public string _ModelName { get { return "MdaOfficer"; } }

        public string _TableName { get { return "tbMdaOfficer"; } }

        /// <summary>
        /// Reads the officer view with a NOLOCK table hint; the trailing space keeps appended text
        /// separated.
        /// </summary>
        public string _SelectSQL { get { return "Select * from dbo.View_erp_MdaOfficer WITH (NOLOCK) "; } }

        /// <summary>
        /// Static and shared across all instances and threads, as on MdaCustomer.
        /// </summary>
        static string _SysDataSP = "SP_erp_sys_MdaOfficer";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public override string ToString()
        {
            // Same rewrite as MdaCustomer.ToString: placeholder to 0, apostrophes to "&", then
            // every ", " removed.
            return ToStringUrlParameters().Replace("@@[ENTRY.ID]", "0").Replace("'", "&").Replace(", ", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Ordered replacements as on MdaCustomer; with no parent reference in this entity,
            // withParents has no effect on the fields written.
            return ToStringUrlParameters(withParents).Replace("@@[ENTRY.ID]", "0").Replace("'", "&").Replace(":&", @":\""@@&").Replace(",@", @",@@").Replace("&-true^", "@@\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Phone is written as "&Phone=value" without the "@&" marker that every other set
            // field carries, so the later Replace chains see it differently; a null Phone still
            // becomes "&Phone@, ".
            return "&" + (EntryID < 1 ? "&EntryID=@@[ENTRY.ID], " : "&EntryID=" + EntryID.ToString() + ", ") +
                  (string.IsNullOrEmpty(OfficerName) ? "&OfficerName@, " : "&OfficerName=@&" + OfficerName + ", ") +
                  (Phone == null ? "&Phone@, " : "&Phone=" + Phone.ToString() + ", ") +
                  (CreatedBy == null ? "&CreatedBy@, " : "&CreatedBy=@&" + CreatedBy.ToString() + ", ") +
                  (CreatedOn == null ? "&CreatedOn@, " : "&CreatedOn=@&" + CreatedOn.ToString() + ", ") +
                  (UpdatedBy == null ? "&UpdatedBy@, " : "&UpdatedBy=@&" + UpdatedBy.ToString() + ", ") +
                  (UpdatedOn == null ? "&UpdatedOn@, " : "&UpdatedOn=@&" + UpdatedOn.ToString() + ", ") +
                  "&IsDeleted=@&" + IsDeleted.ToString() + ", " +
                  "&SysRowVersion=@&" + SysRowVersion.ToString() + ", " +
                  "&";
        }

        public string ToStringUrl()
        {
            // Removes every "&", apostrophe and ", " from the parameter string.
            return ToStringUrlParameters().Replace("&", "").Replace("'", "").Replace(", ", "");
        }

        #region Navigation Methods

        public virtual async Task<ICollection<MdaPayment>> MdaPaymentMdaOfficerFKs(string sqlFilter = "")
        {
            // Same pattern as on MdaCustomer, filtering payments by MdaOfficerFK with EntryID
            // bound as @EntryID.
            return DTO.MdaPayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMdaPayment] WHERE MdaOfficerFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        #endregion Navigation Methods

        #region Navigation Properties

        #endregion Navigation Properties

        #region Data Functions

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Message code 1 with invariant-culture paging values, defaults 1 and 25.
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=1, @sys_page_no = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                $", @sys_page_size = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Message code 2 with the row id in @sys_search_EntryID.
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=2, @sys_search_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Message code 3 with the row id.
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=3, @sys_search_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Message code 4 with the row id.
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=4, @sys_search_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Message code 5 with the row id.
            return $@"Exec {SysDataSP} @sys_user_entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                $", @sys_session_id = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                $", @sys_search_query = " + Utils.valNull(search) +
                $", @sys_message_code=5, @sys_search_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion Data Functions
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Non-nullable; values below 1 make ToStringUrlParameters write the placeholder.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string OfficerName { get; set; }
        /// <summary>
        /// Nullable decimal, serialized with its current-culture ToString(), unlike the invariant
        /// formatting in MdaOfficer_Search.Search().
        /// </summary>
        public decimal? Phone { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
