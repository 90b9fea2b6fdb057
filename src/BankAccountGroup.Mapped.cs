/*
 * Builds request strings that name a stored procedure, add the current user and session, then add
 * filter, paging or cursor parameters. It also turns a link row between a customer bank account
 * and a bank account group into parameter text that ends in a tilde. Each search class adds a
 * filter only when it has a value. The entity loads its two parent rows by key through DTO queries
 * and caches them in private fields. ToString, ToStringJson and ToStringUrl all derive from
 * ToStringUrlParameters by character replacement, so its format drives all three.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;

using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind excludes SysDataSP, so model binding from a request does not set which procedure is
    /// named; code can still assign it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BankAccountGroup_Search
    {
        /// <summary>
        /// Every filter is nullable, so a filter left unset is dropped from Search entirely rather
        /// than sent as an empty value.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string BankAccountGroupName_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public string BankAccountGroupFK_1 { get; set; }
        public string BankAccountGroupFK_2 { get; set; }
        /// <summary>
        /// The setter is public but the getter is private, so outside code can replace the
        /// procedure name yet only this class reads it.
        /// </summary>
        private string _SysDataSP = "[dbo].[usp_Select_BankAccountGroup]";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public BankAccountGroup_Search()
        {

        }
        
        /// <summary>
        /// Emits keys in a fixed order: EntryID pair, ParentFK pair, then name and notes. Integer
        /// filters go through Utils.valNull with true and are not URL-encoded; string filters use
        /// false and are passed through HttpUtility.UrlEncode.
        /// </summary>
        public string Search()
        {
            // String filters are tested only for null, so an empty string still emits its key,
            // such as "&Notes_1=" followed by the encoded valNull result.
            return "" + SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!ParentFK_1.HasValue ? "" : "&ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true)) + (!ParentFK_2.HasValue ? "" : "&ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true)) + (BankAccountGroupName_1 == null ? "" : "&BankAccountGroupName_1=" + HttpUtility.UrlEncode(Utils.valNull(BankAccountGroupName_1, false))) + (Notes_1 == null ? "" : "&Notes_1=" + HttpUtility.UrlEncode(Utils.valNull(Notes_1, false)));
        }
    }


    /// <summary>
    /// Each row joins one CustomerBankAccount to one BankAccountGroup through the two integer keys
    /// below.
    /// </summary>
    [Table("tbCustomerBankAccountGroup", Schema = "dbo")]
    public class CustomerBankAccountGroup
    {
        public int EntryID { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public int BankAccountGroupFK { get; set; }
        /// <summary>
        /// Caches for the navigation properties. They are filled on first read, and the key setters
        /// do not reset them.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountFK_Object;
        private BankAccountGroup _BankAccountGroupFK_Object;
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public CustomerBankAccountGroup()
        {

        }
        /// <summary>
        /// Uses the runtime type, so a derived class reports its own name.
        /// </summary>
        public string _ModelName => this.GetType().Name;
        public string _TableName => "tbCustomerBankAccountGroup";
        /// <summary>
        /// Only the column list, with no FROM clause; each alias matches a property name.
        /// </summary>
        public string _SelectSQL => "SELECT [EntryID] as EntryID, [CustomerBankAccountFK] as CustomerBankAccountFK, [BankAccountGroupFK] as BankAccountGroupFK, [CreatedBy] as CreatedBy, [CreatedOn] as CreatedOn, [UpdatedBy] as UpdatedBy, [UpdatedOn] as UpdatedOn, [IsDeleted] as IsDeleted, [SysRowVersion] as SysRowVersion, [SysRef] as SysRef";
        public override string ToString()
        {
            // With EntryID 7, both keys 0, dates and users null, IsDeleted false, SysRowVersion 3
            // and SysRef null, the base text
            // "?&EntryID=7&IsDeleted=False&SysRowVersion=3&SysRef=~" becomes
            // "{*EntryID7*IsDeletedFalse*SysRowVersion3*SysRef~".
            return ToStringUrlParameters().Replace(@"?",@"{").Replace("&",@"*").Replace("=","");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so parent rows are nested. The replacements run over
            // the whole string, nested parent text and field values included.
            return ToStringUrlParameters(withParents).Replace(@"?", @"{").Replace("&", @"*").Replace(@"=",@":").Replace("Object","O").Replace("ExObj", "X");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Always starts with "?" and ends with "~". Keys below 1 and null values are skipped,
            // while IsDeleted, SysRowVersion and SysRef are always written, SysRef with an empty
            // value when null or empty. With withParents, each key is replaced by the parent's own
            // parameter text plus ";", which reads the navigation property and may query. Values
            // are not URL-encoded, and dates use the current culture.
            return "?" + (!(EntryID >= 1) ? "" : "&EntryID=" + EntryID.ToString() + "") + (CustomerBankAccountFK < 1 ? "" : (withParents ? "&CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + ";" : "&CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "")) + (BankAccountGroupFK < 1 ? "" : (withParents ? "&BankAccountGroupBankAccountGroupFK=" + BankAccountGroupBankAccountGroupFK.ToStringUrlParameters(withParents) + ";" : "&BankAccountGroupFK=" + BankAccountGroupFK.ToString() + "")) + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "" + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "") + "~";
        }
        public string ToStringUrl()
        {
            // Removes every "?" and "~" but keeps the leading "&", giving for example
            // "&EntryID=7&IsDeleted=False&SysRowVersion=3&SysRef=".
            return ToStringUrlParameters().Replace("?","").Replace("~",""); 
        }
        [InverseProperty(nameof(CustomerBankAccount.CustomerBankAccountGroupCustomerBankAccountFKs))]
        [ForeignKey(nameof(CustomerBankAccountFK))]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // A key below 1 means no parent, so null is returned without a query.
                if (CustomerBankAccountFK < 1)
                    return null;
                else
                    return _CustomerBankAccountFK_Object ?? (_CustomerBankAccountFK_Object = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty(nameof(BankAccountGroup.CustomerBankAccountGroupBankAccountGroupFKs))]
        [ForeignKey(nameof(BankAccountGroupFK))]
        public virtual BankAccountGroup BankAccountGroupBankAccountGroupFK
        {
            get
            {
                if (BankAccountGroupFK < 1)
                    return null;
                else
                    return _BankAccountGroupFK_Object ?? (_BankAccountGroupFK_Object = DTO.BankAccountGroup_X("SELECT * FROM tbBankAccountGroup WHERE EntryID = " + BankAccountGroupFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Static and so shared by every instance and by ALL and the Row methods. It is separate
        /// from the instance field of the search class further down.
        /// </summary>
        private static string _SysDataSP = "[dbo].[usp_Select_CustomerBankAccountGroup]";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
                 

        /// <summary>
        /// Page number and size are formatted with the invariant culture; for example pageNo 2 and
        /// pageSize 25 add "&amp;_pageNo=2&amp;_pageSize=25". The search text is always sent,
        /// encoded, even when empty.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "" + SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&_pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&_pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The four Row methods differ only in the cursor key carrying id: EntryID_Cursor,
        /// EntryID_CursorLast, EntryID_CursorPrevious or EntryID_CursorNext.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "" + SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&EntryID_Cursor=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "" + SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&EntryID_CursorLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "" + SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&EntryID_CursorPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "" + SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&EntryID_CursorNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

        /// <summary>
        /// Like the group search class, each instance holds its own procedure name, and binding
        /// does not fill it.
        /// </summary>
        [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
        public class CustomerBankAccountGroup_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public int? BankAccountGroupFK_1 { get; set; }
        public int? BankAccountGroupFK_2 { get; set; }
        private string _SysDataSP = "[dbo].[usp_Select_CustomerBankAccountGroup]";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
                       
        public CustomerBankAccountGroup_Search()
        {

        }
        
        /// <summary>
        /// Emits integer pairs in the order EntryID, CustomerBankAccountFK, BankAccountGroupFK. No
        /// string filters exist here, so nothing is URL-encoded.
        /// </summary>
        public string Search()
        {
            return "" + SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!CustomerBankAccountFK_1.HasValue ? "" : "&CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + (!CustomerBankAccountFK_2.HasValue ? "" : "&CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + (!BankAccountGroupFK_1.HasValue ? "" : "&BankAccountGroupFK_1=" + Utils.valNull(BankAccountGroupFK_1.ToString(), true)) + (!BankAccountGroupFK_2.HasValue ? "" : "&BankAccountGroupFK_2=" + Utils.valNull(BankAccountGroupFK_2.ToString(), true));
        }
    }


}
