/*
 * Loads TripRatingItem rows and checks that a caller's copy is current and permitted, offers
 * several TripRatingItem select overloads, and inserts a Donation row. The fetch-and-check method
 * is what the TripRatingItem edit and delete methods rely on before writing. The select overloads
 * build query text from a fixed table query, a length-limited quoted filter, or the model's ALL
 * builder plus optional checked clauses. Donation builds column, value, assignment and condition
 * strings with visible separators, trims them, and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.WebPages;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Throws unless exactly one row has the caller's EntryID and the same SysRowVersion. When
        /// the updater differs from the stored creator and both are set, it runs the permission
        /// checks below before returning the stored row.
        /// </summary>
        public static async Task<TripRatingItem> TripRatingItem(TripRatingItem TripRatingItem)
        {
           List<TripRatingItem> results=null;
               results = await CRUD.TripRatingItem(TripRatingItem.EntryID);
                if (results == null || results.Count != 1)
                  throw new Exception("This tripratingitem does not exist.");
                var entry = results[0];
                if (entry.SysRowVersion != TripRatingItem.SysRowVersion)
                    throw new Exception("This tripratingitem has been modified by another user since its data was last downloaded.");
                if (TripRatingItem.UpdatedBy.HasValue && entry.CreatedBy.HasValue && entry.CreatedBy.Value != TripRatingItem.UpdatedBy.Value)
                {
                    // Any Config row named 'AnnualDonor', or matching 'C' plus the updater's ID
                    // (updater 12 gives 'C12'), returns the stored row at once and skips the user
                    // checks.
                    var permissiveFilters = await DTO.Config("WHERE name = 'AnnualDonor' OR name like 'C" + TripRatingItem.UpdatedBy.Value + "'");
                    if (permissiveFilters != null && permissiveFilters.Count > 0)
                        return entry;

                    // The UNION's first half selects the current session's user; the second half
                    // selects the creator's Logins row only when Active = 1 and Deleted = 0. Only
                    // row 0 of the combined result is inspected.
                    var signedInUsers = await DTO.UserData("WHERE UserName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'    " +
                                           "UNION SELECT '' AndPermissions, EntryId, EntryId UserId, UserName, FirstName, LastName, FirstName + ' ' + LastName FullName, MI, Password, '' Role, Active IsActive, SecurityLevel, '' LockType, null RetriesLeft, null ExpirationDays, Email, 0 IsOnline, 0 IsDeleted, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, CreationInfo, SysRowVersion, '' IPLog  FROM Logins  " +
                                           "WHERE EntryID = " + entry.CreatedBy.Value + "   AND Active = " + 1 + "    AND Deleted = " + 0);
                    var exists1 = signedInUsers != null && signedInUsers.Count > 0 && signedInUsers[0].IsActive && !signedInUsers[0].IsDeleted;
                    if (exists1)
                    {
                        // The procedure gets the updater first and then the creator.
                        var exists2 = await Utils.GetDTAsync("EXEC Custom_ProjectPott_GetCreatedByUserImportance " + TripRatingItem.UpdatedBy.Value + ", " + entry.CreatedBy.Value, false);
                        // No table, no rows, or a first cell of "True" all throw the fixed
                        // message, so only a first cell other than "True" lets the row through.
                        if (exists2 == null || exists2.Rows.Count == 0 || exists2.Rows[0][0].ToString() == "True")
                        {
                            throw new Exception("آیتم ثبت شده توسط شما با مقدار ویژگی انتخاب شده حاوی واژه عمومی تنها توسط کارشناسان و مدیران و مشاوران سامانه قابل مشاهده است");
                        }
                        exists2 = null;
                    }
                    permissiveFilters = null;
                    signedInUsers = null;
                }
                return entry;
        }


        public static async Task<List<TripRatingItem>> TripRatingItem()
        {
                // Uses the Utils default page number and page size with an empty where or sort
                // string.
                var Reader = await V(ErpWeb.Services.Models.TripRatingItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.TripRatingItem(Reader);
        }
        public static async Task<List<TripRatingItem>> TripRatingItem(int entryID)
        {
                var Reader = await V("SELECT * FROM dbo.tbTripRatingItem WHERE entryID= " + entryID.ToString(CultureInfo.InvariantCulture));
                return DTO.TripRatingItem(Reader);
        }
        /// <summary>
        /// A filter longer than 250 characters throws unless it equals "undefined" in any case. The
        /// value is quoted through Utils.SingleQuotesExceptNull before being appended.
        /// </summary>
        public static async Task<List<TripRatingItem>> TripRatingItemByFilter(String filter)
        {
                if (filter.ToLower() != "undefined" && filter.Length > 250)
                {
                    throw new Exception("آدرس بار دیگر تغییر یافته است. لطفا مجددا آدرس را از ابتدا وارد کنید.");
                }
                var Reader = await V("SELECT * FROM dbo.tbTripRatingItem WHERE Filter=" + Utils.SingleQuotesExceptNull(filter));
                return DTO.TripRatingItem(Reader);
        }
        public static async Task<List<TripRatingItem>> TripRatingItem(String WhereOrSort, int pageIndex, int pageSize)
        {
                var Reader = await V(ErpWeb.Services.Models.TripRatingItem.ALL(WhereOrSort, pageIndex, pageSize));
                return DTO.TripRatingItem(Reader);
        }
        public static async Task<List<TripRatingItem>> TripRatingItem(String WhereOrSort, String FieldName, int FieldValue, int pageIndex, int pageSize)
        {
                // FieldName must pass IsColumnName. It is then joined with " and " and the
                // invariant int value after the paged query.
                if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
                var Reader = await V(ErpWeb.Services.Models.TripRatingItem.ALL(WhereOrSort, pageIndex, pageSize) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
                return DTO.TripRatingItem(Reader);
        }
        public static async Task<List<TripRatingItem>> TripRatingItem(String WhereAndSort, int pageIndex, int pageSize, String Id)
        {
                // Id must pass IsFilterCondition and is then appended verbatim to the paged query.
                if (!IsFilterCondition(Id)) throw new Exception("Invalid filter");
                var Reader = await V(ErpWeb.Services.Models.TripRatingItem.ALL(WhereAndSort, pageIndex, pageSize) + Id);
                return DTO.TripRatingItem(Reader);

        }

        /// <summary>
        /// DonorFK, DonationRequestFK and DonationCount go into Conditions, which form the filter
        /// passed to Utils.I. The other fields are only inserted or assigned. UpdatedBy and
        /// UpdatedOn start as NULL, and SysRowVersion starts at 0 regardless of the object.
        /// </summary>
        public static async Task<List<Donation>> Donation(Donation Donation)
        {
                await BusinessLogic.ValidateBeforePost(Donation, Utils.CrudAction.Create);

                string Values = "";
                string Columns = "";
                string Value = "";
                string Conditions = "";
                string Updates = "";

                Value = Utils.valNull(Donation.DonorFK.ToString(CultureInfo.InvariantCulture), true);
                Conditions = Conditions + " AND DonorFK = " + Value;
                Columns = Columns + ", DonorFK";
                Values = Values + ", " + Value;
                Updates = Updates + ", DonorFK = " + Value;
                Value = Utils.valNull(Donation.DonationRequestFK.ToString(CultureInfo.InvariantCulture), true);
                Conditions = Conditions + " AND DonationRequestFK = " + Value;
                Columns = Columns + ", DonationRequestFK";
                Values = Values + ", " + Value;
                Updates = Updates + ", DonationRequestFK = " + Value;
                Value = Utils.valNull(Donation.AmountDonated.ToString(CultureInfo.InvariantCulture), true);
                Columns = Columns + ", AmountDonated";
                Values = Values + ", " + Value;
                Updates = Updates + ", AmountDonated = " + Value;
                // DonationCount, FrequencyFK and CreatedBy are formatted without a culture
                // argument, unlike the fields above.
                Value = Utils.valNull(Donation.DonationCount.ToString(), true);
                Conditions = Conditions + " AND DonationCount = " + Value;
                Columns = Columns + ", DonationCount";
                Values = Values + ", " + Value;
                Updates = Updates + ", DonationCount = " + Value;
                Value = Utils.valNull(Donation.DateDonated.ToDateString());
                Columns = Columns + ", DateDonated";
                Values = Values + ", " + Value;
                Updates = Updates + ", DateDonated = " + Value;
                Value = Utils.valNull(Donation.DonorNotes);
                Columns = Columns + ", DonorNotes";
                Values = Values + ", " + Value;
                Updates = Updates + ", DonorNotes = " + Value;
                Value = Utils.valNull(Donation.MakeAnonymous.ToString(CultureInfo.InvariantCulture), true);
                Columns = Columns + ", MakeAnonymous";
                Values = Values + ", " + Value;
                Updates = Updates + ", MakeAnonymous = " + Value;
                Value = Utils.valNull(Donation.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
                Columns = Columns + ", IsRecurring";
                Values = Values + ", " + Value;
                Updates = Updates + ", IsRecurring = " + Value;
                Value = Utils.valNull(Donation.FrequencyFK.ToString(), true);
                Columns = Columns + ", FrequencyFK";
                Values = Values + ", " + Value;
                Updates = Updates + ", FrequencyFK = " + Value;
                Value = Utils.valNull(Donation.CreatedBy.ToString(), true);
                Columns = Columns + ", CreatedBy";
                Values = Values + ", " + Value;
                Updates = Updates + ", CreatedBy = " + Value;
                Value = Utils.valNull(Donation.CreatedOn.ToDateString());
                Columns = Columns + ", CreatedOn";
                Values = Values + ", " + Value;
                Updates = Updates + ", CreatedOn = " + Value;
                Value = "NULL";
                Columns = Columns + ", UpdatedBy";
                Values = Values + ", " + Value;
                Updates = Updates + ", UpdatedBy = " + Value;
                Value = "NULL";
                Columns = Columns + ", UpdatedOn";
                Values = Values + ", " + Value;
                Updates = Updates + ", UpdatedOn = " + Value;
                Value = "0";
                Columns = Columns + ", SysRowVersion";
                Values = Values + ", " + Value;
                Updates = Updates + ", SysRowVersion = " + Value;

                // Substring(2) drops the leading ", " from each list, and Substring(5) drops the
                // leading " AND ". For example, " AND DonorFK = 5 AND DonationRequestFK = 9 AND
                // DonationCount = 1" becomes "DonorFK = 5 AND DonationRequestFK = 9 AND
                // DonationCount = 1". Any ",]" in the conditions is then reduced to "]".
                var Reader = await I(ErpWeb.Services.Models.Donation.tableName, Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Conditions.Substring(5).Replace(",]", "]"));
                return DTO.Donation(Reader);
        }
    }
}
