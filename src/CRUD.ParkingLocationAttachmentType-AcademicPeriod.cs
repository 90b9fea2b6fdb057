/*
 * Checks a stored parking location attachment type before a change, reads such types by ID, name,
 * page or filter, and creates and updates academic periods. The check loads the stored type by
 * EntryID and demands exactly one row and an unchanged SysRowVersion. Only when the updater
 * differs from the creator does it run up to three further lookups that may refuse the change.
 * Every read passes its query text to Utils.V and converts the reader with
 * DTO.ParkingLocationAttachmentType, and any filter text must pass IsFilterCondition first. The
 * academic period methods build column, value and assignment strings from formatted fields, and
 * the update sends only changed fields and returns null when there are none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async static Task<ParkingLocationAttachmentType> CheckParkingLocationAttachmentType(ParkingLocationAttachmentType item)
        {
            List<ParkingLocationAttachmentType> list = await global::ErpWeb.Services.Models.CRUD.ParkingLocationAttachmentType(item.EntryID);

            List<ParkingLocationAttachmentType> list2 = list;
            // A null list and any count other than one both throw. The nullable comparison is null
            // when list2 is null, and ?? true turns that into a refusal, so 0 rows and 2 rows are
            // refused alike.
            if (((list2 != null) ? new bool?(list2.Count != 1) : null) ?? true)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            ParkingLocationAttachmentType parkingLocationAttachmentType = list[0];
            // A differing SysRowVersion means the stored row changed after item was read, so the
            // change is refused.
            if (parkingLocationAttachmentType.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            int? updatedBy = item.UpdatedBy;
            int? createdBy = parkingLocationAttachmentType.CreatedBy;
            // The remaining checks run only when item.UpdatedBy and the stored CreatedBy both have
            // values and differ. For example, 7 and 7, or a null UpdatedBy, return the stored row
            // at once, while 7 and 9 go on.
            if (!(updatedBy.HasValue && createdBy.HasValue && createdBy.Value != updatedBy.Value))
            {
                return parkingLocationAttachmentType;
            }

            // The updater's ID is joined into the Config query, and any returned row ends the
            // check successfully.
            List<Config> list5 = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

            List<Config> list3 = list5;
            if (list3 != null && list3.Count > 0)
            {
                return parkingLocationAttachmentType;
            }

            {
                DataTable dataTable = null;
                // The user lookup joins the session's user entry ID and session ID, each read with
                // Utils.GetSessionValue and a fallback argument, together with the creator's ID
                // and two literal 1 values.
                List<UserData> list6 = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + parkingLocationAttachmentType.CreatedBy.Value.ToString()

                    + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                List<UserData> list4 = list6;
                // The final query runs only for an active, non-deleted first user row. No row, or
                // an inactive or deleted one, lets the stored row be returned without it.
                if (list4 != null && list4.Count > 0 && list4[0].IsActive && !list4[0].IsDeleted)
                {

                    // GetDTAsync receives both the updater's and the creator's IDs. A null table,
                    // no rows, or a first cell whose text equals a fixed value all refuse the
                    // change.
                    DataTable dataTable2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + parkingLocationAttachmentType.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    dataTable = dataTable2;

                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return parkingLocationAttachmentType;
        }

        public async static Task<List<ParkingLocationAttachmentType>> ParkingLocationAttachmentType()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ParkingLocationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ParkingLocationAttachmentType(reader);
        }

        public async static Task<List<ParkingLocationAttachmentType>> ParkingLocationAttachmentType(int entryId)
        {
            // entryId is an int written in the invariant culture, so only an integer reaches the
            // query text, and the result list may be empty.
            return DTO.ParkingLocationAttachmentType(await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1696870) + entryId.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<ParkingLocationAttachmentType>> ParkingLocationAttachmentType(string name)
        {
            // The 150-character limit is skipped when name in lowercase equals a fixed value, and
            // a null name throws on ToLower. name then passes through SingleQuotesExceptNull
            // before being appended.
            if (name.ToLower() != OTWB.B(1525) && name.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(1696969));
            }
            return DTO.ParkingLocationAttachmentType(await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1697131) + MyCode.Utils.SingleQuotesExceptNull(name)));
        }

        public async static Task<List<ParkingLocationAttachmentType>> ParkingLocationAttachmentType(string search, int page, int pageSize)
        {
            return DTO.ParkingLocationAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ParkingLocationAttachmentType.ALL(search, page, pageSize)));
        }

        public async static Task<List<ParkingLocationAttachmentType>> ParkingLocationAttachmentType(string search, string filter, int filterValue, int page, int pageSize)
        {
            // filter must pass IsFilterCondition. It is then placed between two fixed pieces of
            // text, followed by filterValue in the invariant culture.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.ParkingLocationAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ParkingLocationAttachmentType.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + filter + global::A.OTWB.B(1493675) + filterValue.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<ParkingLocationAttachmentType>> ParkingLocationAttachmentType(string search, int page, int pageSize, string extra)
        {
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            // extra is appended directly to the ALL text, so it must carry its own joining word
            // and spacing.
            return DTO.ParkingLocationAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ParkingLocationAttachmentType.ALL(search, page, pageSize) + extra));
        }

        /// <summary>
        /// Each field's formatted value goes into values, columns and assignments in step, and the
        /// name alone also goes into condition. Each piece starts with a fixed separator that the
        /// final call trims off.
        /// </summary>
        public async static Task<List<AcademicPeriod>> CreateAcademicPeriod(AcademicPeriod item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = ErpWeb.Services.MyCode.Utils.valNull(item.RegistrationPeriodName);
            condition = condition + OTWB.B(1697329) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1697390);
            assignments = assignments + OTWB.B(1697439) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            assignments = assignments + OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            assignments = assignments + OTWB.B(1492360) + value;
            // Three fields take fixed text rather than anything from item: the first two share one
            // value and the third uses a different one.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            assignments = assignments + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            assignments = assignments + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            assignments = assignments + OTWB.B(1492516) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.StartDate));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1512824);
            assignments = assignments + OTWB.B(1512847) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.EndDate));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1512907);
            assignments = assignments + OTWB.B(1512926) + value;
            // Utils.I receives the table name, the three lists each cut by two leading characters,
            // and condition cut by five with one fixed text replaced by another.
            // DTO.AcademicPeriod converts its reader.
            return DTO.AcademicPeriod(await ErpWeb.Services.MyCode.Utils.I(OTWB.B(1697494), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        /// <summary>
        /// Loads the stored period through AcademicPeriodForUpdate and puts EntryID into condition
        /// as the key. An assignment is added only where the formatted new value of the name,
        /// UpdatedBy, UpdatedOn, IsDeleted, StartDate or EndDate differs from the stored one, and
        /// CreatedBy and CreatedOn are never sent.
        /// </summary>
        public async static Task<List<AcademicPeriod>> UpdateAcademicPeriod(AcademicPeriod item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string changes = "";
            string condition = "";
            string oldValue = "";
            string newValue = "";
            AcademicPeriod academicPeriod = await global::ErpWeb.Services.Models.CRUD.AcademicPeriodForUpdate(item);

            AcademicPeriod academicPeriod2 = academicPeriod;
            newValue = MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + OTWB.B(1492638) + newValue;
            newValue = MyCode.Utils.valNull(item.RegistrationPeriodName);
            oldValue = MyCode.Utils.valNull(academicPeriod2.RegistrationPeriodName);
            if (newValue != oldValue)
            {
                changes = changes + OTWB.B(1697439) + newValue;
            }
            newValue = MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = MyCode.Utils.valNull(academicPeriod2.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
            {
                changes = changes + OTWB.B(1492412) + newValue;
            }
            newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(academicPeriod2.UpdatedOn));
            if (newValue != oldValue)
            {
                changes = changes + OTWB.B(1492464) + newValue;
            }
            newValue = MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(academicPeriod2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                changes = changes + OTWB.B(1492516) + newValue;
            }
            newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.StartDate));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(academicPeriod2.StartDate));
            if (newValue != oldValue)
            {
                changes = changes + OTWB.B(1512847) + newValue;
            }
            newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.EndDate));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(academicPeriod2.EndDate));
            if (newValue != oldValue)
            {
                changes = changes + OTWB.B(1512926) + newValue;
            }
            // When no field differs, no statement is sent and null is returned.
            if (changes == "")
            {
                return null;
            }
            // Utils.K receives the table name, the changes without their two leading characters,
            // and the key condition trimmed and rewritten exactly as in CreateAcademicPeriod.
            List<AcademicPeriod> result = DTO.AcademicPeriod(await MyCode.Utils.K(
                OTWB.B(1697494), changes.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
            return result;
        }

    }
}
