/*
 * Represents one row of dbo.tbNqrIssued, holding its column values and reaching related records by
 * building SQL text and passing it to DTO reader methods. Parent records load lazily from the
 * foreign-key columns and are cached per instance. Child rows are queried again on every call. The
 * object can render itself as JSON-like text, optionally nesting each parent's own rendering.
 * Static methods build EXECUTE statements for the procedure named in the static sysDataSP, which
 * every instance and call shares, so setting SysDataSP changes the target of all later ALL, AUTO
 * and Row* strings.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbNqrIssued", Schema = "dbo")]
    public partial class NqrIssued
    {
        /// <summary>
        /// Per-instance caches for the parent getters below, each filled on the first read that
        /// finds a row. Changing the matching FK afterwards does not reload it; the old parent
        /// stays until the instance is discarded.
        /// </summary>
        private NqrApplication NqrApplicationNqrApplicationFK_field;
        private AddressLocation AddressLocationAddressLocationFK_field;
        private NqrType NqrTypeNqrTypeFK_field;
        private CustomerBankAccount CustomerBankAccountCustomerBankAccountFK_field;
        private IndustryClassification IndustryClassificationIndustryClassificationFK_field;
        private Noncorporate NoncorporateMarketerFK_field;
        private BankName BankNameBankNameFK_field;

        public NqrIssued() { }

        /// <summary>
        /// Static, so one value serves every NqrIssued in the process; it is read only when ALL and
        /// the Row* methods build their statements.
        /// </summary>
        private static string sysDataSP = "SYS_DATA_SP";

        /// <summary>
        /// _TableName matches the Table attribute, while _SelectSQL reads from the view vNqrIssued;
        /// child queries use the other classes' _SelectSQL in the same way, then append their own
        /// WHERE clause.
        /// </summary>
        public string _ModelName { get { return "NqrIssued"; } }
        public string _TableName { get { return "tbNqrIssued"; } }
        public string _SelectSQL { get { return "SELECT * FROM vNqrIssued"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{","[").Replace("}","{").Replace("\",","");
        }

        /// <summary>
        /// The default here is true, while ToStringUrlParameters defaults to false. A bare
        /// ToStringJson() therefore nests every parent whose FK is set, and each nested parent may
        /// run its own lookup query on first use.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents); 
        }
		
        /// <summary>
        /// Builds the text by concatenation with no escaping of values. The int FKs
        /// (NqrApplicationFK, AddressLocationFK, NqrTypeFK) are written only when at least 1, and
        /// the nullable FKs only when not null; the other fields are always written, as null when
        /// null or empty. With withParents the key becomes the navigation property's name and the
        /// value is that parent's own rendering with the same flag. For example, NqrTypeFK=3
        /// without parents gives "NqrTypeFK":"3",. DateTime and decimal values are turned into text
        /// with the current culture's formatting.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" 
                   + "\"EntryID\":" + (EntryID < 1 ? "" : "\"" + EntryID + "\"") + "," 
                   + ( (NqrApplicationFK>=1) ? (withParents ? "\"NqrApplicationNqrApplicationFK\":" + NqrApplicationNqrApplicationFK.ToStringUrlParameters(withParents) + "," : "\"NqrApplicationFK\":\"" + NqrApplicationFK + "\",") : "") + "" 
                   + ( (AddressLocationFK>=1) ? (withParents ? "\"AddressLocationAddressLocationFK\":" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "," : "\"AddressLocationFK\":\"" + AddressLocationFK + "\",") : "") + "" 
                   + ( (NqrTypeFK>=1) ? (withParents ? "\"NqrTypeNqrTypeFK\":" + NqrTypeNqrTypeFK.ToStringUrlParameters(withParents) + "," : "\"NqrTypeFK\":\"" + NqrTypeFK + "\",") : "") + "" 
                   + ( (CustomerBankAccountFK!=null) ? (withParents ? "\"CustomerBankAccountCustomerBankAccountFK\":" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "," : "\"CustomerBankAccountFK\":\"" + CustomerBankAccountFK + "\",") : "") + "" 
                   + ( (String.IsNullOrEmpty(SubMerchantName)) ? "\"SubMerchantName\":" + "null" + "," : "\"SubMerchantName\":\"" + SubMerchantName + "\",") + "" 
                   + ( (IndustryClassificationFK!=null) ? (withParents ? "\"IndustryClassificationIndustryClassificationFK\":" + IndustryClassificationIndustryClassificationFK.ToStringUrlParameters(withParents) + "," : "\"IndustryClassificationFK\":\"" + IndustryClassificationFK + "\",") : "") + "" 
                   + ( (String.IsNullOrEmpty(EmailAddress)) ? "\"EmailAddress\":" + "null" + "," : "\"EmailAddress\":\"" + EmailAddress + "\",") + "" 
                   + ( (PhoneNumber==null) ? "\"PhoneNumber\":" + "null" + "," : "\"PhoneNumber\":\"" + PhoneNumber + "\",") + "" 
                   + ( (FixedAmount==null) ? "\"FixedAmount\":" + "null" + "," : "\"FixedAmount\":\"" + FixedAmount + "\",") + "" 
                   + ( (DateIssued==null) ? "\"DateIssued\":" + "null" + "," : "\"DateIssued\":\"" + DateIssued + "\",") + "" 
                   + ( (MarketerFK!=null) ? (withParents ? "\"NoncorporateMarketerFK\":" + NoncorporateMarketerFK.ToStringUrlParameters(withParents) + "," : "\"MarketerFK\":\"" + MarketerFK + "\",") : "") + "" 
                   + ( (CreatedBy==null) ? "\"CreatedBy\":" + "null" + "," : "\"CreatedBy\":\"" + CreatedBy + "\",") + "" 
                   + ( (CreatedOn==null) ? "\"CreatedOn\":" + "null" + "," : "\"CreatedOn\":\"" + CreatedOn + "\",") + "" 
                   + ( (UpdatedBy==null) ? "\"UpdatedBy\":" + "null" + "," : "\"UpdatedBy\":\"" + UpdatedBy + "\",") + "" 
                   + ( (UpdatedOn==null) ? "\"UpdatedOn\":" + "null" + "," : "\"UpdatedOn\":\"" + UpdatedOn + "\",") + "" 
                   + "\"IsDeleted\":\"" + IsDeleted +"\"," 
                   + "\"SysRowVersion\":\"" + SysRowVersion +"\"," 
                   + "\"SysRef\":" + (String.IsNullOrEmpty(SysRef) ? "null" : "\"" + SysRef + "\"") + "," 
                   + "\"CustomerAccountNumber\":" + (String.IsNullOrEmpty(CustomerAccountNumber) ? "null" : "\"" + CustomerAccountNumber + "\"") + "," 
                   + ( (BankNameFK!=null) ? (withParents ? "\"BankNameBankNameFK\":" + BankNameBankNameFK.ToStringUrlParameters(withParents) + "," : "\"BankNameFK\":\"" + BankNameFK + "\",") : "")
                   + "}";
        }
		
		
		
		
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{","").Replace("}","").Replace("\",",""); 
        }	
		
		
		
		
		/// <summary>
		/// Runs a new query on every call, with nothing cached. The result holds rows that are not
		/// soft-deleted and whose NqrIssuedFK equals this EntryID. sqlFilter is appended verbatim
		/// after that condition, so it must begin with a connector such as " AND Col=1".
		/// </summary>
		public virtual async Task<ICollection<NqrIssuedAttachment>> NqrIssuedAttachmentNqrIssuedFKs(string sqlFilter = "")
        {
            return (await DTO.NqrIssuedAttachment(new NqrIssuedAttachment()._SelectSQL + " WHERE IsDeleted=0 AND NqrIssuedAttachment.NqrIssuedFK=" + EntryID.ToString() + sqlFilter));
        }
		
		
		
		
		
		
		
		
        /// <summary>
        /// Same pattern as the attachment lookup, but through the async DTO reader, and again
        /// uncached.
        /// </summary>
        public virtual async Task<ICollection<ShopLocation>> ShopLocationNqrIssuedFKs(string sqlFilter = "")
        {
            return (await DTO.ShopLocationAsync(new ShopLocation()._SelectSQL + " WHERE IsDeleted=0 AND ShopLocation.NqrIssuedFK=" + EntryID.ToString() + sqlFilter));
        }	


        /// <summary>
        /// Read-only lazy navigation; setting NqrApplicationFK is the only way to change which
        /// record it returns.
        /// </summary>
        [ForeignKey("NqrApplicationFK")]
	    [InverseProperty("NqrIssuedNqrApplicationFKs")]
        public virtual NqrApplication NqrApplicationNqrApplicationFK
        {
            get
            {
                
                // NqrApplicationFK is a non-nullable int, so values below 1 stand for no parent
                // and return null without querying.
                if (NqrApplicationFK >= 1 ) 
                { 
                // If no row comes back, for example because the parent is soft-deleted
                // (IsDeleted=0 filters it out), FirstOrDefault gives null. The field then stays
                // null, so every later read runs the query again instead of caching the miss.
                return NqrApplicationNqrApplicationFK_field ?? (NqrApplicationNqrApplicationFK_field = (DTO.NqrApplication_X("SELECT * FROM tbNqrApplication WHERE IsDeleted=0 AND EntryID = " + NqrApplicationFK).FirstOrDefault()));
                }
                else
                    return null;
            }
        }

        [ForeignKey("AddressLocationFK")]
	    [InverseProperty("NqrIssuedAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                
                // Same rule as NqrApplicationFK: the int column must be at least 1 before any
                // lookup runs.
                if (AddressLocationFK >= 1 ) 
                { 
                return AddressLocationAddressLocationFK_field ?? (AddressLocationAddressLocationFK_field = (DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE IsDeleted=0 AND EntryID = " + AddressLocationFK).FirstOrDefault()));
                }
                else
                    return null;
            }
        }

        [ForeignKey("NqrTypeFK")]
	    [InverseProperty("NqrIssuedNqrTypeFKs")]
        public virtual NqrType NqrTypeNqrTypeFK
        {
            get
            {
                
                // Same at-least-1 guard for the non-nullable NqrTypeFK.
                if (NqrTypeFK >= 1 ) 
                { 
                return NqrTypeNqrTypeFK_field ?? (NqrTypeNqrTypeFK_field = (DTO.NqrType_X("SELECT * FROM tbNqrType WHERE IsDeleted=0 AND EntryID = " + NqrTypeFK).FirstOrDefault()));
                }
                else
                    return null;
            }
        }

        [ForeignKey("CustomerBankAccountFK")]
	    [InverseProperty("NqrIssuedCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                
                // Nullable FKs are checked only against null, so a stored 0 still runs a query,
                // which then matches no EntryID unless a row has id 0.
                if (CustomerBankAccountFK != null ) 
                { 
                return CustomerBankAccountCustomerBankAccountFK_field ?? (CustomerBankAccountCustomerBankAccountFK_field = (DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE IsDeleted=0 AND EntryID = " + CustomerBankAccountFK).FirstOrDefault()));
                }
                else
                    return null;
            }
        }

        [ForeignKey("IndustryClassificationFK")]
	    [InverseProperty("NqrIssuedIndustryClassificationFKs")]
        public virtual IndustryClassification IndustryClassificationIndustryClassificationFK
        {
            get
            {
                
                // Nullable FK: null skips the lookup. A parent that is missing or soft-deleted
                // yields null and is queried again on the next read.
                if (IndustryClassificationFK != null ) 
                { 
                return IndustryClassificationIndustryClassificationFK_field ?? (IndustryClassificationIndustryClassificationFK_field = (DTO.IndustryClassification_X("SELECT * FROM tbIndustryClassification WHERE IsDeleted=0 AND EntryID = " + IndustryClassificationFK).FirstOrDefault()));
                }
                else
                    return null;
            }
        }

        [ForeignKey("MarketerFK")]
	    [InverseProperty("NqrIssuedMarketerFKs")]
        public virtual Noncorporate NoncorporateMarketerFK
        {
            get
            {
                
                // MarketerFK resolves to a Noncorporate row rather than a table named after the
                // column; the key in serialized output is NoncorporateMarketerFK.
                if (MarketerFK != null ) 
                { 
                return NoncorporateMarketerFK_field ?? (NoncorporateMarketerFK_field = (DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE IsDeleted=0 AND EntryID = " + MarketerFK).FirstOrDefault()));
                }
                else
                    return null;
            }
        }

        [ForeignKey("BankNameFK")]
	    [InverseProperty("NqrIssuedBankNameFKs")]
        public virtual BankName BankNameBankNameFK
        {
            get
            {
                
                // BankNameFK is the last segment of the serialized text, and it writes nothing
                // when this FK is null.
                if (BankNameFK != null ) 
                { 
                return BankNameBankNameFK_field ?? (BankNameBankNameFK_field = (DTO.BankName_X("SELECT * FROM tbBankName WHERE IsDeleted=0 AND EntryID = " + BankNameFK).FirstOrDefault()));
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// The getter is private and the setter public, so outside code can redirect the procedure
        /// but cannot read back which one is in use.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
		
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE dbo." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // The form CRUD.NqrIssued.cs calls for its list (filters, how many rows, page): a page of ALL.
        public static string AUTO(string search, int take, int pageNo)
        {
            // The argument order differs from ALL's: take becomes the page size and pageNo the
            // page number, so AUTO("x", 50, 3) produces @PageNumber=3,@PageSize=50.
            return ALL(search, pageNo, take);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE dbo." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE dbo." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE dbo." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PreviousToEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE dbo." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@NextToEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AddressLocationFK { get; set; }
        /// <summary>
        /// Whether an FK is nullable decides its checks elsewhere: nullable ones are tested against
        /// null, while the int ones (AddressLocationFK, NqrApplicationFK, NqrTypeFK) are tested for
        /// at least 1.
        /// </summary>
        public int? BankNameFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CustomerAccountNumber { get; set; }
        public int? CustomerBankAccountFK { get; set; }
        public DateTime? DateIssued { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// Supplies the parent key in both child queries, where it is written into the SQL with
        /// ToString().
        /// </summary>
        public int EntryID { get; set; }
        public decimal? FixedAmount { get; set; }
        public int? IndustryClassificationFK { get; set; }
        /// <summary>
        /// Always serialized, as "True" or "False" in quotes.
        /// </summary>
        public bool IsDeleted { get; set; }
        public int? MarketerFK { get; set; }
        public int NqrApplicationFK { get; set; }
        public int NqrTypeFK { get; set; }
        /// <summary>
        /// A nullable decimal, so serialization writes it in the current culture's number format
        /// and drops any leading zeros a phone number might have had.
        /// </summary>
        public decimal? PhoneNumber { get; set; }
        public string SubMerchantName { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
