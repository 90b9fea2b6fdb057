using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ExchangeRate.cs
    [Table("tbExchangeRate", Schema = "dbo")]
    #endif
    public partial class ExchangeRate
    {

        #region L_74_46845_EntryID
        /// <summary>
        /// Internal Storage Field. Is the EntryID
        /// </summary>
        int
            F_74_46845_EntryID;

    
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return this.F_74_46845_EntryID; }
            set { this.F_74_46845_EntryID = value; }
        }
        #endregion

        #region L_74_46845_CurrencyFK
        /// <summary>
        /// Internal Storage Field. Is the CurrencyFK
        /// </summary>
        int
            F_74_46845_CurrencyFK;
            
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Currency")]
        [ForeignKey("CurrencyCurrencyFK")]
        public int CurrencyFK
        {
            get { return this.F_74_46845_CurrencyFK; }
            set { this.F_74_46845_CurrencyFK = value; }
        }
        #endregion

        #region L_74_46845_EquivalentPerUSD
        /// <summary>
        /// Internal Storage Field. Is the EquivalentPerUSD
        /// </summary>
        decimal
            F_74_46845_EquivalentPerUSD;

    
        [DataType(DataType.Currency)]
        [Required]
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "Equivalent Per USD")]
        public decimal EquivalentPerUSD
        {
            get { return this.F_74_46845_EquivalentPerUSD; }
            set { this.F_74_46845_EquivalentPerUSD = value; }
        }
        #endregion

        #region L_74_46845_ExchangeDate
        /// <summary>
        /// Internal Storage Field. Is the ExchangeDate
        /// </summary>
        DateTime
            F_74_46845_ExchangeDate;

    
        [DataType(DataType.Date)]
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Exchange Date")]
        public DateTime ExchangeDate
        {
            get { return this.F_74_46845_ExchangeDate; }
            set { this.F_74_46845_ExchangeDate = value; }
        }
        #endregion

        #region L_74_46845_CreatedBy
        /// <summary>
        /// Internal Storage Field. Is the CreatedBy
        /// </summary>
        int?
            F_74_46845_CreatedBy;

    
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return this.F_74_46845_CreatedBy; }
            set { this.F_74_46845_CreatedBy = value; }
        }
        #endregion

        #region L_74_46845_CreatedOn
        /// <summary>
        /// Internal Storage Field. Is the CreatedOn
        /// </summary>
        DateTime?
            F_74_46845_CreatedOn;

    
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get { return this.F_74_46845_CreatedOn; }
            set { this.F_74_46845_CreatedOn = value; }
        }
        #endregion

        #region L_74_46845_UpdatedBy
        /// <summary>
        /// Internal Storage Field. Is the UpdatedBy
        /// </summary>
        int?
            F_74_46845_UpdatedBy;

    
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return this.F_74_46845_UpdatedBy; }
            set { this.F_74_46845_UpdatedBy = value; }
        }
        #endregion

        #region L_74_46845_UpdatedOn
        /// <summary>
        /// Internal Storage Field. Is the UpdatedOn
        /// </summary>
        DateTime?
            F_74_46845_UpdatedOn;

    
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get { return this.F_74_46845_UpdatedOn; }
            set { this.F_74_46845_UpdatedOn = value; }
        }
        #endregion

        #region L_74_46845_IsDeleted
        /// <summary>
        /// Internal Storage Field. Is the IsDeleted
        /// </summary>
        bool
            F_74_46845_IsDeleted;

    
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return this.F_74_46845_IsDeleted; }
            set { this.F_74_46845_IsDeleted = value; }
        }
        #endregion

        #region L_74_46845_SysRowVersion
        /// <summary>
        /// Internal Storage Field. Is the SysRowVersion
        /// </summary>
        long
            F_74_46845_SysRowVersion;

    
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get { return this.F_74_46845_SysRowVersion; }
            set { this.F_74_46845_SysRowVersion = value; }
        }
        #endregion

        #region L_74_46845_SysRef
        /// <summary>
        /// Internal Storage Field. Is the SysRef
        /// </summary>
        string
            F_74_46845_SysRef;

    
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return this.F_74_46845_SysRef; }
            set { this.F_74_46845_SysRef = value; }
        }
        #endregion

        #region L_74_46845_OpenMarketPerUSD
        /// <summary>
        /// Internal Storage Field. Is the OpenMarketPerUSD
        /// </summary>
        decimal?
            F_74_46845_OpenMarketPerUSD;

    
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "Open Market Per USD")]
        public decimal? OpenMarketPerUSD
        {
            get { return this.F_74_46845_OpenMarketPerUSD; }
            set { this.F_74_46845_OpenMarketPerUSD = value; }
        }
        #endregion

        #region _ModelName
        /// <summary>
        /// _ModelName 
        /// </summary>
        public string _ModelName
        {
            get { return "ExchangeRate"; }
        }
        #endregion

        #region _TableName
        /// <summary>
        /// _TableName 
        /// </summary>
        public string _TableName
        {
            get { return "dbo.tbExchangeRate"; }
        }
        #endregion

        #region _SelectSQL
        /// <summary>
        /// _SelectSQL 
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT TOP 1 EntryID,CurrencyFK,EquivalentPerUSD,ExchangeDate,OpenMarketPerUSD  FROM dbo.tbExchangeRate "; }
        }
        #endregion

        #region L_74_46845_ToString
        /// <summary>
        /// Returns Url Parameters
        /// </summary>
        #if REPEAT // built in ExchangeRate.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("|", "%7C").Replace("?", "%3F").Replace("&", "");
        }
        #endif
        #endregion

        #region L_74_46845_ToStringJson
        /// <summary>
        /// Returns Url Parameters Encoded in Json
        /// </summary>
        #if REPEAT // built in ExchangeRate.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("|", "%7C").Replace("?", "%3F").Replace("&", "%26").Replace(";", "%3B").Replace(",", ":");
        }
        #endif
        #endregion

        #region L_74_46845_ToStringUrlParameters
        /// <summary>
        /// Returns Url Parameters
        /// </summary>
        #if REPEAT // built in ExchangeRate.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + "&" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=" + "&") + (CurrencyFK < 1 ? "" : (withParents ? "CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")) + (EquivalentPerUSD == 0 ? "EquivalentPerUSD=" + "&" : "EquivalentPerUSD=" + EquivalentPerUSD.ToString() + "&") + "ExchangeDate=" + ExchangeDate.ToString() + "&" + (!CreatedBy.HasValue ? "CreatedBy=" + "&" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "CreatedOn=" + "&" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "UpdatedBy=" + "&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "UpdatedOn=" + "&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=" + "&" : "SysRef=" + SysRef + "&") + (!OpenMarketPerUSD.HasValue ? "OpenMarketPerUSD=" + "&" : "OpenMarketPerUSD=" + OpenMarketPerUSD.ToString() + "&") + "" + "&";
        }
        #endif
        #endregion

        #region L_74_46845_ToStringUrl
        /// <summary>
        /// Returns Url Parameters without separators
        /// </summary>
        #if REPEAT // built in ExchangeRate.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "");
        }
        #endif
        #endregion

        #region L_74_46845_CurrencyCurrencyFK
        /// <summary>
        /// Internal Storage Field. Loaded CurrencyCurrencyFK Entity
        /// </summary>
        Currency
            F_74_46845_CurrencyCurrencyFK;

        /// <summary>
        /// CurrencyCurrencyFK Entity
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("ExchangeRateCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { if (this.CurrencyFK >= 1) { if (this.F_74_46845_CurrencyCurrencyFK == null) { this.F_74_46845_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault(); } return this.F_74_46845_CurrencyCurrencyFK; } else { return null; } }
        }
        #endregion

        #region L_74_46845_SysDataSP

        /// <summary>
        /// Internal Storage Field. SP Name.
        /// </summary>
        static string
            F_74_46845_SysDataSP = "sp_SysData";
    

        public static string SysDataSP
        {
            private get { return F_74_46845_SysDataSP; }
            set { F_74_46845_SysDataSP = value; }
        }

        #endregion

        #region L_74_46845_All

        /// <summary>
        /// Gets records for static tables.
        /// </summary>
        #if REPEAT // built in ExchangeRate.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @L_A_03252A='ExchangeRate_ALL',@L_A_10262A='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@L_A_10262S='" + Utils.GetSessionValue(Sessions.SessionID) + "' , @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        /// <summary>
        /// Returns First
        /// </summary>
        #if REPEAT // built in ExchangeRate.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @L_A_03252A='ExchangeRate_First',@L_A_10262A='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@L_A_10262S='" + Utils.GetSessionValue(Sessions.SessionID) + "' , @search=" + Utils.valNull(search) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Returns last
        /// </summary>
        #if REPEAT // built in ExchangeRate.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @L_A_03252A='ExchangeRate_Last',@L_A_10262A='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@L_A_10262S='" + Utils.GetSessionValue(Sessions.SessionID) + "' , @search=" + Utils.valNull(search) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Returns Previous
        /// </summary>
        #if REPEAT // built in ExchangeRate.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @L_A_03252A='ExchangeRate_Previous',@L_A_10262A='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@L_A_10262S='" + Utils.GetSessionValue(Sessions.SessionID) + "' , @search=" + Utils.valNull(search) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Returns Next
        /// </summary>
        #if REPEAT // built in ExchangeRate.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @L_A_03252A='ExchangeRate_Next',@L_A_10262A='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@L_A_10262S='" + Utils.GetSessionValue(Sessions.SessionID) + "' , @search=" + Utils.valNull(search) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
}
