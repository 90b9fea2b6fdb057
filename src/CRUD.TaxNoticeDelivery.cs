/*
 * Edits, deletes and reads TaxNoticeDelivery rows, with GetOldItemForUpdate as the guard that EDIT
 * and DELETE share. Both methods await BusinessLogic.ValidateBeforePost and then the guard. The
 * guard reloads the row by EntryID, compares SysRowVersion and runs ownership queries when the
 * editor is not the creator. EDIT compares each field of the incoming item with the stored row and
 * sends only the differences to Utils.K, while DELETE builds an EntryID condition for Utils.M.
 * Several table names and SQL fragments are produced by A.OTWB.B calls.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
   public partial class CRUD
   {
      public static async Task<List<TaxNoticeDelivery>> EDIT(TaxNoticeDelivery TheItem)
      {
         await BusinessLogic.ValidateBeforePost(TheItem, Utils.CrudAction.Edit);

         // CurrItem is the stored row returned by the guard; a version or ownership failure throws
         // here.
         var CurrItem = await GetOldItemForUpdate(TheItem);

         var Changes = "";
         var Keys = "";
         string OldValText = "";
         string NewValText = "";

         // OldValText holds the incoming item's value and NewValText the stored one, and the SET
         // clause uses the incoming value; for example, stored Notes a and incoming Notes b adds
         // Notes set to b.
         OldValText = TheItem.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
         // Keys uses a lowercase " and " prefix, which Substring(5) removes below just as it does
         // for the uppercase form.
         Keys += " and EntryID = " + OldValText;
         NewValText = CurrItem.TaxNoticeFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
         OldValText = TheItem.TaxNoticeFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
         if (OldValText != NewValText) Changes += ", TaxNoticeFK = " + OldValText;
         NewValText = CurrItem.DateDelivered.ToDateString().valNull();
         OldValText = TheItem.DateDelivered.ToDateString().valNull();
         if (OldValText != NewValText) Changes += ", DateDelivered = " + OldValText;
         NewValText = CurrItem.DeliveredBy.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
         OldValText = TheItem.DeliveredBy.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
         if (OldValText != NewValText) Changes += ", DeliveredBy = " + OldValText;
         NewValText = CurrItem.ReceivedBy.ToString().valNull(true);
         OldValText = TheItem.ReceivedBy.ToString().valNull(true);
         if (OldValText != NewValText) Changes += ", ReceivedBy = " + OldValText;
         NewValText = CurrItem.Notes.valNull();
         OldValText = TheItem.Notes.valNull();
         if (OldValText != NewValText) Changes += ", Notes = " + OldValText;
         // CreatedBy, CreatedOn and SysRowVersion are not compared, so an edit does not write
         // them.
         NewValText = CurrItem.UpdatedBy.ToString().valNull(true);
         OldValText = TheItem.UpdatedBy.ToString().valNull(true);
         if (OldValText != NewValText) Changes += ", UpdatedBy = " + OldValText;
         NewValText = CurrItem.UpdatedOn.ToDateString().valNull();
         OldValText = TheItem.UpdatedOn.ToDateString().valNull();
         if (OldValText != NewValText) Changes += ", UpdatedOn = " + OldValText;
         NewValText = CurrItem.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
         OldValText = TheItem.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture).valNull(true);
         if (OldValText != NewValText) Changes += ", IsDeleted = " + OldValText;

         // With no differing field, the method returns null and no SQL is sent.
         if (Changes == "") return null;

         // The SET list loses its leading ", " and the key its leading " and " before both go to
         // Utils.K with the A.OTWB.B table text.
         var aff = await Utils.K(global::A.OTWB.B(2886068), Changes.Substring(2), Keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
         return DTO.TaxNoticeDelivery(aff);
      }

public static async Task<int> DELETE(TaxNoticeDelivery TheItem)
{
   await BusinessLogic.ValidateBeforePost(TheItem, Utils.CrudAction.Delete);

   // Awaited for its checks only; any failure throws before the key is built.
   var CurrItem = await GetOldItemForUpdate(TheItem);

   var Changes = "";
   string OldValText = "";

   OldValText = TheItem.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
   if (string.IsNullOrEmpty(OldValText)) OldValText = global::A.OTWB.B(1525);
   Changes += " and EntryID = " + OldValText;

   // The condition holds only the EntryID key; the int that Utils.M returns is passed straight
   // back.
   return await Utils.M(global::A.OTWB.B(2886068), Changes.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
}

/// <summary>
/// Requires exactly one row from TaxNoticeDelivery(int), which reads v_TaxNoticeDeliveries, and an
/// equal SysRowVersion before running ownership checks.
/// </summary>
public static async Task<TaxNoticeDelivery> GetOldItemForUpdate(TaxNoticeDelivery TheItem)
{
   var f = await CRUD.TaxNoticeDelivery(TheItem.EntryID);

   if (f == null || f.Count != 1) throw new Exception("Record doesn't exist, or you don't have permission to access it.");
      var oldItem = f[0];

      if (oldItem.SysRowVersion != TheItem.SysRowVersion) throw new Exception("Someone has updated the item since last read.");

      // Ownership checks run only when UpdatedBy and the stored CreatedBy are both set and differ.
      if (TheItem.UpdatedBy.HasValue && oldItem.CreatedBy.HasValue && oldItem.CreatedBy.Value != TheItem.UpdatedBy.Value)
      {
         var userList = await DTO.Config(global::A.OTWB.B(14533) + TheItem.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
         // Any row from DTO.Config skips the remaining checks and returns the stored item; only a
         // null or empty result continues.
         if (userList == null || userList.Count == 0)
         {
            var creatorList = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oldItem.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
            // Only an active, undeleted first user leads to the final query; otherwise the stored
            // item is returned without error.
            if (creatorList != null && creatorList.Count > 0 && creatorList[0].IsActive && !creatorList[0].IsDeleted)
            {
               var isServiceOwnerDT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + TheItem.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oldItem.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
               // A null table, no rows, or a first cell equal to the A.OTWB.B(1534) text throws;
               // any other value passes.
               if (isServiceOwnerDT == null || isServiceOwnerDT.Rows.Count == 0 || isServiceOwnerDT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
               {
                  throw new Exception("Action not allowed. You do not own this item.");
               }
               isServiceOwnerDT = null;
            }
            userList = null;
            creatorList = null;
         }
      }
      return oldItem;
   }

/// <summary>
/// Loads the default page with an empty filter and the Utils page defaults.
/// </summary>
public static async Task<List<TaxNoticeDelivery>> ALLV()
{
      var dtEntryList = await Utils.V(global::ErpWeb.Services.Models.TaxNoticeDelivery.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.TaxNoticeDelivery(dtEntryList);
   }

public static async Task<List<TaxNoticeDelivery>> TaxNoticeDelivery(int in_EntryID)
{
      // The invariant culture keeps the id as plain digits in the SQL.
      var dtEntryList = await Utils.V("select * from v_TaxNoticeDeliveries where EntryID = " + in_EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
      return DTO.TaxNoticeDelivery(dtEntryList);
   }

public static async Task<List<TaxNoticeDelivery>> GetByWhere(string in_WhereExpression, string in_SortBy)
{
   // in_WhereExpression must equal the A.OTWB.B(1525) text after lowercasing or parse as an int,
   // and in_SortBy must equal that text or parse as a DateTime; both then go into the SQL
   // unchanged.
   if (in_WhereExpression.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(in_WhereExpression, out int id)) throw new Exception(global::A.OTWB.B(2885186));
   if (in_SortBy.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(in_SortBy, out DateTime srt)) throw new Exception(global::A.OTWB.B(2558477));
      var dtEntryList = await Utils.V(global::A.OTWB.B(2886236) + in_WhereExpression + global::A.OTWB.B(2558014) + in_SortBy);
      return DTO.TaxNoticeDelivery(dtEntryList);
   }

public static async Task<List<TaxNoticeDelivery>> TaxNoticeDelivery(string in_WhereExpression, int in_PageNo, int in_PageSize)
{
      var dtEntryList = await Utils.V(global::ErpWeb.Services.Models.TaxNoticeDelivery.ALL(in_WhereExpression, in_PageNo, in_PageSize));
      return DTO.TaxNoticeDelivery(dtEntryList);
   }

public static async Task<List<TaxNoticeDelivery>> TaxNoticeDelivery(string in_WhereExpression, string in_SortBy, int in_UserEntryID, int in_PageNo, int in_PageSize)
{
    if (!IsFilterCondition(in_SortBy)) throw new Exception("Invalid filter");
      // in_SortBy must pass IsFilterCondition; it and the invariant user id are placed between
      // A.OTWB.B fragments after the ALL text.
      var dtEntryList = await Utils.V(global::ErpWeb.Services.Models.TaxNoticeDelivery.ALL(in_WhereExpression, in_PageNo, in_PageSize) + global::A.OTWB.B(1493668) + in_SortBy + global::A.OTWB.B(1493675) + in_UserEntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
      return DTO.TaxNoticeDelivery(dtEntryList);
   }

public static async Task<List<TaxNoticeDelivery>> TaxNoticeDelivery(string in_WhereExpression, int in_PageNo, int in_PageSize, string in_filter)
{
      // in_filter is appended straight after the ALL text, so it must pass IsFilterCondition and
      // carry its own separator.
      if (!IsFilterCondition(in_filter)) throw new Exception("Invalid filter");
      var dtEntryList = await Utils.V(global::ErpWeb.Services.Models.TaxNoticeDelivery.ALL(in_WhereExpression, in_PageNo, in_PageSize) + in_filter);
      return DTO.TaxNoticeDelivery(dtEntryList);
   }

}
}
