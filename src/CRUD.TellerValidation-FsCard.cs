/*
 * Reads teller-validation rows and creates, edits and deletes FsCard rows. Most reads extend
 * TellerValidation.ALL with extra conditions, hand the text to Utils.V and map the reader through
 * DTO.TellerValidation. Each FsCard write first awaits BusinessLogic.ValidateBeforePost. Edit and
 * delete then call FsCardGetForPost, which confirms the row still exists once, has an unchanged
 * SysRowVersion and may be changed by the current editor. Create and edit grow comma-led column,
 * value and column=value lists plus an " and "-led condition, then strip the leading separators
 * before calling Utils.I, Utils.K or Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region TellerValidation
        /// <summary>
        /// A card number or date given as the word null, in any letter case, skips its format
        /// check; anything else must parse as an int or a date, or the call throws. The parsed
        /// values serve only as the check, and the original strings go into the query text.
        /// </summary>
        public static async Task<List<TellerValidation>> TellerValidation(string CardNumber, string InputDate)
        {
            int id = 0;
            DateTime date2 = default(DateTime);
            if (CardNumber.ToLower() != "null" && !int.TryParse(CardNumber, out id))
            {
                throw new Exception("CardNumber is not in number format.");
            }
            if (InputDate.ToLower() != "null" && !DateTime.TryParse(InputDate, out date2))
            {
                throw new Exception("Input date is not in date format.");
            }
            SqlDataReader SDR = await Utils.V("Select dbo.ufnGetYappTransactions('" + CardNumber + "', '" + InputDate);
            return DTO.TellerValidation(SDR);
        }

        public static async Task<List<TellerValidation>> TellerValidation(string CardNumber, int EntryID, int SatelliteID)
        {
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.TellerValidation.ALL(CardNumber, EntryID, SatelliteID));
            return DTO.TellerValidation(SDR);
        }

        public static async Task<List<TellerValidation>> TellerValidation(string CardNumber, string InputDate, int ID, int EntryID, int SatelliteID)
        {
            // Quotes inside InputDate are doubled and a null InputDate becomes an empty string
            // before it is placed between quotes. ID is formatted with the invariant culture.
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.TellerValidation.ALL(CardNumber, EntryID, SatelliteID) + " and InputDate = '" + (InputDate ?? "").Replace("'", "''") + "' and entryid=" + ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TellerValidation(SDR);
        }

        public static async Task<List<TellerValidation>> TellerValidation(string CardNumber, int EntryID, int SatelliteID, string orderBy)
        {
            // A rejected orderBy throws "Invalid filter" before any query text is built.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.TellerValidation.ALL(CardNumber, EntryID, SatelliteID) + orderBy);
            return DTO.TellerValidation(SDR);
        }

        #endregion

        #region FsCard
        /// <summary>
        /// Each column is appended to columns, values and valueWithValue in the same order, each
        /// part led by ", ". Substring(2) later removes the first separator, so ", FsOwnerFK,
        /// CardNumber" becomes "FsOwnerFK, CardNumber".
        /// </summary>
        public static async Task<List<FsCard>> FsCardCreate(FsCard oFsCard)
        {
            await BusinessLogic.ValidateBeforePost(oFsCard, Utils.CrudAction.Create);
            string columns = "";
            string values = "";
            string columnsWithValues = "";
            string valueWithValue = "";

            string data = Utils.valNull(oFsCard.FsOwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            values += ", " + data;
            columns += ", FsOwnerFK";
            valueWithValue += ", FsOwnerFK=" + data;

            // CardNumber is the only field also written to columnsWithValues, which makes it the
            // sole condition handed to Utils.I.
            data = Utils.valNull(oFsCard.CardNumber);
            columnsWithValues += " and CardNumber=" + data;
            values += ", " + data;
            columns += ", CardNumber";
            valueWithValue += ", CardNumber=" + data;

            data = Utils.valNull(oFsCard.ChatLoginFK.ToString(), true);
            values += ", " + data;
            columns += ", ChatLoginFK";
            valueWithValue += ", ChatLoginFK=" + data;

            data = Utils.valNull(oFsCard.CreatedBy.ToString(), true);
            values += ", " + data;
            columns += ", CreatedBy";
            valueWithValue += ", CreatedBy=" + data;

            data = Utils.valNull(Utils.ToDateString(oFsCard.CreatedOn));
            values += ", " + data;
            columns += ", CreatedOn";
            valueWithValue += ", CreatedOn=" + data;

            // UpdatedBy, UpdatedOn and IsDeleted ignore the incoming object and start as null,
            // null and 0.
            data = "null";
            values += ", " + data;
            columns += ", UpdatedBy";
            valueWithValue += ", UpdatedBy=" + data;

            data = "null";
            values += ", " + data;
            columns += ", UpdatedOn";
            valueWithValue += ", UpdatedOn=" + data;

            data = "0";
            values += ", " + data;
            columns += ", IsDeleted";
            valueWithValue += ", IsDeleted=" + data;

            // Substring(5) drops the leading " and ", so " and CardNumber=X" becomes
            // "CardNumber=X". Every ",'-'" in it is then replaced by ", ".
            SqlDataReader SDR = await Utils.I("FsCard", columns.Substring(2), values.Substring(2), valueWithValue.Substring(2), columnsWithValues.Substring(5).Replace(",'-'", ", "));
            return DTO.FsCard(SDR);
        }

        /// <summary>
        /// Adds only fields whose valNull text differs between the new and the stored object.
        /// CreatedBy and CreatedOn are left out, so an edit cannot change them. Returns null,
        /// without calling Utils.K, when nothing differs.
        /// </summary>
        public static async Task<List<FsCard>> FsCardEdit(FsCard oFsCard)
        {
            await BusinessLogic.ValidateBeforePost(oFsCard, Utils.CrudAction.Edit);

            string columnsWithValues = "";

            // FsCardGetForPost throws on a missing row, a changed SysRowVersion or a refused
            // editor, so no change list is built in those cases.
            FsCard oFsCardOld = await FsCardGetForPost(oFsCard);

            SqlDataReader SDR;
            string valueWithValue = "";
            string data1 = "";
            string data2 = "";

            data1 = Utils.valNull(oFsCard.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            columnsWithValues += " and EntryID" + "=" + data1;

            data1 = Utils.valNull(oFsCard.FsOwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            data2 = Utils.valNull(oFsCardOld.FsOwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (data1 != data2) { valueWithValue += ", FsOwnerFK" + "=" + data1; }

            data1 = Utils.valNull(oFsCard.CardNumber);
            data2 = Utils.valNull(oFsCardOld.CardNumber);
            if (data1 != data2) { valueWithValue += ", CardNumber" + "=" + data1; }

            data1 = Utils.valNull(oFsCard.ChatLoginFK.ToString(), true);
            data2 = Utils.valNull(oFsCardOld.ChatLoginFK.ToString(), true);
            if (data1 != data2) { valueWithValue += ", ChatLoginFK" + "=" + data1; }

            data1 = Utils.valNull(oFsCard.UpdatedBy.ToString(), true);
            data2 = Utils.valNull(oFsCardOld.UpdatedBy.ToString(), true);
            if (data1 != data2) { valueWithValue += ", UpdatedBy" + "=" + data1; }

            data1 = Utils.valNull(Utils.ToDateString(oFsCard.UpdatedOn));
            data2 = Utils.valNull(Utils.ToDateString(oFsCardOld.UpdatedOn));
            if (data1 != data2) { valueWithValue += ", UpdatedOn" + "=" + data1; }

            data1 = Utils.valNull(oFsCard.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            data2 = Utils.valNull(oFsCardOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (data1 != data2) { valueWithValue += ", IsDeleted" + "=" + data1; }

            if (valueWithValue != "")
            {
                SDR = await Utils.K("FsCard", valueWithValue.Substring(2), columnsWithValues.Substring(5).Replace(",'-'", ", "));
                return DTO.FsCard(SDR);
            }
            else { return null; }
        }

        /// <summary>
        /// The stored row is fetched for the checks inside FsCardGetForPost. The condition uses
        /// EntryID alone, and the int from Utils.M is returned unchanged.
        /// </summary>
        public static async Task<int> FsCardDelete(FsCard oFsCard)
        {
            await BusinessLogic.ValidateBeforePost(oFsCard, Utils.CrudAction.Delete);

            string data = "";
            string data1 = "";

            FsCard oFsCardOld = await FsCardGetForPost(oFsCard);

            data1 = oFsCard.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(data1)) { data1 = "null"; }
            data += " and EntryID" + "=" + data1;

            return await Utils.M("FsCard", data.Substring(5).Replace(",'-'", ", "));
        }

        public static async Task<FsCard> FsCardGetForPost(FsCard oFsCard)
        {
            List<FsCard> oFsCardExisting = await CRUD.getSelectedProduct(oFsCard.EntryID);
            // Zero matches and several matches both throw the "no longer exists" message.
            if (oFsCardExisting == null || oFsCardExisting.Count != 1) throw new Exception("Unable to post. Record no longer exists.");

            FsCard oFsCardDbObj = oFsCardExisting[0];

            // A row changed since the caller read it has a different SysRowVersion and is refused.
            if (!(oFsCardDbObj.SysRowVersion == oFsCard.SysRowVersion))
                throw new Exception("Unable to perform update. The record has been modified by another transaction.");

            // The permission path runs only when the editor and the creator are both known and
            // differ.
            if (oFsCard.UpdatedBy.HasValue && oFsCardDbObj.CreatedBy.HasValue
                && oFsCardDbObj.CreatedBy.Value != oFsCard.UpdatedBy.Value)
            {
                // A config row with key DATAENTRYUSERID whose value is the editor's id returns the
                // stored row at once, skipping the user and subordinate checks.
                List<Config> Config = await DTO.Config("select * from config where configkey = 'DATAENTRYUSERID' and configvalue='" + oFsCard.UpdatedBy.Value.ToString() + "'");
                if (Config != null && Config.Count > 0) return oFsCardDbObj;

                // The creator's user row is matched together with the session user and session id,
                // each falling back to the text null. Only an active, undeleted first row leads to
                // the subordinate query; otherwise the stored row is returned without it.
                List<UserData> User = await DTO.UserData("select * from UserData where IsDeleted=0 and UserName='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and EntryID=" + oFsCardDbObj.CreatedBy.Value.ToString() + " and ChangePasswordOnNextLogin=" + 1.ToString() + " and IsTempPassword=" + 1.ToString());
                if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync("select UserEntryID from UserData_VW where EntryID in (" + oFsCard.UpdatedBy.Value.ToString() + ", " + oFsCardDbObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    // The query can return a row for each id, but only the first row's first cell
                    // is read. No rows, or a value of 0, refuses the edit.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("Unable to perform update. User does not have orginal creator as subordinate.");
                }
            }
            return oFsCardDbObj;
        }

        #endregion
    }
}
