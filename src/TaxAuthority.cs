namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    #if REPEAT // built in TaxAuthority.Mapped.cs
    [Table("tbTaxAuthority", Schema = "dbo")]
    #endif
    public partial class TaxAuthority
    {
        /// <summary>
        /// EntryID: Primary Key
        /// </summary>
        #if REPEAT // built in TaxAuthority.Mapped.cs
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public string TaxAuthorityName { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public int AddressCountryFK { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public int? AddressStateFK { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public int? AddressTownFK { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public int? CreatedBy { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public DateTime? CreatedOn { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public int? UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public DateTime? UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public int? CorporateFK { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        private AddressCountry _AddressCountryAddressCountryFK;
        private AddressState _AddressStateAddressStateFK;
        private AddressTown _AddressTownAddressTownFK;
        private Corporate _CorporateCorporateFK;
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public string _ModelName => "TaxAuthority";
        public string _TableName => "tbTaxAuthority";
        public string _SelectSQL => "SELECT * FROM vTaxAuthority";
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "&").Replace("/TaxAuthorityController/", "");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "")
                .Replace("&amp;", "&")
                .Replace("{", "{{")
                .Replace("}", "}}")
                .Replace("^", "}");
        }

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"?{(EntryID >= 1 ? "EntryID=" + EntryID + "&amp;" : "EntryID=-1&amp;")}{(string.IsNullOrEmpty(TaxAuthorityName) ? "TaxAuthorityName=&amp;" : "TaxAuthorityName=" + TaxAuthorityName + "&amp;")}{(AddressCountryFK < 1 ? "" : (withParents ? "AddressCountryAddressCountryFK=" + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + "&amp;" : "AddressCountryFK=" + AddressCountryFK + "&amp;"))}{(AddressStateFK == null ? "" : (withParents ? "AddressStateAddressStateFK=" + AddressStateAddressStateFK.ToStringUrlParameters(withParents) + "&amp;" : "AddressStateFK=" + AddressStateFK + "&amp;"))}{(AddressTownFK == null ? "" : (withParents ? "AddressTownAddressTownFK=" + AddressTownAddressTownFK.ToStringUrlParameters(withParents) + "&amp;" : "AddressTownFK=" + AddressTownFK + "&amp;"))}{(CreatedBy == null ? "CreatedBy=&amp;" : "CreatedBy=" + CreatedBy + "&amp;")}{(CreatedOn == null ? "CreatedOn=&amp;" : "CreatedOn=" + CreatedOn + "&amp;")}{(UpdatedBy == null ? "UpdatedBy=&amp;" : "UpdatedBy=" + UpdatedBy + "&amp;")}{(UpdatedOn == null ? "UpdatedOn=&amp;" : "UpdatedOn=" + UpdatedOn + "&amp;")}IsDeleted=&amp;IsDeleted={IsDeleted}&amp;SysRowVersion=&amp;SysRowVersion={SysRowVersion}&amp;{(string.IsNullOrEmpty(SysRef) ? "SysRef=&amp;" : "SysRef=" + SysRef + "&amp;")}{(CorporateFK == null ? "" : (withParents ? "CorporateCorporateFK=" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "&amp;" : "CorporateFK=" + CorporateFK + "&amp;"))}";
        }
        #endif

        #if REPEAT // built in TaxAuthority.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "");
        }
        #endif

        #region Generated Relationships

        [ForeignKey("AddressCountryFK")]
        [InverseProperty("TaxAuthorityAddressCountryFKs")]
        public virtual AddressCountry AddressCountryAddressCountryFK
        {
            get
            {
                var tmp = AddressCountryFK < 1 ? null : _AddressCountryAddressCountryFK ??= DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID=" + AddressCountryFK).FirstOrDefault();
                return tmp;
            }
        }

        [ForeignKey("AddressStateFK")]
        [InverseProperty("TaxAuthorityAddressStateFKs")]
        public virtual AddressState AddressStateAddressStateFK
        {
            get
            {
                var tmp = AddressStateFK == null ? null : _AddressStateAddressStateFK ??= DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID=" + AddressStateFK).FirstOrDefault();
                return tmp;
            }
        }

        [ForeignKey("AddressTownFK")]
        [InverseProperty("TaxAuthorityAddressTownFKs")]
        public virtual AddressTown AddressTownAddressTownFK
        {
            get
            {
                var tmp = AddressTownFK == null ? null : _AddressTownAddressTownFK ??= DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID=" + AddressTownFK).FirstOrDefault();
                return tmp;
            }
        }

        [ForeignKey("CorporateFK")]
        [InverseProperty("TaxAuthorityCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                var tmp = CorporateFK == null ? null : _CorporateCorporateFK ??= DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + CorporateFK).FirstOrDefault();
                return tmp;
            }
        }

        #endregion Generated Relationships

        #region Generated SQL Block

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return $"{"/*<2>*/EXEC "}{SysDataSP}{"TaxAuthority_X @UserEntryID="}{Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@UserUserID="}{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@Search="}{Utils.valNull(search)}{",@pageNo="}{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}{",@pageSize="}{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }

        public static string RowFirst(int id, string search = "")
        { return $"{"/*<2>*/EXEC "}{SysDataSP}{"TaxAuthority_X @UserEntryID="}{Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@UserUserID="}{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@Search="}{Utils.valNull(search)}{",@RowFirst=1,@ID="}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }

        public static string RowLast(int id, string search = "")
        { return $"{"/*<2>*/EXEC "}{SysDataSP}{"TaxAuthority_X @UserEntryID="}{Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@UserUserID="}{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@Search="}{Utils.valNull(search)}{",@RowLast=1,@ID="}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }

        public static string RowPrevious(int id, string search = "")
        { return $"{"/*<2>*/EXEC "}{SysDataSP}{"TaxAuthority_X @UserEntryID="}{Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@UserUserID="}{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@Search="}{Utils.valNull(search)}{",@RowPrevious=1,@ID="}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }

        public static string RowNext(int id, string search = "")
        { return $"{"/*<2>*/EXEC "}{SysDataSP}{"TaxAuthority_X @UserEntryID="}{Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@UserUserID="}{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@Search="}{Utils.valNull(search)}{",@RowNext=1,@ID="}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }

        #endregion Generated SQL Block
    }

    public partial class TaxAuthority_Search
    {
        #if REPEAT // built in TaxAuthority_Search.cs
        public string Search()
        {
            return $"{"/*<2>*/EXEC "}{SysDataSP}{"TaxAuthority_X @UserEntryID="}{Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@UserUserID="}{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}{(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))}{(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))}{(TaxAuthorityName_1 == null ? "" : ",@TaxAuthorityName_1=" + Utils.valNull(TaxAuthorityName_1, false))}{(AddressCountryFK_1 == null ? "" : ",@AddressCountryFK_1=" + Utils.valNull(AddressCountryFK_1.ToString(), true))}{(AddressCountryFK_2 == null ? "" : ",@AddressCountryFK_2=" + Utils.valNull(AddressCountryFK_2.ToString(), true))}{(AddressStateFK_1 == null ? "" : ",@AddressStateFK_1=" + Utils.valNull(AddressStateFK_1.ToString(), true))}{(AddressStateFK_2 == null ? "" : ",@AddressStateFK_2=" + Utils.valNull(AddressStateFK_2.ToString(), true))}{(AddressTownFK_1 == null ? "" : ",@AddressTownFK_1=" + Utils.valNull(AddressTownFK_1.ToString(), true))}{(AddressTownFK_2 == null ? "" : ",@AddressTownFK_2=" + Utils.valNull(AddressTownFK_2.ToString(), true))}{(CorporateFK_1 == null ? "" : ",@CorporateFK_1=" + Utils.valNull(CorporateFK_1.ToString(), true))}{(CorporateFK_2 == null ? "" : ",@CorporateFK_2=" + Utils.valNull(CorporateFK_2.ToString(), true))}";
        }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            AddressCountryFK_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            AddressCountryFK_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            AddressStateFK_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            AddressStateFK_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            AddressTownFK_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            AddressTownFK_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            CorporateFK_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            CorporateFK_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public int?
            EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public string
            TaxAuthorityName_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuthority_Search.cs
        public string
            TaxAuthorityName_2 { get; set; }
        #endif
    }
}
