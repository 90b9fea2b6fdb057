namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;


    #region Database
    #pragma warning disable 1591

    #if REPEAT // built in PgSource.Mapped.cs
    [Table("tbPgSource", Schema = "dbo")]
    #endif
    public partial class PgSource
    {
        #region Generated Constructors 

        public PgSource()
        {




        }


        #endregion

        #region Generated Properties 

        #if REPEAT // built in PgSource.Mapped.cs
        public int EntryID { get; set; }
        public string Id { get; set; }
        public string Type { get; set; }
        public string BillingAddress { get; set; }
        public string Phone { get; set; }
        public int? ExpiryMonth { get; set; }
        public int? ExpiryYear { get; set; }
        public string Name { get; set; }
        public string Scheme { get; set; }
        public int? Last4 { get; set; }
        public string Fingerprint { get; set; }
        public int? Bin { get; set; }
        public bool IsCardTypeDebit { get; set; }
        public string CardCategory { get; set; }
        public int? IssuerFK { get; set; }
        public int? IssuerCountryFK { get; set; }
        public string ProductID { get; set; }
        public string ProductType { get; set; }
        public string AvsCheck { get; set; }
        public string CvvCheck { get; set; }
        public bool IsPayouts { get; set; }
        public string FastFunds { get; set; }
        public string PaymentAccountReference { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        static string sys_data_sp = "PgSource";
        #if REPEAT // built in PgSource.Mapped.cs
        public static string SysDataSP { private get { return sys_data_sp; } set { sys_data_sp = value; } }
        #endif

        #if REPEAT // built in PgSource.Mapped.cs
        public string _ModelName { get { return "PgSource"; } }
        public string _TableName { get { return "tbPgSource"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbPgSource "; } }
        #endif



        #if REPEAT // built in PgSource.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "`").Replace(": null", ": \"\"").Replace("]", "");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "`").Replace(": null", ": \"\"")
                                                     .Replace("=", ": ").Replace("&", ", ")
                                                     .Replace("EntryID:", "Id:");
        }

        #if REPEAT // built in PgSource.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "["
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + ']')
                + (string.IsNullOrEmpty(Id) ? "" : "Id=" + Id + ']')
                + (string.IsNullOrEmpty(Type) ? "" : "Type=" + Type + ']')
                + (string.IsNullOrEmpty(BillingAddress) ? "" : "BillingAddress=" + BillingAddress + ']')
                + (string.IsNullOrEmpty(Phone) ? "" : "Phone=" + Phone + ']')
                + (!ExpiryMonth.HasValue ? "" : "ExpiryMonth=" + ExpiryMonth.ToString() + ']')
                + (!ExpiryYear.HasValue ? "" : "ExpiryYear=" + ExpiryYear.ToString() + ']')
                + (string.IsNullOrEmpty(Name) ? "" : "Name=" + Name + ']')
                + (string.IsNullOrEmpty(Scheme) ? "" : "Scheme=" + Scheme + ']')
                + (!Last4.HasValue ? "" : "Last4=" + Last4.ToString() + ']')
                + (string.IsNullOrEmpty(Fingerprint) ? "" : "Fingerprint=" + Fingerprint + ']')
                + (!Bin.HasValue ? "" : "Bin=" + Bin.ToString() + ']')
                + "IsCardTypeDebit=" + IsCardTypeDebit.ToString() + ']'
                + (string.IsNullOrEmpty(CardCategory) ? "" : "CardCategory=" + CardCategory + ']')
                + (!IssuerFK.HasValue ? "" : withParents ? "BankIssuerFK=" + BankIssuerFK.ToStringUrlParameters(withParents) + ']' : "IssuerFK=" + IssuerFK.ToString() + ']')
                + (!IssuerCountryFK.HasValue ? "" : withParents ? "AddressCountryIssuerCountryFK=" + AddressCountryIssuerCountryFK.ToStringUrlParameters(withParents) + ']' : "IssuerCountryFK=" + IssuerCountryFK.ToString() + ']')
                + (string.IsNullOrEmpty(ProductID) ? "" : "ProductID=" + ProductID + ']')
                + (string.IsNullOrEmpty(ProductType) ? "" : "ProductType=" + ProductType + ']')
                + (string.IsNullOrEmpty(AvsCheck) ? "" : "AvsCheck=" + AvsCheck + ']')
                + (string.IsNullOrEmpty(CvvCheck) ? "" : "CvvCheck=" + CvvCheck + ']')
                + "IsPayouts=" + IsPayouts.ToString() + ']'
                + (string.IsNullOrEmpty(FastFunds) ? "" : "FastFunds=" + FastFunds + ']')
                + (string.IsNullOrEmpty(PaymentAccountReference) ? "" : "PaymentAccountReference=" + PaymentAccountReference + ']')
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + ']')
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + ']')
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ']')
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ']')
                + "IsDeleted=" + IsDeleted.ToString() + ']'
                + "SysRowVersion=" + SysRowVersion.ToString() + ']'
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ']')
                + "]";
        }
        #endif


        /// <summary> Returns Only the Properties of the object
        /// </summary>
        #if REPEAT // built in PgSource.Mapped.cs
        public string ToStringUrl()
        { return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("\"", ""); }
        #endif




        #region Parents 
        [ForeignKey("IssuerFK")]
        [InverseProperty("PgSourceIssuerFKs")]
        public virtual Bank BankIssuerFK
        {
       get { return IssuerFK.HasValue ? _bankIssuerFK ?? (_bankIssuerFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID = " + IssuerFK.ToString()).FirstOrDefault()) : null; } 
        }
        [ForeignKey("IssuerCountryFK")]
        [InverseProperty("PgSourceIssuerCountryFKs")]
        public virtual AddressCountry AddressCountryIssuerCountryFK
        {
       get { return IssuerCountryFK.HasValue ? _addressCountryIssuerCountryFK ?? (_addressCountryIssuerCountryFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + IssuerCountryFK.ToString()).FirstOrDefault()) : null; } 
        }




        #endregion

        // child tables
        #region Generated Table Children 





        #if REPEAT // built in PgSource.Mapped.cs
        public virtual async Task<ICollection<PgPayment>> PgPaymentPgSourceFKs(string sqlFilter = "")
        { return await PgPayment.PgPaymentPgSourceFKs(this.EntryID, sqlFilter); }
        #endif





        private Bank _bankIssuerFK;
        private AddressCountry _addressCountryIssuerCountryFK;

        #endregion









        #endregion

        #region Generated SqlMethods 





        /// <summary>
        /// ALL [IdentityCRUD]
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @SkipRows=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @MaxRows=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ID   [IdentityCRUD]
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='_ID', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// LAST [IdentityCRUD]
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='LAST', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// PREVIOUS [IdentityCRUD]
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='PREVIOUS', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// NEXT [IdentityCRUD]
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='NEXT', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        #endregion

    }




    #pragma warning restore 1591
    #endregion


}
