/*
 * Reads TalviniaApplication rows from v_TalviniaApplicationListView or through
 * TalviniaApplication.ALL, inserts attachment rows, and checks whether an application may be
 * edited. Every read passes its SQL text to Utils.V and maps the result with
 * DTO.TalviniaApplication. Post for an attachment validates first, then builds column, value and
 * assignment strings for Utils.I. Post for an application writes nothing; it only returns the
 * stored row after the concurrency and ownership checks.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region talviniaApplication
        public static async Task<List<TalviniaApplication>> TalviniaApplication()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.TalviniaApplication.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TalviniaApplication(reader);
        }

        /// <summary>
        /// Selects by EntryID from the list view, with the id formatted in the invariant culture.
        /// Post(TalviniaApplication) requires exactly one row from here.
        /// </summary>
        public static async Task<List<TalviniaApplication>> TalviniaApplication(int EntryID)
        {
            var reader = await Utils.V("SELECT * FROM v_TalviniaApplicationListView WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TalviniaApplication(reader);
        }

        public static async Task<List<TalviniaApplication>> TalviniaApplication(string UserName, string CompanyID, string TrxDate)
        {
            // Each argument must be the word default (any case) or parse as its type: UserName and
            // CompanyID as int, TrxDate as a date. For example, "42" and "Default" pass, while
            // "abc" throws "Invalid user.".
            if (UserName.ToLower() != "default" && int.TryParse(UserName, out _) == false)
            {
                throw new Exception("Invalid user.");
            }

            if (CompanyID.ToLower() != "default" && int.TryParse(CompanyID, out _) == false)
            {
                throw new Exception("Invalid company.");
            }

            if (TrxDate.ToLower() != "default" && DateTime.TryParse(TrxDate, out _) == false)
            {
                throw new Exception("Invalid date.");
            }


            // The checked texts are placed inside quotes as given, so passing default compares the
            // columns with the literal text default.
            var reader = await Utils.V("SELECT * FROM v_TalviniaApplicationListView WHERE talviniaEmployeeUser='" + UserName + "' and CompanyID='" + CompanyID + "' and TrxDate='" + TrxDate + "'");
            return DTO.TalviniaApplication(reader);
        }

        /// <summary>
        /// strFilters is appended after the ALL text only when IsFilterCondition accepts it.
        /// pageSize comes before PageNumber in this signature, while ALL takes the page number
        /// first.
        /// </summary>
        public static async Task<List<TalviniaApplication>> TalviniaApplication(string Filter, int pageSize, int PageNumber, string strFilters)
        {
            if (!IsFilterCondition(strFilters)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.TalviniaApplication.ALL(Filter, PageNumber, pageSize) + strFilters);
            return DTO.TalviniaApplication(reader);
        }

        public static async Task<List<TalviniaApplication>> TalviniaApplication(string Filter, int pageSize, int PageNumber)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.TalviniaApplication.ALL(Filter, PageNumber, pageSize));
            return DTO.TalviniaApplication(reader);
        }

        /// <summary>
        /// Single quotes in UserName are doubled, so a'b becomes 'a''b', and a null name becomes
        /// empty. CompanyId is appended as an invariant integer.
        /// </summary>
        public static async Task<List<TalviniaApplication>> TalviniaApplication(string Filter, string UserName, int CompanyId, int pageSize, int PageNumber)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.TalviniaApplication.ALL(Filter, PageNumber, pageSize) + " and talviniaEmployeeUser='" + (UserName ?? "").Replace("'", "''") + "' and CompanyID=" + CompanyId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TalviniaApplication(reader);
        }

        #endregion

        #region talviniaApplicationAttachment

        /// <summary>
        /// Insert runs validation first, then builds four strings in step: Columns, Values,
        /// ColumnsValues (name=value pairs) and valsCmaSep, which receives only
        /// TalviniaApplicationFK and Filename.
        /// </summary>
        public static async Task<List<TalviniaApplicationAttachment>> Post(TalviniaApplicationAttachment am)
        {
            await BusinessLogic.ValidateBeforePost(am, MyCode.Utils.CrudAction.Create);

            string valsCmaSep = "";
            string ColumnsValues = "";
            string Columns = "";
            string Values = "";
            string val;

            val = Utils.valNull(am.TalviniaApplicationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            valsCmaSep += " ," + val;
            ColumnsValues += " ,TalviniaApplicationFK=" + val;
            Columns += ", [TalviniaApplicationFK]";
            Values += ", " + val;

            val = Utils.valNull(am.Filename);
            valsCmaSep += " ," + val;
            ColumnsValues += " ,Filename=" + val;
            Columns += ", [Filename]";
            Values += ", " + val;

            val = Utils.valNull(am.FileSize.ToString(), true);
            ColumnsValues += " ,FileSize=" + val;
            Columns += ", [FileSize]";
            Values += ", " + val;

            val = Utils.valNull(am.MimeType);
            ColumnsValues += " ,MimeType=" + val;
            Columns += ", [MimeType]";
            Values += ", " + val;

            val = Utils.valNull(am.Notes);
            ColumnsValues += " ,Notes=" + val;
            Columns += ", [Notes]";
            Values += ", " + val;

            val = Utils.valNull(am.AttachmentType.ToString(), true);
            ColumnsValues += " ,AttachmentType=" + val;
            Columns += ", [AttachmentType]";
            Values += ", " + val;

            val = Utils.valNull(am.CreatedBy.ToString(), true);
            ColumnsValues += " ,CreatedBy=" + val;
            Columns += ", [CreatedBy]";
            Values += ", " + val;

            val = Utils.valNull(Utils.ToDateString(am.CreatedOn));
            ColumnsValues += " ,CreatedOn=" + val;
            Columns += ", [CreatedOn]";
            Values += ", " + val;

            // UpdatedBy and UpdatedOn get the SQL keyword default, so the column defaults apply,
            // and DeletedBy is sent as 0; none of these values come from am.
            val = "default";
            ColumnsValues += " ,UpdatedBy=" + val;
            Columns += ", [UpdatedBy]";
            Values += ", " + val;

            val = "default";
            ColumnsValues += " ,UpdatedOn=" + val;
            Columns += ", [UpdatedOn]";
            Values += ", " + val;

            val = "0";
            ColumnsValues += " ,DeletedBy=" + val;
            Columns += ", [DeletedBy]";
            Values += ", " + val;

            // Substring(2) removes the leading ", " or " ," from the column, value and pair lists
            // before they reach Utils.I.
            var reader = await Utils.I($@"talviniaApplicationAttachment", Columns.Substring(2), Values.Substring(2), ColumnsValues.Substring(2), valsCmaSep.Substring(5).Replace(",", " "));
            return DTO.TalviniaApplicationAttachment(reader);
        }

        /// <summary>
        /// Despite its name, this overload performs no write. It reloads the application by
        /// EntryID, rejects a SysRowVersion mismatch and, when editor and creator differ, runs the
        /// permission checks before returning the stored row.
        /// </summary>
        public static async Task<TalviniaApplication> Post(TalviniaApplication am)
        {
            var lstTalviniaApplication = await CRUD.TalviniaApplication(am.EntryID);
            if (lstTalviniaApplication == null || lstTalviniaApplication.Count != 1)
            {
                throw new Exception("Record not found.");
            }
            var aTalviniaApplication = lstTalviniaApplication[0];


            if (aTalviniaApplication.SysRowVersion != am.SysRowVersion)
            {
                throw new Exception("The record was changed by another user.");
            }

            if (am.UpdatedBy.HasValue && (aTalviniaApplication.CreatedBy.HasValue) && aTalviniaApplication.CreatedBy.Value != am.UpdatedBy.Value)
            {
                // Any row from this query for the editor's EntryID ends the check and allows the
                // edit.
                var M1 = await DTO.Config("SELECT TOP 1 AllwEditMaxLevel,AllwEditMinLevel FROM v_LANNETIXUsersList where (EntryID=" + am.UpdatedBy.Value.ToString() + ") ");
                if (M1 != null && M1.Count > 0) { return aTalviniaApplication; }
                // Looks up the creator using the session's user and session ids, with default when
                // the session has none.
                var U1 = await DTO.UserData("SELECT TOP 1 * FROM v_LANNETIXUsersList where EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "default") + " and SessionID=(select Value from SessionValue where Key1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "default") + "' and talviniaApplicationName='talviniaApplicationName' and EntryID=" + aTalviniaApplication.CreatedBy.Value.ToString() + " and reccatID=" + 1.ToString() + " and ForApps=" + 1.ToString());
                if ((U1 != null) && (U1.Count > 0) && (U1[0].IsActive) && (!U1[0].IsDeleted))
                {
                    // For an active, not deleted creator, the database function called here
                    // decides for the editor and creator. No table, no row or a first cell of "0"
                    // refuses the edit.
                    var M2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select (dbo.[FNC_LANNETIXCanEditTrx] (" + am.UpdatedBy.Value.ToString() + ", " + aTalviniaApplication.CreatedBy.Value.ToString() + ", 'talviniaApplicationName')) as REZ");
                    if (M2 == null || M2.Rows.Count == 0 || M2.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not eligible to edit this record.");
                    }
                    M2 = null;
                }
                M1 = null;
                U1 = null;
            }

            // Reached when no permission check applies or when every check passed.
            return aTalviniaApplication;
        }
        #endregion
    }
}
