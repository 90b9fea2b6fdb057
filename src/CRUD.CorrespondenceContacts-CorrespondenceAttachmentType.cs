using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.CorrespondenceContacts.cs
        public static async Task<List<CorrespondenceContacts>> CorrespondenceContacts(int entryID)
        {
            SqlDataReader sqlDataReader = await Utils.I(OTWB.B(2611537) + entryID.ToString(CultureInfo.InvariantCulture) + OTWB.B(1479788));
            return DTO.CorrespondenceContacts(sqlDataReader);
        }
        #endif

        public static async Task<List<CorrespondenceContacts>> CorrespondenceContacts()
        {
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.CorrespondenceContacts.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.CorrespondenceContacts(sqlDataReader);
        }

        public static async Task<List<CorrespondenceAttachmentType>> CorrespondenceAttachmentType(string correspondenceDirection, int customerFK, int correspondenceFK, string parameter)
        {
            if (!IsFilterCondition(parameter)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.CorrespondenceAttachmentType.ALL(correspondenceDirection, customerFK, correspondenceFK) + parameter);
            return DTO.CorrespondenceAttachmentType(sqlDataReader);
        }

        public static async Task<List<CorrespondenceAttachmentType>> CorrespondenceAttachmentType(string correspondenceDirection, string fieldName, int fieldValue, int customerFK, int correspondenceFK)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.CorrespondenceAttachmentType.ALL(correspondenceDirection, customerFK, correspondenceFK) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CorrespondenceAttachmentType(sqlDataReader);
        }

        public static async Task<List<CorrespondenceContacts>> Create(CorrespondenceContacts correspondenceContacts)
        {
            await BusinessLogic.ValidateBeforePost(correspondenceContacts, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string[] array = new string[5] { "", "", "", "", "" };
            string text = (array[2] = Utils.valNull(correspondenceContacts.CorrespondenceFK.ToString(CultureInfo.InvariantCulture), true));
            array[1] = array[1] + OTWB.B(2609006) + text;
            array[3] = array[3] + OTWB.B(2226) + text;
            array[0] += OTWB.B(2609055);
            array[4] = array[4] + OTWB.B(2609092) + text;
            text = (array[2] = Utils.valNull(correspondenceContacts.CustomerFK.ToString(CultureInfo.InvariantCulture), true));
            array[1] = array[1] + OTWB.B(1540242) + text;
            array[3] = array[3] + OTWB.B(2226) + text;
            array[0] += OTWB.B(1498183);
            array[4] = array[4] + OTWB.B(1498208) + text;
            text = (array[2] = Utils.valNull(correspondenceContacts.CreatedBy.ToString(), true));
            array[3] = array[3] + OTWB.B(2226) + text;
            array[0] += OTWB.B(1492285);
            array[4] = array[4] + OTWB.B(1492308) + text;
            text = (array[2] = Utils.valNull(Utils.ToDateString(correspondenceContacts.CreatedOn)));
            array[3] = array[3] + OTWB.B(2226) + text;
            array[0] += OTWB.B(1492337);
            array[4] = array[4] + OTWB.B(1492360) + text;
            text = (array[2] = OTWB.B(1525));
            array[3] = array[3] + OTWB.B(2226) + text;
            array[0] += OTWB.B(1492389);
            array[4] = array[4] + OTWB.B(1492412) + text;
            text = (array[2] = OTWB.B(1525));
            array[3] = array[3] + OTWB.B(2226) + text;
            array[0] += OTWB.B(1492441);
            array[4] = array[4] + OTWB.B(1492464) + text;
            text = (array[2] = OTWB.B(1534));
            array[3] = array[3] + OTWB.B(2226) + text;
            array[0] += OTWB.B(1492493);
            array[4] = array[4] + OTWB.B(1492516) + text;
            SqlDataReader sqlDataReader = await Utils.I(OTWB.B(2610324), array[0].Substring(2), array[3].Substring(2), array[4].Substring(2), array[1].Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CorrespondenceContacts(sqlDataReader);
        }

        public static async Task<List<CorrespondenceContacts>> Edit(CorrespondenceContacts correspondenceContacts)
        {
            await BusinessLogic.ValidateBeforePost(correspondenceContacts, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string newval = "";
            string condition = "";
            string fieldTemp = "";
            string oldval = "";
            CorrespondenceContacts USRInfo = await GetCorrespondenceContact(correspondenceContacts);
            fieldTemp = Utils.valNull(correspondenceContacts.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(1492638) + fieldTemp;
            fieldTemp = Utils.valNull(correspondenceContacts.CorrespondenceFK.ToString(CultureInfo.InvariantCulture), true);
            oldval = Utils.valNull(USRInfo.CorrespondenceFK.ToString(CultureInfo.InvariantCulture), true);
            if (fieldTemp != oldval)
            {
                newval = newval + OTWB.B(2609092) + fieldTemp;
            }
            fieldTemp = Utils.valNull(correspondenceContacts.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            oldval = Utils.valNull(USRInfo.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (fieldTemp != oldval)
            {
                newval = newval + OTWB.B(1498208) + fieldTemp;
            }
            fieldTemp = Utils.valNull(correspondenceContacts.UpdatedBy.ToString(), true);
            oldval = Utils.valNull(USRInfo.UpdatedBy.ToString(), true);
            if (fieldTemp != oldval)
            {
                newval = newval + OTWB.B(1492412) + fieldTemp;
            }
            fieldTemp = Utils.valNull(Utils.ToDateString(correspondenceContacts.UpdatedOn));
            oldval = Utils.valNull(Utils.ToDateString(USRInfo.UpdatedOn));
            if (fieldTemp != oldval)
            {
                newval = newval + OTWB.B(1492464) + fieldTemp;
            }
            fieldTemp = Utils.valNull(correspondenceContacts.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldval = Utils.valNull(USRInfo.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldTemp != oldval)
            {
                newval = newval + OTWB.B(1492516) + fieldTemp;
            }
            if (newval == "")
            {
                return null;
            }
            SqlDataReader sqlDataReader = await Utils.K(OTWB.B(2610324), newval.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CorrespondenceContacts(sqlDataReader);
        }

        public static async Task<int> Delete(CorrespondenceContacts correspondenceContacts)
        {
            await BusinessLogic.ValidateBeforePost(correspondenceContacts, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string newval = "";
            string ID = "";
            CorrespondenceContacts USRInfo = await GetCorrespondenceContact(correspondenceContacts);
            ID = correspondenceContacts.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID))
            {
                ID = OTWB.B(1525);
            }
            newval = newval + OTWB.B(1492638) + ID;
            return await Utils.M(OTWB.B(2610324), newval.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        private static async Task<CorrespondenceContacts> GetCorrespondenceContact(CorrespondenceContacts correspondenceContact)
        {
            List<CorrespondenceContacts> list = await CorrespondenceContacts(correspondenceContact.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }
            CorrespondenceContacts correspondenceContacts = list[0];
            if (correspondenceContacts.SysRowVersion != correspondenceContact.SysRowVersion)
            {
                throw new Exception(OTWB.B(1492740));
            }
            if (correspondenceContact.UpdatedBy.HasValue && correspondenceContacts.CreatedBy.HasValue && correspondenceContacts.CreatedBy.Value != correspondenceContact.UpdatedBy.Value)
            {
                List<Config> list2 = await DTO.Config(OTWB.B(14533) + correspondenceContact.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (list2 == null || list2.Count == 0)
                {
                    List<UserData> list3 = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + correspondenceContacts.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if (list3 != null && list3.Count > 0 && list3[0].IsActive && !list3[0].IsDeleted)
                    {
                        DataTable dataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + correspondenceContact.UpdatedBy.Value.ToString() + OTWB.B(2226) + correspondenceContacts.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
            }
            return correspondenceContacts;
        }
    }
}
