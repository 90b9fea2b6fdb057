using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
   [Table("tbWsNqrRequest", Schema = "dbo")]
   public partial class WsNqrRequest
    {
      #pragma warning disable 1591
      [Display(Name = "Id")]
      [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
      [Key]
      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      public int EntryID {get;set;}

      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Required]
      [Display(Name = "Ws Nqr API")]
      [ForeignKey("WsNqrAPIWsNqrAPIFK")]
      public int WsNqrAPIFK { get; set;}

      [Display(Name = "Request Guid")]
      [Required]
      [MaxLength(150)]
      public string RequestGuid { get; set;}

      [Display(Name = "account name")]
      [MaxLength(150)]
      public string account_name { get; set;}

      [MaxLength(50)]
      [Display(Name = "account number")]
      public string account_number { get; set;}

      [MaxLength(500)]
      [DataType(DataType.MultilineText)]
      [Display(Name = "address")]
      public string address { get; set;}

      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true)]
      [Display(Name = "amount")]
      public decimal? amount { get; set;}

      [Display(Name = "bank no")]
      [MaxLength(50)]
      public string bank_no { get; set;}

      [MaxLength(50)]
      [Display(Name = "bank number")]
      public string bank_number { get; set;}

      [Display(Name = "channel")]
      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      public byte? channel { get; set;}

      [Display(Name = "code type")]
      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      public byte? code_type { get; set;}

      [Display(Name = "contact")]
      [MaxLength(150)]
      public string contact { get; set;}

      [DataType(DataType.EmailAddress)]
      [EmailAddress(ErrorMessage="Invalid Email Address")]
      [Display(Name = "email")]
      [MaxLength(150)]
      public string email { get; set;}

      [Display(Name = "end time")]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
      [DataType(DataType.Date)]
      public DateTime? end_time { get; set;}

      [DataType(DataType.Currency)]
      [Display(Name = "fee")]
      [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true)]
      public decimal? fee { get; set;}

      [Display(Name = "institution number")]
      [MaxLength(50)]
      public string institution_number { get; set;}

      [Display(Name = "mch no")]
      [MaxLength(50)]
      public string mch_no { get; set;}

      [Display(Name = "name")]
      [MaxLength(150)]
      public string name { get; set;}

      [MaxLength(30)]
      [Display(Name = "order no")]
      public string order_no { get; set;}

      [MaxLength(50)]
      [Display(Name = "order sn")]
      public string order_sn { get; set;}

      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "order type")]
      public byte? order_type { get; set;}

      [Display(Name = "page")]
      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      public int? page { get; set;}

      [Display(Name = "payee account name")]
      [MaxLength(150)]
      public string payee_account_name { get; set;}

      [Display(Name = "payee account number")]
      [MaxLength(50)]
      public string payee_account_number { get; set;}

      [MaxLength(50)]
      [Display(Name = "payee bank no")]
      public string payee_bank_no { get; set;}

      [Display(Name = "payee bank verification number")]
      [MaxLength(50)]
      public string payee_bank_verification_number { get; set;}

      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "payee kyc level")]
      public byte? payee_kyc_level { get; set;}

      [MaxLength(150)]
      [Display(Name = "payer account name")]
      public string payer_account_name { get; set;}

      [MaxLength(50)]
      [Display(Name = "payer account number")]
      public string payer_account_number { get; set;}

      [Display(Name = "payer bank no")]
      [MaxLength(50)]
      public string payer_bank_no { get; set;}

      [MaxLength(50)]
      [Display(Name = "payer bank verification number")]
      public string payer_bank_verification_number { get; set;}

      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "payer kyc level")]
      public byte? payer_kyc_level { get; set;}

      [Display(Name = "phone")]
      [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode=true)]
      [DataType(DataType.Currency)]
      public decimal? phone { get; set;}

      [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode=true)]
      [DataType(DataType.Currency)]
      [Display(Name = "phone number")]
      public decimal? phone_number { get; set;}

      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "qr cate")]
      public byte? qr_cate { get; set;}

      [MaxLength(150)]
      [Display(Name = "sign")]
      public string sign { get; set;}

      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
      [DataType(DataType.Date)]
      [Display(Name = "start time")]
      public DateTime? start_time { get; set;}

      [DataType(DataType.Currency)]
      [Display(Name = "sub amount")]
      [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true)]
      public decimal? sub_amount { get; set;}

      [Display(Name = "sub fixed")]
      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      public byte? sub_fixed { get; set;}

      [MaxLength(50)]
      [Display(Name = "sub mch no")]
      public string sub_mch_no { get; set;}

      [MaxLength(50)]
      [Display(Name = "sub no")]
      public string sub_no { get; set;}

      [MaxLength(50)]
      [Display(Name = "timestamp")]
      public string timestamp { get; set;}

      [Display(Name = "tin")]
      [MaxLength(50)]
      public string tin { get; set;}

      [MaxLength(150)]
      [Display(Name = "user account name")]
      public string user_account_name { get; set;}

      [MaxLength(50)]
      [Display(Name = "user account number")]
      public string user_account_number { get; set;}

      [Display(Name = "user bank no")]
      [MaxLength(50)]
      public string user_bank_no { get; set;}

      [Display(Name = "user bank verification number")]
      [MaxLength(50)]
      public string user_bank_verification_number { get; set;}

      [MaxLength(50)]
      [Display(Name = "user gps")]
      public string user_gps { get; set;}

      [Display(Name = "user kyc level")]
      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      public byte? user_kyc_level { get; set;}

      [Display(Name = "Payer")]
      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      public int? PayerFK { get; set;}

      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "Payee")]
      public int? PayeeFK { get; set;}

      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "Created By")]
      public int? CreatedBy { get; set;}

      [Display(Name = "Created On")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
      public DateTime? CreatedOn { get; set;}

      [Display(Name = "Updated By")]
      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      public int? UpdatedBy { get; set;}

      [Display(Name = "Updated On")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
      public DateTime? UpdatedOn { get; set;}

      [Display(Name = "Deleted?")]
      [Required]
      public bool IsDeleted {get;set;}

      [System.Web.Mvc.HiddenInput]
      [Display(Name = "Sys Row Version")]
      public long SysRowVersion {get;set;}

      [MaxLength(150)]
      [Display(Name = "Sys Ref")]
      public string SysRef {get;set;}

      public string DocketNumber {get;set;} // read by the change notice in BusinessLogic.NqrType-WsNqrRequest.cs

      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
      [DataType(DataType.Date)]
      [Display(Name = "Date Confirmed")]
      public DateTime? DateConfirmed {get;set;}

      [MaxLength(150)]
      [Display(Name = "Ed Reference")]
      public string EdReference {get;set;}

      [MaxLength(50)]
      [Display(Name = "Client Name")]
      public string ClientName {get;set;}
      #pragma warning restore 1591
      
      
      
      ///<summary>For use in MyCode</summary>
      public string _ModelName
      {
        get { return "WsNqrRequest"; }
      }
      
      //Table.
      ///<summary>For use in MyCode</summary>
      public string _TableName
      {
        get { return "tbWsNqrRequest"; }
      }
      
      ///<summary>For use in MyCode</summary>
      public string _SelectSQL
      {
        get { return "SELECT *, getUtcDate() as _Timestamp from vWsNqrRequests As WsNqrRequest "; }
      }
      
      #if REPEAT // built in WsNqrRequest.Extented.cs
      public override string ToString() 
      {
        return ToStringUrlParameters().Replace("new?", "Edit?").Replace("new/?", "Edit/?").Replace("&errorMsg=", "");
      }
      #endif
      
      #if REPEAT // built in WsNqrRequest.Extented.cs
      public string ToStringJson(bool withParents = true) 
      {
        return ToStringUrlParameters(withParents).Replace("new?", "Edit?").Replace("new/?", "Edit/?").Replace("%2F", "/").Replace("Edit%", "Edit/%").Replace("new%", "Edit/%");
      }
      #endif

      ///<summary>For use in MyCode</summary>
      public string ToStringUrlParameters(bool withParents = false) 
      {
        return "new?EntryID=" + 
              (EntryID < 1 ?  "" : EntryID.ToString()) + "&" +
              (WsNqrAPIFK < 1 ?  "" : 
              (withParents ?  "WsNqrAPIFK=" + WsNqrAPIWsNqrAPIFK.ToStringUrlParameters(withParents) + "&" :  "WsNqrAPIFK=" + WsNqrAPIFK.ToString() + "&")) + "RequestGuid=" +
              (String.IsNullOrEmpty(RequestGuid) ?  "" : Uri.EscapeDataString(RequestGuid)) + "&account_name=" +
              (String.IsNullOrEmpty(account_name) ?  "" : Uri.EscapeDataString(account_name)) + "&account_number=" +
              (String.IsNullOrEmpty(account_number) ?  "" : Uri.EscapeDataString(account_number)) + "&address=" +
              (String.IsNullOrEmpty(address) ?  "" : Uri.EscapeDataString(address)) + "&amount=" +
              (amount == null ?  "" : amount.ToString()) + "&bank_no=" +
              (String.IsNullOrEmpty(bank_no) ?  "" : Uri.EscapeDataString(bank_no)) + "&bank_number=" +
              (String.IsNullOrEmpty(bank_number) ?  "" : Uri.EscapeDataString(bank_number)) + "&channel=" +
              (channel == null ?  "" : channel.ToString()) + "&code_type=" +
              (code_type == null ?  "" : code_type.ToString()) + "&contact=" +
              (String.IsNullOrEmpty(contact) ?  "" : Uri.EscapeDataString(contact)) + "&email=" +
              (String.IsNullOrEmpty(email) ?  "" : Uri.EscapeDataString(email)) + "&end_time=" +
              (end_time == null ?  "" : end_time.ToString()) + "&fee=" +
              (fee == null ?  "" : fee.ToString()) + "&institution_number=" +
              (String.IsNullOrEmpty(institution_number) ?  "" : Uri.EscapeDataString(institution_number)) + "&mch_no=" +
              (String.IsNullOrEmpty(mch_no) ?  "" : Uri.EscapeDataString(mch_no)) + "&name=" +
              (String.IsNullOrEmpty(name) ?  "" : Uri.EscapeDataString(name)) + "&order_no=" +
              (String.IsNullOrEmpty(order_no) ?  "" : Uri.EscapeDataString(order_no)) + "&order_sn=" +
              (String.IsNullOrEmpty(order_sn) ?  "" : Uri.EscapeDataString(order_sn)) + "&order_type=" +
              (order_type == null ?  "" : order_type.ToString()) + "&page=" +
              (page == null ?  "" : page.ToString()) + "&payee_account_name=" +
              (String.IsNullOrEmpty(payee_account_name) ?  "" : Uri.EscapeDataString(payee_account_name)) + "&payee_account_number=" +
              (String.IsNullOrEmpty(payee_account_number) ?  "" : Uri.EscapeDataString(payee_account_number)) + "&payee_bank_no=" +
              (String.IsNullOrEmpty(payee_bank_no) ?  "" : Uri.EscapeDataString(payee_bank_no)) + "&payee_bank_verification_number=" +
              (String.IsNullOrEmpty(payee_bank_verification_number) ?  "" : Uri.EscapeDataString(payee_bank_verification_number)) + "&payee_kyc_level=" +
              (payee_kyc_level == null ?  "" : payee_kyc_level.ToString()) + "&payer_account_name=" +
              (String.IsNullOrEmpty(payer_account_name) ?  "" : Uri.EscapeDataString(payer_account_name)) + "&payer_account_number=" +
              (String.IsNullOrEmpty(payer_account_number) ?  "" : Uri.EscapeDataString(payer_account_number)) + "&payer_bank_no=" +
              (String.IsNullOrEmpty(payer_bank_no) ?  "" : Uri.EscapeDataString(payer_bank_no)) + "&payer_bank_verification_number=" +
              (String.IsNullOrEmpty(payer_bank_verification_number) ?  "" : Uri.EscapeDataString(payer_bank_verification_number)) + "&payer_kyc_level=" +
              (payer_kyc_level == null ?  "" : payer_kyc_level.ToString()) + "&phone=" +
              (phone == null ?  "" : phone.ToString()) + "&phone_number=" +
              (phone_number == null ?  "" : phone_number.ToString()) + "&qr_cate=" +
              (qr_cate == null ?  "" : qr_cate.ToString()) + "&sign=" +
              (String.IsNullOrEmpty(sign) ?  "" : Uri.EscapeDataString(sign)) + "&start_time=" +
              (start_time == null ?  "" : start_time.ToString()) + "&sub_amount=" +
              (sub_amount == null ?  "" : sub_amount.ToString()) + "&sub_fixed=" +
              (sub_fixed == null ?  "" : sub_fixed.ToString()) + "&sub_mch_no=" +
              (String.IsNullOrEmpty(sub_mch_no) ?  "" : Uri.EscapeDataString(sub_mch_no)) + "&sub_no=" +
              (String.IsNullOrEmpty(sub_no) ?  "" : Uri.EscapeDataString(sub_no)) + "&timestamp=" +
              (String.IsNullOrEmpty(timestamp) ?  "" : Uri.EscapeDataString(timestamp)) + "&tin=" +
              (String.IsNullOrEmpty(tin) ?  "" : Uri.EscapeDataString(tin)) + "&user_account_name=" +
              (String.IsNullOrEmpty(user_account_name) ?  "" : Uri.EscapeDataString(user_account_name)) + "&user_account_number=" +
              (String.IsNullOrEmpty(user_account_number) ?  "" : Uri.EscapeDataString(user_account_number)) + "&user_bank_no=" +
              (String.IsNullOrEmpty(user_bank_no) ?  "" : Uri.EscapeDataString(user_bank_no)) + "&user_bank_verification_number=" +
              (String.IsNullOrEmpty(user_bank_verification_number) ?  "" : Uri.EscapeDataString(user_bank_verification_number)) + "&user_gps=" +
              (String.IsNullOrEmpty(user_gps) ?  "" : Uri.EscapeDataString(user_gps)) + "&user_kyc_level=" +
              (user_kyc_level == null ?  "" : user_kyc_level.ToString()) + "&" +
              (PayerFK == null ?  "" :
              (withParents ?  "PayerFK=" + CustomerBankAccountPayerFK.ToStringUrlParameters(withParents) + "&" :  "PayerFK=" + PayerFK.ToString() + "&")) +
              (PayeeFK == null ?  "" :
              (withParents ?  "PayeeFK=" + CustomerBankAccountPayeeFK.ToStringUrlParameters(withParents) + "&" :  "PayeeFK=" + PayeeFK.ToString() + "&")) + "CreatedBy=" +
              (CreatedBy == null ?  "" : CreatedBy.ToString()) + "&CreatedOn=" +
              (CreatedOn == null ?  "" : CreatedOn.ToString()) + "&UpdatedBy=" +
              (UpdatedBy == null ?  "" : UpdatedBy.ToString()) + "&UpdatedOn=" +
              (UpdatedOn == null ?  "" : UpdatedOn.ToString()) + "&IsDeleted=" +
              IsDeleted.ToString() + "&SysRowVersion=" +
              SysRowVersion.ToString() + "&SysRef=" +
              (String.IsNullOrEmpty(SysRef) ?  "" : Uri.EscapeDataString(SysRef)) + "&DateConfirmed=" +
              (DateConfirmed == null ?  "" : DateConfirmed.ToString()) + "&EdReference=" +
              (String.IsNullOrEmpty(EdReference) ?  "" : Uri.EscapeDataString(EdReference)) + "&ClientName=" +
              (String.IsNullOrEmpty(ClientName) ?  "" : Uri.EscapeDataString(ClientName)) + "&errorMsg=";
      }
      
      #if REPEAT // built in WsNqrRequest.Extented.cs
      public string ToStringUrl() 
      {
        return ToStringUrlParameters().Replace("new?", "").Replace("errorMsg=", "").Replace("&", "");
      }
      #endif
      
      ///<summary>
      ///Dev can use in C# code or razor pages.
      ///</summary>
      ///<param name="sqlFilter">"","AND WHERE clause, Left, Right Joins etc". Just don't start with AND or OR on the string.</param>
      ///<returns>Expected Deposit ICollection.</returns>
      #if REPEAT // built in WsNqrRequest.Class.cs
      public virtual async Task<ICollection<ExpectedDeposit>> ExpectedDepositWsNqrRequestFKs(string sqlFilter="")
      {
          if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
        if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
        {
          sqlFilter = "AND " + sqlFilter; 
        } 
        return await DTO.ExpectedDeposit("ExpectedDeposit As Z Where Z.WsNqrRequestFK = " + EntryID.ToString() + sqlFilter + " Order By EntryID DESC");
      }
      #endif
        
      ///<summary>
      ///Dev can use in C# code or razor pages.
      ///</summary>
      ///<param name="sqlFilter">"","AND WHERE clause, Left, Right Joins etc". Just don't start with AND or OR on the string.</param>
      ///<returns>Ws Nqr Request Trans ICollection.</returns>
      #if REPEAT // built in WsNqrRequest.Class.cs
      public virtual async Task<ICollection<WsNqrRequestTrans>> WsNqrRequestTransWsNqrRequestFKs(string sqlFilter="")
      {
          if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
        if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
        {
          sqlFilter = "AND " + sqlFilter; 
        } 
        return await DTO.WsNqrRequestTrans("WsNqrRequestTrans As Z Where Z.WsNqrRequestFK = " + EntryID.ToString() + sqlFilter + " Order By EntryID DESC");
      }
      #endif
        
      ///<summary>
      ///Dev can use in C# code or razor pages.
      ///</summary>
      ///<param name="sqlFilter">"","AND WHERE clause, Left, Right Joins etc". Just don't start with AND or OR on the string.</param>
      ///<returns>Ws Nqr Response ICollection.</returns>
      #if REPEAT // built in WsNqrRequest.Class.cs
      public virtual async Task<ICollection<WsNqrResponse>> WsNqrResponseWsNqrRequestFKs(string sqlFilter="")
      {
          if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
        if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
        {
          sqlFilter = "AND " + sqlFilter; 
        } 
        return await DTO.WsNqrResponse("WsNqrResponse As Z Where Z.WsNqrRequestFK = " + EntryID.ToString() + sqlFilter + " Order By EntryID DESC");
      }
      #endif
        
      
      /// <summary>
      /// WsNqrAPIWsNqrAPIFK is FK Virtual instantiated on the fly that matches the WsNqrAPIWsNqrAPIFK=WsNqrAPIFK(having Get with Lazy Load).
      /// </summary>
      #if REPEAT // built in WsNqrRequest.Class.cs
      [ForeignKey("WsNqrAPIFK"), InverseProperty("WsNqrRequestWsNqrAPIFKs")]
      public virtual WsNqrAPI WsNqrAPIWsNqrAPIFK
      {
        get 
        { 
          return (WsNqrAPIFK >= 1 ? (_WsNqrAPIWsNqrAPIFK == null ? (_WsNqrAPIWsNqrAPIFK = DTO.WsNqrAPI_X("SELECT * FROM tbWsNqrAPI WHERE EntryID = " + 
              WsNqrAPIFK.ToString()).FirstOrDefault()) : _WsNqrAPIWsNqrAPIFK) : null);
        }
      }
      #endif
      
      #if REPEAT // built in WsNqrRequest.Class.cs
      private WsNqrAPI _WsNqrAPIWsNqrAPIFK = null;
      #endif
      
      /// <summary>
      /// CustomerBankAccountPayerFK is FK Virtual instantiated on the fly that matches the CustomerBankAccountPayerFK=PayerFK(having Get with Lazy Load).
      /// </summary>
      #if REPEAT // built in WsNqrRequest.Class.cs
      [ForeignKey("PayerFK"), InverseProperty("WsNqrRequestPayerFKs")]
      public virtual CustomerBankAccount CustomerBankAccountPayerFK
      {
        get 
        { 
          return (PayerFK == null ? null : (_CustomerBankAccountPayerFK == null ? (_CustomerBankAccountPayerFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + 
              PayerFK.ToString()).FirstOrDefault()) : _CustomerBankAccountPayerFK));
        }
      }
      #endif
      
      #if REPEAT // built in WsNqrRequest.Class.cs
      private CustomerBankAccount _CustomerBankAccountPayerFK = null;
      #endif
      
      /// <summary>
      /// CustomerBankAccountPayeeFK is FK Virtual instantiated on the fly that matches the CustomerBankAccountPayeeFK=PayeeFK(having Get with Lazy Load).
      /// </summary>
      #if REPEAT // built in WsNqrRequest.Class.cs
      [ForeignKey("PayeeFK"), InverseProperty("WsNqrRequestPayeeFKs")]
      public virtual CustomerBankAccount CustomerBankAccountPayeeFK
      {
        get 
        { 
          return (PayeeFK == null ? null : (_CustomerBankAccountPayeeFK == null ? (_CustomerBankAccountPayeeFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + 
              PayeeFK.ToString()).FirstOrDefault()) : _CustomerBankAccountPayeeFK));
        }
      }
      #endif
      
      #if REPEAT // built in WsNqrRequest.Class.cs
      private CustomerBankAccount _CustomerBankAccountPayeeFK = null;
      #endif
      
      #if REPEAT // built in WsNqrRequest.Extented.cs
      private static string _SysDataSP = "uspWsNqrRequestSEL";
      #endif
      
      #if REPEAT // built in WsNqrRequest.Extented.cs
      public static string SysDataSP
      {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
      }
      #endif

      ///<summary>For use in MyCode</summary> 
      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
      {
        return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + 
          ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @Search = N" + 
          Utils.valNull(search) + ", @PageNo =  " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
          ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      ///<summary>For use in MyCode</summary> 
      public static string RowFirst(int id, string search = "") 
      {
        return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + 
          ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @Search = N" + 
          Utils.valNull(search) + ", @Find = 1, @Where =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      ///<summary>For use in MyCode</summary> 
      public static string RowLast(int id, string search = "") 
      {
        return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + 
          ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @Search = N" + 
          Utils.valNull(search) + ", @Find = 3, @Where =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      ///<summary>For use in MyCode</summary> 
      public static string RowPrevious(int id, string search = "") 
      {
        return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + 
          ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @Search = N" + 
          Utils.valNull(search) + ", @Find = 4, @Where =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      ///<summary>For use in MyCode</summary> 
      public static string RowNext(int id, string search = "") 
      {
        return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + 
          ", @SessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ", @Search = N" + 
          Utils.valNull(search) + ", @Find = 5, @Where =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
    }
}
