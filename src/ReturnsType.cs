using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model для таблицы "tbReturnsType"
    /// </summary>
    [Table("tbReturnsType", Schema = "dbo")]
    public class ReturnsType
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
        /// Имя SP по умолчанию для ApiServices
        /// </summary>
        private static string _SysDataSP = "fn_sys_data_select_json";

        /// <summary>
        /// Имя SP для ApiServices
        /// </summary>
        public string _ModelName { get { return "ReturnsType"; } }

        /// <summary>
        /// Имя таблицы БД
        /// </summary>
        public string _TableName { get { return "tbReturnsType"; } }

        /// <summary>
        /// SELECT всех нужных пользователю записей и их полей для данной таблицы БД
        /// </summary>
        public string _SelectSQL { get { return "select * From dbo.fnReturnsType() where 1=1 "; } }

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
            // ReturnsType has no FK parents, so withParents changes nothing here. Every comma is
            // replaced with a quote-colon-quote sequence, including commas inside ReturnsTypeName.
            return ToStringUrlParameters(withParents).Replace("'", @"\u0027").Replace("SEP1", "{").Replace("SEP2", "}").Replace(",internal:true", "").Replace(",", @""":""");
        }

        /// <summary>
        /// Builds the single-quoted key/value text shared by the other formatters. It always ends
        /// with "'}SEP2". ReturnsTypeName is inserted verbatim when it is not null or empty.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID of 0 or less gives 'EntryID':'0'. A null or empty
            // ReturnsTypeName is written as a bare null.
            return "{"
                + (EntryID >= 1 ? "'EntryID':'" + EntryID.ToString() + "'," : "'EntryID':'0',")
                + (string.IsNullOrEmpty(ReturnsTypeName) ? "'ReturnsTypeName':null," : "'ReturnsTypeName':'" + ReturnsTypeName + "',")
                + (!CreatedBy.HasValue ? "'CreatedBy':null," : "'CreatedBy':'" + CreatedBy.ToString() + "',")
                + (!CreatedOn.HasValue ? "'CreatedOn':null," : "'CreatedOn':'" + CreatedOn.ToString() + "',")
                + (!UpdatedBy.HasValue ? "'UpdatedBy':null," : "'UpdatedBy':'" + UpdatedBy.ToString() + "',")
                + (!UpdatedOn.HasValue ? "'UpdatedOn':null," : "'UpdatedOn':'" + UpdatedOn.ToString() + "',")
                + "'IsDeleted':'" + IsDeleted.ToString()
                + "','SysRowVersion':'" + SysRowVersion.ToString()
                + "'}SEP2";
        }

        /// <summary>
        ///отображение Url для WEB интерфейсов (для разработчиков интерфейсов для web и мобильных приложений)
        /// </summary>
        public string ToStringUrl()
        {
            // Removes "{", "SEP2" and "&", so the record can be appended to a URL without adding
            // query parameters.
            return ToStringUrlParameters().Replace(@"{", @"").Replace("SEP2", "").Replace("&", "");
        }

        #endregion Служебные методы

        /// <summary> /// (традиционный static список всех записей таблицы ReturnsType без вложенных записей по PK,FK) ///
        /// </summary>
        /// <returns> Список записей ReturnsType</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'pageNo' :" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'pageSize' :" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary> /// (traditional static list of records only FIRST page ReturnsType without records of parents by PK,FK) ///
        /// </summary>
        /// <returns>ReturnsType list.</returns>
        public static string RowFirst(int id, string search = "") => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'firstRow' :" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary> /// (традиционный static список только одной LAST записи таблицы ReturnsType без вложенных записей по PK,FK) ///
        /// </summary>
        /// <returns> Список записей ReturnsType</returns>
        public static string RowLast(int id, string search = "") => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'lastRow' :" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary> /// traditional static list of records only PREVIOUS record from given in ReturnsType without records of parents by PK,FK) ///
        /// </summary>
        /// <returns>ReturnsType list.</returns>
        public static string RowPrevious(int id, string search = "") => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'previousFromRow' :" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary> /// (традиционный static список только одной NEXT записи таблицы ReturnsType без вложенных записей по PK,FK) ///
        /// </summary>
        /// <returns> Список записей ReturnsType</returns>
        public static string RowNext(int id, string search = "") => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)},{MyCode.Utils.valNull(search)}'nextFromRow' :" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        #region static методы и свойства для поиска и разработки новых методов

        /// <summary>
        /// Static: assigning it changes the data function used by every ReturnsType request builder
        /// in the process. It is readable only inside the class.
        /// </summary>
        public static string SysDataSP { private get { return ReturnsType._SysDataSP; } set { ReturnsType._SysDataSP = value; } }

        public int? CreatedBy { get; set; }

        public System.DateTime? CreatedOn { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// The only free-text field written into the exported text without escaping by
        /// ToStringUrlParameters itself.
        /// </summary>
        public string ReturnsTypeName { get; set; }

        public long SysRowVersion { get; set; }

        public int? UpdatedBy { get; set; }

        public System.DateTime? UpdatedOn { get; set; }

        #endregion static методы и свойства для поиска и разработки новых методов
    }
}
