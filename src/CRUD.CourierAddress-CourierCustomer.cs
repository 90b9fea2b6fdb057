/*
 * Data access for CourierAddress and CourierCustomer. The CourierAddress overloads build SQL over
 * View_CourierAddress or CourierAddress.ALL, check raw string inputs, await Utils.V and map the
 * reader through DTO.CourierAddress. PUT writes nothing: it re-reads the stored address, rejects a
 * stale row version, checks whether another user may edit it, and returns the stored record. POST
 * validates a CourierCustomer and grows column, value, update and uniqueness strings field by
 * field. It then passes them, trimmed, to Utils.I under the table name CourierCustomer.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the default page of CourierAddress.ALL with an empty first argument. Nothing in
        /// this method filters by date.
        /// </summary>
        public async static Task<List<CourierAddress>> OpenAddressesTodayOnly()
        {
            return DTO.CourierAddress(await Utils.V(Models.CourierAddress.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<CourierAddress>> CourierAddress(int EntryID)
        {
            return DTO.CourierAddress(await Utils.V("select * from View_CourierAddress where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<CourierAddress>> CourierAddress(string EntryIDs, string Todaysdate)
        {
            int intEntryID;
            // EntryIDs must parse as an int unless it equals "null" in any letter case. For
            // example "12" and "NULL" pass, while "12,13" throws.
            if (EntryIDs.ToLower() != "null" && !int.TryParse(EntryIDs, out intEntryID))
            {
                throw new Exception("EntryID must be integer only.");
            }

            // Todaysdate is only length-limited. Any text up to 500 characters, or "null" of any
            // length, is passed to SingleQuotesExceptNull.
            if (Todaysdate.ToLower() != "null" && (Todaysdate.Length > 500))
            {
                throw new Exception("Todaysdate not valid.");
            }

            // The two conditions are joined with or, so a row matching either the id or the date
            // is returned.
            return DTO.CourierAddress(await Utils.V("SELECT * FROM View_CourierAddress WHERE " +
                                                             "EntryID=" + EntryIDs + " or Todaysdate=" + Utils.SingleQuotesExceptNull(Todaysdate)));
        }

        public async static Task<List<CourierAddress>> CourierAddress(string EntryIDs, int pg, int sz)
        {
            return DTO.CourierAddress(await Utils.V(Models.CourierAddress.ALL(EntryIDs, pg, sz)));
        }


        public async static Task<List<CourierAddress>> CourierAddress(string EntryIDs, string Fld, int Ord, int pg, int sz)
        {
            // An empty Fld is allowed. Otherwise only letters, digits, underscore, dot and
            // brackets pass, so "[Name]" passes and "Name desc" throws because of the space.
            if (!string.IsNullOrEmpty(Fld) && !Regex.IsMatch(Fld, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new Exception("Invalid sort field.");
            }

            // Ord is appended as an integer after the field name, separated by a single space.
            return DTO.CourierAddress(await Utils.V(Models.CourierAddress.ALL(EntryIDs, pg, sz) +
                                                         " order by " + Fld + " " + Ord.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<CourierAddress>> CourierAddress(string EntryIDs, int pg, int sz, string Filter)
        {
            // Filter is appended verbatim after ALL, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.CourierAddress(await Utils.V(Models.CourierAddress.ALL(EntryIDs, pg, sz) + Filter));
        }

        public async static Task<CourierAddress> PUT(CourierAddress j)
        {
            var x = await CourierAddress(j.EntryID);
            // Zero rows or more than one row for the id are both rejected.
            if (x == null || x.Count != 1) throw new Exception("Invalid Record(s).");
            var m = x[0];

            // A row-version mismatch means the record changed after j was read, so the edit is
            // refused.
            if (m.SysRowVersion != j.SysRowVersion) throw new Exception("You can not make changes to this record beacause it has already updated by someone else.");

            // The checks below apply only when both ids are set and the updater differs from the
            // creator.
            if (j.UpdatedBy.HasValue && m.CreatedBy.HasValue && m.CreatedBy.Value != j.UpdatedBy.Value)
            {
                // A Config row named UpdateCourierAddressOtherUsers for the updater grants
                // permission, and the method returns without the user or function checks.
                var ConfigData = await DTO.Config(" and UserEntryID=" + j.UpdatedBy.Value.ToString() + " and Name='UpdateCourierAddressOtherUsers'");
                if (ConfigData != null && ConfigData.Count > 0)
                {
                    return m;
                }

                // Single quotes in the session id are doubled before it is quoted, so a quote in
                // the value cannot end the literal. The row must belong to the creator and be
                // active and not deleted.
                var UserData = await DTO.UserData("SELECT TOP 1 * FROM View_UserData with(nolock) " +
                                                        "WHERE " +
                                                        "UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" +
                                                        " and SessionID='" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") ?? "").Replace("'", "''") + "'" +
                                                        " and EntryID=" + m.CreatedBy.Value + "" +
                                                        " and IsActive=" + 1 + "" +
                                                        " and IsDeleted=" + 0);

                // If the creator's row is not found, the function check is skipped and m is
                // returned.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    var Validation = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.CanEditOthersRecords(" + j.UpdatedBy.Value.ToString() + ", " + m.CreatedBy.Value.ToString() + ")", false, "", "");

                    // The function result for the updater and creator is read from the first cell.
                    // No rows, or the value "0", refuses the edit.
                    if (Validation == null || Validation.Rows.Count == 0 || Validation.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You can not edit records created by other users > Config.UpdateCourierAddressOtherUsers");
                    }
                    Validation = null;
                }
                ConfigData = null;
                UserData = null;
            }
            return m;
        }

        /// <summary>
        /// Validates j for a create, then builds four strings: Columns, Values and Updates receive
        /// every field in the same order, and Unique receives only Phone and EmailAddress.
        /// </summary>
        public async static Task<List<CourierCustomer>> POST(CourierCustomer j)
        {
            await BusinessLogic.ValidateBeforePost(j, Utils.CrudAction.Create);

            string Columns = "";
            string Unique = "";
            string Value = "";
            string Values = "";
            string Updates = "";

            Value = Utils.valNull(j.FullName);
            Values = Values + ", " + Value;
            Columns += ", FullName";
            Updates = Updates + ", FullName=" + Value;

            Value = Utils.valNull(j.Gender);
            Values = Values + ", " + Value;
            Columns += ", Gender";
            Updates = Updates + ", Gender=" + Value;

            Value = Utils.valNull(Utils.ToDateString(j.Birthdate));
            Values = Values + ", " + Value;
            Columns += ", Birthdate";
            Updates = Updates + ", Birthdate=" + Value;

            // A null Phone becomes an empty string before valNull, so ToString is never called on
            // null.
            Value = Utils.valNull(j.Phone?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            // Phone and EmailAddress are the only fields added to Unique, so they alone form the
            // condition passed as the last argument.
            Unique = Unique + " and Phone=" + Value;
            Values = Values + ", " + Value;
            Columns += ", Phone";
            Updates = Updates + ", Phone=" + Value;

            Value = Utils.valNull(j.EmailAddress);
            Unique = Unique + " and EmailAddress=" + Value;
            Values = Values + ", " + Value;
            Columns += ", EmailAddress";
            Updates = Updates + ", EmailAddress=" + Value;

            Value = Utils.valNull(j.CustomerFK.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", CustomerFK";
            Updates = Updates + ", CustomerFK=" + Value;

            Value = Utils.valNull(j.DeviceID);
            Values = Values + ", " + Value;
            Columns += ", DeviceID";
            Updates = Updates + ", DeviceID=" + Value;

            Value = Utils.valNull(j.IpAddress);
            Values = Values + ", " + Value;
            Columns += ", IpAddress";
            Updates = Updates + ", IpAddress=" + Value;

            Value = Utils.valNull(j.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", CreatedBy";
            Updates = Updates + ", CreatedBy=" + Value;

            Value = Utils.valNull(Utils.ToDateString(j.CreatedOn));
            Values = Values + ", " + Value;
            Columns += ", CreatedOn";
            Updates = Updates + ", CreatedOn=" + Value;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 regardless of what
            // j holds.
            Value = "null";
            Values = Values + ", " + Value;
            Columns += ", UpdatedBy";
            Updates = Updates + ", UpdatedBy=" + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Columns += ", UpdatedOn";
            Updates = Updates + ", UpdatedOn=" + Value;

            Value = "0";
            Values = Values + ", " + Value;
            Columns += ", IsDeleted";
            Updates = Updates + ", IsDeleted=" + Value;

            Value = Utils.valNull(j.DeviceFcmToken);
            Values = Values + ", " + Value;
            Columns += ", DeviceFcmToken";
            Updates = Updates + ", DeviceFcmToken=" + Value;

            Value = Utils.valNull(j.LoginQrCode);
            Values = Values + ", " + Value;
            Columns += ", LoginQrCode";
            Updates = Updates + ", LoginQrCode=" + Value;

            Value = Utils.valNull(Utils.ToDateString(j.QrCodeDate));
            Values = Values + ", " + Value;
            Columns += ", QrCodeDate";
            Updates = Updates + ", QrCodeDate=" + Value;

            Value = Utils.valNull(j.ChatLoginFK.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", ChatLoginFK";
            Updates = Updates + ", ChatLoginFK=" + Value;

            // Each string starts with its separator, and the trims remove it. For example Columns
            // ", FullName, Gender" becomes "FullName, Gender", and Unique " and Phone=X and
            // EmailAddress=Y" becomes "Phone=X and EmailAddress=Y", then "Phone=X or
            // EmailAddress=Y" after Replace.
            return DTO.CourierCustomer(await Utils.I("CourierCustomer", Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Unique.Substring(5).Replace(" and ", " or ")));
        }

    }
}
