using System.Globalization;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Класс CacReturnsFinancials_Search
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CacReturnsFinancials_Search
    {
        /// <summary>
        /// Имя SP по умолчанию для ApiServices
        /// </summary>
        private string _SysDataSP = "fn_sys_data_select_json";

        /// <summary>
        /// Per instance, unlike the static SysDataSP on CacReturnsFinancials, so changing it
        /// affects only this search object. The getter is private and is only read by Search.
        /// </summary>
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }

        #region Поля с диапазонами вида от - до. Каждое с постфиксом "_1" и "_2"

        /// <summary> ///min значение (PK int)
        /// ///</summary>
        [TranslateField("От"), TranslateField("EntryID"), System.ComponentModel.DataAnnotations.Display(Name = "EntryID:1:От")]
        public int? EntryID_1 { get; set; }

        /// <summary> ///max значение (PK int)
        /// ///</summary>
        [TranslateField("До"), TranslateField("EntryID"), System.ComponentModel.DataAnnotations.Display(Name = "EntryID:2:До")]
        public int? EntryID_2 { get; set; }

        /// <summary> ///min значение (ссылка FK2 int)
        /// ///</summary>
        [TranslateField("От"), TranslateField("CacReturns"), System.ComponentModel.DataAnnotations.Display(Name = "CacReturnsFK:1:От")]
        public int? CacReturnsFK_1 { get; set; }

        /// <summary> ///max значение (ссылка FK2 int)
        /// ///</summary>
        [TranslateField("До"), TranslateField("CacReturns"), System.ComponentModel.DataAnnotations.Display(Name = "CacReturnsFK:2:До")]
        public int? CacReturnsFK_2 { get; set; }

        /// <summary> ///min значение (ссылка FK3 int)
        /// ///</summary>
        [TranslateField("От"), TranslateField("FinancialItem"), System.ComponentModel.DataAnnotations.Display(Name = "FinancialItemFK:1:От")]
        public int? FinancialItemFK_1 { get; set; }

        /// <summary> ///max значение (ссылка FK3 int)
        /// ///</summary>
        [TranslateField("До"), TranslateField("FinancialItem"), System.ComponentModel.DataAnnotations.Display(Name = "FinancialItemFK:2:До")]
        public int? FinancialItemFK_2 { get; set; }

        /// <summary> ///min значение (Amount decimal)
        /// ///</summary>
        [TranslateField("От"), TranslateField("Amount"), System.ComponentModel.DataAnnotations.Display(Name = "Amount:1:От")]
        public decimal? Amount_1 { get; set; }

        /// <summary> ///max значение (Amount decimal)
        /// ///</summary>
        [TranslateField("До"), TranslateField("Amount"), System.ComponentModel.DataAnnotations.Display(Name = "Amount:2:До")]
        public decimal? Amount_2 { get; set; }

        #endregion Поля с диапазонами вида от - до. Каждое с постфиксом "_1" и "_2"

        /// <summary>
        /// SELECT для поиска с выбранными критериями фильтра для данной таблицы БД
        /// </summary>
        /// <returns>Готовую строку на вставку в параметр "SQLFilter" в SP "fn_sys_data_select_json" для данной таблицы </returns>
        public string Search() => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)}{(!EntryID_1.HasValue ? "" : @",""EntryID_1"":""" + MyCode.Utils.valNull(EntryID_1.ToString(), true))}{(!EntryID_2.HasValue ? "" : @",""EntryID_2"":""" + MyCode.Utils.valNull(EntryID_2.ToString(), true))}{(!CacReturnsFK_1.HasValue ? "" : @",""CacReturnsFK_1"":""" + MyCode.Utils.valNull(CacReturnsFK_1.ToString(), true))}{(!CacReturnsFK_2.HasValue ? "" : @",""CacReturnsFK_2"":""" + MyCode.Utils.valNull(CacReturnsFK_2.ToString(), true))}{(!FinancialItemFK_1.HasValue ? "" : @",""FinancialItemFK_1"":""" + MyCode.Utils.valNull(FinancialItemFK_1.ToString(), true))}{(!FinancialItemFK_2.HasValue ? "" : @",""FinancialItemFK_2"":""" + MyCode.Utils.valNull(FinancialItemFK_2.ToString(), true))}{(!Amount_1.HasValue ? "" : @",""Amount_1"":""" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}{(!Amount_2.HasValue ? "" : @",""Amount_2"":""" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" + "}}";
    }
}
