namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    #if REPEAT // built in NfcCard.Mapped.cs
    [Table("tbNfcCard", Schema = "dbo")]
    #endif
    public partial class NfcCard
    {
        private Customer _customer;
        private Currency _currency;
        private UserDevice _userDevice;
        private CustomerPhone _customerPhone;
        private static string _sysDataSP = "dbo.sql_cri_data_select_html_sp";

        #if REPEAT // built in NfcCard.Mapped.cs
        public string _ModelName { get { return "NfcCard"; } }
        public string _TableName { get { return "tbNfcCard"; } }
        public string _SelectSQL { get { return " select * from dbo.vw_NfcCard "; } }
        #endif

        // ------------------------------------------------------------------------
        // Help methods
        #if REPEAT // built in NfcCard.Mapped.cs
        public override string ToString() { return ToStringUrlParameters(false).Replace("\n", " ").Replace("\"", "'").Replace("null", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\n", " ").Replace("\"", "'").Replace("null, ", "\"\", ").Replace(": null", ": \"\"").Replace(",null", ",\"\""); }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
        + /*ToStringUrlParameters entry*/(EntryID < 1 ? "" : "entryID=" + this.EntryID.ToString() + "&")
        + /*ToStringUrlParameters entry*/(string.IsNullOrEmpty(this.TagId) ? "" : "tagId=" + this.TagId + "&")
        + /*ToStringUrlParameters entry*/(this.CustomerFK < 1 ? "" : withParents ? "customer=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "customerFK=" + this.CustomerFK.ToString() + "&")
        + /*ToStringUrlParameters entry*/(!this.Balance.HasValue ? "" : "balance=" + this.Balance.ToString() + "&")
        + /*ToStringUrlParameters entry*/(this.CurrencyFK < 1 ? "" : withParents ? "currency=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "currencyFK=" + this.CurrencyFK.ToString() + "&")
        + /*ToStringUrlParameters entry*/(string.IsNullOrEmpty(this.EncryptedCardPIN) ? "" : "encryptedCardPIN=" + this.EncryptedCardPIN + "&")
        + /*ToStringUrlParameters entry*/(!this.UserDeviceFK.HasValue ? "" : withParents ? "userDevice=" + this.UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + "&" : "userDeviceFK=" + this.UserDeviceFK.ToString() + "&")
        + /*ToStringUrlParameters entry*/"isVendorRestricted=" + this.IsVendorRestricted.ToString() + "&"
        + /*ToStringUrlParameters entry*/(this.PerTransactionLimit == Decimal.Zero ? "" : "perTransactionLimit=" + this.PerTransactionLimit.ToString() + "&")
        + /*ToStringUrlParameters entry*/(!this.PerdailyLimit.HasValue ? "" : "perdailyLimit=" + this.PerdailyLimit.ToString() + "&")
        + /*ToStringUrlParameters entry*/"isSuspended=" + this.IsSuspended.ToString() + "&"
        + /*ToStringUrlParameters entry*/(string.IsNullOrEmpty(this.sysNfcCardName) ? "" : "sysNfcCardName=" + this.sysNfcCardName + "&")
        + /*ToStringUrlParameters entry*/(!this.DateUsageStopped.HasValue ? "" : "dateUsageStopped=" + this.DateUsageStopped.ToString() + "&")
        + /*ToStringUrlParameters entry*/(!this.CreatedBy.HasValue ? "" : "createdBy=" + this.CreatedBy.ToString() + "&")
        + /*ToStringUrlParameters entry*/(!this.CreatedOn.HasValue ? "" : "createdOn=" + this.CreatedOn.ToString() + "&")
        + /*ToStringUrlParameters entry*/(!this.UpdatedBy.HasValue ? "" : "updatedBy=" + this.UpdatedBy.ToString() + "&")
        + /*ToStringUrlParameters entry*/(!this.UpdatedOn.HasValue ? "" : "updatedOn=" + this.UpdatedOn.ToString() + "&")
        + /*ToStringUrlParameters entry*/"isDeleted=" + this.IsDeleted.ToString() + "&"
        + /*ToStringUrlParameters entry*/"sysRowVersion=" + this.SysRowVersion.ToString() + "&"
        + /*ToStringUrlParameters entry*/(string.IsNullOrEmpty(this.SysRef) ? "" : "sysRef=" + this.SysRef + "&")
        + /*ToStringUrlParameters entry*/(!this.CustomerPhoneFK.HasValue ? "" : withParents ? "customerPhone=" + this.CustomerPhoneCustomerPhoneFK.ToStringUrlParameters(withParents) + "&" : "customerPhoneFK=" + this.CustomerPhoneFK.ToString() + "&")
        + /*ToStringUrlParameters entry*/(string.IsNullOrEmpty(this.QrCode) ? "" : "qrCode=" + this.QrCode + "&")
        + ""
        ;
        }
        #if REPEAT // built in NfcCard.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("entryID=", "").Replace("&", "").Replace("null", "");
        }
        public virtual async Task<ICollection<BalanceCheck>> BalanceCheckNfcCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.BalanceChecks.AsNoTracking().Where(d => d.NfcCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<ExpectedFunding>> ExpectedFundingNfcCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.ExpectedFundings.AsNoTracking().Where(d => d.NfcCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<NfcCardAttachment>> NfcCardAttachmentNfcCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.NfcCardAttachments.AsNoTracking().Where(d => d.NfcCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<NfcCollector>> NfcCollectorNfcCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.NfcCollectors.AsNoTracking().Where(d => d.NfcCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<NfcPayment>> NfcPaymentPayingCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.NfcPayments.AsNoTracking().Where(d => d.PayingCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<NfcPayment>> NfcPaymentReceivingCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.NfcPayments.AsNoTracking().Where(d => d.ReceivingCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<NfcPaymentQr>> NfcPaymentQrPayingCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.NfcPaymentQrs.AsNoTracking().Where(d => d.PayingCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<NfcPaymentQr>> NfcPaymentQrReceivingCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.NfcPaymentQrs.AsNoTracking().Where(d => d.ReceivingCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<StaffAttendance>> StaffAttendanceNfcCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.StaffAttendances.AsNoTracking().Where(d => d.NfcCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<UserDevice>> UserDeviceDefaultNfcCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.UserDevices.AsNoTracking().Where(d => d.DefaultNfcCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<VehicleTag>> VehicleTagNfcCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.VehicleTags.AsNoTracking().Where(d => d.NfcCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<VendorCard>> VendorCardNfcCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.VendorCards.AsNoTracking().Where(d => d.NfcCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        public virtual async Task<ICollection<Visitor>> VisitorNfcCardFKs(string sqlFilter = "")
        {
            using (var db = nsSession.DC())
            {   // use this syntax to ensure we are not tracking anything
                return await db.Visitors.AsNoTracking().Where(d => d.NfcCardFK == this.EntryID).ToListAsync().ConfigureAwait(false);
            }
        }
        #endif

        // ------------------------------------------------------------------------
        // Child objects Foreign Key properties
        /// <summary>
        /// CustomerCustomerFK is a Declarative WORM property
        /// </summary> 
        #if REPEAT // built in NfcCard.Mapped.cs
        [ForeignKey("CustomerFK")]
        [InverseProperty("NfcCardCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get { return (this.CustomerFK < 1 ? null : _customer ?? (_customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE entryID = " + this.CustomerFK.ToString()).FirstOrDefault())); }
        }
        #endif

        /// <summary>
        /// CurrencyCurrencyFK is a Declarative WORM property
        /// </summary> 
        #if REPEAT // built in NfcCard.Mapped.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("NfcCardCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return (this.CurrencyFK < 1 ? null : _currency ?? (_currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE entryID = " + this.CurrencyFK.ToString()).FirstOrDefault())); }
        }
        #endif

        /// <summary>
        /// UserDeviceUserDeviceFK is a Declarative WORM property
        /// </summary> 
        #if REPEAT // built in NfcCard.Mapped.cs
        [ForeignKey("UserDeviceFK")]
        [InverseProperty("NfcCardUserDeviceFKs")]
        public virtual UserDevice UserDeviceUserDeviceFK
        {
            get { return (this.UserDeviceFK is null ? null : _userDevice ?? (_userDevice = DTO.UserDevice_X("SELECT * FROM tbUserDevice WHERE entryID = " + this.UserDeviceFK.ToString()).FirstOrDefault())); }
        }
        #endif

        /// <summary>
        /// CustomerPhoneCustomerPhoneFK is a Declarative WORM property
        /// </summary> 
        #if REPEAT // built in NfcCard.Mapped.cs
        [ForeignKey("CustomerPhoneFK")]
        [InverseProperty("NfcCardCustomerPhoneFKs")]
        public virtual CustomerPhone CustomerPhoneCustomerPhoneFK
        {
            get { return (this.CustomerPhoneFK is null ? null : _customerPhone ?? (_customerPhone = DTO.CustomerPhone_X("SELECT * FROM tbCustomerPhone WHERE entryID = " + this.CustomerPhoneFK.ToString()).FirstOrDefault())); }
        }
        #endif

        // ------------------------------------------------------------------------
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                   + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                   + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0")
                   + "', " + Utils.valNull(search) + ""
                   + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                   + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                   + "";
        }
        #if REPEAT // built in NfcCard.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                   + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                   + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0")
                   + "', " + Utils.valNull(search) + ""
                   + ", @lastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                   + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                   + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0")
                   + "', " + Utils.valNull(search) + ""
                   + ", @lastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                   + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                   + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0")
                   + "', " + Utils.valNull(search) + ""
                   + ", @lastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                   + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                   + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0")
                   + "', " + Utils.valNull(search) + ""
                   + ", @lastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
