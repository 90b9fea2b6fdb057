using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// For searching tbShop Model.
    /// </summary>
    public partial class Shop_Search
    {
        public Shop_Search()
        {
        }
        #if REPEAT // built in Shop_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "spSET_tbShopEXT ";
        #endif

        /// <summary>
        /// Builds the procedure call with its SQL-like filter conditions.
        /// </summary>
        #if REPEAT // built in Shop_Search.Criteria.cs
        public string Search()
        {
            string search = "EXEC [" + SysDataSP.Trim() + "] @id=0, @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            search +=
            (EntryID_1 == null ? "" : @",[EntryID]>=" + Utils.valNull(EntryID_1.ToString(), true))
                       + (EntryID_2 == null ? "" : @",[EntryID]<=" + Utils.valNull(EntryID_2.ToString(), true))
                       + (ShopOwner_1 == null ? "" : @",[ShopOwner]>=" + Utils.valNull(ShopOwner_1.ToString(), true))
                       + (ShopOwner_2 == null ? "" : @",[ShopOwner]<=" + Utils.valNull(ShopOwner_2.ToString(), true))
                       + (ShopName_1 == null ? "" : @",[ShopName] LIKE N'%' + " + Utils.valNull(ShopName_1, false) + " + '%'")
                       + (Url_1 == null ? "" : @",[Url] LIKE N'%' + " + Utils.valNull(Url_1, false) + " + '%'")
                       + (Notes_1 == null ? "" : @",[Notes] LIKE N'%' + " + Utils.valNull(Notes_1, false) + " + '%'")
                       + (CustomerFK_1 == null ? "" : @",[CustomerFK]>=" + Utils.valNull(CustomerFK_1.ToString(), true))
                       + (CustomerFK_2 == null ? "" : @",[CustomerFK]<=" + Utils.valNull(CustomerFK_2.ToString(), true));
            return search;
        }
        #endif
    }
}
