using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ErpWeb.Services.Models
{
	[Table("tbWsNqrResponse", Schema = "dbo")]
    public partial class WsNqrResponse
    {
		public WsNqrResponse()
		{ 			
		}

        private WsNqrRequest _WsNqrRequestWsNqrRequestFK;

        private static string _SysDataSP = "dbo.pWsNqrResponse";
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        public int EntryID { get; set; }
        
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Ws Nqr Request")]
        [ForeignKey("WsNqrRequestWsNqrRequestFK")]
        public int WsNqrRequestFK { get; set; }
        [MaxLength(150)]
        [Required]
        [Display(Name="Response Guid")]
        public string ResponseGuid { get; set; }
        [MaxLength(150)]
        [Display(Name="Account Name")]
        public string AccountName { get; set; }
        [MaxLength(50)]
        [Display(Name="Account Number")]
        public string AccountNumber { get; set; }
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [Display(Name="Amount")]
        [DataTypeAttribute(DataType.Currency)]
        public decimal? Amount { get; set; }
        [MaxLength(50)]
        [Display(Name="Bank Verification Number")]
        public string BankVerificationNumber { get; set; }
        [MaxLength(150)]
        [Display(Name="Beneficiary Account Name")]
        public string BeneficiaryAccountName { get; set; }
        [MaxLength(50)]
        [Display(Name="Beneficiary Account Number")]
        public string BeneficiaryAccountNumber { get; set; }
        [MaxLength(50)]
        [Display(Name="Beneficiary Bank Verification Number")]
        public string BeneficiaryBankVerificationNumber { get; set; }
        [MaxLength(20)]
        [Display(Name="Beneficiary KYC Level")]
        public string BeneficiaryKYCLevel { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Channel Code")]
        public byte? ChannelCode { get; set; }
        [MaxLength(500)]
        [Display(Name="Code Url")]
        [DataTypeAttribute(DataType.Url)]
        public string CodeUrl { get; set; }
        [MaxLength(50)]
        [Display(Name="Destination Institution Code")]
        public string DestinationInstitutionCode { get; set; }
        [MaxLength(500)]
        [Display(Name="Emvco code")]
        [DataTypeAttribute(DataType.MultilineText)]
        public string Emvco_code { get; set; }
        [MaxLength(50)]
        [Display(Name="Institution Number")]
        public string InstitutionNumber { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="KYC Level")]
        public byte? KYCLevel { get; set; }
        [MaxLength(50)]
        [Display(Name="Mch no")]
        public string Mch_no { get; set; }
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataTypeAttribute(DataType.Date)]
        [Display(Name="Merchant Add Time")]
        public DateTime? MerchantAddTime { get; set; }
        [MaxLength(500)]
        [Display(Name="Merchant Address")]
        [DataTypeAttribute(DataType.MultilineText)]
        public string MerchantAddress { get; set; }
        [MaxLength(150)]
        [Display(Name="Merchant Contact Name")]
        public string MerchantContactName { get; set; }
        [DataTypeAttribute(DataType.EmailAddress)]
        [MaxLength(150)]
        [Display(Name="Merchant Email")]
        [EmailAddress(ErrorMessage="Invalid Email Address")]
        public string MerchantEmail { get; set; }
        [MaxLength(150)]
        [Display(Name="Merchant Name")]
        public string MerchantName { get; set; }
        [DataTypeAttribute(DataType.Currency)]
        [Display(Name="Merchant Phone Number")]
        [DisplayFormat(DataFormatString="{0:0.}", ApplyFormatInEditMode=true)]
        public decimal? MerchantPhoneNumber { get; set; }
        [MaxLength(50)]
        [Display(Name="Merchant TIN")]
        public string MerchantTIN { get; set; }
        [MaxLength(150)]
        [Display(Name="Name Enquiry Ref")]
        public string NameEnquiryRef { get; set; }
        [MaxLength(150)]
        [Display(Name="Narration")]
        public string Narration { get; set; }
        [DataTypeAttribute(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name="Order Sn")]
        public string OrderSn { get; set; }
        [MaxLength(150)]
        [Display(Name="Originator Account Name")]
        public string OriginatorAccountName { get; set; }
        [MaxLength(50)]
        [Display(Name="Originator Account Number")]
        public string OriginatorAccountNumber { get; set; }
        [MaxLength(50)]
        [Display(Name="Originator Bank Verification Number")]
        public string OriginatorBankVerificationNumber { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Originator KYC Level")]
        public byte? OriginatorKYCLevel { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Page")]
        public int? Page { get; set; }
        [MaxLength(150)]
        [Display(Name="Payment Reference")]
        public string PaymentReference { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Qr Type")]
        public byte? QrType { get; set; }
        [MaxLength(150)]
        [Display(Name="Return Code")]
        public string ReturnCode { get; set; }
        [MaxLength(500)]
        [Display(Name="Return Msg")]
        [DataTypeAttribute(DataType.MultilineText)]
        public string ReturnMsg { get; set; }
        [MaxLength(150)]
        [Display(Name="Session ID")]
        public string SessionID { get; set; }
        [MaxLength(150)]
        [Display(Name="Sub Merchant Name")]
        public string SubMerchantName { get; set; }
        [MaxLength(50)]
        [Display(Name="Sub mch no")]
        public string Sub_mch_no { get; set; }
        [MaxLength(150)]
        [Display(Name="Sub name")]
        public string Sub_name { get; set; }
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [Display(Name="Total Pages")]
        [DataTypeAttribute(DataType.Currency)]
        public decimal? TotalPages { get; set; }
        [Display(Name="Total Rows")]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataTypeAttribute(DataType.Currency)]
        public decimal? TotalRows { get; set; }
        [MaxLength(150)]
        [Display(Name="Transaction Location")]
        public string TransactionLocation { get; set; }
        [MaxLength(30)]
        [Display(Name="order no")]
        public string order_no { get; set; }
        [MaxLength(50)]
        [Display(Name="order sn")]
        public string order_sn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get; set; }
        [Display(Name="Created On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }
        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }
        [Display(Name="Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }


        #if REPEAT // built in WsNqrResponse.cs
        public string _ModelName { get { return "WsNqrResponse"; } }
        public string _TableName { get { return "tbWsNqrResponse"; } }
        #endif
        public string _SelectSQL { get { return @"
select  
			[WsNqrResponse].[EntryID]
			, [WsNqrResponse].[WsNqrRequestFK]
			, [WsNqrResponse].[ResponseGuid]
			, [WsNqrResponse].[AccountName]
			, [WsNqrResponse].[AccountNumber]
			, [WsNqrResponse].[Amount]
			, [WsNqrResponse].[BankVerificationNumber]
			, [WsNqrResponse].[BeneficiaryAccountName]
			, [WsNqrResponse].[BeneficiaryAccountNumber]
			, [WsNqrResponse].[BeneficiaryBankVerificationNumber]
			, [WsNqrResponse].[BeneficiaryKYCLevel]
			, [WsNqrResponse].[ChannelCode]
			, [WsNqrResponse].[CodeUrl]
			, [WsNqrResponse].[DestinationInstitutionCode]
			, [WsNqrResponse].[Emvco_code]
			, [WsNqrResponse].[InstitutionNumber]
			, [WsNqrResponse].[KYCLevel]
			, [WsNqrResponse].[Mch_no]
			, [WsNqrResponse].[MerchantAddTime]
			, [WsNqrResponse].[MerchantAddress]
			, [WsNqrResponse].[MerchantContactName]
			, [WsNqrResponse].[MerchantEmail]
			, [WsNqrResponse].[MerchantName]
			, [WsNqrResponse].[MerchantPhoneNumber]
			, [WsNqrResponse].[MerchantTIN]
			, [WsNqrResponse].[NameEnquiryRef]
			, [WsNqrResponse].[Narration]
			, [WsNqrResponse].[OrderSn]
			, [WsNqrResponse].[OriginatorAccountName]
			, [WsNqrResponse].[OriginatorAccountNumber]
			, [WsNqrResponse].[OriginatorBankVerificationNumber]
			, [WsNqrResponse].[OriginatorKYCLevel]
			, [WsNqrResponse].[Page]
			, [WsNqrResponse].[PaymentReference]
			, [WsNqrResponse].[QrType]
			, [WsNqrResponse].[ReturnCode]
			, [WsNqrResponse].[ReturnMsg]
			, [WsNqrResponse].[SessionID]
			, [WsNqrResponse].[SubMerchantName]
			, [WsNqrResponse].[Sub_mch_no]
			, [WsNqrResponse].[Sub_name]
			, [WsNqrResponse].[TotalPages]
			, [WsNqrResponse].[TotalRows]
			, [WsNqrResponse].[TransactionLocation]
			, [WsNqrResponse].[order_no]
			, [WsNqrResponse].[order_sn]
			, [WsNqrResponse].[CreatedBy]
			, [WsNqrResponse].[CreatedOn]
			, [WsNqrResponse].[UpdatedBy]
			, [WsNqrResponse].[UpdatedOn]
			, [WsNqrResponse].[IsDeleted]
			, [WsNqrResponse].[SysRowVersion]
			, [WsNqrResponse].[SysRef]
  from [dbo].[tbWsNqrResponse] as [WsNqrResponse]
 where ( [WsNqrResponse].[EntryID] = @EntryID)
"; } }



        public override string ToString() { 
		            return ToStringUrlParameters(false).Replace("{","<<").Replace("}", ">>").Replace("\"","");
        }

        public string ToStringJson(bool withParents = true) {
		            return ToStringUrlParameters(withParents).Replace("{","<<").Replace("}", ">>").Replace("{{", "{").Replace("}}","}").Replace("\"", "");
        }




        public string ToStringUrlParameters(bool withParents = false) {
   		    return @"{" +
      			(EntryID >= 1 ? @"""EntryID"": " + EntryID.ToString() + @"," : "") + 
      			(WsNqrRequestFK >= 1 ? @"""WsNqrRequest"": " + (withParents ? WsNqrRequestWsNqrRequestFK.ToStringUrlParameters(withParents) + @"," : @"{""Id"":" + WsNqrRequestFK.ToString() + @"}," ) : "") + 
      			(string.IsNullOrEmpty(ResponseGuid) ? "" : @"""ResponseGuid"": """ + ResponseGuid + @"""," ) + 
      			(string.IsNullOrEmpty(AccountName) ? "" : @"""AccountName"": """ + AccountName + @"""," ) + 
      			(string.IsNullOrEmpty(AccountNumber) ? "" : @"""AccountNumber"": """ + AccountNumber + @"""," ) + 
      			(Amount == null ? "" : @"""Amount"": " + Amount.ToString() + @"," ) + 
      			(string.IsNullOrEmpty(BankVerificationNumber) ? "" : @"""BankVerificationNumber"": """ + BankVerificationNumber + @"""," ) + 
      			(string.IsNullOrEmpty(BeneficiaryAccountName) ? "" : @"""BeneficiaryAccountName"": """ + BeneficiaryAccountName + @"""," ) + 
      			(string.IsNullOrEmpty(BeneficiaryAccountNumber) ? "" : @"""BeneficiaryAccountNumber"": """ + BeneficiaryAccountNumber + @"""," ) + 
      			(string.IsNullOrEmpty(BeneficiaryBankVerificationNumber) ? "" : @"""BeneficiaryBankVerificationNumber"": """ + BeneficiaryBankVerificationNumber + @"""," ) + 
      			(string.IsNullOrEmpty(BeneficiaryKYCLevel) ? "" : @"""BeneficiaryKYCLevel"": """ + BeneficiaryKYCLevel + @"""," ) + 
      			(ChannelCode == null ? "" : @"""ChannelCode"": " + ChannelCode.ToString() + @"," ) + 
      			(string.IsNullOrEmpty(CodeUrl) ? "" : @"""CodeUrl"": """ + CodeUrl + @"""," ) + 
      			(string.IsNullOrEmpty(DestinationInstitutionCode) ? "" : @"""DestinationInstitutionCode"": """ + DestinationInstitutionCode + @"""," ) + 
      			(string.IsNullOrEmpty(Emvco_code) ? "" : @"""Emvco_code"": """ + Emvco_code + @"""," ) + 
      			(string.IsNullOrEmpty(InstitutionNumber) ? "" : @"""InstitutionNumber"": """ + InstitutionNumber + @"""," ) + 
      			(KYCLevel == null ? "" : @"""KYCLevel"": " + KYCLevel.ToString() + @"," ) + 
      			(string.IsNullOrEmpty(Mch_no) ? "" : @"""Mch_no"": """ + Mch_no + @"""," ) + 
      			(MerchantAddTime == null ? "" : @"""MerchantAddTime"": " + MerchantAddTime.ToString() + @"," ) + 
      			(string.IsNullOrEmpty(MerchantAddress) ? "" : @"""MerchantAddress"": """ + MerchantAddress + @"""," ) + 
      			(string.IsNullOrEmpty(MerchantContactName) ? "" : @"""MerchantContactName"": """ + MerchantContactName + @"""," ) + 
      			(string.IsNullOrEmpty(MerchantEmail) ? "" : @"""MerchantEmail"": """ + MerchantEmail + @"""," ) + 
      			(string.IsNullOrEmpty(MerchantName) ? "" : @"""MerchantName"": """ + MerchantName + @"""," ) + 
      			(MerchantPhoneNumber == null ? "" : @"""MerchantPhoneNumber"": " + MerchantPhoneNumber.ToString() + @"," ) + 
      			(string.IsNullOrEmpty(MerchantTIN) ? "" : @"""MerchantTIN"": """ + MerchantTIN + @"""," ) + 
      			(string.IsNullOrEmpty(NameEnquiryRef) ? "" : @"""NameEnquiryRef"": """ + NameEnquiryRef + @"""," ) + 
      			(string.IsNullOrEmpty(Narration) ? "" : @"""Narration"": """ + Narration + @"""," ) + 
      			(string.IsNullOrEmpty(OrderSn) ? "" : @"""OrderSn"": """ + OrderSn + @"""," ) + 
      			(string.IsNullOrEmpty(OriginatorAccountName) ? "" : @"""OriginatorAccountName"": """ + OriginatorAccountName + @"""," ) + 
      			(string.IsNullOrEmpty(OriginatorAccountNumber) ? "" : @"""OriginatorAccountNumber"": """ + OriginatorAccountNumber + @"""," ) + 
      			(string.IsNullOrEmpty(OriginatorBankVerificationNumber) ? "" : @"""OriginatorBankVerificationNumber"": """ + OriginatorBankVerificationNumber + @"""," ) + 
      			(OriginatorKYCLevel == null ? "" : @"""OriginatorKYCLevel"": " + OriginatorKYCLevel.ToString() + @"," ) + 
      			(Page == null ? "" : @"""Page"": " + Page.ToString() + @"," ) + 
      			(string.IsNullOrEmpty(PaymentReference) ? "" : @"""PaymentReference"": """ + PaymentReference + @"""," ) + 
      			(QrType == null ? "" : @"""QrType"": " + QrType.ToString() + @"," ) + 
      			(string.IsNullOrEmpty(ReturnCode) ? "" : @"""ReturnCode"": """ + ReturnCode + @"""," ) + 
      			(string.IsNullOrEmpty(ReturnMsg) ? "" : @"""ReturnMsg"": """ + ReturnMsg + @"""," ) + 
      			(string.IsNullOrEmpty(SessionID) ? "" : @"""SessionID"": """ + SessionID + @"""," ) + 
      			(string.IsNullOrEmpty(SubMerchantName) ? "" : @"""SubMerchantName"": """ + SubMerchantName + @"""," ) + 
      			(string.IsNullOrEmpty(Sub_mch_no) ? "" : @"""Sub_mch_no"": """ + Sub_mch_no + @"""," ) + 
      			(string.IsNullOrEmpty(Sub_name) ? "" : @"""Sub_name"": """ + Sub_name + @"""," ) + 
      			(TotalPages == null ? "" : @"""TotalPages"": " + TotalPages.ToString() + @"," ) + 
      			(TotalRows == null ? "" : @"""TotalRows"": " + TotalRows.ToString() + @"," ) + 
      			(string.IsNullOrEmpty(TransactionLocation) ? "" : @"""TransactionLocation"": """ + TransactionLocation + @"""," ) + 
      			(string.IsNullOrEmpty(order_no) ? "" : @"""order_no"": """ + order_no + @"""," ) + 
      			(string.IsNullOrEmpty(order_sn) ? "" : @"""order_sn"": """ + order_sn + @"""," ) + 
      			(CreatedBy == null ? "" : @"""CreatedBy"": " + CreatedBy.ToString() + @"," ) + 
      			(CreatedOn == null ? "" : @"""CreatedOn"": " + CreatedOn.ToString() + @"," ) + 
      			(UpdatedBy == null ? "" : @"""UpdatedBy"": " + UpdatedBy.ToString() + @"," ) + 
      			(UpdatedOn == null ? "" : @"""UpdatedOn"": " + UpdatedOn.ToString() + @"," ) + 
      				@"""IsDeleted"": " + IsDeleted.ToString().ToLower() + @"," + 
      				@"""SysRowVersion"": " + SysRowVersion.ToString() + @"," + 
      			(string.IsNullOrEmpty(SysRef) ? "" : @"""SysRef"": """ + SysRef + @"""," ) + 
				@"""_"": 0 }";
        }



        public string ToStringUrl() { 
		   return ToStringUrlParameters(false).Replace("{",  "").Replace("}",  "").Replace("\"","");
        }



        #if REPEAT // built in WsNqrResponse.cs
        [ForeignKey("WsNqrRequestFK")]
        [InverseProperty("WsNqrResponseWsNqrRequestFKs")]
        public virtual WsNqrRequest WsNqrRequestWsNqrRequestFK { 
	        get { return WsNqrRequestFK < 1 ? null : 
            (_WsNqrRequestWsNqrRequestFK ?? (_WsNqrRequestWsNqrRequestFK = DTO.WsNqrRequest_X($"SELECT * FROM tbWsNqrRequest WHERE EntryID = {WsNqrRequestFK}").FirstOrDefault())); }
        }
        #endif

        
        public async virtual Task<ICollection<WsNqrResponseTrans>> WsNqrResponseTransWsNqrResponseFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")){
                sqlFilter = " order by [EntryID] asc " + sqlFilter;
            }
            return await DTO.WsNqrResponseTrans($"WsNqrResponse_X {this.EntryID}" + sqlFilter);
        }




        public static string SysDataSP { 
			private get { return _SysDataSP; } 
			set { _SysDataSP = value; }
		}

        #if REPEAT // built in WsNqrResponse.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsNqrResponse.cs
        public static string RowFirst(int id, string search = ""){
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + Utils.valNull(search) + ", " + "0" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsNqrResponse.cs
        public static string RowLast(int id, string search = ""){
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + Utils.valNull(search) + ", " + "1" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsNqrResponse.cs
        public static string RowPrevious(int id, string search = ""){
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + Utils.valNull(search) + ", " + "-1" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsNqrResponse.cs
        public static string RowNext(int id, string search = ""){
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + Utils.valNull(search) + ", " + "+1" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
