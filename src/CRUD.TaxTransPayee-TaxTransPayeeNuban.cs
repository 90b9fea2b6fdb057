/*
 * Provides list retrieval for TaxTransPayee and create, edit and delete for TaxTransPayeeNuban, as
 * members of the partial CRUD class. Each write first awaits BusinessLogic.ValidateBeforePost with
 * the matching CrudAction. It then builds comma- or AND-prefixed text pieces, strips the leading
 * separator with Substring, passes the pieces to Utils.I, Utils.K or Utils.M, and maps any
 * returned reader through DTO. Edit and delete first call TaxTransPayeeNubanCheckChange, which
 * reloads the stored row by EntryID and rejects missing rows, mismatched SysRowVersion or a
 * disallowed change to another user's record. Edit sends only columns whose formatted value
 * differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Runs the text from TaxTransPayee.ALL for the Guid and page bounds unchanged and maps the
        /// reader with DTO.TaxTransPayee.
        /// </summary>
        public async static Task<List<TaxTransPayee>> TaxTransPayee(string Guid, int StartPage, int EndPage)
        {
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.TaxTransPayee.ALL(Guid, StartPage, EndPage));
            return DTO.TaxTransPayee(sqlDataReader);
        }

        public async static Task<List<TaxTransPayee>> TaxTransPayee(string Guid, string SortName, int SortOrder, int StartPage, int EndPage)
        {
            // Keeps only word characters, dots and square brackets, and a null SortName becomes
            // empty; for example "[Name] DESC" becomes "[Name]DESC" and "x.Name, y" becomes
            // "x.Namey".
            string safeSortName = Regex.Replace(SortName ?? "", @"[^\w\.\[\]]", "");
            // The ORDER BY clause is appended after the ALL text, and SortOrder is written as an
            // invariant-culture integer after a single space.
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.TaxTransPayee.ALL(Guid, StartPage, EndPage) + " ORDER BY " + safeSortName + " " + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransPayee(sqlDataReader);
        }

        public async static Task<List<TaxTransPayee>> TaxTransPayee(string Guid, int StartPage, int EndPage, string Search)
        {
            // Search is appended to the ALL text exactly as given, and only after
            // IsFilterCondition accepts it; a rejected value throws before any query runs.
            if (!IsFilterCondition(Search)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.TaxTransPayee.ALL(Guid, StartPage, EndPage) + Search);
            return DTO.TaxTransPayee(sqlDataReader);
        }

        /// <summary>
        /// Creates a row from data; the FK and NUBAN pieces collected below also form an AND-joined
        /// match condition that is passed as the last argument.
        /// </summary>
        public async static Task<List<TaxTransPayeeNuban>> TaxTransPayeeNuban(TaxTransPayeeNuban data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);

            //Insert newly created data & fetch back newly created Row from table
            string temppost, myInsertColumns, myValueColumns, myTheValue, myInsertValuesString;
            temppost = "";
            myInsertColumns = "";
            myValueColumns = "";
            myInsertValuesString = "";
            myTheValue = "";



            // TaxTransPayeeFK goes into all four pieces: the match condition, the value list, the
            // column list and the assignment list.
            myTheValue = Utils.valNull(data.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
            myInsertValuesString = myInsertValuesString + " AND TaxTransPayeeFK=" + myTheValue;
            myInsertColumns += ", " + myTheValue;
            myValueColumns += ", TaxTransPayeeFK";

            temppost += ", TaxTransPayeeFK=" + myTheValue;

            // CbnCode, unlike the FK and NUBAN, stays out of the match condition, so it takes no
            // part in that lookup.
            myTheValue = Utils.valNull(data.CbnCode.ToString(), true);
            myInsertColumns += ", " + myTheValue;
            myValueColumns += ", CbnCode";

            temppost += ", CbnCode=" + myTheValue;

            myTheValue = Utils.valNull(data.NUBAN.ToString(CultureInfo.InvariantCulture), true);
            myInsertValuesString = myInsertValuesString + " AND NUBAN=" + myTheValue;
            myInsertColumns += ", " + myTheValue;
            myValueColumns += ", NUBAN";

            temppost += ", NUBAN=" + myTheValue;

            myTheValue = Utils.valNull(data.Notes);
            myInsertColumns += ", " + myTheValue;
            myValueColumns += ", Notes";

            temppost += ", Notes=" + myTheValue;

            myTheValue = Utils.valNull(data.CreatedBy.ToString(), true);
            myInsertColumns += ", " + myTheValue;
            myValueColumns += ", CreatedBy";

            temppost += ", CreatedBy=" + myTheValue;

            // CreatedOn is formatted by Utils.ToDateString before valNull, and the edit path
            // compares UpdatedOn the same way.
            myTheValue = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            myInsertColumns += ", " + myTheValue;
            myValueColumns += ", CreatedOn";

            temppost += ", CreatedOn=" + myTheValue;

            // UpdatedBy and UpdatedOn are written as literal NULL and IsDeleted as 0, whatever
            // values data carries.
            myTheValue = "NULL";
            myInsertColumns += ", " + myTheValue;
            myValueColumns += ", UpdatedBy";

            temppost += ", UpdatedBy=" + myTheValue;

            myTheValue = "NULL";
            myInsertColumns += ", " + myTheValue;
            myValueColumns += ", UpdatedOn";

            temppost += ", UpdatedOn=" + myTheValue;

            myTheValue = "0";
            myInsertColumns += ", " + myTheValue;
            myValueColumns += ", IsDeleted";

            temppost += ", IsDeleted=" + myTheValue;

            // Substring(2) drops the leading ", " from each list and Substring(5) drops the
            // leading " AND ", which works because every piece received at least one entry above.
            SqlDataReader sqlDataReader = await Utils.I("tbTaxTransPayeeNuban", myValueColumns.Substring(2), myInsertColumns.Substring(2), temppost.Substring(2), myInsertValuesString.Substring(5).Replace("EntryID", "x.EntryID"));
            return DTO.TaxTransPayeeNuban(sqlDataReader);
        }

        /// <summary>
        /// Updates the row named by data.EntryID, returning the mapped reader result, or null when
        /// nothing differs from the stored row.
        /// </summary>
        public async static Task<List<TaxTransPayeeNuban>> TaxTransPayeeNubanEdit(TaxTransPayeeNuban data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);

            //Check before Editing data & fetch back Edited Row from table
            string myWhereString, xValue, Newxvalue, Oldxvalue;
            xValue = "";
            myWhereString = "";
            Newxvalue = "";
            Oldxvalue = "";

            // Throws on a missing row, stale SysRowVersion or disallowed cross-user edit; the
            // stored row it returns is the baseline for every comparison below.
            TaxTransPayeeNuban old_data = await TaxTransPayeeNubanCheckChange(data);
            TaxTransPayeeNuban return_data = old_data;
            old_data = null;


            // EntryID goes only into the WHERE text and is never part of the SET list.
            Newxvalue = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            myWhereString = myWhereString + " AND EntryID=" + Newxvalue;


            // A column enters the SET list only when its formatted new value differs from the
            // formatted stored value; for example, if only NUBAN changed, the SET text ends up as
            // "NUBAN=" plus that value.
            Newxvalue = Utils.valNull(data.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
            Oldxvalue = Utils.valNull(return_data.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (Newxvalue != Oldxvalue)
            {
                xValue = xValue + ", TaxTransPayeeFK=" + Newxvalue;
            }

            Newxvalue = Utils.valNull(data.CbnCode.ToString(), true);
            Oldxvalue = Utils.valNull(return_data.CbnCode.ToString(), true);
            if (Newxvalue != Oldxvalue)
            {
                xValue = xValue + ", CbnCode=" + Newxvalue;
            }

            Newxvalue = Utils.valNull(data.NUBAN.ToString(CultureInfo.InvariantCulture), true);
            Oldxvalue = Utils.valNull(return_data.NUBAN.ToString(CultureInfo.InvariantCulture), true);
            if (Newxvalue != Oldxvalue)
            {
                xValue = xValue + ", NUBAN=" + Newxvalue;
            }

            Newxvalue = Utils.valNull(data.Notes);
            Oldxvalue = Utils.valNull(return_data.Notes);
            if (Newxvalue != Oldxvalue)
            {
                xValue = xValue + ", Notes=" + Newxvalue;
            }

            // UpdatedBy and UpdatedOn are compared like any other column, and CreatedBy and
            // CreatedOn are never part of an edit.
            Newxvalue = Utils.valNull(data.UpdatedBy.ToString(), true);
            Oldxvalue = Utils.valNull(return_data.UpdatedBy.ToString(), true);
            if (Newxvalue != Oldxvalue)
            {
                xValue = xValue + ", UpdatedBy=" + Newxvalue;
            }

            Newxvalue = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            Oldxvalue = Utils.valNull(Utils.ToDateString(return_data.UpdatedOn));
            if (Newxvalue != Oldxvalue)
            {
                xValue = xValue + ", UpdatedOn=" + Newxvalue;
            }

            Newxvalue = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Oldxvalue = Utils.valNull(return_data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Newxvalue != Oldxvalue)
            {
                xValue = xValue + ", IsDeleted=" + Newxvalue;
            }

            // With no differing column the method returns null before reaching the database, so
            // callers must treat null as "nothing changed".
            if (xValue == "")
            {
                return null;
            }
            // For EntryID 42 the WHERE text goes from " AND EntryID=42" to "EntryID=42" and then
            // to "x.EntryID=42".
            SqlDataReader sqlDataReader = await Utils.K("tbTaxTransPayeeNuban", xValue.Substring(2), myWhereString.Substring(5).Replace("EntryID", "x.EntryID"));
            return DTO.TaxTransPayeeNuban(sqlDataReader);
        }

        /// <summary>
        /// Deletes the row named by data.EntryID and returns the integer that Utils.M reports.
        /// </summary>
        public async static Task<int> TaxTransPayeeNubanDelete(TaxTransPayeeNuban data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);

            string myWhereString = "";
            string my_son = "";

            // Called for its checks, which throw before anything is deleted if the row is missing,
            // its version differs or the cross-user rule refuses.
            TaxTransPayeeNuban old_data = await TaxTransPayeeNubanCheckChange(data);
            TaxTransPayeeNuban return_data = old_data;
            old_data = null;

            //Delete Table Values
            my_son = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(my_son)) my_son = "NULL";
            myWhereString = myWhereString + " AND EntryID=" + my_son;

            // As in edit, EntryID 42 becomes the condition "x.EntryID=42".
            int rtnValue = await Utils.M("tbTaxTransPayeeNuban", myWhereString.Substring(5).Replace("EntryID", "x.EntryID"));
            return rtnValue;
        }

        /// <summary>
        /// Performs the shared pre-write check for edit and delete, and returns the stored row when
        /// all checks pass.
        /// </summary>
        private async static Task<TaxTransPayeeNuban> TaxTransPayeeNubanCheckChange(TaxTransPayeeNuban data)
        {
            // Loads the stored row through the TaxTransPayeeNuban(int) overload.
            List<TaxTransPayeeNuban> old_list = await TaxTransPayeeNuban(data.EntryID);
            // Exactly one row must come back; zero rows, several rows or null all raise "Record
            // not found".
            if (old_list == null || old_list.Count != 1) throw new Exception("Record not found");
            TaxTransPayeeNuban old_data = old_list[0];
            // The caller's SysRowVersion must equal the stored one, so a write based on an older
            // read is refused.
            if (!(old_data.SysRowVersion == data.SysRowVersion)) throw new Exception("Record has been changed by another user");

            // The ownership rule applies only when both UpdatedBy and the stored CreatedBy have
            // values and they differ; otherwise the stored row is returned at once.
            if (data.UpdatedBy.HasValue && old_data.CreatedBy.HasValue && old_data.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the updating user lets the change through without
                // the creator check.
                List<Config> config = await DTO.Config(" WHERE x.UserFK=" + data.UpdatedBy.Value.ToString() + " AND x.IsDeleted=0");
                if (config != null && config.Count > 0)
                {
                    return old_data;
                }

                // Reads the creator's user record, using "NULL" for any missing session value and
                // asking for page 1 through 1.
                List<UserData> users = await DTO.UserData("EXEC dbo.UserData_Get @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID=" + old_data.CreatedBy.Value.ToString() + ", @StartPage=" + 1.ToString() + ", @EndPage=" + 1.ToString());
                // Only an active, non-deleted creator triggers the permission query; a creator who
                // is missing, inactive or deleted does not block the change.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditUserRecord(" + data.UpdatedBy.Value.ToString() + ", " + old_data.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No table, no rows, or a first cell of "0" all count as refusal.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user");
                    }
                }
            }
            return old_data;
        }

    }

}
