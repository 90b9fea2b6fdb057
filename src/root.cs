using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbSmsPayment", Schema="dbo")]
    public class SmsPayment 
    {
		
        public SmsPayment()
        {
        }

        public int EntryID { get; set; }
        public decimal SenderPhoneNumber { get; set; }
        public decimal ReceiverPhoneNumber { get; set; }
        public decimal Amount { get; set; }
        public string SenderReference { get; set; }
        public string ValidationReference { get; set; }
        public string EncryptedPasswordPIN { get; set; }
        public DateTime? ReplySmsDate { get; set; }
        public byte? PinCount { get; set; }
        public DateTime? LastPinAttempt { get; set; }
        public int? SenderFK { get; set; }
        public int? ReceiverFK { get; set; }
        public DateTime? ProcessedDate { get; set; }
        public int? NfcPaymentFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
       

        static string _SysDataSP = "spSmsPayment";
        static public string SysDataSP { 
            private get { return _SysDataSP; } 
            set { _SysDataSP = value; }
        }

        #region Methods
        public string _ModelName { get { return "SmsPayment"; } }
        public string _TableName { get { return "tbSmsPayment"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbSmsPayment"; } 	}

		
        
        
		#endregion Methods
        #region Parsing

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=1", "=true").Replace("=0", "=false")
                .Replace("&", "");
        }
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=1", "=true").Replace("=0", "=false")
                .Replace("=true", ":true").Replace("=false", ":false")
                .Replace("EntryID=", " {'EntryID':'");

        }
        public string ToStringUrlParameters(Boolean withParents = false)
        {
		
            return "" 
                   + ((EntryID>= 1) ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=-1")
				+ ((SenderPhoneNumber< 1) ? "&SenderPhoneNumber=null" : "&SenderPhoneNumber=" + SenderPhoneNumber.ToString() + "&")
				+ ((ReceiverPhoneNumber< 1) ? "&ReceiverPhoneNumber=null" : "&ReceiverPhoneNumber=" + ReceiverPhoneNumber.ToString() + "&")
				+ ((Amount== 0) ? "&Amount=0" : "&Amount=" + Amount.ToString() + "&")
				+ ((String.IsNullOrEmpty(SenderReference)) ? "&SenderReference=" : "&SenderReference=" + SenderReference + "&")
				+ ((String.IsNullOrEmpty(ValidationReference)) ? "&ValidationReference=" : "&ValidationReference=" + ValidationReference + "&")
				+ ((String.IsNullOrEmpty(EncryptedPasswordPIN)) ? "&EncryptedPasswordPIN=" : "&EncryptedPasswordPIN=******&")
				+ ((ReplySmsDate == null) ? "&ReplySmsDate=" : "&ReplySmsDate=" + ReplySmsDate.ToString() + "&")
				+ ((PinCount== null) ? "&PinCount=0" : "&PinCount=" + PinCount.ToString() + "&")
				+ ((LastPinAttempt == null) ? "&LastPinAttempt=" : "&LastPinAttempt=" + LastPinAttempt.ToString() + "&")
				+ ((SenderFK== null) ? "" : ((!withParents) ? "&SenderFK=" + SenderFK.ToString() + "&" :
                    "&CustomerSenderFK=" + CustomerSenderFK.ToStringUrlParameters(withParents) + "&"))
				+ ((ReceiverFK== null) ? "" : ((!withParents) ? "&ReceiverFK=" + ReceiverFK.ToString() + "&" :
                    "&CustomerReceiverFK=" + CustomerReceiverFK.ToStringUrlParameters(withParents) + "&"))
				+ ((ProcessedDate == null) ? "&ProcessedDate=" : "&ProcessedDate=" + ProcessedDate.ToString() + "&")
				+ ((NfcPaymentFK== null) ? "" : ((!withParents) ? "&NfcPaymentFK=" + NfcPaymentFK.ToString() + "&" :
                    "&NfcPaymentNfcPaymentFK=" + NfcPaymentNfcPaymentFK.ToStringUrlParameters(withParents) + "&"))
                  + ((CreatedBy== null) ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                  + ((CreatedOn == null) ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                  + ((UpdatedBy== null) ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                  + ((UpdatedOn == null) ? "&UpdatedOn=&" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                  + "" 
                  + "IsDeleted=" + IsDeleted.ToString()
                  + "&" 
                  + "SysRowVersion=" + SysRowVersion.ToString()
                  + "&"
                  + ((String.IsNullOrEmpty(SysRef)) ? "&SysRef=" : "&SysRef=" + SysRef + "&")
                  + ""
                ;
        }            

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("=0", "").Replace("=null", "").Replace("&", "");
        }
        #endregion

        #region Relationships

        [ForeignKey("SenderFK"), InverseProperty("SmsPaymentSenderFKs")]
        public virtual Customer CustomerSenderFK
        {
            get
            {
                return (SenderFK == null) 
                        ? null 
                        : (_customerSenderFK = _customerSenderFK ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + SenderFK.ToString() ).FirstOrDefault());
            }
        }
        private Customer _customerSenderFK;

        [ForeignKey("ReceiverFK"), InverseProperty("SmsPaymentReceiverFKs")]
        public virtual Customer CustomerReceiverFK
        {
            get
            {
                return (ReceiverFK == null) 
                        ? null 
                        : (_customerReceiverFK = _customerReceiverFK ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + ReceiverFK.ToString() ).FirstOrDefault());
            }
        }
        private Customer _customerReceiverFK;

        [ForeignKey("NfcPaymentFK"), InverseProperty("SmsPaymentNfcPaymentFKs")]
        public virtual NfcPayment NfcPaymentNfcPaymentFK
        {
            get
            {
                return (NfcPaymentFK == null) 
                        ? null 
                        : (_nfcPaymentNfcPaymentFK = _nfcPaymentNfcPaymentFK ?? DTO.NfcPayment_X("SELECT * FROM tbNfcPayment WHERE EntryID=" + NfcPaymentFK.ToString() ).FirstOrDefault());
            }
        }
        private NfcPayment _nfcPaymentNfcPaymentFK;

		#endregion

        #region SELECT-LIST RECORDS

        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " 
                + SysDataSP 
                + " @ActionType=-1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", @SesssionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search=" + Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public string RowFirst(int id, string search = "")
        {
            return "EXEC " 
                + SysDataSP 
                + " @ActionType=0, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                + ", @SesssionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public string RowLast(int id, string search = "")
        {
            return "EXEC " 
                + SysDataSP 
                + " @ActionType=1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                + ", @SesssionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public string RowPrevious(int id, string search = "")
        {
            return "EXEC " 
                + SysDataSP 
                + " @ActionType=2, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                + ", @SesssionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public string RowNext(int id, string search = "")
        {
            return "EXEC " 
                + SysDataSP 
                + " @ActionType=3, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                + ", @SesssionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
    public partial class SmsPayment_Search
        {
            string _SysDataSp = "spSmsPayment";
            public string SysDataSP { 
                private get { return _SysDataSp; } 
                set { _SysDataSp = value; }
            }

 #region for temp search purposes
		#if REPEAT // built in SmsPayment_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public decimal? SenderPhoneNumber_1 { get; set; }
		public decimal? SenderPhoneNumber_2 { get; set; }
		public decimal? ReceiverPhoneNumber_1 { get; set; }
		public decimal? ReceiverPhoneNumber_2 { get; set; }
		public decimal? Amount_1 { get; set; }
		public decimal? Amount_2 { get; set; }
		public string SenderReference_1 { get; set; }
		public string SenderReference_2 { get; set; }
		public string ValidationReference_1 { get; set; }
		public string ValidationReference_2 { get; set; }
		public string EncryptedPasswordPIN_1 { get; set; }
		public string EncryptedPasswordPIN_2 { get; set; }
		public DateTime? ReplySmsDate_1 { get; set; }
		public DateTime? ReplySmsDate_2 { get; set; }
		public byte? PinCount_1 { get; set; }
		public byte? PinCount_2 { get; set; }
		public DateTime? LastPinAttempt_1 { get; set; }
		public DateTime? LastPinAttempt_2 { get; set; }
		public int? SenderFK_1 { get; set; }
		public int? SenderFK_2 { get; set; }
		public int? ReceiverFK_1 { get; set; }
		public int? ReceiverFK_2 { get; set; }
		public DateTime? ProcessedDate_1 { get; set; }
		public DateTime? ProcessedDate_2 { get; set; }
		public int? NfcPaymentFK_1 { get; set; }
		public int? NfcPaymentFK_2 { get; set; }
		#endif
 #endregion

            #if REPEAT // built in SmsPayment_Search.cs
            public string Search()
            {
                return "EXEC " 
                       + SysDataSP 
                       + " @ActionType=-1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                       + ", @SesssionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))		
                    + ((EntryID_1 == null) ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))
                    + ((EntryID_2 == null) ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))
                    + ((SenderPhoneNumber_1 == null) ? "" : ", @SenderPhoneNumber_1=" + Utils.valNull(SenderPhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + ((SenderPhoneNumber_2 == null) ? "" : ", @SenderPhoneNumber_2=" + Utils.valNull(SenderPhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + ((ReceiverPhoneNumber_1 == null) ? "" : ", @ReceiverPhoneNumber_1=" + Utils.valNull(ReceiverPhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + ((ReceiverPhoneNumber_2 == null) ? "" : ", @ReceiverPhoneNumber_2=" + Utils.valNull(ReceiverPhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + ((Amount_1 == null) ? "" : ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + ((Amount_2 == null) ? "" : ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + ((SenderReference_1 == null) ? "" : ", @SenderReference_1=" + Utils.valNull(SenderReference_1,false))
                    + ((ValidationReference_1 == null) ? "" : ", @ValidationReference_1=" + Utils.valNull(ValidationReference_1,false))
                    + ((EncryptedPasswordPIN_1 == null) ? "" : ", @EncryptedPasswordPIN_1=" + Utils.valNull(EncryptedPasswordPIN_1,false))
                    + ((ReplySmsDate_1 == null) ? "" : ", @ReplySmsDate_1=" + Utils.valNull(Utils.ToDateString(ReplySmsDate_1)))
                    + ((ReplySmsDate_2 == null) ? "" : ", @ReplySmsDate_2=" + Utils.valNull(Utils.ToDateString(ReplySmsDate_2)))
                    + ((PinCount_1 == null) ? "" : ", @PinCount_1=" + Utils.valNull(PinCount_1.ToString(),true))
                    + ((PinCount_2 == null) ? "" : ", @PinCount_2=" + Utils.valNull(PinCount_2.ToString(),true))
                    + ((LastPinAttempt_1 == null) ? "" : ", @LastPinAttempt_1=" + Utils.valNull(Utils.ToDateString(LastPinAttempt_1)))
                    + ((LastPinAttempt_2 == null) ? "" : ", @LastPinAttempt_2=" + Utils.valNull(Utils.ToDateString(LastPinAttempt_2)))
                    + ((SenderFK_1 == null) ? "" : ", @SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(),true))
                    + ((SenderFK_2 == null) ? "" : ", @SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(),true))
                    + ((ReceiverFK_1 == null) ? "" : ", @ReceiverFK_1=" + Utils.valNull(ReceiverFK_1.ToString(),true))
                    + ((ReceiverFK_2 == null) ? "" : ", @ReceiverFK_2=" + Utils.valNull(ReceiverFK_2.ToString(),true))
                    + ((ProcessedDate_1 == null) ? "" : ", @ProcessedDate_1=" + Utils.valNull(Utils.ToDateString(ProcessedDate_1)))
                    + ((ProcessedDate_2 == null) ? "" : ", @ProcessedDate_2=" + Utils.valNull(Utils.ToDateString(ProcessedDate_2)))
                    + ((NfcPaymentFK_1 == null) ? "" : ", @NfcPaymentFK_1=" + Utils.valNull(NfcPaymentFK_1.ToString(),true))
                    + ((NfcPaymentFK_2 == null) ? "" : ", @NfcPaymentFK_2=" + Utils.valNull(NfcPaymentFK_2.ToString(),true))
                    ;
            }
            #endif
        }
}
