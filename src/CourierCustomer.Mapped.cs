using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Security.Cryptography;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCourierCustomer", Schema = "dbo")]
    public partial class CourierCustomer
    {
        public CourierCustomer() { }
        public static string SysDataSP { private get; set; } = "syAPI_Auto_CourierCustomer";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} " +
                   $@"@UserFK = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, 
                  @pageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @pageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}  ";

        }

        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} " +
                   $@"@UserFK = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, 
                   @entryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} " +
                  $@"@UserFK = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, 
                  @idLast = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} " +
                  $@"@UserFK = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, 
                    @idPrevious = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} " +
                  $@"@UserFK = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, 
                  @idNext = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }

        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Full Name")]
        public string FullName { get; set; }

        [MaxLength(1)]
        [Display(Name = "Gender")]
        public string Gender { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Birthdate")]
        public DateTime? Birthdate { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = "Phone")]
        public decimal? Phone { get; set; }

        [MaxLength(250)]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [Display(Name = "Email Address")]
        public string EmailAddress { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Customer")]
        [ForeignKey("CustomerCustomerFK")]
        public int? CustomerFK { get; set; }

        private Customer _CustomerCustomerFK;

        [ForeignKey("CustomerFK")]
        [InverseProperty("CourierCustomerCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (CustomerFK.HasValue && _CustomerCustomerFK == null)
                    _CustomerCustomerFK = DTO.Customer_X($"SELECT * FROM tbCustomer WHERE tbCustomer.EntryID = {CustomerFK}").FirstOrDefault();

                return CustomerFK.HasValue ? _CustomerCustomerFK : null;
            }
        }

        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Device ID")]
        public string DeviceID { get; set; }

        [MaxLength(50)]
        [Display(Name = "Ip Address")]
        public string IpAddress { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = "Device Fcm Token")]
        public string DeviceFcmToken { get; set; }

        [MaxLength(50)]
        [Display(Name = "Login Qr Code")]
        public string LoginQrCode { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Qr Code Date")]
        public DateTime? QrCodeDate { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Chat Login")]
        public int? ChatLoginFK { get; set; }

        private ChatLogin _ChatLoginChatLoginFK;

        [ForeignKey("ChatLoginFK")]
        [InverseProperty("CourierCustomerChatLoginFKs")]
        public virtual ChatLogin ChatLoginChatLoginFK
        {
            get
            {
                if (ChatLoginFK.HasValue && _ChatLoginChatLoginFK == null)
                    _ChatLoginChatLoginFK = DTO.ChatLogin_X($"SELECT * FROM tbChatLogin WHERE tbChatLogin.EntryID = {ChatLoginFK}").FirstOrDefault();

                return ChatLoginFK.HasValue ? _ChatLoginChatLoginFK : null;
            }
        }

        #if REPEAT // built in CourierCustomer.cs
        public string _ModelName { get { return "CourierCustomer"; } }
        public string _TableName { get { return "tbCourierCustomer"; } }
        #endif
        public string _SelectSQL
        {
            get
            {
                return @"select tbCourierCustomer.EntryID, tbCourierCustomer.FullName, tbCourierCustomer.Gender, tbCourierCustomer.Birthdate, tbCourierCustomer.Phone, tbCourierCustomer.EmailAddress, tbCourierCustomer.CustomerFK, tbCourierCustomer.DeviceID, tbCourierCustomer.IpAddress, tbCourierCustomer.CreatedBy, tbCourierCustomer.CreatedOn, tbCourierCustomer.UpdatedBy, tbCourierCustomer.UpdatedOn, tbCourierCustomer.IsDeleted, tbCourierCustomer.SysRowVersion, tbCourierCustomer.SysRef, tbCourierCustomer.DeviceFcmToken, tbCourierCustomer.LoginQrCode, tbCourierCustomer.QrCodeDate, tbCourierCustomer.ChatLoginFK from tbCourierCustomer " +
                @" left outer join tbChatLogin on tbChatLogin.EntryID = tbCourierCustomer.ChatLoginFK ";
            }
        }

        #if REPEAT // built in CourierCustomer.cs
        public override string ToString() { return ToStringUrlParameters().Replace("?", "{").Replace("=", "=0#").Replace("&", ""); }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("=", "=0#").Replace("&", "#, ")
                   .Replace("=True", "= true").Replace("='", "= \"");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                   (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                   (!string.IsNullOrEmpty(FullName) ? "FullName=" + FullName + "&" : "") +
                   (string.IsNullOrEmpty(Gender) ? "" : "Gender=" + Gender + "&") +
                   (!Birthdate.HasValue ? "" : "Birthdate=" + Birthdate + "&") +
                   (!Phone.HasValue ? "" : "Phone=" + Phone + "&") +
                   (string.IsNullOrEmpty(EmailAddress) ? "" : "EmailAddress=" + EmailAddress + "&") +
                   (!CustomerFK.HasValue ? "" : withParents ? "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK + "&") +
                   (string.IsNullOrEmpty(DeviceID) ? "" : "DeviceID=" + DeviceID + "&") +
                   (string.IsNullOrEmpty(IpAddress) ? "" : "IpAddress=" + IpAddress + "&") +
                   (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                   (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                   (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                   (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                   "IsDeleted=" + IsDeleted + "&" +
                   "SysRowVersion=" + SysRowVersion + "&" +
                   (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                   (string.IsNullOrEmpty(DeviceFcmToken) ? "" : "DeviceFcmToken=" + DeviceFcmToken + "&") +
                   (string.IsNullOrEmpty(LoginQrCode) ? "" : "LoginQrCode=" + LoginQrCode + "&") +
                   (!QrCodeDate.HasValue ? "" : "QrCodeDate=" + QrCodeDate + "&") +
                   (!ChatLoginFK.HasValue ? "" : withParents ? "ChatLoginChatLoginFK=" + ChatLoginChatLoginFK.ToStringUrlParameters(withParents) + "&" : "ChatLoginFK=" + ChatLoginFK + "&") +
                   "";
        }

        #if REPEAT // built in CourierCustomer.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<GarvaliaTracking>> GarvaliaTrackingCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.GarvaliaTracking($@"select tbGarvaliaTracking.EntryID, tbGarvaliaTracking.Detail, tbGarvaliaTracking.Latitude, tbGarvaliaTracking.Longitude, tbGarvaliaTracking.OrderFK, tbGarvaliaTracking.CustomerFK, tbGarvaliaTracking.CourierCustomerFK, tbGarvaliaTracking.CourierAgentFK, tbGarvaliaTracking.LinkToExternalSys, tbGarvaliaTracking.ExternalSys, tbGarvaliaTracking.LoginToken, tbGarvaliaTracking.CreatedBy, tbGarvaliaTracking.CreatedOn, tbGarvaliaTracking.UpdatedBy, tbGarvaliaTracking.UpdatedOn, tbGarvaliaTracking.IsDeleted, tbGarvaliaTracking.SysRowVersion, tbGarvaliaTracking.SysRef from tbGarvaliaTracking where tbGarvaliaTracking.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<CourierAgent>> CourierAgentCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.CourierAgent($@"select tbCourierAgent.EntryID, tbCourierAgent.FullName, tbCourierAgent.Gender, tbCourierAgent.Birthdate, tbCourierAgent.PhoneNumber, tbCourierAgent.EmailAddress, tbCourierAgent.ApprovalStatusFK, tbCourierAgent.ServiceProviderFK, tbCourierAgent.CourierCustomerFK, tbCourierAgent.Picture, tbCourierAgent.IdentityCardNumber, tbCourierAgent.LicenceNumber, tbCourierAgent.IntroducedBy, tbCourierAgent.DocumentCount, tbCourierAgent.AttachmentCount, tbCourierAgent.CreatedBy, tbCourierAgent.CreatedOn, tbCourierAgent.UpdatedBy, tbCourierAgent.UpdatedOn, tbCourierAgent.IsDeleted, tbCourierAgent.SysRowVersion, tbCourierAgent.SysRef, tbCourierAgent.VehicleNumber from tbCourierAgent where tbCourierAgent.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<CourierCustomerAddress>> CourierCustomerAddressCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.CourierCustomerAddress($@"select tbCourierCustomerAddress.EntryID, tbCourierCustomerAddress.StreetNo, tbCourierCustomerAddress.Latitude, tbCourierCustomerAddress.Longitude, tbCourierCustomerAddress.LocationGooglePlus, tbCourierCustomerAddress.LocationMark, tbCourierCustomerAddress.TownFK, tbCourierCustomerAddress.EstateFK, tbCourierCustomerAddress.PhoneNumber, tbCourierCustomerAddress.EmailAddress, tbCourierCustomerAddress.CourierCustomerFK, tbCourierCustomerAddress.CreatedBy, tbCourierCustomerAddress.CreatedOn, tbCourierCustomerAddress.UpdatedBy, tbCourierCustomerAddress.UpdatedOn, tbCourierCustomerAddress.IsDeleted, tbCourierCustomerAddress.SysRowVersion, tbCourierCustomerAddress.SysRef from tbCourierCustomerAddress where tbCourierCustomerAddress.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<CourierCustomerAddress>> CourierCustomerAddressBelongsTos(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.CourierCustomerAddress($@"select tbCourierCustomerAddress.EntryID, tbCourierCustomerAddress.StreetNo, tbCourierCustomerAddress.Latitude, tbCourierCustomerAddress.Longitude, tbCourierCustomerAddress.LocationGooglePlus, tbCourierCustomerAddress.LocationMark, tbCourierCustomerAddress.TownFK, tbCourierCustomerAddress.EstateFK, tbCourierCustomerAddress.PhoneNumber, tbCourierCustomerAddress.EmailAddress, tbCourierCustomerAddress.CourierCustomerFK, tbCourierCustomerAddress.CreatedBy, tbCourierCustomerAddress.CreatedOn, tbCourierCustomerAddress.UpdatedBy, tbCourierCustomerAddress.UpdatedOn, tbCourierCustomerAddress.IsDeleted, tbCourierCustomerAddress.SysRowVersion, tbCourierCustomerAddress.SysRef from tbCourierCustomerAddress where tbCourierCustomerAddress.EntryID = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<CourierCustomerAttachment>> CourierCustomerAttachmentCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.CourierCustomerAttachment($@"select tbCourierCustomerAttachment.EntryID, tbCourierCustomerAttachment.Name, tbCourierCustomerAttachment.URL, tbCourierCustomerAttachment.CourierCustomerFK, tbCourierCustomerAttachment.CreatedBy, tbCourierCustomerAttachment.CreatedOn, tbCourierCustomerAttachment.UpdatedBy, tbCourierCustomerAttachment.UpdatedOn, tbCourierCustomerAttachment.IsDeleted, tbCourierCustomerAttachment.SysRowVersion, tbCourierCustomerAttachment.SysRef from tbCourierCustomerAttachment where tbCourierCustomerAttachment.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<CourierCustomerFeedback>> CourierCustomerFeedbackCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.CourierCustomerFeedback($@"select tbCourierCustomerFeedback.EntryID, tbCourierCustomerFeedback.Feedback, tbCourierCustomerFeedback.OrderFK, tbCourierCustomerFeedback.CourierCustomerFK, tbCourierCustomerFeedback.CreatedBy, tbCourierCustomerFeedback.CreatedOn, tbCourierCustomerFeedback.UpdatedBy, tbCourierCustomerFeedback.UpdatedOn, tbCourierCustomerFeedback.IsDeleted, tbCourierCustomerFeedback.SysRowVersion, tbCourierCustomerFeedback.SysRef from tbCourierCustomerFeedback where tbCourierCustomerFeedback.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<CourierCustomerLogin>> CourierCustomerLoginCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.CourierCustomerLogin($@"select tbCourierCustomerLogin.EntryID, tbCourierCustomerLogin.LoginName, tbCourierCustomerLogin.PIN, tbCourierCustomerLogin.LoginStatusFK, tbCourierCustomerLogin.CourierCustomerFK, tbCourierCustomerLogin.CreatedBy, tbCourierCustomerLogin.CreatedOn, tbCourierCustomerLogin.UpdatedBy, tbCourierCustomerLogin.UpdatedOn, tbCourierCustomerLogin.IsDeleted, tbCourierCustomerLogin.SysRowVersion, tbCourierCustomerLogin.SysRef from tbCourierCustomerLogin where tbCourierCustomerLogin.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<CourierEmail>> CourierEmailCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.CourierEmail($@"select tbCourierEmail.EntryID, tbCourierEmail.EmailAddress, tbCourierEmail.CourierCustomerFK, tbCourierEmail.CreatedBy, tbCourierEmail.CreatedOn, tbCourierEmail.UpdatedBy, tbCourierEmail.UpdatedOn, tbCourierEmail.IsDeleted, tbCourierEmail.SysRowVersion, tbCourierEmail.SysRef from tbCourierEmail where tbCourierEmail.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<CourierPhone>> CourierPhoneCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.CourierPhone($@"select tbCourierPhone.EntryID, tbCourierPhone.Phone, tbCourierPhone.CourierCustomerFK, tbCourierPhone.CreatedBy, tbCourierPhone.CreatedOn, tbCourierPhone.UpdatedBy, tbCourierPhone.UpdatedOn, tbCourierPhone.IsDeleted, tbCourierPhone.SysRowVersion, tbCourierPhone.SysRef from tbCourierPhone where tbCourierPhone.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<CourierServiceProvider>> CourierServiceProviderCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.CourierServiceProvider($@"select tbCourierServiceProvider.EntryID, tbCourierServiceProvider.FullName, tbCourierServiceProvider.Gender, tbCourierServiceProvider.Birthdate, tbCourierServiceProvider.PhoneNumber, tbCourierServiceProvider.EmailAddress, tbCourierServiceProvider.CourierCustomerFK, tbCourierServiceProvider.ApprovalStatusFK, tbCourierServiceProvider.Picture, tbCourierServiceProvider.TraderBocraNo, tbCourierServiceProvider.IdentityCardNumber, tbCourierServiceProvider.PhysicalAddress, tbCourierServiceProvider.PostalAddress, tbCourierServiceProvider.DocumentCount, tbCourierServiceProvider.AttachmentCount, tbCourierServiceProvider.CreatedBy, tbCourierServiceProvider.CreatedOn, tbCourierServiceProvider.UpdatedBy, tbCourierServiceProvider.UpdatedOn, tbCourierServiceProvider.IsDeleted, tbCourierServiceProvider.SysRowVersion, tbCourierServiceProvider.SysRef from tbCourierServiceProvider where tbCourierServiceProvider.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<Customerq>> CustomerqCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.Customerq($@"select tbCustomerq.EntryID, tbCustomerq.Name, tbCustomerq.EmailAddress, tbCustomerq.Phone, tbCustomerq.Password, tbCustomerq.Picture, tbCustomerq.Location, tbCustomerq.BusinessType, tbCustomerq.BusinessStatus, tbCustomerq.BusinessName, tbCustomerq.Gender, tbCustomerq.ContactPerson, tbCustomerq.DOB, tbCustomerq.IdentityCardNumber, tbCustomerq.Longitude, tbCustomerq.Latitude, tbCustomerq.IsViewOrder, tbCustomerq.IsViewChat, tbCustomerq.CommissionSType, tbCustomerq.CommissionValue, tbCustomerq.CommissionFType, tbCustomerq.CommissionCreatedOn, tbCustomerq.CommissionCycle, tbCustomerq.LoginName, tbCustomerq.PIN, tbCustomerq.UserType, tbCustomerq.IsDeleted, tbCustomerq.UpdatedOn, tbCustomerq.UpdatedBy, tbCustomerq.CreatedOn, tbCustomerq.CreatedBy, tbCustomerq.DocumentCount, tbCustomerq.AttachmentCount, tbCustomerq.IpAddress, tbCustomerq.DeviceID, tbCustomerq.SysRowVersion, tbCustomerq.IsMedicalHandler, tbCustomerq.SysRef, tbCustomerq.SellerReference, tbCustomerq.BuyerRegistrationToken, tbCustomerq.SellerRegistrationToken, tbCustomerq.LoginQrCode, tbCustomerq.QrCodeDate, tbCustomerq.ReqCategoryFK, tbCustomerq.RegistrationStatusFK, tbCustomerq.ChatLoginFK, tbCustomerq.CourierCustomerFK, tbCustomerq.CourierServiceProviderFK, tbCustomerq.CourierAgentFK, tbCustomerq.AgentApprovalStatusFK, tbCustomerq.IDCardBackBase64 from tbCustomerq where tbCustomerq.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        #if REPEAT // built in CourierCustomer.cs
        public virtual async Task<ICollection<PickupRequest>> PickupRequestCourierCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.PickupRequest($@"select tbPickupRequest.EntryID, tbPickupRequest.ItemCategoryFK, tbPickupRequest.ItemType, tbPickupRequest.Quantity, tbPickupRequest.Remarks, tbPickupRequest.AttachmentCount, tbPickupRequest.ItemToDeliver, tbPickupRequest.CustomerFK, tbPickupRequest.CourierCustomerOwnerFK, tbPickupRequest.CourierCustomerFK, tbPickupRequest.CourierServiceProviderFK, tbPickupRequest.CourierAgentFK, tbPickupRequest.ContactPersonName, tbPickupRequest.ContactPersonPhone, tbPickupRequest.ContactPersonEmail, tbPickupRequest.PickupLocationStreetNo, tbPickupRequest.PickupLocationLatitude, tbPickupRequest.PickupLocationLongitude, tbPickupRequest.PickupLocationLocationGooglePlus, tbPickupRequest.PickupLocationLocationMark, tbPickupRequest.PickupLocationPhoneNumber, tbPickupRequest.PickupLocationEmailAddress, tbPickupRequest.DeliveryLocationStreetNo, tbPickupRequest.DeliveryLocationLatitude, tbPickupRequest.DeliveryLocationLongitude, tbPickupRequest.DeliveryLocationLocationGooglePlus, tbPickupRequest.DeliveryLocationLocationMark, tbPickupRequest.DeliveryLocationPhoneNumber, tbPickupRequest.DeliveryLocationEmailAddress, tbPickupRequest.PaymentModeFK, tbPickupRequest.OrderStatusFK, tbPickupRequest.OrderCode, tbPickupRequest.ExternalSysOrderID, tbPickupRequest.ExternalSysOrderGroupID, tbPickupRequest.ExternalSysOrderGroupTransNo, tbPickupRequest.OrderCost, tbPickupRequest.PaymentInitType, tbPickupRequest.PaymentStatus, tbPickupRequest.PaymentServiceProvider, tbPickupRequest.PaymentMsisdn, tbPickupRequest.PaymentAmount, tbPickupRequest.PaymentCurrency, tbPickupRequest.OurRefNumber, tbPickupRequest.ExternalRefNumber, tbPickupRequest.PaymentConfirmedAt, tbPickupRequest.PaymentStatusMessage, tbPickupRequest.PaymentFailMessage, tbPickupRequest.PaymentExpiredMessage, tbPickupRequest.IsCreatedViaCSandOnlineOrderList, tbPickupRequest.CreatedBy, tbPickupRequest.CreatedOn, tbPickupRequest.UpdatedBy, tbPickupRequest.UpdatedOn, tbPickupRequest.IsDeleted, tbPickupRequest.SysRowVersion, tbPickupRequest.SysRef, tbPickupRequest.IsGuestOrder, tbPickupRequest.GuestName, tbPickupRequest.GuestEmailAddress, tbPickupRequest.GuestPhone, tbPickupRequest.GuestPassword, tbPickupRequest.GuestStreetNo, tbPickupRequest.GuestLocation, tbPickupRequest.GuestLatitude, tbPickupRequest.GuestLongitude, tbPickupRequest.PaymentIPNVerificationCode, tbPickupRequest.PaymentAmountEx2, tbPickupRequest.CostedEx2, tbPickupRequest.DeliveryStatusFK, tbPickupRequest.DeliveryCompletedDate, tbPickupRequest.ApprovalsCount, tbPickupRequest.ApprovalsAccepted, tbPickupRequest.PickupRequestAprovalsCount, tbPickupRequest.PickupRequestAprovalsAccepted, tbPickupRequest.ShowProviders, tbPickupRequest.CourierAgentCanMakeORderCourierFK, tbPickupRequest.ServiceProviderCanMakeORderCourierFK, tbPickupRequest.OrderStatusDeliveryFK, tbPickupRequest.OrderCostDelivery, tbPickupRequest.ReasonForRejection, tbPickupRequest.PaymentRefundMessage, tbPickupRequest.OrderCodeServiceProviderCreated, tbPickupRequest.OrderCodeCustomerCreated, tbPickupRequest.StatusCode from tbPickupRequest where tbPickupRequest.CourierCustomerFK = {EntryID} " + sqlFilter+ " ");
        }
        #endif

        
    }
}
