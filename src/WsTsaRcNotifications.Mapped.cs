using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
 

namespace ErpWeb.Services.Models
{
[Table("tbWsTsaRcNotifications", Schema = "dbo")]
public partial class WsTsaRcNotifications
{
private static string SysDataSPE = "WsTsaRcNotifications_Default";

public static string SysDataSP {
    private get {
     	return SysDataSPE;
    }
    set {
    	SysDataSPE = value;
	}
}
	
#if REPEAT // built in WsTsaRcNotifications.cs
public WsTsaRcNotifications() {}  
#endif


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int EntryIDE;

[Display(Name = "Id" )]
[Key]
[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int EntryID {
    get {
     	return EntryIDE;
    }
    set {
    	EntryIDE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int WsTsaRcRequestFKE;

[ForeignKey("WsTsaRcRequestWsTsaRcRequestFK")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "Ws Tsa Rc Request" )]
[Required]
public int WsTsaRcRequestFK {
    get {
     	return WsTsaRcRequestFKE;
    }
    set {
    	WsTsaRcRequestFKE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private decimal AmountE;

[Display(Name = "Amount" )]
[DataType(DataType.Currency)]
[Required]
[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
public decimal Amount {
    get {
     	return AmountE;
    }
    set {
    	AmountE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string BankBranchCodeE;

[Display(Name = "Bank Branch Code" )]
[MaxLength(50)]
public string BankBranchCode {
    get {
     	return BankBranchCodeE;
    }
    set {
    	BankBranchCodeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string BankCodeE;

[Display(Name = "Bank Code" )]
[Required]
[MaxLength(50)]
public string BankCode {
    get {
     	return BankCodeE;
    }
    set {
    	BankCodeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string BatchIdE;

[Display(Name = "Batch Id" )]
[Required]
[MaxLength(50)]
public string BatchId {
    get {
     	return BatchIdE;
    }
    set {
    	BatchIdE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime CollectionDateE;

[Display(Name = "Collection Date" )]
[Required]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime CollectionDate {
    get {
     	return CollectionDateE;
    }
    set {
    	CollectionDateE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string FeedTypeE;

[Display(Name = "Feed Type" )]
[MaxLength(50)]
public string FeedType {
    get {
     	return FeedTypeE;
    }
    set {
    	FeedTypeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string MdaCodeE;

[Display(Name = "Mda Code" )]
[Required]
[MaxLength(50)]
public string MdaCode {
    get {
     	return MdaCodeE;
    }
    set {
    	MdaCodeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int PayerFKE;

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "Payer" )]
[Required]
public int PayerFK {
    get {
     	return PayerFKE;
    }
    set {
    	PayerFKE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string PayerEmailAddressE;

[Display(Name = "Payer Email Address" )]
[Required]
[MaxLength(250)]
[DataType(DataType.EmailAddress)]
[EmailAddress(ErrorMessage = "Invalid Email Address")]
public string PayerEmailAddress {
    get {
     	return PayerEmailAddressE;
    }
    set {
    	PayerEmailAddressE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string PayerFullNameE;

[Display(Name = "Payer Full Name" )]
[Required]
[MaxLength(250)]
[DataType(DataType.MultilineText)]
public string PayerFullName {
    get {
     	return PayerFullNameE;
    }
    set {
    	PayerFullNameE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string PayerPhoneNumberE;

[Display(Name = "Payer Phone Number" )]
[Required]
[MaxLength(250)]
[DataType(DataType.MultilineText)]
public string PayerPhoneNumber {
    get {
     	return PayerPhoneNumberE;
    }
    set {
    	PayerPhoneNumberE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string PaymentChannelCodeE;

[Display(Name = "Payment Channel Code" )]
[Required]
[MaxLength(50)]
public string PaymentChannelCode {
    get {
     	return PaymentChannelCodeE;
    }
    set {
    	PaymentChannelCodeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string PaymentCurrencyE;

[Display(Name = "Payment Currency" )]
[Required]
[MaxLength(10)]
public string PaymentCurrency {
    get {
     	return PaymentCurrencyE;
    }
    set {
    	PaymentCurrencyE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string RequestIdE;

[Display(Name = "Request Id" )]
[Required]
[MaxLength(50)]
public string RequestId {
    get {
     	return RequestIdE;
    }
    set {
    	RequestIdE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string CollectionCodeE;

[Display(Name = "Collection Code" )]
[MaxLength(50)]
public string CollectionCode {
    get {
     	return CollectionCodeE;
    }
    set {
    	CollectionCodeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string GifmisGrrCodeE;

[Display(Name = "Gifmis Grr Code" )]
[MaxLength(50)]
public string GifmisGrrCode {
    get {
     	return GifmisGrrCodeE;
    }
    set {
    	GifmisGrrCodeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string NarrationE;

[Display(Name = "Narration" )]
[MaxLength(250)]
[DataType(DataType.MultilineText)]
public string Narration {
    get {
     	return NarrationE;
    }
    set {
    	NarrationE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string TinE;

[Display(Name = "Tin" )]
[Required]
[MaxLength(20)]
public string Tin {
    get {
     	return TinE;
    }
    set {
    	TinE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? BvnE;

[Display(Name = "Bvn" )]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? Bvn {
    get {
     	return BvnE;
    }
    set {
    	BvnE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private decimal? FeeE;

[Display(Name = "Fee" )]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
public decimal? Fee {
    get {
     	return FeeE;
    }
    set {
    	FeeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string PsspCodeE;

[Display(Name = "Pssp Code" )]
[Required]
[MaxLength(50)]
public string PsspCode {
    get {
     	return PsspCodeE;
    }
    set {
    	PsspCodeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string SessionIdE;

[Display(Name = "Session Id" )]
[Required]
[MaxLength(50)]
public string SessionId {
    get {
     	return SessionIdE;
    }
    set {
    	SessionIdE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string ResponseCodeE;

[Display(Name = "Response Code" )]
[MaxLength(250)]
[DataType(DataType.MultilineText)]
public string ResponseCode {
    get {
     	return ResponseCodeE;
    }
    set {
    	ResponseCodeE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string ResponseDespE;

[Display(Name = "Response Desp" )]
[MaxLength(250)]
[DataType(DataType.MultilineText)]
public string ResponseDesp {
    get {
     	return ResponseDespE;
    }
    set {
    	ResponseDespE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int BeneficiaryFKE;

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "Beneficiary" )]
[Required]
public int BeneficiaryFK {
    get {
     	return BeneficiaryFKE;
    }
    set {
    	BeneficiaryFKE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string MdaBillRefE;

[Display(Name = "Mda Bill Ref" )]
[MaxLength(150)]
public string MdaBillRef {
    get {
     	return MdaBillRefE;
    }
    set {
    	MdaBillRefE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string BeneficiaryEmailAddressE;

[Display(Name = "Beneficiary Email Address" )]
[Required]
[MaxLength(250)]
[DataType(DataType.EmailAddress)]
[EmailAddress(ErrorMessage = "Invalid Email Address")]
public string BeneficiaryEmailAddress {
    get {
     	return BeneficiaryEmailAddressE;
    }
    set {
    	BeneficiaryEmailAddressE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string BeneficiaryFullNameE;

[Display(Name = "Beneficiary Full Name" )]
[Required]
[MaxLength(250)]
[DataType(DataType.MultilineText)]
public string BeneficiaryFullName {
    get {
     	return BeneficiaryFullNameE;
    }
    set {
    	BeneficiaryFullNameE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string BeneficiaryPhoneNumberE;

[Display(Name = "Beneficiary Phone Number" )]
[Required]
[MaxLength(250)]
[DataType(DataType.MultilineText)]
public string BeneficiaryPhoneNumber {
    get {
     	return BeneficiaryPhoneNumberE;
    }
    set {
    	BeneficiaryPhoneNumberE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int MdaRecipientFKE;

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "Mda Recipient" )]
[Required]
public int MdaRecipientFK {
    get {
     	return MdaRecipientFKE;
    }
    set {
    	MdaRecipientFKE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? CreatedByE;

[Display(Name = "Created By" )]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? CreatedBy {
    get {
     	return CreatedByE;
    }
    set {
    	CreatedByE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? CreatedOnE;

[Display(Name = "Created On" )]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? CreatedOn {
    get {
     	return CreatedOnE;
    }
    set {
    	CreatedOnE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? UpdatedByE;

[Display(Name = "Updated By" )]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? UpdatedBy {
    get {
     	return UpdatedByE;
    }
    set {
    	UpdatedByE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? UpdatedOnE;

[Display(Name = "Updated On" )]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? UpdatedOn {
    get {
     	return UpdatedOnE;
    }
    set {
    	UpdatedOnE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private bool IsDeletedE;

[Display(Name = "Deleted?" )]
[Required]
public bool IsDeleted {
    get {
     	return IsDeletedE;
    }
    set {
    	IsDeletedE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private long SysRowVersionE;

[HiddenInput]
[Display(Name = "Sys Row Version" )]
public long SysRowVersion {
    get {
     	return SysRowVersionE;
    }
    set {
    	SysRowVersionE = value;
	}
}


[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string SysRefE;

[Display(Name = "Sys Ref" )]
[MaxLength(150)]
public string SysRef {
    get {
     	return SysRefE;
    }
    set {
    	SysRefE = value;
	}
}
	
//---------------------------------------------
#if REPEAT // built in WsTsaRcNotifications.cs
public string _ModelName { get { return "WsTsaRcNotifications"; } }
public string _TableName { get { return "tbWsTsaRcNotifications"; } }
#endif
public string _SelectSQL { get {
    return @"Select m.*
	,WsTsaRcRequestWsTsaRcRequestFK_EntryID = WsTsaRcRequestWsTsaRcRequestFK.EntryID
	,WsTsaRcRequestWsTsaRcRequestFK_SessionId = WsTsaRcRequestWsTsaRcRequestFK.SessionId
	,WsTsaRcRequestWsTsaRcRequestFK_NotificationMethodId = WsTsaRcRequestWsTsaRcRequestFK.NotificationMethodId
	,WsTsaRcRequestWsTsaRcRequestFK_Header = WsTsaRcRequestWsTsaRcRequestFK.Header
	,WsTsaRcRequestWsTsaRcRequestFK_Message = WsTsaRcRequestWsTsaRcRequestFK.Message
	,WsTsaRcRequestWsTsaRcRequestFK_RevokeOperation = WsTsaRcRequestWsTsaRcRequestFK.RevokeOperation
	,WsTsaRcRequestWsTsaRcRequestFK_RevokeId = WsTsaRcRequestWsTsaRcRequestFK.RevokeId
	,WsTsaRcRequestWsTsaRcRequestFK_ResponseCode = WsTsaRcRequestWsTsaRcRequestFK.ResponseCode
	,WsTsaRcRequestWsTsaRcRequestFK_ResponseDesc = WsTsaRcRequestWsTsaRcRequestFK.ResponseDesc
	,WsTsaRcRequestWsTsaRcRequestFK_ResponseStatus = WsTsaRcRequestWsTsaRcRequestFK.ResponseStatus
	,WsTsaRcRequestWsTsaRcRequestFK_ResponseCodeOuter = WsTsaRcRequestWsTsaRcRequestFK.ResponseCodeOuter
	,WsTsaRcRequestWsTsaRcRequestFK_ResponseDescOuter = WsTsaRcRequestWsTsaRcRequestFK.ResponseDescOuter
	,WsTsaRcRequestWsTsaRcRequestFK_ResponseStatusOuter = WsTsaRcRequestWsTsaRcRequestFK.ResponseStatusOuter
	,WsTsaRcRequestWsTsaRcRequestFK_CreatedBy = WsTsaRcRequestWsTsaRcRequestFK.CreatedBy
	,WsTsaRcRequestWsTsaRcRequestFK_CreatedOn = WsTsaRcRequestWsTsaRcRequestFK.CreatedOn
	,WsTsaRcRequestWsTsaRcRequestFK_UpdatedBy = WsTsaRcRequestWsTsaRcRequestFK.UpdatedBy
	,WsTsaRcRequestWsTsaRcRequestFK_UpdatedOn = WsTsaRcRequestWsTsaRcRequestFK.UpdatedOn
	,WsTsaRcRequestWsTsaRcRequestFK_IsDeleted = WsTsaRcRequestWsTsaRcRequestFK.IsDeleted
	,WsTsaRcRequestWsTsaRcRequestFK_SysRowVersion = WsTsaRcRequestWsTsaRcRequestFK.SysRowVersion
	,WsTsaRcRequestWsTsaRcRequestFK_SysRef = WsTsaRcRequestWsTsaRcRequestFK.SysRef
	,CustomerPayerFK_EntryID = CustomerPayerFK.EntryID
	,CustomerPayerFK_FirstName = CustomerPayerFK.FirstName
	,CustomerPayerFK_MiddleName = CustomerPayerFK.MiddleName
	,CustomerPayerFK_LastName = CustomerPayerFK.LastName
	,CustomerPayerFK_Gender = CustomerPayerFK.Gender
	,CustomerPayerFK_Tin = CustomerPayerFK.Tin
	,CustomerPayerFK_WithHoldTaxPercentageRate = CustomerPayerFK.WithHoldTaxPercentageRate
	,CustomerPayerFK_WithHoldTaxFixedAmount = CustomerPayerFK.WithHoldTaxFixedAmount
	,CustomerPayerFK_Address = CustomerPayerFK.Address
	,CustomerPayerFK_CountryId = CustomerPayerFK.CountryId
	,CustomerPayerFK_State = CustomerPayerFK.State
	,CustomerPayerFK_Lga = CustomerPayerFK.Lga
	,CustomerPayerFK_Nin = CustomerPayerFK.Nin
	,CustomerPayerFK_IsCustomer = CustomerPayerFK.IsCustomer
	,CustomerPayerFK_IsBeneficiary = CustomerPayerFK.IsBeneficiary
	,CustomerPayerFK_IsPayer = CustomerPayerFK.IsPayer
	,CustomerPayerFK_RcNumber = CustomerPayerFK.RcNumber
	,CustomerPayerFK_IsVendor = CustomerPayerFK.IsVendor
	,CustomerPayerFK_IsSupplier = CustomerPayerFK.IsSupplier
	,CustomerPayerFK_IsGovt = CustomerPayerFK.IsGovt
	,CustomerPayerFK_IsLegallyResponsible = CustomerPayerFK.IsLegallyResponsible
	,CustomerPayerFK_IsPrimaryAccountHolder = CustomerPayerFK.IsPrimaryAccountHolder
	,CustomerPayerFK_IsTradeDebtor = CustomerPayerFK.IsTradeDebtor
	,CustomerPayerFK_IsHrStaff = CustomerPayerFK.IsHrStaff
	,CustomerPayerFK_IsFixedAssetCustodian = CustomerPayerFK.IsFixedAssetCustodian
	,CustomerPayerFK_IsInventoryCustodian = CustomerPayerFK.IsInventoryCustodian
	,CustomerPayerFK_Gsm = CustomerPayerFK.Gsm
	,CustomerPayerFK_Email = CustomerPayerFK.Email
	,CustomerPayerFK_Passport = CustomerPayerFK.Passport
	,CustomerPayerFK_IsDirector = CustomerPayerFK.IsDirector
	,CustomerPayerFK_IsManager = CustomerPayerFK.IsManager
	,CustomerPayerFK_Position = CustomerPayerFK.Position
	,CustomerPayerFK_CreatedBy = CustomerPayerFK.CreatedBy
	,CustomerPayerFK_CreatedOn = CustomerPayerFK.CreatedOn
	,CustomerPayerFK_UpdatedBy = CustomerPayerFK.UpdatedBy
	,CustomerPayerFK_UpdatedOn = CustomerPayerFK.UpdatedOn
	,CustomerPayerFK_IsDeleted = CustomerPayerFK.IsDeleted
	,CustomerPayerFK_SysRowVersion = CustomerPayerFK.SysRowVersion
	,CustomerPayerFK_SysRef = CustomerPayerFK.SysRef
	,CustomerBeneficiaryFK_EntryID = CustomerBeneficiaryFK.EntryID
	,CustomerBeneficiaryFK_FirstName = CustomerBeneficiaryFK.FirstName
	,CustomerBeneficiaryFK_MiddleName = CustomerBeneficiaryFK.MiddleName
	,CustomerBeneficiaryFK_LastName = CustomerBeneficiaryFK.LastName
	,CustomerBeneficiaryFK_Gender = CustomerBeneficiaryFK.Gender
	,CustomerBeneficiaryFK_Tin = CustomerBeneficiaryFK.Tin
	,CustomerBeneficiaryFK_WithHoldTaxPercentageRate = CustomerBeneficiaryFK.WithHoldTaxPercentageRate
	,CustomerBeneficiaryFK_WithHoldTaxFixedAmount = CustomerBeneficiaryFK.WithHoldTaxFixedAmount
	,CustomerBeneficiaryFK_Address = CustomerBeneficiaryFK.Address
	,CustomerBeneficiaryFK_CountryId = CustomerBeneficiaryFK.CountryId
	,CustomerBeneficiaryFK_State = CustomerBeneficiaryFK.State
	,CustomerBeneficiaryFK_Lga = CustomerBeneficiaryFK.Lga
	,CustomerBeneficiaryFK_Nin = CustomerBeneficiaryFK.Nin
	,CustomerBeneficiaryFK_IsCustomer = CustomerBeneficiaryFK.IsCustomer
	,CustomerBeneficiaryFK_IsBeneficiary = CustomerBeneficiaryFK.IsBeneficiary
	,CustomerBeneficiaryFK_IsPayer = CustomerBeneficiaryFK.IsPayer
	,CustomerBeneficiaryFK_RcNumber = CustomerBeneficiaryFK.RcNumber
	,CustomerBeneficiaryFK_IsVendor = CustomerBeneficiaryFK.IsVendor
	,CustomerBeneficiaryFK_IsSupplier = CustomerBeneficiaryFK.IsSupplier
	,CustomerBeneficiaryFK_IsGovt = CustomerBeneficiaryFK.IsGovt
	,CustomerBeneficiaryFK_IsLegallyResponsible = CustomerBeneficiaryFK.IsLegallyResponsible
	,CustomerBeneficiaryFK_IsPrimaryAccountHolder = CustomerBeneficiaryFK.IsPrimaryAccountHolder
	,CustomerBeneficiaryFK_IsTradeDebtor = CustomerBeneficiaryFK.IsTradeDebtor
	,CustomerBeneficiaryFK_IsHrStaff = CustomerBeneficiaryFK.IsHrStaff
	,CustomerBeneficiaryFK_IsFixedAssetCustodian = CustomerBeneficiaryFK.IsFixedAssetCustodian
	,CustomerBeneficiaryFK_IsInventoryCustodian = CustomerBeneficiaryFK.IsInventoryCustodian
	,CustomerBeneficiaryFK_Gsm = CustomerBeneficiaryFK.Gsm
	,CustomerBeneficiaryFK_Email = CustomerBeneficiaryFK.Email
	,CustomerBeneficiaryFK_Passport = CustomerBeneficiaryFK.Passport
	,CustomerBeneficiaryFK_IsDirector = CustomerBeneficiaryFK.IsDirector
	,CustomerBeneficiaryFK_IsManager = CustomerBeneficiaryFK.IsManager
	,CustomerBeneficiaryFK_Position = CustomerBeneficiaryFK.Position
	,CustomerBeneficiaryFK_CreatedBy = CustomerBeneficiaryFK.CreatedBy
	,CustomerBeneficiaryFK_CreatedOn = CustomerBeneficiaryFK.CreatedOn
	,CustomerBeneficiaryFK_UpdatedBy = CustomerBeneficiaryFK.UpdatedBy
	,CustomerBeneficiaryFK_UpdatedOn = CustomerBeneficiaryFK.UpdatedOn
	,CustomerBeneficiaryFK_IsDeleted = CustomerBeneficiaryFK.IsDeleted
	,CustomerBeneficiaryFK_SysRowVersion = CustomerBeneficiaryFK.SysRowVersion
	,CustomerBeneficiaryFK_SysRef = CustomerBeneficiaryFK.SysRef
	,WsTsaRcMdaListMdaRecipientFK_EntryID = WsTsaRcMdaListMdaRecipientFK.EntryID
	,WsTsaRcMdaListMdaRecipientFK_Code = WsTsaRcMdaListMdaRecipientFK.Code
	,WsTsaRcMdaListMdaRecipientFK_Name = WsTsaRcMdaListMdaRecipientFK.Name
	,WsTsaRcMdaListMdaRecipientFK_MdaType = WsTsaRcMdaListMdaRecipientFK.MdaType
	,WsTsaRcMdaListMdaRecipientFK_CreatedBy = WsTsaRcMdaListMdaRecipientFK.CreatedBy
	,WsTsaRcMdaListMdaRecipientFK_CreatedOn = WsTsaRcMdaListMdaRecipientFK.CreatedOn
	,WsTsaRcMdaListMdaRecipientFK_UpdatedBy = WsTsaRcMdaListMdaRecipientFK.UpdatedBy
	,WsTsaRcMdaListMdaRecipientFK_UpdatedOn = WsTsaRcMdaListMdaRecipientFK.UpdatedOn
	,WsTsaRcMdaListMdaRecipientFK_IsDeleted = WsTsaRcMdaListMdaRecipientFK.IsDeleted
	,WsTsaRcMdaListMdaRecipientFK_SysRowVersion = WsTsaRcMdaListMdaRecipientFK.SysRowVersion
	,WsTsaRcMdaListMdaRecipientFK_SysRef = WsTsaRcMdaListMdaRecipientFK.SysRef
    From tbWsTsaRcNotifications m
	Left Outer Join tbWsTsaRcRequest WsTsaRcRequestWsTsaRcRequestFK On (m.WsTsaRcRequestFK = WsTsaRcRequestWsTsaRcRequestFK.EntryID)
	Left Outer Join tbCustomer CustomerPayerFK On (m.PayerFK = CustomerPayerFK.EntryID)
	Left Outer Join tbCustomer CustomerBeneficiaryFK On (m.BeneficiaryFK = CustomerBeneficiaryFK.EntryID)
	Left Outer Join tbWsTsaRcMdaList WsTsaRcMdaListMdaRecipientFK On (m.MdaRecipientFK = WsTsaRcMdaListMdaRecipientFK.EntryID)"; } }

#if REPEAT // built in WsTsaRcNotifications.cs
public override string ToString() { string json = ToStringUrlParameters(false); return json.Replace("[br]","{").Replace("[fc]","}").Replace("&", ""); }
#endif

#if REPEAT // built in WsTsaRcNotifications.cs
public string ToStringJson(bool withParents = true) {
	return ToStringUrlParameters(withParents).Replace("[br]","{").Replace("[fc]","}").Replace("[cm]","[").Replace("[qu]","]").Replace("[pc]","%");
}
#endif

#if REPEAT // built in WsTsaRcNotifications.cs
public string ToStringUrlParameters(bool withParents = false) {
	string url = ""
	+ "[br]"
	+ (EntryID < 1 ? "" : "howMany:1[cm]EntryID:'" + EntryID + "'")
	+ (WsTsaRcRequestFK < 1 ? "" : withParents ? ",WsTsaRcRequestWsTsaRcRequestFK:" + WsTsaRcRequestWsTsaRcRequestFK.ToStringUrlParameters(withParents) + "[qu]" : ",WsTsaRcRequestFK:'" + WsTsaRcRequestFK + "'")
	+ (Amount == Decimal.Zero ? "" : ",Amount:'" + Amount + "'")
	+ (String.IsNullOrEmpty(BankBranchCode) ? "" : ",BankBranchCode:'" + BankBranchCode + "'")
	+ (String.IsNullOrEmpty(BankCode) ? "" : ",BankCode:'" + BankCode + "'")
	+ (String.IsNullOrEmpty(BatchId) ? "" : ",BatchId:'" + BatchId + "'")
	+ ",CollectionDate:'" + CollectionDate + "'"
	+ (String.IsNullOrEmpty(FeedType) ? "" : ",FeedType:'" + FeedType + "'")
	+ (String.IsNullOrEmpty(MdaCode) ? "" : ",MdaCode:'" + MdaCode + "'")
	+ (PayerFK < 1 ? "" : withParents ? ",CustomerPayerFK:" + CustomerPayerFK.ToStringUrlParameters(withParents) + "[qu]" : ",PayerFK:'" + PayerFK + "'")
	+ (String.IsNullOrEmpty(PayerEmailAddress) ? "" : ",PayerEmailAddress:'" + PayerEmailAddress + "'")
	+ (String.IsNullOrEmpty(PayerFullName) ? "" : ",PayerFullName:'" + PayerFullName + "'")
	+ (String.IsNullOrEmpty(PayerPhoneNumber) ? "" : ",PayerPhoneNumber:'" + PayerPhoneNumber + "'")
	+ (String.IsNullOrEmpty(PaymentChannelCode) ? "" : ",PaymentChannelCode:'" + PaymentChannelCode + "'")
	+ (String.IsNullOrEmpty(PaymentCurrency) ? "" : ",PaymentCurrency:'" + PaymentCurrency + "'")
	+ (String.IsNullOrEmpty(RequestId) ? "" : ",RequestId:'" + RequestId + "'")
	+ (String.IsNullOrEmpty(CollectionCode) ? "" : ",CollectionCode:'" + CollectionCode + "'")
	+ (String.IsNullOrEmpty(GifmisGrrCode) ? "" : ",GifmisGrrCode:'" + GifmisGrrCode + "'")
	+ (String.IsNullOrEmpty(Narration) ? "" : ",Narration:'" + Narration + "'")
	+ (String.IsNullOrEmpty(Tin) ? "" : ",Tin:'" + Tin + "'")
	+ (!Bvn.HasValue ? "" : ",Bvn:'" + Bvn + "'")
	+ (String.IsNullOrEmpty(PsspCode) ? "" : ",PsspCode:'" + PsspCode + "'")
	+ (String.IsNullOrEmpty(SessionId) ? "" : ",SessionId:'" + SessionId + "'")
	+ (String.IsNullOrEmpty(ResponseCode) ? "" : ",ResponseCode:'" + ResponseCode + "'")
	+ (String.IsNullOrEmpty(ResponseDesp) ? "" : ",ResponseDesp:'" + ResponseDesp + "'")
	+ (BeneficiaryFK < 1 ? "" : withParents ? ",CustomerBeneficiaryFK:" + CustomerBeneficiaryFK.ToStringUrlParameters(withParents) + "[qu]" : ",BeneficiaryFK:'" + BeneficiaryFK + "'")
	+ (String.IsNullOrEmpty(MdaBillRef) ? "" : ",MdaBillRef:'" + MdaBillRef + "'")
	+ (String.IsNullOrEmpty(BeneficiaryEmailAddress) ? "" : ",BeneficiaryEmailAddress:'" + BeneficiaryEmailAddress + "'")
	+ (String.IsNullOrEmpty(BeneficiaryFullName) ? "" : ",BeneficiaryFullName:'" + BeneficiaryFullName + "'")
	+ (String.IsNullOrEmpty(BeneficiaryPhoneNumber) ? "" : ",BeneficiaryPhoneNumber:'" + BeneficiaryPhoneNumber + "'")
	+ (MdaRecipientFK < 1 ? "" : withParents ? ",WsTsaRcMdaListMdaRecipientFK:" + WsTsaRcMdaListMdaRecipientFK.ToStringUrlParameters(withParents) + "[qu]" : ",MdaRecipientFK:'" + MdaRecipientFK + "'")
	+ (!CreatedBy.HasValue ? "" : ",CreatedBy:'" + CreatedBy + "'")
	+ (!CreatedOn.HasValue ? "" : ",CreatedOn:'" + CreatedOn + "'")
	+ (!UpdatedBy.HasValue ? "" : ",UpdatedBy:'" + UpdatedBy + "'")
	+ (!UpdatedOn.HasValue ? "" : ",UpdatedOn:'" + UpdatedOn + "'")
	+ ",IsDeleted:'" + IsDeleted  + "'"
	+ ",SysRowVersion:'" + SysRowVersion + "'"
	+ (String.IsNullOrEmpty(SysRef) ? "" : ",SysRef:'" + SysRef + "'")
	+ "";

     return url;
}
#endif

#if REPEAT // built in WsTsaRcNotifications.cs
public string ToStringUrl() { string url = ToStringUrlParameters(false).Replace("[br]","").Replace("[fc]","").Replace("&",""); return url; }
#endif
	
//---------------------------------------------
private WsTsaRcRequest WsTsaRcRequestWsTsaRcRequestFKE;

#if REPEAT // built in WsTsaRcNotifications.cs
[ForeignKey("WsTsaRcRequestFK")]
[InverseProperty("WsTsaRcNotificationsWsTsaRcRequestFKs")]
public virtual WsTsaRcRequest WsTsaRcRequestWsTsaRcRequestFK { get { return WsTsaRcRequestFK < 1 ? null : WsTsaRcRequestWsTsaRcRequestFKE ?? (WsTsaRcRequestWsTsaRcRequestFKE = DTO.WsTsaRcRequest_X("SELECT * FROM tbWsTsaRcRequest WHERE EntryID=" + WsTsaRcRequestFK).FirstOrDefault()); } }
#endif
	
//---------------------------------------------
private Customer CustomerPayerFKE;

#if REPEAT // built in WsTsaRcNotifications.cs
[ForeignKey("PayerFK")]
[InverseProperty("WsTsaRcNotificationsPayerFKs")]
public virtual Customer CustomerPayerFK { get { return PayerFK < 1 ? null : CustomerPayerFKE ?? (CustomerPayerFKE = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + PayerFK).FirstOrDefault()); } }
#endif
	
//---------------------------------------------
private Customer CustomerBeneficiaryFKE;

#if REPEAT // built in WsTsaRcNotifications.cs
[ForeignKey("BeneficiaryFK")]
[InverseProperty("WsTsaRcNotificationsBeneficiaryFKs")]
public virtual Customer CustomerBeneficiaryFK { get { return BeneficiaryFK < 1 ? null : CustomerBeneficiaryFKE ?? (CustomerBeneficiaryFKE = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + BeneficiaryFK).FirstOrDefault()); } }
#endif
	
//---------------------------------------------
private WsTsaRcMdaList WsTsaRcMdaListMdaRecipientFKE;

#if REPEAT // built in WsTsaRcNotifications.cs
[ForeignKey("MdaRecipientFK")]
[InverseProperty("WsTsaRcNotificationsMdaRecipientFKs")]
public virtual WsTsaRcMdaList WsTsaRcMdaListMdaRecipientFK { get { return MdaRecipientFK < 1 ? null : WsTsaRcMdaListMdaRecipientFKE ?? (WsTsaRcMdaListMdaRecipientFKE = DTO.WsTsaRcMdaList_X("SELECT * FROM tbWsTsaRcMdaList WHERE EntryID=" + MdaRecipientFK).FirstOrDefault()); } }
#endif
	
//---------------------------------------------	
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
    return "EXEC " + SysDataSP 
		+ "  @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID,"1")  + "' " 
		+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID,"1")  + "' " 
        + ", @Search = " +  Utils.valNull(search) + " "
        + ", @PageNo = '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' "
        + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowFirst(int id, string search = "")
{
    return "EXEC " + SysDataSP
		+ "  @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
		+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
        + ", @Search = " + Utils.valNull(search) + " "
        + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowLast(int id, string search = "")
{
    return "EXEC " + SysDataSP
		+ "  @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
		+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
        + ", @Search = " + Utils.valNull(search) + " "
        + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowPrevious(int id, string search = "")
{
    return "EXEC " + SysDataSP
		+ "  @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
		+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
        + ", @Search = " + Utils.valNull(search) + " "
        + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowNext(int id, string search = "")
{
    return "EXEC " + SysDataSP
		+ "  @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
		+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
        + ", @Search = " + Utils.valNull(search) + " "
        + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

}
}
