/*
 * Represents one row of tbCustomerMandateSignatory, which links a customer mandate to a
 * noncorporate record, and turns that row into text and SQL. The two parent records load lazily
 * through DTO on first access and are cached in private fields. Child approvals are queried again
 * on every call. Every text form starts from ToStringUrlParameters and differs only in the Replace
 * steps applied afterwards. The static builders read the shared SysDataSP and the session user and
 * session IDs at the moment they are called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerMandateSignatory", Schema = "dbo")]
    public class CustomerMandateSignatory
    {
        // Column names that the DTO readers look up (rdr[CustomerMandateSignatory.keyX]).
        public const string keyCreatedBy = "CreatedBy";
        public const string keyCreatedOn = "CreatedOn";
        public const string keyCustomerMandateFK = "CustomerMandateFK";
        public const string keyEntryID = "EntryID";
        public const string keyIsDeleted = "IsDeleted";
        public const string keyNoncorporateFK = "NoncorporateFK";
        public const string keySysRef = "SysRef";
        public const string keySysRowVersion = "SysRowVersion";
        public const string keyUpdatedBy = "UpdatedBy";
        public const string keyUpdatedOn = "UpdatedOn";
        #region "Model Properties"

        /// <summary>
        /// Values below 1 mean no saved row: ToStringUrlParameters leaves the EntryID pair out,
        /// while CustomerMandateApprovalCustomerMandateSignatoryFKs still queries with the raw
        /// value, e.g. CustomerMandateSignatoryFK=0.
        /// </summary>
        [Column(TypeName = "int")]
        public int EntryID { get; set; }
        /// <summary>
        /// tbCustomerMandate
        /// </summary>
        [Column(TypeName = "int")]
        public int CustomerMandateFK { get; set; }
        /// <summary>
        /// tbNoncorporate
        /// </summary>
        [Column(TypeName = "int")]
        public int NoncorporateFK { get; set; }
        /// <summary>
        /// Null audit values are still emitted as an empty pair such as CreatedBy=&amp;, unlike
        /// EntryID and the foreign keys, which are dropped entirely when below 1.
        /// </summary>
        [Column(TypeName = "int")]
        public int? CreatedBy { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? CreatedOn { get; set; }
        [Column(TypeName = "int")]
        public int? UpdatedBy { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? UpdatedOn { get; set; }
        [Column(TypeName = "bit")]
        public bool IsDeleted { get; set; }
        [Column(TypeName = "bigint")]
        public long SysRowVersion { get; set; }
        [Column(TypeName = "string")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "CustomerMandateSignatory";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbCustomerMandateSignatory";
            }
        }
        /// <summary>
        /// Text after the double dash is a SQL line comment, so the server ignores anything
        /// appended to this string on the same line; joins or computed columns must go before it.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT [dbo].[tbCustomerMandateSignatory].* FROM [dbo].[tbCustomerMandateSignatory]  -- Add crossJoin, calculatedColumn here.. ";
            }
        }

        #endregion

        #region "Repository Methods"

        /// <summary>
        /// Caches for the two parent rows, assigned only inside the navigation getters and never
        /// reset, so changing CustomerMandateFK or NoncorporateFK after a parent was read still
        /// returns the earlier parent.
        /// </summary>
        private CustomerMandate _CustomerMandateCustomerMandateFK;
        private Noncorporate _NoncorporateNoncorporateFK;

        /// <summary>
        /// First maps undefined to null, then removes every occurrence of the letters null anywhere
        /// in the text, values included: a SysRef of annulled comes out as aned.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("undefined", "null").Replace("?&", "?").Replace("null", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("undefined", "null").Replace("?&", "?").Replace("'", "\"").Replace("__@", "_").Replace("_@_", "'");
        }
        /// <summary>
        /// Each value is emitted as a key=value&amp; pair, with DateTime values formatted in the
        /// current culture. With withParents set, a foreign key is replaced by its parent's own
        /// string, which loads the parent from the database and needs that row to exist. Example:
        /// EntryID 7, CustomerMandateFK 3, NoncorporateFK 0, no other values set:
        /// ?EntryID=7&amp;CustomerMandateFK=3&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=&amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                (CustomerMandateFK < 1 ? "" : (withParents ? "CustomerMandateCustomerMandateFK=__@" + this.CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "@__&" : "CustomerMandateFK=" + CustomerMandateFK + "&")) +
                (NoncorporateFK < 1 ? "" : (withParents ? "NoncorporateNoncorporateFK=__@" + this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "@__&" : "NoncorporateFK=" + NoncorporateFK + "&")) +
                (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") +
                ("IsDeleted=" + IsDeleted + "&") +
                ("SysRowVersion=" + SysRowVersion + "&") +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                "";
        }
        /// <summary>
        /// Drops every ? and &amp; without adding separators, so the pairs run together, e.g.
        /// EntryID=7CustomerMandateFK=3CreatedBy=..., and strips null the same way ToString does.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("null", "");
        }
        /// <summary>
        /// Returns null without querying when CustomerMandateFK is below 1; otherwise runs the
        /// lookup once and caches the result. If no row matches, FirstOrDefault yields null, the
        /// cache stays empty, and the query runs again on the next access.
        /// </summary>
        [ForeignKey("CustomerMandateFK"), InverseProperty("CustomerMandateSignatoryCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                return this.CustomerMandateFK >= 1 ? (this._CustomerMandateCustomerMandateFK ?? (this._CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK).FirstOrDefault())) : null;
            }
        }
        /// <summary>
        /// Same load-and-cache rule as CustomerMandateCustomerMandateFK, keyed on NoncorporateFK
        /// against tbNoncorporate.
        /// </summary>
        [ForeignKey("NoncorporateFK"), InverseProperty("CustomerMandateSignatoryNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                return this.NoncorporateFK >= 1 ? (this._NoncorporateNoncorporateFK ?? (this._NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault())) : null;
            }
        }
        /// <summary>
        /// sqlFilter is wrapped in parentheses and joined with AND, so an OR inside it stays
        /// limited to this signatory's rows: WHERE CustomerMandateSignatoryFK=7 AND (A=1 OR B=2).
        /// </summary>
        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalCustomerMandateSignatoryFKs(string sqlFilter = "")
        {
            return await DTO.CustomerMandateApproval("SELECT * FROM [dbo].[tbCustomerMandateApproval] WHERE CustomerMandateSignatoryFK=" + this.EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        #endregion

        #region "Customer Methods"

        private static string _SysDataSP = "exec [dbo].[_App_CustomerMandateSignatory_Controller]";
        /// <summary>
        /// Static and shared by every caller, so assigning it redirects all later ALL and Row*
        /// strings. The getter is private, so only this class reads it.
        /// </summary>
        public static string SysDataSP { private get { return CustomerMandateSignatory._SysDataSP; } set { CustomerMandateSignatory._SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return CustomerMandateSignatory.SysDataSP + " @sys_op = N'ALL', @sys_user_id=" + MyCode
                .Utils.GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils.GetSessionValue(
                    Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search) +
                ", @R_condition_list=N'// No condition'" + ", @R_page_no=" + pageNo.ToString(
                    System.Globalization.CultureInfo.InvariantCulture) + ", @R_page_size=" + pageSize.ToString(
                    System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return CustomerMandateSignatory.SysDataSP + " @sys_op = N'ROW_FIRST', @sys_user_id=" + MyCode.Utils
                .GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils.GetSessionValue(
                    Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search) + ", @R_last_id=" +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return CustomerMandateSignatory.SysDataSP + " @sys_op = N'ROW_LAST', @sys_user_id=" + MyCode.Utils
                .GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils.GetSessionValue(
                    Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search) + ", @R_last_id=" +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return CustomerMandateSignatory.SysDataSP + " @sys_op = N'ROW_PREVIOUS', @sys_user_id=" + MyCode
                .Utils.GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils
                .GetSessionValue(Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search)
                + ", @R_last_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return CustomerMandateSignatory.SysDataSP + " @sys_op = N'ROW_NEXT', @sys_user_id=" + MyCode.Utils
                .GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils.GetSessionValue(
                    Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search) + ", @R_last_id="
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
