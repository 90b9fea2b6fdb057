/*
 * Reads DeliveryAction rows in several forms, checks whether a DeliveryAction may be changed, and
 * builds the insert SQL for a DeliveryProgress row. The readers append conditions to the
 * DeliveryAction.ALL text, send it to Utils.V, and map the reader through DTO.DeliveryAction.
 * Validate awaits Reload before building its EntryID condition, so the concurrency and ownership
 * checks in Reload throw before Utils.M is reached. DeliveryProgress validates its argument, then
 * collects column names, values, assignments and a match condition in parallel strings. These are
 * trimmed of their leading separators and passed to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DeliveryAction>> DeliveryAction()
        {
            SqlDataReader r;

            r = await MyCode.Utils.V(Models.DeliveryAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.DeliveryAction(r);
        }

        public static async Task<List<DeliveryAction>> DeliveryAction(int EntryID)
        {
            SqlDataReader r;
            // The key condition is appended after the default-paged ALL text with " and ", so it
            // narrows that query rather than reading the table directly.
            r = await MyCode.Utils.V(Models.DeliveryAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
                                + " and EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DeliveryAction(r);
        }

        public static async Task<List<DeliveryAction>> DeliveryAction(string filter)
        {
            // The filter goes straight into the SQL, so it must pass IsFilterCondition. Filter
            // text longer than 250 characters is also refused.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader r;

            if (filter.ToLower() != "" && filter.Length > 250) { throw new Exception("Terlalu banyak untuk di saring!"); }
            r = await MyCode.Utils.V(
                Models.DeliveryAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " and " + filter);

            return DTO.DeliveryAction(r);
        }

        public static async Task<List<DeliveryAction>> DeliveryAction(string sortName, int page, int len)
        {
            SqlDataReader r;

            r = await MyCode.Utils.V(Models.DeliveryAction.ALL(sortName, page, len));

            return DTO.DeliveryAction(r);
        }

        public static async Task<List<DeliveryAction>> DeliveryAction(string sortName, string fieldName, int fieldValue, int page, int len)
        {
            SqlDataReader r;

            // Strips every character except letters, digits, underscore and dot, and null becomes
            // empty. For example, "Status;--" becomes "Status".
            fieldName = Regex.Replace(fieldName ?? "", @"[^A-Za-z0-9_\.]", "");
            r = await MyCode.Utils.V(Models.DeliveryAction.ALL(sortName, page, len)
                                + " and " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.DeliveryAction(r);
        }

        public static async Task<List<DeliveryAction>> DeliveryAction(string sortName, int page, int len, string where)
        {
            // The where text is appended directly after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader r;

            r = await MyCode.Utils.V(Models.DeliveryAction.ALL(sortName, page, len) + where);

            return DTO.DeliveryAction(r);
        }

        /// <summary>
        /// Runs BusinessLogic.ValidateBeforePost with CrudAction.Delete, then passes an EntryID
        /// condition for "error_log" to Utils.M and returns its int.
        /// </summary>
        public static async Task<int> Validate(DeliveryAction DeliveryAction)
        {
            await BusinessLogic.ValidateBeforePost(DeliveryAction, MyCode.Utils.CrudAction.Delete);
            string y = "", fullname = "";
            // Reload is awaited only for its checks; its exceptions stop the method before
            // anything is sent.
            DeliveryAction prev = await Reload(DeliveryAction);

            fullname = DeliveryAction.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fullname)) fullname = "";
            y += " EntryID=" + fullname;

            // y starts with a space, which Substring(1) removes: " EntryID=42" becomes
            // "EntryID=42". The " and " replacement finds nothing in this single condition.
            return await MyCode.Utils.M("error_log",
                y.Substring(1).Replace(" and ", " dan "));
        }

        /// <summary>
        /// Reloads the stored row and returns it when the caller may change it. A missing or
        /// duplicate row, a changed SysRowVersion, or a failed ownership check throws.
        /// </summary>
        public static async Task<DeliveryAction> Reload(DeliveryAction DeliveryAction)
        {
            List<DeliveryAction> d;
            d = await CRUD.DeliveryAction(DeliveryAction.EntryID);
            if (d == null || d.Count != 1) throw new Exception("record action sudah foe!");
            var i = d[0];
            if (i.SysRowVersion != DeliveryAction.SysRowVersion) throw new Exception("rowversion udah dimakan, update log diabaikan");
            // Ownership checks apply only when the editor and the creator are both known and
            // differ.
            if (DeliveryAction.UpdatedBy.HasValue && i.CreatedBy.HasValue && i.CreatedBy.Value != DeliveryAction.UpdatedBy.Value)
            {
                var cfg = await DTO.Config("IUpdateLog" + DeliveryAction.UpdatedBy.Value.ToString() + "May Update Log");
                // Any Config row returned for the editor lets the change through without the
                // stored-procedure check.
                if (cfg == null || cfg.Count == 0)
                {
                    // Runs dbo.UserLevelMayUpdateLog with the session user, the session ID (quoted
                    // unless it is NULL) and the creator's ID, with both bypass flags set to 1.
                    var ud = await DTO.UserData(
                            "EXECUTE dbo.UserLevelMayUpdateLog @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                            ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                            ", @CreatedByEntryID=" + i.CreatedBy.Value +
                            ", @ByPassUserLevel=" + 1 +
                            ", @ByPassUserGroup=" + 1
                        );
                    // Only an active, undeleted user row leads to the dbo.IsCreatorUnder query;
                    // otherwise i is returned.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        var ds = await MyCode.Utils.GetDTAsync("Select 1 Where dbo.IsCreatorUnder(" + DeliveryAction.UpdatedBy.Value.ToString() + ", " + i.CreatedBy.Value + ")=0", false, "", "");
                        // No row, or a first cell whose text is "0", throws.
                        if (ds == null || ds.Rows.Count == 0 || ds.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Kamu cuman boleh log si DeliveryAction ini, Tidak Di Update Log!");
                        }

                        ds = null;
                    }
                }
            }
            return i;
        }


        /// <summary>
        /// This overload inserts a row: it validates Parent for Create, builds the insert pieces,
        /// and returns the rows mapped from the reader.
        /// </summary>
        public static async Task<List<DeliveryProgress>> DeliveryProgress(DeliveryProgress Parent)
        {
            SqlDataReader r;
            string k, value, key, values, key2;

            await BusinessLogic.ValidateBeforePost(Parent, MyCode.Utils.CrudAction.Create);

            key = "";
            k = "";
            value = "";
            values = "";
            key2 = "";

            // k collects the match condition, and only PickupRequestScheduleFK, DeliveryActionFK
            // and ActionOn are added to it.
            value = MyCode.Utils.valNull(Parent.PickupRequestScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            k += " and PickupRequestScheduleFK=" + value;
            key += ", PickupRequestScheduleFK";
            values += ", " + value;
            key2 += ", PickupRequestScheduleFK=" + value;

            key += ", DeliveryActionFK";
            value = MyCode.Utils.valNull(Parent.DeliveryActionFK.ToString(CultureInfo.InvariantCulture), true);
            k += " and DeliveryActionFK=" + value;
            values += ", " + value;
            key2 += ", DeliveryActionFK=" + value;

            key += ",  ActionOn";
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Parent.ActionOn));
            k += " and ActionOn=" + value;
            values += ", " + value;
            key2 += ", ActionOn=" + value;

            key += ",  ActionBy";
            value = MyCode.Utils.valNull(Parent.ActionBy.ToString(), true);
            values += ", " + value;
            key2 += ", ActionBy=" + value;

            key += ",  Lat";
            // Lat and Lng are nullable; a missing value becomes an empty string before it reaches
            // valNull.
            value = MyCode.Utils.valNull(Parent.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += ", " + value;
            key2 += ", Lat=" + value;

            key += ",  Lng";
            value = MyCode.Utils.valNull(Parent.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += ", " + value;
            key2 += ", Lng=" + value;

            key += ",  VehicleFK";
            value = MyCode.Utils.valNull(Parent.VehicleFK.ToString(), true);
            values += ", " + value;
            key2 += ", VehicleFK=" + value;

            key += ",  Notes";
            value = MyCode.Utils.valNull(Parent.Notes);
            values += ", " + value;
            key2 += ", Notes=" + value;

            key += ",  CreatedBy";
            value = MyCode.Utils.valNull(Parent.CreatedBy.ToString(), true);
            values += ", " + value;
            key2 += ", CreatedBy=" + value;

            key += ",  CreatedOn";
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Parent.CreatedOn));
            values += ", " + value;
            key2 += ", CreatedOn=" + value;

            key += ",  ApprovedBy";
            // ApprovedBy and ApprovedStatus always start as NULL, and IsDeleted as 0, whatever
            // Parent holds.
            value = "NULL";
            values += ", " + value;
            key2 += ", ApprovedBy=" + value;

            key += ",  ApprovedStatus";
            value = "NULL";
            values += ", " + value;
            key2 += ", ApprovedStatus=" + value;

            key += ",  IsDeleted";
            value = "0";
            values += ", " + value;
            key2 += ", IsDeleted=" + value;

            key += ",  GoogleStreetName";
            value = MyCode.Utils.valNull(Parent.GoogleStreetName);
            values += ", " + value;
            key2 += ", GoogleStreetName=" + value;

            // Substring(2) drops each list's leading ", ", and Substring(5) drops k's leading "
            // and ". The remaining " and " joins then become " dan ". For example, " and A=1 and
            // B=2" turns into "A=1 dan B=2".
            r = await MyCode.Utils.I("DeliveryProgress",
                        key.Substring(2),
                        values.Substring(2),
                        key2.Substring(2),
                        k.Substring(5).Replace(" and ", " dan "));
            return DTO.DeliveryProgress(r);


        }
    }
}
