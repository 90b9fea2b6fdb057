using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models 
{
    [Table("tbNfcPaymentQr", Schema = "dbo")]
    public partial class NfcPaymentQr
    {
        public NfcPaymentQr()
        {
        }

		///<summary>Id</summary>
		[Display(Name="Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get; set; }

		///<summary>Amount</summary>
		[Display(Name="Amount")]
		[Required]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        public Decimal Amount { get; set; }

		///<summary>Paying Card</summary>
		[Display(Name="Paying Card")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("NfcCardPayingCardFK")]
        public Int32 PayingCardFK { get; set; }

		///<summary>Trans Date</summary>
		[Display(Name="Trans Date")]
		[Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime TransDate { get; set; }

		///<summary>Encrypted Card PIN</summary>
		[Display(Name="Encrypted Card PIN")]
		[Required]
		[MaxLength(50)]
        public String EncryptedCardPIN { get; set; }

		///<summary>Receiving Email</summary>
		[Display(Name="Receiving Email")]
		[MaxLength(150)]
		[EmailAddress(ErrorMessage = "Invalid Email Address")]
		[DataType(DataType.EmailAddress)]
        public String ReceivingEmail { get; set; }

		///<summary>Receiving Phone</summary>
		[Display(Name="Receiving Phone")]
		[DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        public Nullable<Decimal> ReceivingPhone { get; set; }

		///<summary>Receiving Card</summary>
		[Display(Name="Receiving Card")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> ReceivingCardFK { get; set; }

		///<summary>Expiry Days</summary>
		[Display(Name="Expiry Days")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte ExpiryDays { get; set; }

		///<summary>Qr Code</summary>
		[Display(Name="Qr Code")]
		[MaxLength(150)]
        public String QrCode { get; set; }

		///<summary>Date Received</summary>
		[Display(Name="Date Received")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public Nullable<DateTime> DateReceived { get; set; }

		///<summary>Fee</summary>
		[Display(Name="Fee")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        public Nullable<Decimal> Fee { get; set; }

		///<summary>Notes</summary>
		[Display(Name="Notes")]
		[MaxLength(400)]
		[DataType(DataType.MultilineText)]
        public String Notes { get; set; }

		///<summary>Pin Count</summary>
		[Display(Name="Pin Count")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Byte> PinCount { get; set; }

		///<summary>Last Pin Attempt</summary>
		[Display(Name="Last Pin Attempt")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public Nullable<DateTime> LastPinAttempt { get; set; }

		///<summary>Created By</summary>
		[Display(Name="Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CreatedBy { get; set; }

		///<summary>Created On</summary>
		[Display(Name="Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public Nullable<DateTime> CreatedOn { get; set; }

		///<summary>Updated By</summary>
		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> UpdatedBy { get; set; }

		///<summary>Updated On</summary>
		[Display(Name="Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public Nullable<DateTime> UpdatedOn { get; set; }

		///<summary>Deleted?</summary>
		[Display(Name="Deleted?")]
		[Required]
        public Boolean IsDeleted { get; set; }

		///<summary>Sys Row Version</summary>
		[HiddenInput]
		[Display(Name="Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

		///<summary>Sys Ref</summary>
		[Display(Name="Sys Ref")]
		[MaxLength(150)]
        public String SysRef { get; set; }

        public string _ModelName { get { return "NfcPaymentQr"; } }
        public string _TableName { get { return "vNfcPaymentQr"; } }
        public string _SelectSQL { get { return "SELECT * FROM [vNfcPaymentQr]"; } }
        #if REPEAT // built in NfcPaymentQr.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("/?", "|wh=").Replace(".?", "|ap=").Replace("&", "|l1=");
        }
        #endif
        /// <summary>This will generate a parameter list for the Foreign Key relationships</summary>
        /// <param name="withParents">True = include any parent relationships in the generated parameter list</param>
        #if REPEAT // built in NfcPaymentQr.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("/?", "|wh=").Replace(".?", "|ap=").Replace("=", "\":\"").Replace("&", "\",\"").Replace("|", "{\"");
        }
        #endif

        #if REPEAT // built in NfcPaymentQr.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "/?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + (Amount == 0 ? "" : "Amount=" + Amount.ToString() + "&") + (PayingCardFK < 1 ? "" : !withParents ? "PayingCardFK=" + PayingCardFK.ToString() + "&" : NfcCardPayingCardFK.ToStringUrlParameters(withParents) + "&") + "TransDate=" + TransDate.ToString() + "&" + (String.IsNullOrEmpty(EncryptedCardPIN) ? "" : "EncryptedCardPIN=" + EncryptedCardPIN + "&") + (String.IsNullOrEmpty(ReceivingEmail) ? "" : "ReceivingEmail=" + ReceivingEmail + "&") + (ReceivingPhone == null ? "" : "ReceivingPhone=" + ReceivingPhone.ToString() + "&") + (ReceivingCardFK == null ? "" : !withParents ? "ReceivingCardFK=" + ReceivingCardFK.ToString() + "&" : NfcCardReceivingCardFK.ToStringUrlParameters(withParents) + "&") + (ExpiryDays < 1 ? "" : "ExpiryDays=" + ExpiryDays.ToString() + "&") + (String.IsNullOrEmpty(QrCode) ? "" : "QrCode=" + QrCode + "&") + (DateReceived == null ? "" : "DateReceived=" + DateReceived.ToString() + "&") + (Fee == null ? "" : "Fee=" + Fee.ToString() + "&") + (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (PinCount == null ? "" : "PinCount=" + PinCount.ToString() + "&") + (LastPinAttempt == null ? "" : "LastPinAttempt=" + LastPinAttempt.ToString() + "&") + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + ".?";
        }
        #endif
        /// <summary>This will generate a parameter list for the backend query</summary>
        public string ToStringUrl() 
        {
            return ToStringUrlParameters(false).Replace("/?", "").Replace(".?", "").Replace("&", "");
        }

        private NfcCard _NfcCardPayingCardFK;
        private NfcCard _NfcCardReceivingCardFK;

        ///<summary>NfcCardPayingCardFK (nfcCard)</summary>
		#if REPEAT // built in NfcPaymentQr.cs
		[InverseProperty("NfcPaymentQrPayingCardFKs")]
		[ForeignKey("PayingCardFK")]
        public virtual NfcCard NfcCardPayingCardFK
        {
            get 
            {
                return PayingCardFK < 1 ? null : _NfcCardPayingCardFK ?? (_NfcCardPayingCardFK = DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryID=" + PayingCardFK.ToString()).FirstOrDefault());
            }
        }
		#endif
 
        ///<summary>NfcCardReceivingCardFK (nfcCard)</summary>
		#if REPEAT // built in NfcPaymentQr.cs
		[InverseProperty("NfcPaymentQrReceivingCardFKs")]
		[ForeignKey("ReceivingCardFK")]
        public virtual NfcCard NfcCardReceivingCardFK
        {
            get 
            {
                return ReceivingCardFK == null ? null : _NfcCardReceivingCardFK ?? (_NfcCardReceivingCardFK = DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryID=" + ReceivingCardFK.ToString()).FirstOrDefault());
            }
        }
		#endif

        private static string _SysDataSP = "spNfcPaymentQr";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in NfcPaymentQr.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " null, @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @TableSearchText = " + Utils.valNull(search) + ", @pageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " null, @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @TableSearchText = " + Utils.valNull(search) + ", @GetRowNo = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " null, @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @TableSearchText = " + Utils.valNull(search) + ", @GetLastRow = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " null, @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @TableSearchText = " + Utils.valNull(search) + ", @GetPreviousRow = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " null, @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @TableSearchText = " + Utils.valNull(search) + ", @GetNextRow = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

    }
}
