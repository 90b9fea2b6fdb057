/*
 * Holds one row of tbCourierChargesPremium: a premium charge tied to a from-town, a to-town and a
 * premium feature, with an optional currency. Parent rows are loaded on first access through DTO
 * queries and cached in private fields. Every text form comes from ToStringUrlParameters, which
 * the other string methods strip of separators. The static methods and the search class only build
 * "Exec" SQL text for the table-data stored procedure, prefixed with the session user and session
 * ID; they do not run it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
#pragma warning disable CS1591 // XML Documentation not reqd

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// FromFK, ToFK and PremiumFeatureFK treat values below 1 as "no parent", while CurrencyFK uses
    /// null for that; the lazy parent properties and ToStringUrlParameters both follow this rule.
    /// </summary>
    [Table("tbCourierChargesPremium", Schema = "dbo")]
    public class CourierChargesPremium
    {
        /// <summary>
        /// Values below 1 count as unset and are left out of ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public int FromFK { get; set; }
        public int ToFK { get; set; }
        public int PremiumFeatureFK { get; set; }
        /// <summary>
        /// A charge of exactly zero is left out of the parameter string, so a real zero charge
        /// cannot be told apart from an unset one there.
        /// </summary>
        public decimal PremiumCharge { get; set; }
        public DateTime? DateStopped { get; set; }
        public int? CurrencyFK { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// IsDeleted and SysRowVersion are written on every call to ToStringUrlParameters, even at
        /// their default values.
        /// </summary>
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Each cache is filled on the first read of its parent property and kept afterwards, even
        /// if the matching key changes later, so set the key before that first read.
        /// </summary>
        private AddressTown _addressTownFromFK;
        private AddressTown _addressTownToFK;
        private PremiumFeature _premiumFeaturePremiumFeatureFK;
        private Currency _currencyCurrencyFK;

        /// <summary>
        /// Stored procedure name used by ALL and the Row methods; being static and private, it
        /// cannot be changed per call.
        /// </summary>
        private static string SysDataSP = "Sys_Get_TableDataJson";
        public string _ModelName => "CourierChargesPremium"; //< Model name
        public string _TableName => "tbCourierChargesPremium"; //< From attribute Table schema
        public const string TABLE = "tbCourierChargesPremium"; // the table, for CRUD.CourierChargesPremium.cs
        public string _SelectSQL => "Select * from tbCourierChargesPremium"; //< Generic sql
        /// <summary>
        /// Uses the default withParents of false and removes "&amp;", "?" and "=", so EntryID 5
        /// with FromFK 3 gives "EntryID5FromFK3IsDeletedFalseSysRowVersion0".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("=", ""); }
        /// <summary>
        /// Defaults to withParents true, so each set key is followed by the parent's own parameter
        /// string and ", ". The replacements turn "{," into "{", quoted "null" into bare null, and
        /// "\"}{" into "\"},{".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        { return ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("{,", "{").Replace("\"null\"","null").Replace("\"}{", "\"},{"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with "?", appends "&Name=value" only for set values, and closes with "?".
            // Dates and decimals go through string concatenation, so they use the current culture.
            // With withParents, each set key is replaced by the parent's string, which triggers
            // the lazy load. If that lookup finds no row, calling ToStringUrlParameters on the
            // null parent throws.
            return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "")
                + (FromFK < 1 ? "" : (!withParents ? "&FromFK=" + FromFK + "" : "&FromFK=" + AddressTownFromFK.ToStringUrlParameters(withParents) + ", "))
                + (ToFK < 1 ? "" : (!withParents ? "&ToFK=" + ToFK + "" : "&ToFK=" + AddressTownToFK.ToStringUrlParameters(withParents) + ", "))
                + (PremiumFeatureFK < 1 ? "" : (!withParents ? "&PremiumFeatureFK=" + PremiumFeatureFK + "" : "&PremiumFeatureFK=" + PremiumFeaturePremiumFeatureFK.ToStringUrlParameters(withParents) + ", "))
                + (PremiumCharge == 0 ? "" : "&PremiumCharge=" + PremiumCharge + "")
                + (DateStopped == null ? "" : "&DateStopped=" + DateStopped + "")
                + (CurrencyFK == null ? "" : (!withParents ? "&CurrencyFK=" + CurrencyFK + "" : "&CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ", "))
                + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion + ""
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                + "?";
        }

        /// <summary>
        /// Same as ToString but keeps "=", for example
        /// "EntryID=5FromFK=3IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        { //Limited, for Action urls
            return ToStringUrlParameters(false).Replace("&", "").Replace("?", "");
        }

        /// <summary>
        /// Parent: AddressTown (FromFK-tbAddressTown)
        /// </summary>
        [ForeignKey("FromFK")]
        [InverseProperty("CourierChargesPremiumFromFKs")]
        public virtual AddressTown AddressTownFromFK => FromFK < 1 ? null : _addressTownFromFK ?? (_addressTownFromFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE [EntryID]=" + FromFK).FirstOrDefault()); // Get parent from DTO.cs

        /// <summary>
        /// Parent: AddressTown (ToFK-tbAddressTown)
        /// </summary>
        [InverseProperty("CourierChargesPremiumToFKs")]
        [ForeignKey("ToFK")]
        public virtual AddressTown AddressTownToFK => ToFK < 1 ? null : _addressTownToFK ?? (_addressTownToFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE [EntryID]=" + ToFK).FirstOrDefault()); // Get parent from DTO.cs

        /// <summary>
        /// Parent: PremiumFeature (PremiumFeatureFK-tbPremiumFeature)
        /// </summary>
        [ForeignKey("PremiumFeatureFK")]
        [InverseProperty("CourierChargesPremiumPremiumFeatureFKs")]
        public virtual PremiumFeature PremiumFeaturePremiumFeatureFK => PremiumFeatureFK < 1 ? null : _premiumFeaturePremiumFeatureFK ?? (_premiumFeaturePremiumFeatureFK = DTO.PremiumFeature_X("SELECT * FROM tbPremiumFeature WHERE [EntryID]=" + PremiumFeatureFK).FirstOrDefault()); // Get parent from DTO.cs

        /// <summary>
        /// Parent: Currency (CurrencyFK-tbCurrency)
        /// </summary>
        [InverseProperty("CourierChargesPremiumCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE [EntryID]=" + CurrencyFK).FirstOrDefault()); // Get parent from DTO.cs
        /// <summary>
        /// Builds "Exec Sys_Get_TableDataJson
        /// 0,user,'session','CourierChargesPremium',search,page,size". "1" is passed as the default
        /// for both session lookups. Page numbers use the invariant culture, so pageNo 2 and
        /// pageSize 25 end the text with ",2,25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'CourierChargesPremium'," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row methods share the ALL prefix, then send 0 and a code before the id. The
        /// code is -1 here, 1 in RowLast, 0 in RowPrevious and 2 in RowNext.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'CourierChargesPremium'," + Utils.valNull(search) + ",0,-1," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Code 1 after the 0 page argument.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'CourierChargesPremium'," + Utils.valNull(search) + ",0,1," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Code 0 after the 0 page argument.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'CourierChargesPremium'," + Utils.valNull(search) + ",0,0," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Code 2 after the 0 page argument.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'CourierChargesPremium'," + Utils.valNull(search) + ",0,2," + id.ToString(CultureInfo.InvariantCulture);
        }
    }
    /// <summary>
    /// Bind excludes SysDataSP, so MVC model binding will not set the procedure name from request
    /// values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CourierChargesPremium_Search
    {
        /// <summary>
        /// Each field has a _1 and a _2 value, and Search sends them as adjacent arguments in that
        /// order.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? FromFK_1 { get; set; }
        public int? ToFK_1 { get; set; }
        public int? PremiumFeatureFK_1 { get; set; }
        public decimal? PremiumCharge_1 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? FromFK_2 { get; set; }
        public int? ToFK_2 { get; set; }
        public int? PremiumFeatureFK_2 { get; set; }
        public decimal? PremiumCharge_2 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public string Notes_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads this; callers can replace the procedure name
        /// but not read it back.
        /// </summary>
        private string _sysDataSP = "Sys_Get_TableDataJson";
        public CourierChargesPremium_Search() { }
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        /// <summary>
        /// The argument order is fixed: 0, user, session, then for each field its _1 and _2 values,
        /// ending with Notes_1. Null numbers become null through ?.ToString before valNull with its
        /// true flag. Decimals use the invariant culture, so 12.5 is sent as "12.5" in any locale.
        /// Dates go through Utils.ToDateString.
        /// </summary>
        public string Search()
        {
            return "Exec " + SysDataSP + " 0,"
            + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ""
            + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            + "," + Utils.valNull(EntryID_1?.ToString(), true) + ""
            + "," + Utils.valNull(EntryID_2?.ToString(), true) + ""
            + "," + Utils.valNull(FromFK_1?.ToString(), true) + ""
            + "," + Utils.valNull(FromFK_2?.ToString(), true) + ""
            + "," + Utils.valNull(ToFK_1?.ToString(), true) + ""
            + "," + Utils.valNull(ToFK_2?.ToString(), true) + ""
            + "," + Utils.valNull(PremiumFeatureFK_1?.ToString(), true) + ""
            + "," + Utils.valNull(PremiumFeatureFK_2?.ToString(), true) + ""
            + "," + Utils.valNull(PremiumCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ""
            + "," + Utils.valNull(PremiumCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ""
            + "," + Utils.valNull(Utils.ToDateString(DateStopped_1)) + ""
            + "," + Utils.valNull(Utils.ToDateString(DateStopped_2)) + ""
            + "," + Utils.valNull(CurrencyFK_1?.ToString(), true) + ""
            + "," + Utils.valNull(CurrencyFK_2?.ToString(), true) + ""
            + "," + Utils.valNull(Notes_1) + ""
            ;
        }
    }
}
