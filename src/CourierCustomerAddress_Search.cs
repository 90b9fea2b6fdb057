/*
 * Collects optional filters for a courier customer address lookup and turns them into the text of
 * one EXEC call to a stored procedure. Search starts with the procedure name and the session user
 * and session IDs read through Utils. It then adds one named parameter for each filter that is not
 * null, so unset filters are left out of the call. Each paired _1 and _2 field becomes its own
 * parameter. The method only returns the text, and running it is up to the caller.
 */
using System.Data.Entity;
using System; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models; 
using System.Web;
using System.Linq.Expressions;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot change the procedure name, which comes
    /// from the default or from code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CourierCustomerAddress_Search
    { 
        private string _SysDataSP = "dbo.spCourierCustomerAddress" ;
        public CourierCustomerAddress_Search() { }  
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back, and Search is its only reader.
        /// </summary>
        public string SysDataSP { 
            private get { return _SysDataSP; } 
            set { _SysDataSP = value; } 
        }

	    
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CourierCustomerFK_1 { get; set; }
        public int? CourierCustomerFK_2 { get; set; }
        public int? CourierAddressFK_1 { get; set; }
        public int? CourierAddressFK_2 { get; set; }
        public int? BelongsTo_1 { get; set; }
        public int? BelongsTo_2 { get; set; }
        public string AddressType_1 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
 


        public string Search()
        {
            // Each optional part starts with ", " after the session parameters, so any subset
            // joins correctly. For example, with only EntryID_1 = 5 set, the text ends with ",
            // @EntryID_1 = " and then valNull's result for "5". Integer filters pass true to
            // valNull, AddressType_1 passes isNumeric:false, and dates go through ToDateString
            // first.
            return "EXEC " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) 
                                         + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                                         + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) 
                                         + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) 
                                         + (CourierCustomerFK_1 == null ? "" : ", @CourierCustomerFK_1 = " + Utils.valNull(CourierCustomerFK_1.ToString(), true)) 
                                         + (CourierCustomerFK_2 == null ? "" : ", @CourierCustomerFK_2 = " + Utils.valNull(CourierCustomerFK_2.ToString(), true)) 
                                         + (CourierAddressFK_1 == null ? "" : ", @CourierAddressFK_1 = " + Utils.valNull(CourierAddressFK_1.ToString(), true)) 
                                         + (CourierAddressFK_2 == null ? "" : ", @CourierAddressFK_2 = " + Utils.valNull(CourierAddressFK_2.ToString(), true)) 
                                         + (BelongsTo_1 == null ? "" : ", @BelongsTo_1 = " + Utils.valNull(BelongsTo_1.ToString(), true)) 
                                         + (BelongsTo_2 == null ? "" : ", @BelongsTo_2 = " + Utils.valNull(BelongsTo_2.ToString(), true)) 
                                         + (AddressType_1 == null ? "" : ", @AddressType_1 = " + Utils.valNull(AddressType_1, isNumeric:false) ) 
                                         + (DateStopped_1 == null ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) 
                                         + (DateStopped_2 == null ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) 
                                        ;
        }
    } 
}
