/*
 * Runs the create, edit and remove paths for MeetingAgenda rows and reads them by default page, by
 * id or by field values. Writes await BusinessLogic.ValidateBeforePost first, and edit and remove
 * then load the stored row through GetCheckedDbItem, which throws on a missing row, a changed
 * SysRowVersion or a refused cross-user change. Values are formatted with Utils.valNull and joined
 * with fragments from OTWB.B into text for Utils.I, Utils.K, Utils.M and Utils.V. Every reader is
 * mapped by DTO.MeetingAgenda.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// By position in the Utils.I call, insertedFields fills the column slot,
        /// insertedFieldTitles the value slot, values the Column=value slot and valueY the filter,
        /// in the same order as the MedicalSpecialists create. Only MeetingFK, Agenda and
        /// FollowUpBy enter valueY.
        /// </summary>
        public static async Task<List<MeetingAgenda>> Create(MeetingAgenda item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string insertedFields = "";
            string insertedFieldTitles = "";
            string valueX = "";
            string values = "";
            string valueY = "";
            valueX = Utils.valNull(item.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            valueY = valueY + OTWB.B(1575311) + valueX;
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(1575346);
            values = values + OTWB.B(1575369) + valueX;
            valueX = Utils.valNull(item.Agenda);
            valueY = valueY + OTWB.B(2156231) + valueX;
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(2156260);
            values = values + OTWB.B(2156277) + valueX;
            valueX = Utils.valNull(item.FollowUpBy.ToString(), true);
            valueY = valueY + OTWB.B(2156300) + valueX;
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(2156337);
            values = values + OTWB.B(2156362) + valueX;
            valueX = Utils.valNull(item.FollowUpActionRequired);
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(2156393);
            values = values + OTWB.B(2156442) + valueX;
            valueX = Utils.valNull(Utils.ToDateString(item.FollowUpDeadline));
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(2156497);
            values = values + OTWB.B(2156534) + valueX;
            valueX = Utils.valNull(item.FollowUpResult);
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(2156577);
            values = values + OTWB.B(2156610) + valueX;
            valueX = Utils.valNull(item.CreatedBy.ToString(), true);
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(1492285);
            values = values + OTWB.B(1492308) + valueX;
            valueX = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(1492337);
            values = values + OTWB.B(1492360) + valueX;
            // The update stamps always take OTWB.B(1525) and IsDeleted takes OTWB.B(1534),
            // regardless of the incoming item.
            valueX = OTWB.B(1525);
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(1492389);
            values = values + OTWB.B(1492412) + valueX;
            valueX = OTWB.B(1525);
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(1492441);
            values = values + OTWB.B(1492464) + valueX;
            valueX = OTWB.B(1534);
            insertedFieldTitles = insertedFieldTitles + OTWB.B(2226) + valueX;
            insertedFields += OTWB.B(1492493);
            values = values + OTWB.B(1492516) + valueX;
            // The three lists drop two leading characters and valueY drops five before every
            // OTWB.B(1492606) is replaced by OTWB.B(1492621).
            var dataReader = await Utils.I(OTWB.B(2156649), insertedFields.Substring(2), insertedFieldTitles.Substring(2), values.Substring(2), valueY.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            var result = DTO.MeetingAgenda(dataReader);
            return result;
        }

        /// <summary>
        /// Compares each editable column's formatted text with the stored row and keeps only those
        /// that differ. CreatedBy and CreatedOn are not compared, while MeetingFK may change.
        /// </summary>
        public static async Task<List<MeetingAgenda>> Edit(MeetingAgenda item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string changedFields = "";
            string keyFields = "";
            string valueX = "";
            string valueY = "";
            // A failed check throws here, before keyFields or changedFields are built.
            var dbItem = await GetCheckedDbItem(item);
            valueX = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // keyFields holds only EntryID; the compared columns never enter the filter.
            keyFields += OTWB.B(1492638) + valueX;
            valueX = Utils.valNull(item.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            valueY = Utils.valNull(dbItem.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            // A change is detected on the formatted text, so two dates with the same ToDateString
            // output count as unchanged.
            if (valueX != valueY) changedFields += OTWB.B(1575369) + valueX;
            valueX = Utils.valNull(item.Agenda);
            valueY = Utils.valNull(dbItem.Agenda);
            if (valueX != valueY) changedFields += OTWB.B(2156277) + valueX;
            valueX = Utils.valNull(item.FollowUpBy.ToString(), true);
            valueY = Utils.valNull(dbItem.FollowUpBy.ToString(), true);
            if (valueX != valueY) changedFields += OTWB.B(2156362) + valueX;
            valueX = Utils.valNull(item.FollowUpActionRequired);
            valueY = Utils.valNull(dbItem.FollowUpActionRequired);
            if (valueX != valueY) changedFields += OTWB.B(2156442) + valueX;
            valueX = Utils.valNull(Utils.ToDateString(item.FollowUpDeadline));
            valueY = Utils.valNull(Utils.ToDateString(dbItem.FollowUpDeadline));
            if (valueX != valueY) changedFields += OTWB.B(2156534) + valueX;
            valueX = Utils.valNull(item.FollowUpResult);
            valueY = Utils.valNull(dbItem.FollowUpResult);
            if (valueX != valueY) changedFields += OTWB.B(2156610) + valueX;
            valueX = Utils.valNull(item.UpdatedBy.ToString(), true);
            valueY = Utils.valNull(dbItem.UpdatedBy.ToString(), true);
            if (valueX != valueY) changedFields += OTWB.B(1492412) + valueX;
            valueX = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            valueY = Utils.valNull(Utils.ToDateString(dbItem.UpdatedOn));
            if (valueX != valueY) changedFields += OTWB.B(1492464) + valueX;
            valueX = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valueY = Utils.valNull(dbItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valueX != valueY) changedFields += OTWB.B(1492516) + valueX;
            // With no difference, the method returns null without calling Utils.K.
            if (changedFields == "")
                return null;
            // changedFields drops two leading characters and keyFields drops five, matching the
            // separators their fragments begin with.
            var dataReader = await Utils.K(OTWB.B(2156649), changedFields.Substring(2), keyFields.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            var result = DTO.MeetingAgenda(dataReader);
            return result;
        }

        /// <summary>
        /// Validates and runs the stored-row checks, then hands the EntryID filter to Utils.M and
        /// returns its integer.
        /// </summary>
        public static async Task<int> Remove(MeetingAgenda item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string changedFields = "";
            string valueY = "";
            // Any exception thrown here stops the method before Utils.M runs.
            var dbItem = await GetCheckedDbItem(item);
            valueY = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valueY)) valueY = OTWB.B(1525);
            changedFields += OTWB.B(1492638) + valueY;
            var result = await Utils.M(OTWB.B(2156649), changedFields.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return result;
        }

        /// <summary>
        /// Applies the same rules as GetCurrentMedicalSpecialists, but the user and permission
        /// lookups are nested under an empty Config result instead of an early return. A Config row
        /// for the updater still skips them, and the stored row is returned either way.
        /// </summary>
        private static async Task<MeetingAgenda> GetCheckedDbItem(MeetingAgenda item)
        {
            var result = await MeetingAgenda(item.EntryID);
            if (result == null || result.Count != 1)
                throw new Exception(OTWB.B(1492669));
            var dbItem = result[0];
            if (dbItem.SysRowVersion != item.SysRowVersion)
                throw new Exception(OTWB.B(1492740));
            if (item.UpdatedBy.HasValue && dbItem.CreatedBy.HasValue && dbItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                var configRec = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (configRec == null || configRec.Count == 0)
                {
                    var listItem = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + dbItem.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // The permission query runs only for a creator who is found, active and not
                    // deleted; otherwise the stored row is returned.
                    if (listItem != null && listItem.Count > 0 && listItem[0].IsActive && !listItem[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + dbItem.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                        // A null table, no rows, or a first cell matching the text of OTWB.B(1534)
                        // throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                            throw new Exception(OTWB.B(1492988));
                        dt = null;
                    }
                    configRec = null;
                    listItem = null;
                }
            }
            return dbItem;
        }

        public static async Task<List<MeetingAgenda>> MeetingAgenda()
        {
            var dataReader = await Utils.V(ErpWeb.Services.Models.MeetingAgenda.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            var result = DTO.MeetingAgenda(dataReader);
            return result;
        }

        public static async Task<List<MeetingAgenda>> MeetingAgenda(int id)
        {
            // The invariant-formatted id follows the OTWB.B(2156688) text directly.
            var dataReader = await Utils.V(OTWB.B(2156688) + id.ToString(CultureInfo.InvariantCulture));

            var result = DTO.MeetingAgenda(dataReader);
            return result;
        }

        /// <summary>
        /// Each argument may equal the OTWB.B(1525) text after lowercasing. Otherwise MeetingFK and
        /// FollowUpBy must parse as integers and Agenda may hold at most 250 characters. The parsed
        /// numbers are discarded, the strings are appended as sent, and only Agenda is quoted by
        /// SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<MeetingAgenda>> MeetingAgenda(string currentMeetingFK, string currentAgenda, string currentFollowUpBy)
        {
            if (currentMeetingFK.ToLower() != OTWB.B(1525) && !int.TryParse(currentMeetingFK, out int result1))
                throw new Exception(OTWB.B(1575598));
            if (currentAgenda.ToLower() != OTWB.B(1525) && currentAgenda.Length > 250)
                throw new Exception(OTWB.B(2156801));
            if (currentFollowUpBy.ToLower() != OTWB.B(1525) && !int.TryParse(currentFollowUpBy, out int result2))
                throw new Exception(OTWB.B(2156908));
            // Null references throw from ToLower in the checks above, before any query text is
            // built.
            var dataReader = await Utils.V(OTWB.B(2156999) + currentMeetingFK + OTWB.B(2156231) + Utils.SingleQuotesExceptNull(currentAgenda) + OTWB.B(2157116) + currentFollowUpBy + OTWB.B(1508159));

            var result = DTO.MeetingAgenda(dataReader);
            return result;
        }
    }
}
