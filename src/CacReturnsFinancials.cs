using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model для таблицы "tbCacReturnsFinancials"
    /// </summary>
    [Table("tbCacReturnsFinancials", Schema = "dbo")]
    public class CacReturnsFinancials
    {
        #region Поля составляющие первичный ключ(PK)

        /// <summary>
        ///  (PK int)
        /// </summary>
        [Display(AutoGenerateField = false), Editable(false), Column("EntryID"), Key, DefaultValue(0)]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public int EntryID { get; set; }

        #endregion Поля составляющие первичный ключ(PK)

        /// <summary>
        /// Cache for the lazily loaded CacReturns parent. It is filled on the first read of
        /// CacReturnsCacReturnsFK and kept for the life of this object.
        /// </summary>
        private CacReturns _CacReturnsCacReturnsFK;

        /// <summary>
        /// Cache for the lazily loaded FinancialItem parent. It is filled on the first read of
        /// FinancialItemFinancialItemFK and kept for the life of this object.
        /// </summary>
        private FinancialItem _FinancialItemFinancialItemFK;

        /// <summary>
        ///  (ссылка FK2 int)
        /// </summary>
        [ForeignKey("CacReturnsFK")]
        [InverseProperty("CacReturnsFinancialsCacReturnsFKs")]
        public virtual CacReturns CacReturnsCacReturnsFK { get { return CacReturnsFK >= 1 ? _CacReturnsCacReturnsFK ?? (_CacReturnsCacReturnsFK = DTO.CacReturns_X($"{nameof(CacReturns.EntryID)}:{CacReturnsFK}").FirstOrDefault()) : null; } }

        /// <summary>
        ///  (ссылка FK3 int)
        /// </summary>
        [ForeignKey("FinancialItemFK")]
        [InverseProperty("CacReturnsFinancialsFinancialItemFKs")]
        public virtual FinancialItem FinancialItemFinancialItemFK { get { return FinancialItemFK >= 1 ? _FinancialItemFinancialItemFK ?? (_FinancialItemFinancialItemFK = DTO.FinancialItem_X($"{nameof(FinancialItem.EntryID)}:{FinancialItemFK}").FirstOrDefault()) : null; } }

        /// <summary>
        /// Имя SP по умолчанию для ApiServices
        /// </summary>
        private static string _SysDataSP = "fn_sys_data_select_json";

        /// <summary>
        /// Имя SP для ApiServices
        /// </summary>
        public string _ModelName { get { return "CacReturnsFinancials"; } }

        /// <summary>
        /// Имя таблицы БД
        /// </summary>
        public string _TableName { get { return "tbCacReturnsFinancials"; } }

        /// <summary>
        /// SELECT всех нужных пользователю записей и их полей для данной таблицы БД
        /// </summary>
        public string _SelectSQL { get { return "select * From dbo.fnCacReturnsFinancials() where 1=1 "; } }

        #region Служебные методы

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("'", @"\u0027").Replace("SEP1", "{").Replace("&", "");
        }

        /// <summary>
        ///  Json со вложениями по FK и PK (для разработчиков мобильных приложений)
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // With withParents true, each parent's own text is nested inside this one, and its
            // "SEP2" marker is also turned into "}". Every comma is then replaced with a
            // quote-colon-quote sequence, so commas inside values such as SysRef are rewritten
            // too.
            return ToStringUrlParameters(withParents).Replace("'", @"\u0027").Replace("SEP1", "{").Replace("SEP2", "}").Replace(",internal:true", "").Replace(",", @""":""");
        }

        /// <summary>
        /// Builds the base single-quoted key/value text that ToString, ToStringJson and ToStringUrl
        /// post-process. The output always ends with "}SEP2". A FK below 1 omits its entry
        /// entirely. With withParents, the parent is loaded through its navigation property and its
        /// own text is nested in braces.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Amount below 1 is written as an empty string, so 0.5 and 0 both give 'Amount':''. An
            // EntryID of 0 or less gives 'EntryID':'0' with no trailing comma, while EntryID 7
            // gives 'EntryID':'7',. Nullable fields without a value are written as a bare null.
            return "{"
                + (EntryID >= 1 ? "'EntryID':'" + EntryID.ToString() + "'," : "'EntryID':'0'")
                + (CacReturnsFK < 1 ? "" : withParents ? "'CacReturnsCacReturnsFK': {" + CacReturnsCacReturnsFK.ToStringUrlParameters(withParents) + "} ," : "'CacReturnsCacReturnsFK':'" + CacReturnsFK.ToString() + "',")
                + (FinancialItemFK < 1 ? "" : withParents ? "'FinancialItemFinancialItemFK': {" + FinancialItemFinancialItemFK.ToStringUrlParameters(withParents) + "} ," : "'FinancialItemFinancialItemFK':'" + FinancialItemFK.ToString() + "',")
                + (Amount == 0 ? "'Amount':''," : "'Amount':'" + Amount.ToString() + "',")
                + (!CreatedBy.HasValue ? "'CreatedBy':null," : "'CreatedBy':'" + CreatedBy.ToString() + "',")
                + (!CreatedOn.HasValue ? "'CreatedOn':null," : "'CreatedOn':'" + CreatedOn.ToString() + "',")
                + (!UpdatedBy.HasValue ? "'UpdatedBy':null," : "'UpdatedBy':'" + UpdatedBy.ToString() + "',")
                + (!UpdatedOn.HasValue ? "'UpdatedOn':null," : "'UpdatedOn':'" + UpdatedOn.ToString() + "',")
                + "'IsDeleted':'" + IsDeleted.ToString()
                + "','SysRowVersion':'" + SysRowVersion.ToString()
                + "',"
                + (string.IsNullOrEmpty(SysRef) ? "'SysRef':null" : "'SysRef':'" + SysRef + "',")
                + "}SEP2";
        }

        /// <summary>
        ///отображение Url для WEB интерфейсов (для разработчиков интерфейсов для web и мобильных приложений)
        /// </summary>
        public string ToStringUrl()
        {
            // URL form: every "{" and the "SEP2" marker are stripped, and so is "&", so the text
            // cannot add extra query parameters. The values keep their single quotes.
            return ToStringUrlParameters().Replace(@"{", @"").Replace("SEP2", "").Replace("&", "");
        }

        #endregion Служебные методы

        /// <summary> /// (традиционный static список всех записей таблицы CacReturnsFinancials без вложенных записей по PK,FK) ///
        /// </summary>
        /// <returns> Список записей CacReturnsFinancials</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'pageNo' :" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'pageSize' :" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary> /// (traditional static list of records only FIRST page CacReturnsFinancials without records of parents by PK,FK) ///
        /// </summary>
        /// <returns>CacReturnsFinancials list.</returns>
        public static string RowFirst(int id, string search = "") => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'firstRow' :" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary> /// (традиционный static список только одной LAST записи таблицы CacReturnsFinancials без вложенных записей по PK,FK) ///
        /// </summary>
        /// <returns> Список записей CacReturnsFinancials</returns>
        public static string RowLast(int id, string search = "") => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'lastRow' :" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary> /// traditional static list of records only PREVIOUS record from given in CacReturnsFinancials without records of parents by PK,FK) ///
        /// </summary>
        /// <returns>CacReturnsFinancials list.</returns>
        public static string RowPrevious(int id, string search = "") => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'previousFromRow' :" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary> /// (традиционный static список только одной NEXT записи таблицы CacReturnsFinancials без вложенных записей по PK,FK) ///
        /// </summary>
        /// <returns> Список записей CacReturnsFinancials</returns>
        public static string RowNext(int id, string search = "") => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'nextFromRow' :" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        #region static методы и свойства для поиска и разработки новых методов

        /// <summary>
        /// Static, so setting it changes the data function name for ALL, RowFirst, RowLast,
        /// RowPrevious and RowNext of every CacReturnsFinancials caller. The getter is private, so
        /// it is only read inside this class.
        /// </summary>
        public static string SysDataSP { private get { return CacReturnsFinancials._SysDataSP; } set { CacReturnsFinancials._SysDataSP = value; } }

        /// <summary>
        /// Stored as decimal, but ToStringUrlParameters treats any value below 1 as empty.
        /// </summary>
        public decimal Amount { get; set; }

        public int? CreatedBy { get; set; }

        public System.DateTime? CreatedOn { get; set; }

        /// <summary>
        /// A value of 1 or more makes FinancialItemFinancialItemFK fetch the record with that
        /// EntryID. Below 1, the navigation property returns null.
        /// </summary>
        public int FinancialItemFK { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// A null or empty SysRef is written as null. Otherwise it is written verbatim, with no
        /// escaping, apart from what the caller's Replace chain does.
        /// </summary>
        public string SysRef { get; set; }

        /// <summary>
        /// Written out as text by ToStringUrlParameters with no null check, because long always has
        /// a value.
        /// </summary>
        public long SysRowVersion { get; set; }

        /// <summary>
        /// A value of 1 or more makes CacReturnsCacReturnsFK fetch the record with that EntryID.
        /// Below 1, the navigation property returns null.
        /// </summary>
        public int CacReturnsFK { get; set; }

        public int? UpdatedBy { get; set; }

        public System.DateTime? UpdatedOn { get; set; }

        #endregion static методы и свойства для поиска и разработки новых методов
    }
}
