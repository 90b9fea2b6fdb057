/*
 * Query and write helpers for Deaths records and their attachments. Reads send text to Utils.V,
 * either as a call to the stored procedure m_qryDeaths or as Deaths.ALL paging text, and map the
 * reader through DTO.Deaths. Attachment create, update and delete each first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and delete then call
 * CheckBeforeEdit for the row-version and authorization checks before reaching Utils.K or Utils.M
 * against tblDeathsAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// The id becomes the single argument of m_qryDeaths, formatted with invariant digits.
        /// </summary>
        public static async Task<List<Deaths>> DeathsById(int id) {
            SqlDataReader reader = await Utils.V("exec m_qryDeaths " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.Deaths(reader);
        }
        /// <summary>
        /// Each argument must be the word "null" in any letter case or must parse as an int;
        /// otherwise an exception is thrown before any SQL is built. Example: id "42" and user
        /// "null" produce "exec m_qryDeaths 42 , null", passing a SQL null for the user.
        /// </summary>
        public static async Task<List<Deaths>> DeathsByIdAndUser(string id, string user) {
            int number;
            if (id.ToLower() != "null" && !int.TryParse(id, out number)) {
                throw new Exception("Deaths not found.");
            }
            if (user.ToLower() != "null" && !int.TryParse(user, out number)) {
                throw new Exception("User not valid.");
            }
            SqlDataReader reader = await Utils.V("exec m_qryDeaths " + id + " , " + user);
            return DTO.Deaths(reader);
        }
        public static async Task<List<Deaths>> DeathsAll(string filter, int start, int length) {
            SqlDataReader reader = await Utils.V(Deaths.ALL(filter, start, length));
            return DTO.Deaths(reader);
        }
        /// <summary>
        /// Single quotes in the name are doubled and a null name becomes an empty string; the
        /// condition is DeathsName&lt;= name, an ordering comparison, combined with an exact Owner
        /// match.
        /// </summary>
        public static async Task<List<Deaths>> DeathsByNameAndOwner(string filter, string name, int owner, int start, int length) {
            SqlDataReader reader = await Utils.V(Deaths.ALL(filter, start, length) + " and DeathsName<='" + (name ?? "").Replace("'", "''") + "' and Owner=" + owner.ToString(CultureInfo.InvariantCulture));
            return DTO.Deaths(reader);
        }
        /// <summary>
        /// The condition is appended directly after the ALL text, so it must supply its own leading
        /// keyword and spacing.
        /// </summary>
        public static async Task<List<Deaths>> DeathsWhere(string filter, int start, int length, string condition) {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Deaths.ALL(filter, start, length) + condition);
            return DTO.Deaths(reader);
        }
        /// <summary>
        /// Columns start without a comma and are taken whole, while values and pairs start with ","
        /// and lose it through Substring(1). Keys start with " AND ", which Substring(5) removes,
        /// leaving DeathsFK and Filename as the match condition.
        /// </summary>
        public static async Task<List<DeathsAttachment>> CreateDeathsAttachment(DeathsAttachment model) {
            string columns, keys, value, values, pairs;
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            columns = ""; keys = ""; value = ""; values = ""; pairs = "";
            // Example: DeathsFK 4 adds " AND DeathsFK = 4" to keys, ",4" to values, "DeathsFK" to
            // columns and ",DeathsFK=4" to pairs.
            value = Utils.valNull(model.DeathsFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + " AND DeathsFK = " + value;
            values = values + "," + value;
            columns += "DeathsFK";
            pairs = pairs + ",DeathsFK=" + value;
            value = Utils.valNull(model.Filename);
            keys = keys + " AND Filename = " + value;
            values = values + "," + value;
            columns += ",Filename";
            pairs = pairs + ",Filename=" + value;
            value = Utils.valNull(model.FileSize.ToString(), true);
            values = values + "," + value;
            columns += ",FileSize";
            pairs = pairs + ",FileSize=" + value;
            value = Utils.valNull(model.MimeType);
            values = values + "," + value;
            columns += ",MimeType";
            pairs = pairs + ",MimeType=" + value;
            value = Utils.valNull(model.Notes);
            values = values + "," + value;
            columns += ",Notes";
            pairs = pairs + ",Notes=" + value;
            value = Utils.valNull(model.AttachmentType.ToString(), true);
            values = values + "," + value;
            columns += ",AttachmentType";
            pairs = pairs + ",AttachmentType=" + value;
            value = Utils.valNull(model.CreatedBy.ToString(), true);
            values = values + "," + value;
            columns += ",CreatedBy";
            pairs = pairs + ",CreatedBy=" + value;
            value = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            values = values + "," + value;
            columns += ",CreatedOn";
            pairs = pairs + ",CreatedOn=" + value;
            // Creation always writes null update stamps and IsDeleted 0, ignoring those properties
            // on the model.
            value = "null";
            values = values + "," + value;
            columns += ",UpdatedBy";
            pairs = pairs + ",UpdatedBy=" + value;
            value = "null";
            values = values + "," + value;
            columns += ",UpdatedOn";
            pairs = pairs + ",UpdatedOn=" + value;
            value = "0";
            values = values + "," + value;
            columns += ",IsDeleted";
            pairs = pairs + ",IsDeleted=" + value;
            SqlDataReader reader = await Utils.I("tblDeathsAttachment", columns.Substring(0), values.Substring(1), pairs.Substring(1),
                keys.Substring(5).Replace(",", " and "));
            return DTO.DeathsAttachment(reader);
        }
        /// <summary>
        /// Validation runs before CheckBeforeEdit, so a rejected model never triggers the
        /// stored-row lookup. Each field is rendered through valNull on both sides and added only
        /// when the text differs.
        /// </summary>
        public static async Task<List<DeathsAttachment>> UpdateDeathsAttachment(DeathsAttachment model) {
            string changes, keys, newValue, oldValue;
            DeathsAttachment oldModel;
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);
            changes = ""; keys = ""; newValue = ""; oldValue = "";
            oldModel = await CheckBeforeEdit(model);
            // EntryID feeds only the key condition; a key of ",EntryID=9" becomes "EntryID=9".
            newValue = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + ",EntryID=" + newValue;
            newValue = Utils.valNull(model.DeathsFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldModel.DeathsFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ",DeathsFK=" + newValue;
            newValue = Utils.valNull(model.Filename);
            oldValue = Utils.valNull(oldModel.Filename);
            if (newValue != oldValue) changes = changes + ",Filename=" + newValue;
            newValue = Utils.valNull(model.FileSize.ToString(), true);
            oldValue = Utils.valNull(oldModel.FileSize.ToString(), true);
            if (newValue != oldValue) changes = changes + ",FileSize=" + newValue;
            newValue = Utils.valNull(model.MimeType);
            oldValue = Utils.valNull(oldModel.MimeType);
            if (newValue != oldValue) changes = changes + ",MimeType=" + newValue;
            newValue = Utils.valNull(model.Notes);
            oldValue = Utils.valNull(oldModel.Notes);
            if (newValue != oldValue) changes = changes + ",Notes=" + newValue;
            newValue = Utils.valNull(model.AttachmentType.ToString(), true);
            oldValue = Utils.valNull(oldModel.AttachmentType.ToString(), true);
            if (newValue != oldValue) changes = changes + ",AttachmentType=" + newValue;
            // CreatedBy and CreatedOn are not compared, so an edit cannot change the creation
            // stamps.
            newValue = Utils.valNull(model.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldModel.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + ",UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldModel.UpdatedOn));
            if (newValue != oldValue) changes = changes + ",UpdatedOn=" + newValue;
            newValue = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ",IsDeleted=" + newValue;
            // An edit that changes nothing returns null without calling Utils.K.
            if (changes == "") return null;
            SqlDataReader reader = await Utils.K("tblDeathsAttachment", changes.Substring(1), keys.Substring(1).Replace(",", " and "));
            return DTO.DeathsAttachment(reader);
        }
        /// <summary>
        /// Returns the integer result of Utils.M. CheckBeforeEdit runs only for its exceptions, so
        /// a stale SysRowVersion or a failed authorization stops the delete.
        /// </summary>
        public static async Task<int> DeleteDeathsAttachment(DeathsAttachment model) {
            string keys, value;
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            keys = ""; value = "";
            await CheckBeforeEdit(model);
            value = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            keys = keys + ",EntryID=" + value;
            return await Utils.M("tblDeathsAttachment", keys.Substring(1).Replace(",", " and "));
        }
    }
}
