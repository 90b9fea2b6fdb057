/*
 * Edits, deletes and reads billboard bookings by composing SQL text for the Utils helpers and
 * mapping the readers through DTO.BillBoardBooking. Edit and Delete first run ValidateBeforePost
 * and then GetOldRecord. GetOldRecord reloads the row and enforces a row-version match and an
 * ownership check before any change text is sent. Edit sends only the columns that differ from the
 * stored row. ALL looks up bookings by exact values of six columns, where the text "null" means IS
 * NULL.
 */
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;//only for std func
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored booking for C.EntryID. It throws when the row is missing or has a
        /// different row version, or when the updater may not change the creator's records.
        /// </summary>
        private static async Task<BillBoardBooking> GetOldRecord(BillBoardBooking C)
        {
            List<BillBoardBooking> records = await BillBoardBooking(C.EntryID);
            // Zero rows and more than one row are both treated as not found.
            if (records == null || records.Count != 1) throw new Exception("Record not found");
            BillBoardBooking Old_Rec = records[0];
            if (!(Old_Rec.SysRowVersion == C.SysRowVersion)) throw new Exception("The record has been changed by another user");

            // The permission check applies only when the updater and creator are both set and
            // differ.
            if (C.UpdatedBy.HasValue && Old_Rec.CreatedBy.HasValue && Old_Rec.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" WHERE [ConfigKey]='AdminUserID' AND [ConfigValue]='" + C.UpdatedBy.Value.ToString() + "'");
                // A Config row with AdminUserID equal to the updater's id ends the check, and the
                // change is allowed.
                if (config != null && config.Count > 0) return Old_Rec;

                // Asks for the creator's user record with page number 1 and page size 1, passing
                // the session's user id and session id. The text "null" is used when a session
                // value is absent.
                List<UserData> users = await DTO.UserData("@CurrentUserID=" + GetSessionValue(Sessions.UserEntryID, "null")
                    + ",@SessionID=" + GetSessionValue(Sessions.SessionID, "null")
                    + ",@EntryID=" + Old_Rec.CreatedBy.Value.ToString()
                    + ",@PageNumber=" + 1.ToString()
                    + ",@PageSize=" + 1.ToString());
                // If the creator is not found, is inactive or is deleted, the change is allowed
                // without calling CanEditRecordsOf.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("SELECT dbo.CanEditRecordsOf(" + C.UpdatedBy.Value.ToString() + "," + Old_Rec.CreatedBy.Value.ToString() + ")", false, "", "");
                    // The change is refused when the function returns no row or its first cell
                    // reads "0".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record");
                }
            }
            return Old_Rec;
        }
        /// <summary>
        /// Builds a set list of the changed columns and a key on EntryID, then passes both to K.
        /// </summary>
        public static async Task<List<BillBoardBooking>> Edit(BillBoardBooking C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Edit);
            string sqlColValue = "", criteria = "", colvalue = "", oldvalue = "";
            // GetOldRecord can throw, which stops the edit before any set text is built.
            BillBoardBooking Old_Rec = await GetOldRecord(C);// read old record

            colvalue = valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The key text starts with " AND ". Substring(5) later removes that prefix, leaving
            // "EntryID=n".
            criteria += " AND EntryID=" + colvalue;

            colvalue = valNull(C.BillBoardRateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldvalue = valNull(Old_Rec.BillBoardRateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A column is appended only when the two valNull strings differ. For example, with a
            // stored rate FK of 3 and a new value of 5, ", BillBoardRateFK=5" is added.
            if (oldvalue != colvalue) sqlColValue += ", BillBoardRateFK=" + colvalue;

            colvalue = valNull(C.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldvalue = valNull(Old_Rec.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldvalue != colvalue) sqlColValue += ", CustomerFK=" + colvalue;

            colvalue = valNull(C.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldvalue = valNull(Old_Rec.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldvalue != colvalue) sqlColValue += ", AddressLocationFK=" + colvalue;

            colvalue = valNull(ToDateString(C.DisplayStartDate));
            oldvalue = valNull(ToDateString(Old_Rec.DisplayStartDate));
            if (oldvalue != colvalue) sqlColValue += ", DisplayStartDate=" + colvalue;

            colvalue = valNull(ToDateString(C.DisplayEndDate));
            oldvalue = valNull(ToDateString(Old_Rec.DisplayEndDate));
            if (oldvalue != colvalue) sqlColValue += ", DisplayEndDate=" + colvalue;

            colvalue = valNull(C.Quantity.ToString(), true);
            oldvalue = valNull(Old_Rec.Quantity.ToString(), true);
            if (oldvalue != colvalue) sqlColValue += ", Quantity=" + colvalue;

            // AmountDue is nullable. A null value becomes "" before valNull, and a set value is
            // written with the invariant culture, so 12.5 becomes "12.5".
            colvalue = valNull(C.AmountDue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldvalue = valNull(Old_Rec.AmountDue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (oldvalue != colvalue) sqlColValue += ", AmountDue=" + colvalue;

            colvalue = valNull(ToDateString(C.DueDate));
            oldvalue = valNull(ToDateString(Old_Rec.DueDate));
            if (oldvalue != colvalue) sqlColValue += ", DueDate=" + colvalue;

            colvalue = valNull(C.BillDetailsFK.ToString(), true);
            oldvalue = valNull(Old_Rec.BillDetailsFK.ToString(), true);
            if (oldvalue != colvalue) sqlColValue += ", BillDetailsFK=" + colvalue;

            // CreatedBy and CreatedOn are not compared here, so an edit leaves them unchanged.
            colvalue = valNull(C.UpdatedBy.ToString(), true);
            oldvalue = valNull(Old_Rec.UpdatedBy.ToString(), true);
            if (oldvalue != colvalue) sqlColValue += ", UpdatedBy=" + colvalue;

            colvalue = valNull(ToDateString(C.UpdatedOn));
            oldvalue = valNull(ToDateString(Old_Rec.UpdatedOn));
            if (oldvalue != colvalue) sqlColValue += ", UpdatedOn=" + colvalue;

            colvalue = valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldvalue = valNull(Old_Rec.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldvalue != colvalue) sqlColValue += ", IsDeleted=" + colvalue;

            // When no column differs, null is returned instead of a list and K is not called.
            if (sqlColValue == "") return null;//no edit made

            // Substring(2) removes the leading ", " from the set list. Any "=," left in the key is
            // replaced with "=null,".
            SqlDataReader reader = await K("BillBoardBooking", sqlColValue.Substring(2), criteria.Substring(5).Replace("=,", "=null,"));
            return DTO.BillBoardBooking(reader);
        }
        /// <summary>
        /// Deletes by EntryID and returns the count from M unchanged.
        /// </summary>
        public static async Task<int> Delete(BillBoardBooking C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Delete);
            string criteria = "", colvalue = "";
            // The old record is fetched only so that GetOldRecord's checks run. A failed check
            // throws before M.
            BillBoardBooking Old_Rec = await GetOldRecord(C);// read old record

            colvalue = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(colvalue)) colvalue = "null";
            criteria += " AND EntryID=" + colvalue;

            int _myresult = await M("BillBoardBooking", criteria.Substring(5).Replace("=,", "=null,"));
            return _myresult;
        }
        /// <summary>
        /// Returns the bookings whose EntryID equals x. The integer is written with the invariant
        /// culture, so it appears as plain digits.
        /// </summary>
        public static async Task<List<BillBoardBooking>> BillBoardBooking(int x)
        {
            SqlDataReader r = await V("SELECT * FROM BillBoardBooking where EntryID=" + x.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillBoardBooking(r);
        }
        public static async Task<List<BillBoardBooking>> BillBoardBooking()
        {
            SqlDataReader r = await V(ErpWeb.Services.Models.BillBoardBooking.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillBoardBooking(r);
        }
        /// <summary>
        /// Passes the caller's criteria and paging straight to BillBoardBooking.ALL.
        /// </summary>
        public static async Task<List<BillBoardBooking>> BillBoardBooking(string x, int pageNumber, int pageSize)
        {
            SqlDataReader r = await V(ErpWeb.Services.Models.BillBoardBooking.ALL(x, pageNumber, pageSize));
            return DTO.BillBoardBooking(r);
        }
        /// <summary>
        /// Each argument must be either the text "null" (in any letter case) or a valid value: an
        /// int for the three FKs and a parsable date for the three dates. Otherwise it throws
        /// before any query is built. ToLower is called on every argument, so none may be a null
        /// reference.
        /// </summary>
        public static async Task<List<BillBoardBooking>> ALL(string BillBoardRateFK, string CustomerFK, string AddressLocationFK, string DisplayStartDate, string DisplayEndDate, string DueDate)
        {
            int tempInt;
            //if BillBoardRateFK is not number then throw exception
            if (BillBoardRateFK.ToLower() != "null" && !int.TryParse(BillBoardRateFK, out tempInt))
                throw new Exception("Invalid BillBoardRateFK input");

            //if CustomerFK is not number then throw exception
            if (CustomerFK.ToLower() != "null" && !int.TryParse(CustomerFK, out tempInt))
                throw new Exception("Invalid CustomerFK input");

            //if AddressLocationFK is not number then throw exception
            if (AddressLocationFK.ToLower() != "null" && !int.TryParse(AddressLocationFK, out tempInt))
                throw new Exception("Invalid AddressLocationFK input");

            // DateTime.TryParse uses the current culture, so which date texts are accepted depends
            // on the server's settings.
            DateTime tempDate;
            //if DisplayStartDate is not date then throw exception
            if (DisplayStartDate.ToLower() != "null" && !DateTime.TryParse(DisplayStartDate, out tempDate))
                throw new Exception("Invalid DisplayStartDate input");
            //if DisplayEndDate is not date then throw exception
            if (DisplayEndDate.ToLower() != "null" && !DateTime.TryParse(DisplayEndDate, out tempDate))
                throw new Exception("Invalid DisplayEndDate input");

            //if DueDate is not date then throw exception
            if (DueDate.ToLower() != "null" && !DateTime.TryParse(DueDate, out tempDate))
                throw new Exception("Invalid DueDate input");

            // Every column is matched exactly, and "null" becomes IS NULL. For example, CustomerFK
            // "NULL" yields " AND CustomerFK IS NULL", while "42" yields " AND CustomerFK=42".
            // Dates are wrapped by SingleQuotesExceptNull.
            SqlDataReader r = await V("SELECT * FROM BillBoardBooking "
                + " WHERE BillBoardRateFK" + (BillBoardRateFK.ToLower() == "null" ? " IS NULL" : "=" + BillBoardRateFK)
                + " AND CustomerFK" + (CustomerFK.ToLower() == "null" ? " IS NULL" : "=" + CustomerFK)
                + " AND AddressLocationFK" + (AddressLocationFK.ToLower() == "null" ? " IS NULL" : "=" + AddressLocationFK)
                + " AND DisplayStartDate" + (DisplayStartDate.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(DisplayStartDate))
                + " AND DisplayEndDate" + (DisplayEndDate.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(DisplayEndDate))
                + " AND DueDate" + (DueDate.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(DueDate)));
            return DTO.BillBoardBooking(r);
        }
    }
}
