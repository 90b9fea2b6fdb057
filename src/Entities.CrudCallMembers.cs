// Members that brought-in CRUD files read or call on entity classes that lacked them, typed as their uses show.
// Each block names the file that uses the members.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    // CRUD.TodoGroupMember-TodoRecurring.cs: ALL(TableFilter, ColumnFilter) with the filter as text ("all" or a number)
    public partial class TodoGroupMember
    {
        /// <summary>ALL with the page number as text: a number is that page, anything else ("all") every row.</summary>
        public static string ALL(string search, string pageNo)
        {
            int page;
            return int.TryParse(pageNo, NumberStyles.Integer, CultureInfo.InvariantCulture, out page)
                ? ALL(search, page)
                : ALL(search, 1, MyCode.Utils.N_Rows);
        }
    }

    // CRUD.RewardPoint.cs: GET copies InCase from the row posted onto the stored row
    public partial class RewardPointEarned
    {
        public string InCase { get; set; }
    }

    // CRUD.CacCapitalAllotment.cs: the row of this id
    public partial class CacCapitalAllotment
    {
        public static string GET(int id)
        {
            return "SELECT * FROM tbCacCapitalAllotment WHERE EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    // CRUD.BankReconcilingItems.cs: ALL(search, condition), the condition read as part of the search the procedure takes
    public partial class BankReconcilingItems
    {
        public static string ALL(string search, string condition)
        {
            return ALL((search ?? "") + (condition ?? ""));
        }
    }

    // CRUD.WsRmtValidateLinkAccountReqOut.cs: the table its writes name
    public partial class WsRmtValidateLinkAccountReqOut
    {
        public static string TableName()
        {
            return "WsRmtValidateLinkAccountReqOut";
        }
    }

    // CRUD.PrepaidParkingAttachment.cs: the row runs its BusinessLogic hook itself
    public partial class PrepaidParkingAttachmentType
    {
        /// <summary>Hands on to BusinessLogic.ValidateBeforePost(PrepaidParkingAttachmentType, action).</summary>
        public System.Threading.Tasks.Task ValidateBeforePost(MyCode.Utils.CrudAction action)
        {
            return BusinessLogic.ValidateBeforePost(this, action);
        }
    }
}
