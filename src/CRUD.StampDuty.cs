/*
 * Reads stamp duty rows through several query shapes, and applies edits and deletes behind an
 * optimistic concurrency and ownership gate. Every read passes SQL text to Utils.V and maps the
 * returned reader with DTO.StampDuty. StampDutyPut and StampDutyDel first call StampDutyPost. That
 * method reloads the row by EntryID, rejects a mismatched SysRowVersion and, when the editor is
 * not the creator, checks configuration, the creator's user data and a supervisor lookup. Only
 * after that gate passes does Put send the changed columns to Utils.K, or Del send the key
 * condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
        /// <summary>
        /// Returns the unfiltered first page: an empty search text with the default page number and
        /// page size from Utils.
        /// </summary>
        public async static Task<List<StampDuty>> StampDuty()
        {
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.StampDuty.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return Services.Models.DTO.StampDuty(rd);
        }
        public async static Task<List<StampDuty>> StampDuty(int EntryID)
        {
            // EntryID is an int, so its invariant-culture text holds only digits and an optional
            // minus sign. StampDutyPost relies on this overload returning exactly one row for an
            // existing key.
            SqlDataReader rd = await Utils.V("SELECT * FROM dbo.StampDuty StampDuty WHERE 1=1 AND StampDuty.EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return Services.Models.DTO.StampDuty(rd);
        }
        public async static Task<List<StampDuty>> StampDuty(string code, int page, int pageSize)
        {
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.StampDuty.ALL(code, page, pageSize));
            return Services.Models.DTO.StampDuty(rd);
        }

        /// <summary>
        /// Each argument must be either the text null, in any letter case, or a value that parses;
        /// anything else throws before a query is built. Example: code NULL, IsUnitType 3 and
        /// dtFrom null produce a.sp_r_StampDuty null, 3, null. A null reference argument fails at
        /// ToLower instead.
        /// </summary>
        public async static Task<List<StampDuty>> StampDuty(string code, string IsUnitType, string dtFrom)
        {
            int iCode = 0; int iIsUnitType = 0; DateTime dtUnitDt = DateTime.MinValue;

            if (code.ToLower() != "null" && int.TryParse(code, out iCode) == false)
            {
                throw new Exception("invalid 'code'");
            }
            if (IsUnitType.ToLower() != "null" && int.TryParse(IsUnitType, out iIsUnitType) == false)
            {
                throw new Exception("invalid 'IsUnitType'");
            }
            if (dtFrom.ToLower() != "null" && DateTime.TryParse(dtFrom, out dtUnitDt) == false)
            {
                throw new Exception("invalid 'dtFrom'");
            }
            // Parsed values are re-rendered rather than copied, so an input of 07 is sent as 7.
            string sCode = code.ToLower() == "null" ? "null" : iCode.ToString(CultureInfo.InvariantCulture);
            string sIsUnitType = IsUnitType.ToLower() == "null" ? "null" : iIsUnitType.ToString(CultureInfo.InvariantCulture);
            // Dates are sent quoted in a fixed invariant pattern with milliseconds, so the text
            // does not depend on the culture that was used for parsing.
            string sDtFrom = dtFrom.ToLower() == "null" ? "null" : "'" + dtUnitDt.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            SqlDataReader rd = await Utils.V("a.sp_r_StampDuty " + sCode + ", " + sIsUnitType + ", " + sDtFrom);
            return Services.Models.DTO.StampDuty(rd);
        }

        /// <summary>
        /// Appends a UnitType.Code match to the paged ALL text, doubling any single quotes in
        /// filter; a null filter becomes an empty code. The sort integer is then appended after the
        /// match.
        /// </summary>
        public async static Task<List<StampDuty>> StampDuty(string code, string filter, int sort, int pageNo, int pageSize)
        {
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.StampDuty.ALL(code, pageNo, pageSize) + " AND UnitType.Code='" + (filter ?? "").Replace("'", "''") + "' " + sort.ToString(CultureInfo.InvariantCulture));
            return Services.Models.DTO.StampDuty(rd);
        }

        /// <summary>
        /// Validates the edit, then has StampDutyPost reload and authorize the row. Each editable
        /// column is compared as normalized text against the stored copy, and only the differing
        /// columns join the SET list.
        /// </summary>
        public async static Task<List<StampDuty>> StampDutyPut(StampDuty obj)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string query = "";
            string entryId = "";
            string fieldValUpdated = "";
            string fieldValCurrent = "";

            // Throws on a missing row, a SysRowVersion mismatch or a refused cross-user edit, so
            // nothing is written in those cases.
            StampDuty current = await CRUD.StampDutyPost(obj);

            // EntryID is always recorded as the key, independent of the comparisons below.
            fieldValCurrent = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            entryId = entryId + ", EntryID=" + fieldValCurrent;

            fieldValCurrent = Utils.valNull(obj.ContractFK.ToString(CultureInfo.InvariantCulture), true);
            fieldValUpdated = Utils.valNull(current.ContractFK.ToString(CultureInfo.InvariantCulture), true);

            // Example: a stored ContractFK of 3 and a submitted 5 add , ContractFK=5 to the list;
            // equal values add nothing.
            if (fieldValCurrent != fieldValUpdated)
                query = query + ", ContractFK=" + fieldValCurrent;

            fieldValCurrent = Utils.valNull(obj.PayableBy.ToString(CultureInfo.InvariantCulture), true);
            fieldValUpdated = Utils.valNull(current.PayableBy.ToString(CultureInfo.InvariantCulture), true);

            if (fieldValCurrent != fieldValUpdated)
                query = query + ", PayableBy=" + fieldValCurrent;

            fieldValCurrent = Utils.valNull(obj.AssessedStampDuty.ToString(CultureInfo.InvariantCulture), true);
            fieldValUpdated = Utils.valNull(current.AssessedStampDuty.ToString(CultureInfo.InvariantCulture), true);

            if (fieldValCurrent != fieldValUpdated)
                query = query + ", AssessedStampDuty=" + fieldValCurrent;

            // Dates are compared by their ToDateString text, so two values that render to the same
            // text count as unchanged.
            fieldValCurrent = Utils.valNull(Utils.ToDateString(obj.DueDate));
            fieldValUpdated = Utils.valNull(Utils.ToDateString(current.DueDate));

            if (fieldValCurrent != fieldValUpdated)
                query = query + ", DueDate=" + fieldValCurrent;

            fieldValCurrent = Utils.valNull(obj.BillDetailsFK.ToString(), true);
            fieldValUpdated = Utils.valNull(current.BillDetailsFK.ToString(), true);

            if (fieldValCurrent != fieldValUpdated)
                query = query + ", BillDetailsFK=" + fieldValCurrent;

            fieldValCurrent = Utils.valNull(obj.UpdatedBy.ToString(), true);
            fieldValUpdated = Utils.valNull(current.UpdatedBy.ToString(), true);

            if (fieldValCurrent != fieldValUpdated)
                query = query + ", UpdatedBy=" + fieldValCurrent;

            fieldValCurrent = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            fieldValUpdated = Utils.valNull(Utils.ToDateString(current.UpdatedOn));

            if (fieldValCurrent != fieldValUpdated)
                query = query + ", UpdatedOn=" + fieldValCurrent;

            fieldValCurrent = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldValUpdated = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (fieldValCurrent != fieldValUpdated)
                query = query + ", IsDeleted=" + fieldValCurrent;

            fieldValCurrent = Utils.valNull(obj.Notes);
            fieldValUpdated = Utils.valNull(current.Notes);

            if (fieldValCurrent != fieldValUpdated)
                query = query + ", Notes=" + fieldValCurrent;


            // Callers receive null, not an empty list, when every compared column matches.
            if (query == "") return null; // no change

            // Substring(2) drops the leading comma and space, so , PayableBy=2, Notes=x becomes
            // PayableBy=2, Notes=x. The key becomes EntryID=12, and any single quotes in it are
            // then doubled.
            SqlDataReader rd = await Utils.K("StampDuty", query.Substring(2), entryId.Substring(2).Replace("'", "''"));
            return DTO.StampDuty(rd);
        }


        /// <summary>
        /// Deletion runs the same validation and StampDutyPost gate as an edit, so a stale
        /// SysRowVersion or a refused cross-user delete throws before Utils.M runs.
        /// </summary>
        public async static Task<int> StampDutyDel(StampDuty obj)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            String query = "";
            String entryId = "";

            StampDuty current = await CRUD.StampDutyPost(obj);

            entryId = obj.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(entryId))
            {
                entryId = "null";
            }

            // Example: EntryID 12 yields , EntryID=12, which Substring(2) trims to EntryID=12 for
            // Utils.M. The integer that Utils.M returns is passed back unchanged.
            query = query + ", EntryID=" + entryId;

            return await Utils.M("StampDuty", query.Substring(2).Replace("'", "''"));
        }


        /// <summary>
        /// Writes nothing itself. It loads the stored row, enforces concurrency and ownership
        /// rules, and returns the stored copy that Put compares against.
        /// </summary>
        public async static Task<StampDuty> StampDutyPost(StampDuty obj)
        {
            List<StampDuty> rt = await CRUD.StampDuty(obj.EntryID);
            // Zero rows and more than one row both abort with the same message.
            if (rt == null || rt.Count != 1) throw new Exception("no change!");

            StampDuty @new = rt[0];

            // SysRowVersion must equal the value the client read; any difference means the row was
            // saved after that read.
            if (@new.SysRowVersion != obj.SysRowVersion) throw new Exception("row changed by another user since last read!");

            // logically, user who creates record should also update it (no change in current CreatedBy field)
            if ((obj.UpdatedBy.HasValue && @new.CreatedBy.HasValue) && (@new.CreatedBy.Value != obj.UpdatedBy.Value))
            {
                // user is trying to update another user's record ... block this action and check if user is allowed
                List<Config> lst = await DTO.Config("UserTyp:" + obj.UpdatedBy.Value.ToString() + ".allowOtherUpdate");
                // A config entry for the updater's allowOtherUpdate key lets the change through
                // without further checks. An empty or missing list starts the creator lookup.
                if (lst == null || lst.Count == 0)// if config is not configured or user not allowed to amend others records
                {
                    // get userDate for updating user
                    List<UserData> lstUpdatingUserData = await DTO.UserData("$FW$ALL:$FW$UserEntryID_" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "$FW$SessionId_" + Utils.GetSessionValue(Sessions.SessionID, "") + "$FW$Data:" + @new.CreatedBy.Value.ToString() + "$FW$Strict_" + 1.ToString() + "$FW$RecursionLevel_" + 1.ToString());


                    // If the creator's user data is missing, inactive or deleted, this block is
                    // skipped and the change is allowed.
                    if (lstUpdatingUserData != null && lstUpdatingUserData.Count > 0 && lstUpdatingUserData[0].IsActive && !lstUpdatingUserData[0].IsDeleted)
                    {
                        // check if updating user is in the updated user's supervisor chain (only checks whether one step towards supervisor chain)
                        DataTable dt = await Utils.GetDTAsync("a.sp_r_Ancestors " + obj.UpdatedBy.Value.ToString() + ", " + @new.CreatedBy.Value.ToString() + ", 1", false, "", "");
                        // a.sp_r_Ancestors receives the updater, the creator and 1. An empty
                        // result, or a first cell of 0, refuses the change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Change submitted by another user..changes are not allowed");
                        }
                        dt = null;
                    }

                    lstUpdatingUserData = null;
                }

                lst = null;
            }

            return @new;
        }

    }
}
