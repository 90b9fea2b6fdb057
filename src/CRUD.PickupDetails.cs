/*
 * Updates, deletes and reads PickupDetails rows. The table name, column fragments, conditions and
 * messages are strings returned by global::A.OTWB.B for the numeric arguments shown.
 * UpdatePickupDetails and DeletePickupDetails both call GetOriginal first. It reloads the stored
 * row by EntryID, checks its row version and, when the updater is not the creator, a permission
 * chain, and throws to stop the write. The update then sends only differing fields to Utils.K, the
 * delete sends the key condition to Utils.M, and the read overloads await Utils.V and map the
 * reader with DTO.PickupDetails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Web.Security;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD

    {
        /// <summary>
        /// Each field of the incoming object and of the stored row passes through the same valNull
        /// call. When the two texts differ, an A.OTWB.B string plus the new text is appended to
        /// str. str4 holds the key condition, and str2 and str3 hold the new and stored text of the
        /// current field. CreatedBy and CreatedOn are not compared.
        /// </summary>
        public static async Task<List<PickupDetails>> UpdatePickupDetails(PickupDetails pickupdetails)
        {
            await BusinessLogic.ValidateBeforePost(pickupdetails, Utils.CrudAction.Edit);
            string str = "", str2 = "", str3 = "", str4 = "";
            // Runs before any comparison. It throws on a missing row, a version mismatch or a
            // refused permission, and it supplies the baseline values.
            PickupDetails original = await GetOriginal(pickupdetails);
            var U = pickupdetails;
str2 = U.EntryID.ToString(CultureInfo.InvariantCulture);
            str2 = Utils.valNull(str2, true);
            str4 = str4 + global::A.OTWB.B(1492638) + str2;
// The nullable keys use ?. so a null value gives a null string, which reaches valNull with true
// like any other id.
str2 = U.PickupRequestScheduleFK?.ToString(CultureInfo.InvariantCulture);
            str2 = Utils.valNull(str2, true);
str3 = original.PickupRequestScheduleFK?.ToString(CultureInfo.InvariantCulture);
            str3 = Utils.valNull(str3, true);
            if (str2 != str3) str += global::A.OTWB.B(1529642) + str2;
str2 = U.PackageTypeFK?.ToString(CultureInfo.InvariantCulture);
            str2 = Utils.valNull(str2, true);
str3 = original.PackageTypeFK?.ToString(CultureInfo.InvariantCulture);
            str3 = Utils.valNull(str3, true);
            if (str2 != str3) str += global::A.OTWB.B(1532624) + str2;
str2 = U.ReceiverFK?.ToString(CultureInfo.InvariantCulture);
            str2 = Utils.valNull(str2, true);
str3 = original.ReceiverFK?.ToString(CultureInfo.InvariantCulture);
            str3 = Utils.valNull(str3, true);
            if (str2 != str3) str += global::A.OTWB.B(1507079) + str2;
str2 = Utils.valNull(U.QrCode);
str3 = Utils.valNull(original.QrCode);
            if (str2 != str3) str += global::A.OTWB.B(1532678) + str2;
// A null DeliveryFee becomes "" before valNull, so two null values compare as equal.
str2 = Utils.valNull(U.DeliveryFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
str3 = Utils.valNull(original.DeliveryFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (str2 != str3) str += global::A.OTWB.B(1532728) + str2;
str2 = Utils.valNull(U.IcePaymentFK.ToString(), true);
str3 = Utils.valNull(original.IcePaymentFK.ToString(), true);
            if (str2 != str3) str += global::A.OTWB.B(1532790) + str2;
str2 = Utils.valNull(U.UpdatedBy.ToString(), true);
str3 = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (str2 != str3) str += global::A.OTWB.B(1492412) + str2;
str2 = Utils.valNull(Utils.ToDateString(U.UpdatedOn));
str3 = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (str2 != str3) str += global::A.OTWB.B(1492464) + str2;
str2 = Utils.valNull(U.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
str3 = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (str2 != str3) str += global::A.OTWB.B(1492516) + str2;
str2 = Utils.valNull(U.SenderReference);
str3 = Utils.valNull(original.SenderReference);
            if (str2 != str3) str += global::A.OTWB.B(1532860) + str2;
str2 = Utils.valNull(U.Notes);
str3 = Utils.valNull(original.Notes);
            if (str2 != str3) str += global::A.OTWB.B(1493964) + str2;
str2 = Utils.valNull(Utils.ToDateString(U.ExpectedDeliveryDate));
str3 = Utils.valNull(Utils.ToDateString(original.ExpectedDeliveryDate));
            if (str2 != str3) str += global::A.OTWB.B(1532946) + str2;
str2 = Utils.valNull(U.DeliveryScheduleFK.ToString(), true);
str3 = Utils.valNull(original.DeliveryScheduleFK.ToString(), true);
            if (str2 != str3) str += global::A.OTWB.B(1533038) + str2;
            // When no field differs, nothing is written and the result is null.
            if (str == "")
            {
                return null;
            }

            // str.Substring(2) drops the first two characters of the change list and
            // str4.Substring(5) the first five of the key condition. One A.OTWB.B string is then
            // replaced by another before Utils.K receives them.
            SqlDataReader SqlDataReader = await Utils.K(global::A.OTWB.B(1533085), str.Substring(2), str4.Substring(5).Replace(global::A.OTWB.B(1492606),global::A.OTWB.B(1492621)));
            return Models.DTO.PickupDetails(SqlDataReader);
        }

        public static async Task<int> DeletePickupDetails(PickupDetails pickupdetails)
        {
            // Validation runs before GetOriginal, so a rejected object never triggers the reload
            // or the delete.
            await BusinessLogic.ValidateBeforePost(pickupdetails, Utils.CrudAction.Delete);
            string str = "";
            string id = "";
            // Awaited only for its checks; the returned row is not used.
            PickupDetails original = await GetOriginal(pickupdetails);
            id = pickupdetails.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
            {
                // The same A.OTWB.B(1525) string is the fallback for missing session values and is
                // also accepted by the schedule overload below.
                id = global::A.OTWB.B(1525);
            }
            str = str + global::A.OTWB.B(1492638) + id;
            return await Utils.M(global::A.OTWB.B(1533085), str.Substring(5).Replace(global::A.OTWB.B(1492606),global::A.OTWB.B(1492621)));
        }
        /// <summary>
        /// Returns the stored row or throws. When UpdatedBy and CreatedBy both have values and
        /// differ, a non-empty Config result for the updater ends the check. Otherwise, if the
        /// creator's UserData row is active and not deleted, the DataTable query over both ids must
        /// return a first cell different from the A.OTWB.B(1534) string.
        /// </summary>
        private static async Task<PickupDetails> GetOriginal(PickupDetails pickupdetails)
        {
            List<PickupDetails> pickupdetailsList = await CRUD.PickupDetails(pickupdetails.EntryID);
            // Zero rows and duplicate rows throw the same exception.
            if (!(pickupdetailsList != null && pickupdetailsList.Count == 1))
                throw new Exception(global::A.OTWB.B(1492669));
            PickupDetails PickupDetails = pickupdetailsList[0];
            // A SysRowVersion that differs from the caller's copy refuses a change based on
            // outdated data.
            if (PickupDetails.SysRowVersion != pickupdetails.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            if (pickupdetails.UpdatedBy.HasValue && PickupDetails.CreatedBy.HasValue &&
                (PickupDetails.CreatedBy.Value != pickupdetails.UpdatedBy.Value))
            {
                List<Config> configList = await Models.DTO.Config(global::A.OTWB.B(14533) + pickupdetails.UpdatedBy.Value.ToString() +
                                                                    global::A.OTWB.B(14705));
                if (configList == null || configList.Count == 0)
                {
                    List<UserData> UserDataList =
                        await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) +
                                            PickupDetails.CreatedBy.Value.ToString() +
                                            global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // If the creator row is missing, inactive or deleted, the stored row is
                    // returned without the DataTable query.
                    if ((UserDataList != null) && (UserDataList.Count > 0) && (UserDataList[0].IsActive) &&
                        (!UserDataList[0].IsDeleted))
                    {
                        DataTable DataTable = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + pickupdetails.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + PickupDetails.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);
                        if (DataTable == null || DataTable.Rows.Count == 0 || DataTable.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        
                    }
                }
            }
            return PickupDetails;
        }

        public static async Task<List<PickupDetails>> PickupDetails()
        {
            // Uses Utils.PageNumberDefault and Utils.PageSizeDefault with empty search text.
            return Models.DTO.PickupDetails(await Utils.V(Models.PickupDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<PickupDetails>> PickupDetails(int EntryID)
        {
            return Models.DTO.PickupDetails(await Utils.V(global::A.OTWB.B(1533124) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PickupDetails>> PickupDetails(string PickupRequestScheduleFK)
        {
            // The argument must lowercase to the A.OTWB.B(1525) string or parse as an int, and a
            // null argument throws from ToLower. The original text, not the parsed number, is
            // appended to the query.
            if ((PickupRequestScheduleFK.ToLower() != global::A.OTWB.B(1525)) && !int.TryParse(PickupRequestScheduleFK,out int scheduleFK))
            {
                throw new Exception(global::A.OTWB.B(1530253));
            }
            return Models.DTO.PickupDetails(await Utils.V(global::A.OTWB.B(1533237) + PickupRequestScheduleFK));
        }

        public static async Task<List<PickupDetails>> PickupDetails(string searchtext, int PageNo, int PageSize)
        {
            return Models.DTO.PickupDetails(await Utils.V(Models.PickupDetails.ALL(searchtext, PageNo, PageSize)));
        }

        public static async Task<List<PickupDetails>> PickupDetails(string searchtext, string OrderByColumn, int SortDirection, int PageNo, int PageSize)
        {
            // An empty or null column skips the check. Otherwise only letters, digits, underscore,
            // square brackets, dot, comma and space are allowed, so "[CreatedOn], EntryID" passes
            // and "Qty-1" throws.
            if (!string.IsNullOrEmpty(OrderByColumn) && !Regex.IsMatch(OrderByColumn, @"^[A-Za-z0-9_\[\]\., ]+$"))
            {
                throw new Exception("Invalid order by column.");
            }
            // SortDirection is appended as invariant-culture digits after a second A.OTWB.B
            // string, and its range is not checked here.
            return Models.DTO.PickupDetails(await Utils.V(Models.PickupDetails.ALL(searchtext, PageNo, PageSize) + global::A.OTWB.B(1493668) + OrderByColumn + global::A.OTWB.B(1493675) + SortDirection.ToString(CultureInfo.InvariantCulture)));
        }
    }

}
