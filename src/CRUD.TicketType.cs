/*
 * Basic read, add, edit and delete operations for TicketType against the ticketttypee table,
 * building SQL text the same way as the other CRUD partials. Reads pass the text to Utils.V and
 * convert the result with DTO.TicketType. Add, Edit and Delete start with
 * BusinessLogic.ValidateBeforePost. Edit and Delete then go through LoadExisting, which requires
 * one stored row with a matching SysRowVersion and checks rights when someone other than the
 * creator is updating. Edit sends only changed columns and returns null when there are none.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #region Basic CRUD Part - NOT TO BE MODIFIED

    public partial class CRUD
    {
        #region Methods

        public static async Task<System.Collections.Generic.List<TicketType>> TicketType()
        {
            return DTO.TicketType(await Utils.V(Models.TicketType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<System.Collections.Generic.List<TicketType>> TicketType(int ID)
        {
            // Single-row lookup used by LoadExisting, which requires exactly one result.
            return DTO.TicketType(await Utils.V("SELECT * FROM ticketttypee WHERE EntryID = " +
                                                ID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<System.Collections.Generic.List<TicketType>> TicketTypeByName(string TicketTypeName)
        {
            // "null" in any letter case becomes an IS NULL test; any other name longer than 150
            // characters is rejected before the query runs.
            if (TicketTypeName.ToLower() != "null" && TicketTypeName.Length > 150)
                throw new Exception("TicketTypeName is too long.");
            return DTO.TicketType(await Utils.V("SELECT * FROM ticketttypee WHERE TicketTypeName" +
                                                (TicketTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(TicketTypeName))));
        }

        /// <summary>
        /// Search text and paging go to Models.TicketType.ALL; pageNumber defaults to 1 and
        /// pageSize to 25.
        /// </summary>
        public static async Task<System.Collections.Generic.List<TicketType>> TicketType(string Search,
            int pageNumber = 1, int pageSize = 25)
        {
            return DTO.TicketType(await Utils.V(Models.TicketType.ALL(Search, pageNumber, pageSize)));
        }

        /// <summary>
        /// Builds the column list, the value list and the col=value list in step, plus SQLQ holding
        /// a TicketTypeName condition. Each piece begins with a separator that is cut off before
        /// the call.
        /// </summary>
        public static async Task<System.Collections.Generic.List<TicketType>> Add(TicketType MC)
        {
            await BusinessLogic.ValidateBeforePost(MC, Utils.CrudAction.Create);
            string SQLQ = "";

            string Fields = "";
            string Values = "";
            string Updates = "";

            string Value = "";
            Value = Utils.valNull(MC.TicketTypeName);
            SQLQ = SQLQ + " AND TicketTypeName = " + Value;
            Values = Values + ", " + Value;
            Fields = Fields + ", TicketTypeName";
            Updates = Updates + ", TicketTypeName = " + Value;
            Value = Utils.valNull(MC.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Fields = Fields + ", CreatedBy";
            Updates = Updates + ", CreatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(MC.CreatedOn));
            Values = Values + ", " + Value;
            Fields = Fields + ", CreatedOn";
            Updates = Updates + ", CreatedOn = " + Value;
            // On add, UpdatedBy and UpdatedOn always start as null and IsDeleted as 0, whatever
            // the incoming object holds.
            Value = "null";
            Values = Values + ", " + Value;
            Fields = Fields + ", UpdatedBy";
            Updates = Updates + ", UpdatedBy = " + Value;
            Value = "null";
            Values = Values + ", " + Value;
            Fields = Fields + ", UpdatedOn";
            Updates = Updates + ", UpdatedOn = " + Value;
            Value = "0";
            Values = Values + ", " + Value;
            Fields = Fields + ", IsDeleted";
            Updates = Updates + ", IsDeleted = " + Value;

            // Substring(5) drops the leading " AND ", so " AND TicketTypeName = x" becomes
            // "TicketTypeName = x". Substring(2) drops ", " from the lists.
            System.Data.SqlClient.SqlDataReader reader =
                await Utils.I("ticketttypee", Fields.Substring(2), Values.Substring(2), Updates.Substring(2),
                    SQLQ.Substring(5));
            return DTO.TicketType(reader);
        }

        public static async Task<System.Collections.Generic.List<TicketType>> Edit(TicketType MC)
        {
            await BusinessLogic.ValidateBeforePost(MC, Utils.CrudAction.Edit);
            string SQLQ = "";

            string Fields = "";

            string Value = "";

            // load existing record
            TicketType Loaded = await CRUD.LoadExisting(MC);
            TicketType Existing = Loaded;
            Loaded = null;

            // Only TicketTypeName, UpdatedBy, UpdatedOn and IsDeleted are compared. Each is
            // formatted by the same Utils.valNull call on both sides, so equal values compare
            // equal.
            Value = Utils.valNull(MC.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLQ = SQLQ + " AND EntryID = " + Value;
            Value = Utils.valNull(MC.TicketTypeName);
            if (Value != Utils.valNull(Existing.TicketTypeName))
            {
                Fields = Fields + ", TicketTypeName = " + Value;
            }

            Value = Utils.valNull(MC.UpdatedBy.ToString(), true);
            if (Value != Utils.valNull(Existing.UpdatedBy.ToString(), true))
                Fields = Fields + ", UpdatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(MC.UpdatedOn));
            if (Value != Utils.valNull(Utils.ToDateString(Existing.UpdatedOn)))
                Fields = Fields + ", UpdatedOn = " + Value;
            Value = Utils.valNull(MC.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != Utils.valNull(Existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                Fields = Fields + ", IsDeleted = " + Value;

            // When nothing changed, no update is sent and the caller gets null.
            if (Fields == "")
                return null;

            System.Data.SqlClient.SqlDataReader reader =
                await Utils.K("ticketttypee", Fields.Substring(2),
                    SQLQ.Substring(5).Replace("TicketType", ""));
            return DTO.TicketType(reader);
        }

        /// <summary>
        /// LoadExisting is called only for its checks; the EntryID condition then goes to Utils.M,
        /// and its int is returned.
        /// </summary>
        public static async Task<int> Delete(TicketType MC)
        {
            await BusinessLogic.ValidateBeforePost(MC, Utils.CrudAction.Delete);
            string SQLQ = "";

            string Value = "";

            // load existing record
            TicketType Loaded = await CRUD.LoadExisting(MC);
            TicketType Existing = Loaded;
            Loaded = null;

            Value = MC.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value))
                Value = "null";
            SQLQ = SQLQ + " AND EntryID = " + Value;

            return await Utils.M("ticketttypee", SQLQ.Substring(5).Replace("TicketType", ""));
        }

        /// <summary>
        /// Throws when EntryID does not match exactly one row or SysRowVersion differs. If
        /// UpdatedBy is set and differs from CreatedBy, an IsAdmin Config row for the updater
        /// allows the change. Otherwise, if the session user row for the creator is active and not
        /// deleted, dbo.CanEditRecord must return something other than "0".
        /// </summary>
        private static async Task<TicketType> LoadExisting(TicketType MC)
        {
            List<TicketType> Found = await CRUD.TicketType(MC.EntryID);
            if (Found == null || Found.Count != 1)
                throw new Exception("Record not found.");

            TicketType Existing = Found[0];
            if (Existing.SysRowVersion != MC.SysRowVersion)
                throw new Exception("The record was changed by another user.");

            if (MC.UpdatedBy.HasValue && Existing.CreatedBy.HasValue &&
                Existing.CreatedBy.Value != MC.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(" WHERE UserEntryID = " + MC.UpdatedBy.Value.ToString() +
                                                        " AND IsAdmin = 1");
                if (Configs != null && Configs.Count > 0)
                    return Existing;

                List<UserData> Users = await DTO.UserData("UserEntryID=" +
                                                          Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                          "&SessionID=" +
                                                          Utils.GetSessionValue(Sessions.SessionID, "null") +
                                                          "&EntryID=" + Existing.CreatedBy.Value.ToString() +
                                                          "&pageNumber=" + 1.ToString() +
                                                          "&pageSize=" + 1.ToString());
                // When no active user row is found, the permission query is skipped and the record
                // is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Permission = await Utils.GetDTAsync(
                        "SELECT dbo.CanEditRecord(" + MC.UpdatedBy.Value.ToString() + ", " +
                        Existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Permission == null || Permission.Rows.Count == 0 ||
                        Permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return Existing;
        }

        #endregion
    }

    #endregion
}
