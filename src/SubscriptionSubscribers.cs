/*
 * Maps a tbSubscriptionSubscribers row to properties and renders it as JSON-shaped text and
 * URL-style variants. It loads the related customer and subscription service on demand, fetches
 * the row's payments, and builds exec strings for the _ALL procedure for paging and record
 * navigation. All the text methods start from ToStringUrlParameters and rewrite its output with
 * string replacements. The static methods share the SysDataSP prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    [Table("tbSubscriptionSubscribers", Schema = "dbo")]
    public partial class SubscriptionSubscribers
    {
        #region TableInformation (for developers) ...
        
        public string _ModelName { get { return "SubscriptionSubscribers"; } }
        public string _TableName { get { return "tbSubscriptionSubscribers"; } }
        public string _SelectSQL { get { return "exec dbo.SubscriptionSubscribersSELECT "; } }

        
        #endregion
        #region Variables...
        /// <summary>
        /// This property is static, so assigning it changes the exec strings that ALL and every Row
        /// method build for all instances at once.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SubscriptionSubscribers";
        public int EntryID { get; set; }
        // Read by BusinessLogic.SubscriptionPricing-SubscriptionSubscribers.cs; not a column of this table
        public int? ParentFK { get; set; }
		public int CustomerFK { get; set; }
		public int SubscriptionServiceFK { get; set; }
		public string SubscriptionLabel { get; set; }
		public DateTime DateStarted { get; set; }
		public DateTime? DateStopped { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

        #endregion
        public override string ToString()
        {
            // For example, {"EntryID":5,"SubscriptionLabel":"Gold"} becomes
            // {"EntryID":5&SubscriptionLabel":"Gold"}, then {"EntryID=5&SubscriptionLabel="Gold"},
            // then {EntryID=5&SubscriptionLabel=Gold}, and the braces stay.
            return ToStringUrlParameters().Replace(",\"", "&").Replace("\":", "=").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are inlined by default here. The placeholder tokens are expanded only after
            // the separators have been rewritten, so the "," that #comma# produces is not turned
            // into &.
            return ToStringUrlParameters(withParents).Replace(",\"", "&").Replace("\":", "=").Replace("#comma#", "\",\"").Replace("#dblq#", "\\\"").Replace("#enter#", "<BR>");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {  
            // An int key below 1 is omitted entirely, while an empty string or an unset nullable
            // is written as null. With withParents set, each foreign key value is replaced by the
            // parent's own nested output, which can run a lookup query. The bool is lowercased
            // from "True"/"False" to the JSON literals true/false.
            string output = "{"
				+ ( EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + "" ) // int
				+ ( CustomerFK < 1 ? "" : (withParents ? ",\"CustomerFK\":" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "" : ",\"CustomerFK\":" + CustomerFK.ToString() + "") ) // int
				+ ( SubscriptionServiceFK < 1 ? "" : (withParents ? ",\"SubscriptionServiceFK\":" + SubscriptionServiceSubscriptionServiceFK.ToStringUrlParameters(withParents) + "" : ",\"SubscriptionServiceFK\":" + SubscriptionServiceFK.ToString() + "") ) // int
				+ ( string.IsNullOrEmpty(SubscriptionLabel) ? ",\"SubscriptionLabel\":null" : ",\"SubscriptionLabel\":\"" + SubscriptionLabel + "\"" ) // string
				+ ",\"DateStarted\":" + DateStarted.ToString() + "" // DateTime
				+ ( !DateStopped.HasValue ? ",\"DateStopped\":null" : ",\"DateStopped\":" + DateStopped.ToString() + "" ) // DateTime?
				+ ( string.IsNullOrEmpty(Notes) ? ",\"Notes\":null" : ",\"Notes\":\"" + Notes + "\"" ) // string
				+ ( !CreatedBy.HasValue ? ",\"CreatedBy\":null" : ",\"CreatedBy\":" + CreatedBy.ToString() + "" ) // int?
				+ ( !CreatedOn.HasValue ? ",\"CreatedOn\":null" : ",\"CreatedOn\":" + CreatedOn.ToString() + "" ) // DateTime?
				+ ( !UpdatedBy.HasValue ? ",\"UpdatedBy\":null" : ",\"UpdatedBy\":" + UpdatedBy.ToString() + "" ) // int?
				+ ( !UpdatedOn.HasValue ? ",\"UpdatedOn\":null" : ",\"UpdatedOn\":" + UpdatedOn.ToString() + "" ) // DateTime?
 + ",\"IsDeleted\":" + IsDeleted.ToString().ToLower() + "" // bool
+ ",\"SysRowVersion\":" + SysRowVersion.ToString() + "" // long
				+ ( string.IsNullOrEmpty(SysRef) ? ",\"SysRef\":null" : ",\"SysRef\":\"" + SysRef + "\"" ) // string
+ "}";

            return output;
        }

        public string ToStringUrl()
        {
            // For example, {"EntryID":5,"CustomerFK":7} loses ," to give
            // {"EntryID":5CustomerFK":7}, then loses } and the quotes to give
            // {EntryID:5CustomerFK:7.
            return ToStringUrlParameters().Replace(",\"", "").Replace("}", "").Replace("\"", "");
        }
        #region Tables generators 
   
        public virtual async Task<ICollection<SubscriptionPayment>> SubscriptionPaymentSubscriptionSubscribersFKs(string sqlFilter = "")
        {
            // EntryID is sent as a SQL parameter, while sqlFilter is appended as raw text and
            // wrapped in parentheses, so an OR inside it stays bound by the foreign key condition.
            // An empty or null filter adds nothing.
            return DTO.SubscriptionPayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSubscriptionPayment] WHERE SubscriptionSubscribersFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        #endregion
        #region Foreign Keys...
        [ForeignKey("CustomerFK")]
        [InverseProperty(nameof(Customer.SubscriptionSubscribersCustomerFKs))]
        public virtual Customer CustomerCustomerFK
        {
           get
           {
               // The query runs only for a positive key and only while nothing is cached. If the
               // lookup finds no row, the field stays null and the next read queries again.
               if(CustomerFK >= 1)
                   if(__CustomerCustomerFK == null)
                       __CustomerCustomerFK = DTO.Customer_X("Select * from tbCustomers where EntryID=" + CustomerFK.ToString()).FirstOrDefault();

               // A key below 1 always yields null, even if an object was cached earlier.
               return CustomerFK >= 1 ? __CustomerCustomerFK : null;
           }
        }
        private Customer __CustomerCustomerFK = null;

        [ForeignKey("SubscriptionServiceFK")]
        [InverseProperty(nameof(SubscriptionService.SubscriptionSubscribersSubscriptionServiceFKs))]
        public virtual SubscriptionService SubscriptionServiceSubscriptionServiceFK
        {
           get
           {
               // This follows the same on-demand load and caching rule as CustomerCustomerFK.
               if(SubscriptionServiceFK >= 1)
                   if(__SubscriptionServiceSubscriptionServiceFK == null)
                       __SubscriptionServiceSubscriptionServiceFK = DTO.SubscriptionService_X("Select * from tbSubscriptionService where EntryID=" + SubscriptionServiceFK.ToString()).FirstOrDefault();

               return SubscriptionServiceFK >= 1 ? __SubscriptionServiceSubscriptionServiceFK : null;
           }
        }
        private SubscriptionService __SubscriptionServiceSubscriptionServiceFK = null;

        #endregion
        #region Methods

        /// <summary>
        /// Page numbers use the invariant culture, so the digits carry no culture-specific
        /// formatting.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return String.Concat(
                "exec ", SysDataSP, "_ALL" ,@" 
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"), @"
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"), @"
, @search=", ErpWeb.Services.MyCode.Utils.valNull(search) , @"
, @pageNo=", pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture), @"
, @pageSize=", pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }

        public static string RowFirst(int id, string search = "")
        {
            return String.Concat(
                "exec ", SysDataSP, "_ALL" ,@" 
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"), @"
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"), @"
, @search=", ErpWeb.Services.MyCode.Utils.valNull(search) , @"
, @id=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }
        public static string RowLast(int id, string search = "")
        {
            return String.Concat(
                "exec ", SysDataSP, "_ALL" , @"
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"), @"
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"), @"
, @search=", ErpWeb.Services.MyCode.Utils.valNull(search) , @"
, @lastId=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }

        public static string RowPrevious(int id, string search = "")
        {
            return String.Concat(
                "exec ", SysDataSP, "_ALL" , @"
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"), @"
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"), @"
, @search=", ErpWeb.Services.MyCode.Utils.valNull(search) , @"
, @previousId=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }

        public static string RowNext(int id, string search = "")
        {
            return String.Concat(
                "exec ", SysDataSP, "_ALL" , @"
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"), @"
 ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"), @"
, @search=", ErpWeb.Services.MyCode.Utils.valNull(search) , @"
, @nextId=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }
        #endregion
    }
}
