/*
 * Holds create, update, delete and read operations for meeting types, plus two read queries for
 * lien holders. Insert, update and delete each await BusinessLogic.ValidateBeforePost first.
 * Update and delete then call CheckCacMeetingType, which reloads the row by EntryID, requires
 * exactly one match with the same SysRowVersion, and runs the creator permission check. Statements
 * are assembled from q-prefixed text constants and valNull-normalised values and handed to I, K or
 * M. Reads go through V and DTO.CacMeetingType or DTO.CacCompanyLienHolders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using Newtonsoft.Json.Linq;
using System.IO;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //base line Crud         
        //*CacMeetingType

        #region CacMeetingType  CRUD

        public static async Task<List<CacMeetingType>> CacMeetingType()
        {
            // Lists the first page using the shared default page number and page size.
            SqlDataReader dr = await V(Models.CacMeetingType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacMeetingType(dr);
        }

        public static async Task<List<CacMeetingType>> CacMeetingType(int qEntryID)
        {
            SqlDataReader dr = await V(qCacMeetingTypeByEntryID + qEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CacMeetingType(dr);
        }

        /// <summary>
        /// Returns the stored row so the update can compare against it; the delete calls it only
        /// for its exceptions.
        /// </summary>
        private static async Task<CacMeetingType> CheckCacMeetingType(CacMeetingType m)
        {
            //Recheck exist
            List<CacMeetingType> lst = await CacMeetingType(m.EntryID);
            if (lst == null || lst.Count != 1) throw new Exception(Utils.MsgUpdateCheckError);
            CacMeetingType m2 = lst[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // write is refused with MsgDBVersionConflict.
            if (m.SysRowVersion != m2.SysRowVersion) throw new Exception(Utils.MsgDBVersionConflict);

            // The nested checks run only when the updater and the stored creator are both known
            // and are different users.
            if (m.UpdatedBy.HasValue && m2.CreatedBy.HasValue)
                if (m.UpdatedBy.Value != m2.CreatedBy.Value)
                {
                    List<Config> t = await DTO.Config(qConfigIsRestricted + m.UpdatedBy.Value.ToString() + qConfigCompanyContacts);
                    // A Config row for the updater ends the check; otherwise the creator's user
                    // record decides whether the last query runs.
                    if (t == null || t.Count == 0)
                    {
                        List<UserData> udadmin = await DTO.UserData(qUserData1 + GetSessionValue(Sessions.UserEntryID, qnull) + qUserData2 + GetSessionValue(Sessions.SessionID, qnull) + qUserData3 + m2.CreatedBy.Value.ToString() + qUserData4 + 1.ToString() + qUserData5 + 1.ToString());
                        if (udadmin != null && udadmin.Count > 0 && udadmin[0].IsActive && !udadmin[0].IsDeleted)
                        {
                            DataTable dtusr = await GetDTAsync($"{qUserData6}{m.UpdatedBy.Value.ToString()}{qComma}{m2.CreatedBy.Value.ToString()}{qUserData7}", false, "", "");
                            // The edit is blocked when that query yields no table, no rows, or a
                            // first cell of "0".
                            if (dtusr == null || dtusr.Rows.Count == 0 || dtusr.Rows[0][0].ToString() == "0")
                                throw new Exception("Sorry, not allowed to edit");
                            dtusr = null;
                        }
                        udadmin = null;
                    }

                    t = null;
                }
            return m2;
        }

        public static async Task<List<CacMeetingType>> CacMeetingTypeInsert(CacMeetingType m)
        {
            await BusinessLogic.ValidateBeforePost(m, CrudAction.Create);

            // Four parallel strings grow field by field: coldata lists the columns, valdata the
            // values in the same order, setdata the column assignments, and wheredata a condition
            // that matches only on BodMeetingTypeName.
            string coldata = "";
            string wheredata = "";
            string chngdata = "";
            string valdata = "";
            string setdata = "";

            chngdata = valNull(m.BodMeetingTypeName);
            wheredata += qAndBodMeetingTypeName + chngdata;
            valdata += qComma + chngdata;
            coldata += qcolBodMeetingTypeName;
            setdata += qCommaBodMeetingTypeName + chngdata;

            chngdata = valNull(m.CreatedBy.ToString(), true);
            valdata += qComma + chngdata;
            coldata += qcolCreatedBy;
            setdata += qCommacreatedby + chngdata;

            chngdata = valNull(m.CreatedOn.ToDateString());
            valdata += qComma + chngdata;
            coldata += qcolCreatedOn;
            setdata += qCommacreatedon + chngdata;

            // A new row starts with no updater and no update time, whatever the caller sent, and
            // IsDeleted is forced to 0 a few lines below.
            chngdata = qnull;
            valdata += qComma + chngdata;
            coldata += qcolUpdatedBy;
            setdata += qCommaUpdatedby + chngdata;

            chngdata = qnull;
            valdata += qComma + chngdata;
            coldata += qcolUpdatedOn;
            setdata += qCommaUpdatedOn + chngdata;

            chngdata = 0.ToString();
            valdata += qComma + chngdata;
            coldata += qcolIsDeleted;
            setdata += qCommaisdeleted + chngdata;

            // Each list is trimmed of the leading characters its first fragment added, two for the
            // comma-led lists and five for the condition, before the separator replacement is
            // applied to the condition.
            SqlDataReader dr = await I(qCacMeetingType, coldata.Substring(2), valdata.Substring(2), setdata.Substring(2), wheredata.Substring(5).Replace(onlynameandactualdatasep, onlynameandactualdatasep1));
            return DTO.CacMeetingType(dr);
        }

        public static async Task<List<CacMeetingType>> CacMeetingTypeUpdate(CacMeetingType m)
        {
            await BusinessLogic.ValidateBeforePost(m, CrudAction.Edit);

            string pendingdata = "";
            string wheredata = "";
            string chngdata = "";
            string olddata = "";

            // old is the stored row after the version and permission checks, and the fields below
            // are compared against it.
            CacMeetingType old = await CheckCacMeetingType(m);

            //primary key
            chngdata = valNull(m.EntryID.ToString(CultureInfo.InvariantCulture), true);
            wheredata += q_EntryID_Output + chngdata;

            chngdata = valNull(m.BodMeetingTypeName);
            olddata = valNull(old.BodMeetingTypeName);
            // CreatedBy and CreatedOn are not compared, so this update never writes them.
            if (chngdata != olddata) pendingdata += qCommaBodMeetingTypeName + chngdata;

            chngdata = valNull(m.UpdatedBy.ToString(), true);
            olddata = valNull(old.UpdatedBy.ToString(), true);
            if (chngdata != olddata) pendingdata += qCommaUpdatedby + chngdata;

            chngdata = valNull(m.UpdatedOn.ToDateString());
            olddata = valNull(old.UpdatedOn.ToDateString());
            if (chngdata != olddata) pendingdata += qCommaUpdatedOn + chngdata;

            chngdata = valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            olddata = valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (chngdata != olddata) pendingdata += qCommaisdeleted + chngdata;

            // When nothing changed, no statement is sent and callers receive null.
            if (pendingdata == "")
                return null;

            SqlDataReader dr = await K(qCacMeetingType, pendingdata.Substring(2), wheredata.Substring(5).Replace(onlynameandactualdatasep, onlynameandactualdatasep1));
            return DTO.CacMeetingType(dr);
        }

        public static async Task<int> CacMeetingTypeDelete(CacMeetingType m)
        {
            await BusinessLogic.ValidateBeforePost(m, CrudAction.Delete);

            string sqlCommand = "";
            string qEntryID = "";
            // The result is discarded; the check's exceptions stop the delete on a missing row, a
            // version mismatch or a permission refusal.
            await CheckCacMeetingType(m);
            qEntryID = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(qEntryID)) qEntryID = qnull;
            sqlCommand += q_EntryID_Output + qEntryID;
            return await M(qCacMeetingType, sqlCommand.Substring(5).Replace(onlynameandactualdatasep, onlynameandactualdatasep1)); //remove 5 chr(AND)               
        }

        #endregion

        #region CacCompanyLienHolders

        public static async Task<List<CacCompanyLienHolders>> CacCompanyLienHolders(string qAddress, int pageIndex, int pageSize, string qFilter)
        {
            // qFilter is appended raw to the ALL text, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(qFilter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(Models.CacCompanyLienHolders.ALL(qAddress, pageIndex, pageSize) + qFilter);
            return DTO.CacCompanyLienHolders(dr);
        }

        public static async Task<List<CacCompanyLienHolders>> CacCompanyLienHolders(string qAddress, string qSessionID, int qUserID, int pageIndex, int pageSize)
        {
            // Narrows the page to one session and user by appending the session id text and the
            // user id, formatted with the invariant culture.
            SqlDataReader dr = await V(Models.CacCompanyLienHolders.ALL(qAddress, pageIndex, pageSize) + qAndSessionID + qSessionID + qAndUserID + qUserID.ToString(CultureInfo.InvariantCulture));
            return DTO.CacCompanyLienHolders(dr);
        }
        #endregion
    }
}
