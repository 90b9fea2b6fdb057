/*
 * Holds search criteria for pickup products and turns them into an EXEC of tbPickupProduct_Search
 * in the schema named by SysDataSP. The session user entry id and session id come first. Each
 * criterion that is null is left out, and only the set ones are appended as named parameters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP keeps MVC model binding from setting the schema from request values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PickupProduct_Search
    {
        private string _SysDataSP = "sp_Data";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #region Compact search

        public int? EntryID_1 { get; set; }
        public string ProductName_1 { get; set; }
        public string SKU_1 { get; set; }
        public string Description_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ProductName_2 { get; set; }
        public string SKU_2 { get; set; }
        public string Description_2 { get; set; }

        #endregion

        public string Search()
        {
            string sql =
                "EXEC [" + SysDataSP + "].[tbPickupProduct_Search]" +
                " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                (EntryID_1 == null ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (ProductName_1 == null ? "" : " ,@ProductName_1=" + Utils.valNull(ProductName_1, false)) +
                (SKU_1 == null ? "" : " ,@SKU_1=" + Utils.valNull(SKU_1, false)) +
                (Description_1 == null ? "" : " ,@Description_1=" + Utils.valNull(Description_1, false));

            return sql;
        }
    }
}
