/*
 * Builds the text of a SQL EXEC statement from session values and optional search filters. The
 * statement calls the procedure named by SysDataSP. Each pair of nullable filter properties can
 * add two parameters: the _1 property adds an exact-match parameter and the _2 property adds a
 * BiggerThanOREqualTo parameter, each only when it has a value.
 */
using System.Globalization;
using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ShopPhone_Search {
        #region model methods
        #region SQL MakeSQL
        /// <summary>
        /// Default procedure name. The public setter can replace it, but the Bind attribute keeps
        /// model binding from setting it.
        /// </summary>
        private String sysDataSP = "SELECT_ShopPhone_SystemData";
        /// <summary>
        /// The getter is private, so Search is the only reader.
        /// </summary>
        public String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public String Search()
        {
            // The user and session parameters always come first. Each set filter is then appended
            // with a leading comma. For example, with only EntryID_1 = 5, the text ends in ",
            // @EntryID=" followed by valNull's result for "5".
            return "EXEC" + " " + SysDataSP + " "
               + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", "
               + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
               + (!EntryID_1.HasValue ? "" : ", @EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
               + (!EntryID_2.HasValue ? "" : ", @EntryID_BiggerThanOREqualTo=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
               + (!ShopLocationFK_1.HasValue ? "" : ", @ShopLocationFK=" + ErpWeb.Services.MyCode.Utils.valNull(ShopLocationFK_1.ToString(), true))
               + (!ShopLocationFK_2.HasValue ? "" : ", @ShopLocationFK_BiggerThanOREqualTo=" + ErpWeb.Services.MyCode.Utils.valNull(ShopLocationFK_2.ToString(), true))
               + (!Phone_1.HasValue ? "" : ", @Phone=" + ErpWeb.Services.MyCode.Utils.valNull(Phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
               + (!Phone_2.HasValue ? "" : ", @Phone_BiggerThanOREqualTo=" + ErpWeb.Services.MyCode.Utils.valNull(Phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endregion
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Phone filters are formatted with the invariant culture, so the decimal separator does
        /// not depend on the current thread's culture.
        /// </summary>
        public decimal? Phone_1 { get; set; }
        public decimal? Phone_2 { get; set; }
        public int? ShopLocationFK_1 { get; set; }
        public int? ShopLocationFK_2 { get; set; }
    }

}
