using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Класс ReturnsType_Search
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ReturnsType_Search
    {
        /// <summary>
        /// Имя SP по умолчанию для ApiServices
        /// </summary>
        private string _SysDataSP = "fn_sys_data_select_json";

        /// <summary>
        /// Per-instance data function name, read only by Search, so each search object can target a
        /// different function.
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

        /// <summary> ///'@' + значение (ReturnsTypeName nvarchar(50))
        /// ///</summary>
        [TranslateField("ReturnsTypeName"), System.ComponentModel.DataAnnotations.Display(Name = "ReturnsTypeName")]
        public string ReturnsTypeName_1 { get; set; }

        /// <summary> ///второе значение (ReturnsTypeName nvarchar(50))
        /// ///</summary>
        public string ReturnsTypeName_2 { get; set; }

        #endregion Поля с диапазонами вида от - до. Каждое с постфиксом "_1" и "_2"

        /// <summary>
        /// SELECT для поиска с выбранными критериями фильтра для данной таблицы БД
        /// </summary>
        /// <returns>Готовую строку на вставку в параметр "SQLFilter" в SP "fn_sys_data_select_json" для данной таблицы </returns>
        public string Search() => $@"{{ ""model"":""{SysDataSP}"", ""param"": {{{ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},{MyCode.Utils.GetSessionValue(Sessions.SessionID)}{(!EntryID_1.HasValue ? "" : @",""EntryID_1"":""" + MyCode.Utils.valNull(EntryID_1.ToString(), true))}{(!EntryID_2.HasValue ? "" : @",""EntryID_2"":""" + MyCode.Utils.valNull(EntryID_2.ToString(), true))}{(ReturnsTypeName_1 == null ? "" : @",""ReturnsTypeName_1"":""" + MyCode.Utils.valNull(ReturnsTypeName_1, false))}" + "}}";
    }
}
