using System.Globalization;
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
    public partial class CourierCustomer_Search
    { 
        #if REPEAT // built in CourierCustomer_Search.Criteria.cs
        private string _SysDataSP = "dbo.spCourierCustomer" ;
        public CourierCustomer_Search() { }  
        public string SysDataSP { 
            private get { return _SysDataSP; } 
            set { _SysDataSP = value; } 
        }
        #endif

	    
        #if REPEAT // built in CourierCustomer_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string FullName_1 { get; set; }
        public string Gender_1 { get; set; }
        public DateTime? Birthdate_1 { get; set; }
        public DateTime? Birthdate_2 { get; set; }
        public decimal? Phone_1 { get; set; }
        public decimal? Phone_2 { get; set; }
        public string EmailAddress_1 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public string DeviceID_1 { get; set; }
        public string IpAddress_1 { get; set; }
        public string DeviceFcmToken_1 { get; set; }
        public string LoginQrCode_1 { get; set; }
        public DateTime? QrCodeDate_1 { get; set; }
        public DateTime? QrCodeDate_2 { get; set; }
        public int? ChatLoginFK_1 { get; set; }
        public int? ChatLoginFK_2 { get; set; }
        #endif
 


        #if REPEAT // built in CourierCustomer_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) 
                                         + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                                         + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) 
                                         + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) 
                                         + (FullName_1 == null ? "" : ", @FullName_1 = " + Utils.valNull(FullName_1, quoteValue:false) ) 
                                         + (Gender_1 == null ? "" : ", @Gender_1 = " + Utils.valNull(Gender_1, quoteValue:false) ) 
                                         + (Birthdate_1 == null ? "" : ", @Birthdate_1 = " + Utils.valNull(Utils.ToDateString(Birthdate_1))) 
                                         + (Birthdate_2 == null ? "" : ", @Birthdate_2 = " + Utils.valNull(Utils.ToDateString(Birthdate_2))) 
                                         + (Phone_1 == null ? "" : ", @Phone_1 = " + Utils.valNull(Phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                                         + (Phone_2 == null ? "" : ", @Phone_2 = " + Utils.valNull(Phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                                         + (EmailAddress_1 == null ? "" : ", @EmailAddress_1 = " + Utils.valNull(EmailAddress_1, quoteValue:false) ) 
                                         + (CustomerFK_1 == null ? "" : ", @CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true)) 
                                         + (CustomerFK_2 == null ? "" : ", @CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true)) 
                                         + (DeviceID_1 == null ? "" : ", @DeviceID_1 = " + Utils.valNull(DeviceID_1, quoteValue:false) ) 
                                         + (IpAddress_1 == null ? "" : ", @IpAddress_1 = " + Utils.valNull(IpAddress_1, quoteValue:false) ) 
                                         + (DeviceFcmToken_1 == null ? "" : ", @DeviceFcmToken_1 = " + Utils.valNull(DeviceFcmToken_1, quoteValue:false) ) 
                                         + (LoginQrCode_1 == null ? "" : ", @LoginQrCode_1 = " + Utils.valNull(LoginQrCode_1, quoteValue:false) ) 
                                         + (QrCodeDate_1 == null ? "" : ", @QrCodeDate_1 = " + Utils.valNull(Utils.ToDateString(QrCodeDate_1))) 
                                         + (QrCodeDate_2 == null ? "" : ", @QrCodeDate_2 = " + Utils.valNull(Utils.ToDateString(QrCodeDate_2))) 
                                         + (ChatLoginFK_1 == null ? "" : ", @ChatLoginFK_1 = " + Utils.valNull(ChatLoginFK_1.ToString(), true)) 
                                         + (ChatLoginFK_2 == null ? "" : ", @ChatLoginFK_2 = " + Utils.valNull(ChatLoginFK_2.ToString(), true)) 
                                        ;
        }
        #endif
    } 
}
