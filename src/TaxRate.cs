using System.Linq;
using System;
using System.Globalization;
using static ErpWeb.Services.Models.DTO;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxRate.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbTaxRate", Schema = "dbo")]
    #endif
    public partial class TaxRate
    {
        #if REPEAT // built in TaxRate.Mapped.cs
        private TaxType _TaxTypeTaxTypeFK;
        #endif

        #if REPEAT // built in TaxRate.Mapped.cs
        private TaxAuthority _TaxAuthorityTaxAuthorityFK;
        #endif

        #region TaxRate

        #if REPEAT // built in TaxRate.Mapped.cs
        public string _ModelName { get { return "TaxRate"; } }
        #endif

        #if REPEAT // built in TaxRate.Mapped.cs
        public string _TableName { get { return "tbTaxRate"; } }
        #endif

        #if REPEAT // built in TaxRate.Mapped.cs
        public string _SelectSQL { get { return "Exec sp.TaxRate"; } }
        #endif


        /// <summary>
        /// Takes the plain parameter string without parents and strips the leading "&amp;" before
        /// "TaxRate". The "&amp;&amp;" join left between fields is dropped. For example, EntryID 5
        /// yields text that starts "TaxRate_EntryID=5".
        /// </summary>
        #if REPEAT // built in TaxRate.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters (false).Replace("&TaxRate", "TaxRate").Replace("TaxRate?", "TaxRate&").Replace("&&", "");
        }
        #endif

        /// <summary>
        /// By default this expands each parent into its own parameter string, which triggers the
        /// lazy parent lookups. SysRef and retValue are then joined with commas instead of "&amp;".
        /// </summary>
        #if REPEAT // built in TaxRate.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters (withParents).Replace("&TaxRate", "TaxRate").Replace("TaxRate?", "TaxRate&").Replace("&SysRef", ",SysRef").Replace("&retValue", ",retValue").Replace("&&", "");
        }
        #endif

        /// <summary>
        /// Fields below 1 or null are left out entirely. IsDeleted and SysRowVersion are always
        /// written. Each field ends with "&amp;" and the next one starts with "&amp;", which is why
        /// callers remove "&amp;&amp;". The string is framed by "TaxRate" at both ends.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents true, the parent's whole parameter string is nested under
            // _TaxTypeFK or _TaxAuthorityFK. This needs a fetch for each parent.
            return "TaxRate" +
                (EntryID < 1 ? "" : "&_EntryID=" + EntryID.ToString() + "&") +
                (TaxTypeFK < 1 ? "" : (withParents ? "&_TaxTypeFK=" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "&" : "&_TaxTypeFK=" + TaxTypeFK.ToString() + "&")) +
                (TaxAuthorityFK == null ? "" : (withParents ? "&_TaxAuthorityFK=" + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + "&" : "&_TaxAuthorityFK=" + TaxAuthorityFK.ToString() + "&")) +
                (AppliedRate == 0M ? "" : "&_AppliedRate=" + AppliedRate.ToString() + "&") +
                (StartYear < 1 ? "" : "&_StartYear=" + StartYear.ToString() + "&") +
                (StartMonth == null ? "" : "&_StartMonth=" + StartMonth.ToString() + "&") +
                (CreatedBy == null ? "" : "&_CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "" : "&_CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "" : "&_UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "" : "&_UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "&_IsDeleted=" +
                IsDeleted.ToString() +
                "&_SysRowVersion=" +
                SysRowVersion.ToString() +
                "&" +
                (string.IsNullOrEmpty(SysRef) ? "&retValue=0" : "&retValue=" + SysRef + "&") +
                "&TaxRate";
        }

        /// <summary>
        /// Removes every "TaxRate" marker and every "&amp;", so field names and values run together
        /// without separators.
        /// </summary>
        public string ToStringUrl()
        {
            return
                ToStringUrlParameters (false).Replace("TaxRate", "").Replace("&TaxRate", "").Replace("&", "");
        }

    private static string _IGNORE_ = "";
    #endregion

    /// <summary>
    /// This is parent to table TaxRate
    /// with 1-to-1 multiplicity
    /// </summary>
    #if REPEAT // built in TaxRate.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxRateTaxTypeFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TaxTypeFK")]
        public virtual TaxType TaxTypeTaxTypeFK
        {
            get
            {
                    // Returns null without a back-end call when TaxTypeFK is below 1. Otherwise
                    // the first fetched row is cached in the backing field.
                    return TaxTypeFK < 1 ? null : _TaxTypeTaxTypeFK ??
                       (_TaxTypeTaxTypeFK = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID = " + TaxTypeFK.ToString()).FirstOrDefault());
            }
        }
    #endif

        /// <summary>
        /// This is parent to table TaxRate
        /// with 1-to-1 multiplicity
        /// </summary>
        #if REPEAT // built in TaxRate.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TaxAuthorityFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxRateTaxAuthorityFKs")]
        public virtual TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            get
            {
                    // Returns null when TaxAuthorityFK has no value. Otherwise the first row is
                    // fetched once and cached.
                    return TaxAuthorityFK == null ? null : _TaxAuthorityTaxAuthorityFK ??
                       (_TaxAuthorityTaxAuthorityFK = DTO.TaxAuthority_X("SELECT * FROM tbTaxAuthority WHERE EntryID = " + TaxAuthorityFK.ToString()).FirstOrDefault());
            }
        }
        #endif
        #region Generics

        /// <summary>
        /// This uses the same request layout as the other models. Only the stored procedure and the
        /// session values decide which table is read.
        /// </summary>
#if REPEAT // built in TaxRate.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "--" + DTO.SysDataSP + "\r\n" +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                   "&_Search=" + Utils.valNull(search) + "&_PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
#endif

#if REPEAT // built in TaxRate.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "--" + DTO.SysDataSP + "\r\n" +
              Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
              "&_Search=" + Utils.valNull(search) + "&_RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
#endif

#if REPEAT // built in TaxRate.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "--" + DTO.SysDataSP + "\r\n" +
              Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
              "&_Search=" + Utils.valNull(search) + "&_RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
#endif

#if REPEAT // built in TaxRate.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "--" + DTO.SysDataSP + "\r\n" +
              Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
              "&_Search=" + Utils.valNull(search) + "&_RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
#endif

#if REPEAT // built in TaxRate.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "--" + DTO.SysDataSP + "\r\n" +
              Utils.GetSessionValue(Sessions.UserEntryID) + "&_SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
              "&_Search=" + Utils.valNull(search) + "&_RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
#endif

        #endregion
    }
}
