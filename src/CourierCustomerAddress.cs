/*
 * Links one courier customer to one courier address, and Entity Framework maps it to
 * dbo.tbCourierCustomerAddress. The three keys resolve lazily to parent objects: SELECT statements
 * go through DTO and each result is cached in a private field. The string methods all build on
 * ToStringUrlParameters, which can embed those parents, so any call with parents loads them first.
 * The static methods only build EXEC statements for the procedure named in the static SysDataSP,
 * adding session values from Utils; running them is left to the caller.
 */
using System.Linq;
using System.Data.Entity;
using System.Collections.Generic; 
using System; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    [Table("tbCourierCustomerAddress", Schema = "dbo")]
    public class CourierCustomerAddress  
    { 
        /// <summary>
        /// Static, so one value is shared by every instance and by all the static EXEC builders in
        /// the process.
        /// </summary>
        private static string _SysDataSP = "dbo.spCourierCustomerAddress" ;
        /// <summary>
        /// Write-only from outside: callers can repoint the procedure, but only this class reads
        /// the name.
        /// </summary>
        public static string SysDataSP { 
            private get { return _SysDataSP; } 
            set { _SysDataSP = value; } 
        }

        public int EntryID { get; set; }
        public int CourierCustomerFK { get; set; }
        public int CourierAddressFK { get; set; }
        /// <summary>
        /// A second key into tbCourierCustomer beside CourierCustomerFK, resolved by
        /// CourierCustomerBelongsTo.
        /// </summary>
        public int BelongsTo { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string AddressType { get; set; }
        public DateTime? DateStopped { get; set; }

        public string _ModelName { get { return "CourierCustomerAddress"; } }
        public string _TableName { get { return "tbCourierCustomerAddress"; } }
        /// <summary>
        /// Reads the view dbo.vwCourierCustomerAddress, not the table named in _TableName.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.vwCourierCustomerAddress"; } }

        
        /// <summary>
        /// Turns the URL form into constructor-like text. Example: EntryID 5, CourierCustomerFK 2
        /// and SysRowVersion 7, with the other keys 0 and the optional fields empty, gives
        /// CourierCustomerAddress.Constructor(EntryID=5,CourierCustomerFK=2,IsDeleted=False,SysRowVersion=7,
        /// and the trailing comma stays.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ",").Replace("?", "CourierCustomerAddress.Constructor(").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each set key is replaced by its parent's parameter
        /// string, which costs a query on first access. Every '?' in the combined text, nested ones
        /// included, gets this class's prefix, and every '=' becomes ':'.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("?", "CourierCustomerAddress.Constructor(").Replace("=", ":").Replace("CourierCustomer_", "").Replace("CourierAddress_", "");
        }

        /// <summary>
        /// A key below 1 is left out, and so is a null or empty optional value, but IsDeleted and
        /// SysRowVersion are always written. Every pair ends in '&amp;'. With withParents, a key's
        /// value is its parent's own output, read through the navigation properties below. Dates
        /// use the current culture's default format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                           + (CourierCustomerFK < 1 ? "" : withParents ? "CourierCustomerFK" + "=" + CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + "&" : "CourierCustomerFK" + "=" + CourierCustomerFK.ToString() + "&")
                           + (CourierAddressFK < 1 ? "" : withParents ? "CourierAddressFK" + "=" + CourierAddressCourierAddressFK.ToStringUrlParameters(withParents) + "&" : "CourierAddressFK" + "=" + CourierAddressFK.ToString() + "&")
                           + (BelongsTo < 1 ? "" : withParents ? "BelongsTo" + "=" + CourierCustomerBelongsTo.ToStringUrlParameters(withParents) + "&" : "BelongsTo" + "=" + BelongsTo.ToString() + "&")
                           + (CreatedBy == null ? "" : "CreatedBy" + "=" + CreatedBy.ToString() + "&")
                           + (CreatedOn == null ? "" : "CreatedOn" + "=" + CreatedOn.ToString() + "&")
                           + (UpdatedBy == null ? "" : "UpdatedBy" + "=" + UpdatedBy.ToString() + "&")
                           + (UpdatedOn == null ? "" : "UpdatedOn" + "=" + UpdatedOn.ToString() + "&")
                           + "IsDeleted" + "=" + IsDeleted.ToString() + "&"
                           + "SysRowVersion" + "=" + SysRowVersion.ToString() + "&"
                           + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef" + "=" + SysRef + "&")
                           + (string.IsNullOrEmpty(AddressType) ? "" : "AddressType" + "=" + AddressType + "&")
                           + (DateStopped == null ? "" : "DateStopped" + "=" + DateStopped.ToString() + "&")
                           + "";
        }

        /// <summary>
        /// Removes every '&amp;', so the pairs run together. EntryID 5 and SysRowVersion 7 give
        /// ?EntryID=5IsDeleted=FalseSysRowVersion=7.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&","").Replace("&", "") ;
        }
         
        /// <summary>
        /// Reads tbPickupDetails rows whose ReceiverFK is this EntryID. sqlFilter follows after one
        /// space, so it must continue the WHERE clause, for example "AND IsDeleted = 0". The bare
        /// throw passes any exception on with its stack trace kept.
        /// </summary>
        public virtual async Task<ICollection<PickupDetails>> PickupDetailsReceiverFKs(string sqlFilter = "")
        { 
            try 
            {  
                return DTO.PickupDetails_X("SELECT * FROM tbPickupDetails WHERE ReceiverFK = " + EntryID + " " + sqlFilter);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern for tbPickupRequestSchedule rows whose SenderFK is this EntryID.
        /// </summary>
        public virtual async Task<ICollection<PickupRequestSchedule>> PickupRequestScheduleSenderFKs(string sqlFilter = "")
        { 
            try 
            {  
                return DTO.PickupRequestSchedule_X("SELECT * FROM tbPickupRequestSchedule WHERE SenderFK = " + EntryID + " " + sqlFilter);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// BelongsTo also points at CourierCustomer, so InverseProperty is needed to say which
        /// collection on CourierCustomer each relation pairs with.
        /// </summary>
        [InverseProperty("CourierCustomerAddressCourierCustomerFKs")]
        [ForeignKey("CourierCustomerFK")]
        public virtual CourierCustomer CourierCustomerCourierCustomerFK
        { 
            get 
            {
                // A key below 1 means no parent, so no query is sent.
                if(CourierCustomerFK < 1) return null;
                // The first row found is cached. When no row matches, FirstOrDefault gives null,
                // nothing is cached, and the next access queries again.
                return _CourierCustomerCourierCustomerFK ?? (_CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID = " + this.CourierCustomerFK).FirstOrDefault()); 
            } 
        }
         
        private CourierCustomer _CourierCustomerCourierCustomerFK; 

        [InverseProperty("CourierCustomerAddressCourierAddressFKs")]
        [ForeignKey("CourierAddressFK")]
        public virtual CourierAddress CourierAddressCourierAddressFK
        { 
            get 
            {
                if(CourierAddressFK < 1) return null;
                // Cached the same way; an address row that isn't found is looked up again on every
                // access.
                return _CourierAddressCourierAddressFK ?? (_CourierAddressCourierAddressFK = DTO.CourierAddress_X("SELECT * FROM tbCourierAddress WHERE EntryID = " + this.CourierAddressFK).FirstOrDefault()); 
            } 
        }
         
        private CourierAddress _CourierAddressCourierAddressFK; 

        [ForeignKey("BelongsTo")]
        [InverseProperty("CourierCustomerAddressBelongsTos")]
        public virtual CourierCustomer CourierCustomerBelongsTo
        { 
            get 
            {
                if(BelongsTo < 1) return null;
                // Has its own cache, so DTO is called again even when BelongsTo equals
                // CourierCustomerFK.
                return _CourierCustomerBelongsTo ?? (_CourierCustomerBelongsTo = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID = " + this.BelongsTo).FirstOrDefault()); 
            } 
        }
         
        private CourierCustomer _CourierCustomerBelongsTo; 



        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)  
        { 
            return "EXEC " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) 
                                                 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                                                 + ", @Search  = " + Utils.valNull(search)
                                                 + ", @PageNo  = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                                 + ", @PageSize  = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                                ; 
        }  

        public static string RowFirst(int id, string search = "")  
        { 
            return "EXEC " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) 
                                                 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                                                 + ", @Search  = " + Utils.valNull(search)
                                                 + ", @RowFirstOfID  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                                ; 
        }


        public static string RowLast(int id, string search = "")  
        { 
            return "EXEC " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) 
                                                 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                                                 + ", @Search  = " + Utils.valNull(search)
                                                 + ", @RowLastOfID  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                                ; 
        }


        public static string RowPrevious(int id, string search = "")  
        { 
            return "EXEC " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) 
                                                 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                                                 + ", @Search  = " + Utils.valNull(search)
                                                 + ", @RowPreviousOfID  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                                ; 
        }


        public static string RowNext(int id, string search = "")  
        { 
            return "EXEC " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) 
                                                 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                                                 + ", @Search  = " + Utils.valNull(search)
                                                 + ", @RowNextOfID  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                                ; 
        }
    }
}   
