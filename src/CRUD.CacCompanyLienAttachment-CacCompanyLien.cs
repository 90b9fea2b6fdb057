/*
 * Creates, reads, updates and deletes lien attachment rows by building SQL fragments as strings
 * and handing them to Utils.I, Utils.K and Utils.M, and lists lien rows through paged queries.
 * Every write first awaits BusinessLogic.ValidateBeforePost for its action. Update and Delete then
 * call Read, which reloads the row through a parameterized EntryID query and applies the
 * row-version and editor checks. A stale or blocked request therefore stops before any write SQL
 * runs. Update compares the incoming object with that stored copy and sends only the changed
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Four strings grow in step, one fragment per column: column names, values, col=value
        /// assignments, and " AND col = value" criteria. Only the lien FK and the file name enter
        /// the criteria. Each string starts with a separator that is stripped before the call.
        /// </summary>
        public static async Task<List<CacCompanyLienAttachment>> Create(CacCompanyLienAttachment u)
        {
            await BusinessLogic.ValidateBeforePost(u, CrudAction.Create);
            string strFieldValues;
            string strCriteria;
            string fValue;
            string strParamValues;
            string strUpdateValues;
            strFieldValues = "";
            strCriteria = "";
            fValue = "";
            strParamValues = "";
            strUpdateValues = "";
            // The second valNull argument is passed as true for numeric and id fields and left out
            // for text and date fields.
            fValue = valNull(u.CacCompanyLienFK.ToString(CultureInfo.InvariantCulture), true);
            strCriteria = strCriteria + " AND CacCompanyLienFK = " + fValue;
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",CacCompanyLienFK";
            strUpdateValues = strUpdateValues + ",CacCompanyLienFK=" + fValue;
            fValue = valNull(u.Filename);
            strCriteria = strCriteria + " AND Filename = " + fValue;
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",Filename";
            strUpdateValues = strUpdateValues + ",Filename=" + fValue;
            fValue = valNull(u.FileSize.ToString(), true);
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",FileSize";
            strUpdateValues = strUpdateValues + ",FileSize=" + fValue;
            fValue = valNull(u.MimeType);
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",MimeType";
            strUpdateValues = strUpdateValues + ",MimeType=" + fValue;
            fValue = valNull(u.Notes);
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",Notes";
            strUpdateValues = strUpdateValues + ",Notes=" + fValue;
            fValue = valNull(u.AttachmentType.ToString(), true);
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",AttachmentType";
            strUpdateValues = strUpdateValues + ",AttachmentType=" + fValue;
            fValue = valNull(u.CreatedBy.ToString(), true);
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",CreatedBy";
            strUpdateValues = strUpdateValues + ",CreatedBy=" + fValue;
            fValue = valNull(ToDateString(u.CreatedOn));
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",CreatedOn";
            strUpdateValues = strUpdateValues + ",CreatedOn=" + fValue;
            // UpdatedBy and UpdatedOn start as Const.NullString and IsDeleted starts at 0 on
            // insert, whatever the incoming object holds.
            fValue = Const.NullString;
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",UpdatedBy";
            strUpdateValues = strUpdateValues + ",UpdatedBy=" + fValue;
            fValue = Const.NullString;
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",UpdatedOn";
            strUpdateValues = strUpdateValues + ",UpdatedOn=" + fValue;
            fValue = "0";
            strParamValues = strParamValues + "," + fValue;
            strFieldValues = strFieldValues + ",IsDeleted";
            strUpdateValues = strUpdateValues + ",IsDeleted=" + fValue;

            // Substring(1) drops each list's leading comma and Substring(5) drops the leading "
            // AND ". For example, " AND CacCompanyLienFK = 7 AND Filename = x" becomes
            // "CacCompanyLienFK = 7 AND Filename = x". The Replace turns a quoted 'null' in the
            // criteria into a bare null.
            SqlDataReader dr =
            await MyCode.Utils.I(Const.CacCompanyLienAttachment, strFieldValues.Substring(1), strParamValues.Substring(1), strUpdateValues.Substring(1), strCriteria.Substring(5).Replace("'null'", "null"));

            return (DTO.CacCompanyLienAttachment(dr));
        }

        /// <summary>
        /// Loads the stored row and applies the checks that must pass before any edit or delete:
        /// exactly one row and a matching row version. When the editor differs from the creator,
        /// the config, user and approval lookups also apply. Returns the stored copy.
        /// </summary>
        public static async Task<CacCompanyLienAttachment> Read(CacCompanyLienAttachment u)
        {
            // Uses the parameterized EntryID lookup defined at the end of this class.
            List<CacCompanyLienAttachment> list = await CacCompanyLienAttachment(u.EntryID);
            if (list == null || list.Count != 1) throw new Exception("");
            CacCompanyLienAttachment x = list[0];
            if (x.SysRowVersion != u.SysRowVersion) throw new Exception("");
            // Skipped when either id is missing or when the editor created the row.
            if (u.UpdatedBy.HasValue && x.CreatedBy.HasValue && x.CreatedBy.Value != u.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + u.UpdatedBy.Value.ToString() + "");
                // Any config row returns at once, skipping the user and approval lookups.
                if (config != null && config.Count > 0) return (x);
                List<UserData> users = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, Const.NullString) + "" + GetSessionValue(Sessions.SessionID, Const.NullString) + "" + x.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("" + u.UpdatedBy.Value.ToString() + "," + x.CreatedBy.Value.ToString() + "", false, "", "");
                    // Throws when the approval lookup yields no rows or an empty first cell.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }
            return (x);
        }

        /// <summary>
        /// Returns null, not an empty list, when no compared column differs, so callers must test
        /// for null.
        /// </summary>
        public static async Task<List<CacCompanyLienAttachment>> Update(CacCompanyLienAttachment u)
        {
            await BusinessLogic.ValidateBeforePost(u, CrudAction.Edit);
            string newValues;
            string oldValues;
            string currentValue;
            string fValue;
            newValues = "";
            oldValues = "";
            fValue = "";
            currentValue = "";
            // Read supplies the stored values to compare against, and it throws before anything is
            // written if the row is missing, stale or blocked.
            CacCompanyLienAttachment x = await Read(u);
            // EntryID only forms the key passed as the third argument to Utils.K; it is never
            // added to the set list.
            fValue = valNull(u.EntryID.ToString(CultureInfo.InvariantCulture), true);
            oldValues = oldValues + ",EntryID=" + fValue;
            fValue = valNull(u.CacCompanyLienFK.ToString(CultureInfo.InvariantCulture), true);
            currentValue = valNull(x.CacCompanyLienFK.ToString(CultureInfo.InvariantCulture), true);
            if (fValue != currentValue) newValues = newValues + ",CacCompanyLienFK=" + fValue; //Quoted Field
            fValue = valNull(u.Filename);
            currentValue = valNull(x.Filename);
            if (fValue != currentValue) newValues = newValues + ",Filename=" + fValue; //Quoted Field
            fValue = valNull(u.FileSize.ToString(), true);
            currentValue = valNull(x.FileSize.ToString(), true);
            if (fValue != currentValue) newValues = newValues + ",FileSize=" + fValue; //Non Quoted Field
            fValue = valNull(u.MimeType);
            currentValue = valNull(x.MimeType);
            if (fValue != currentValue) newValues = newValues + ",MimeType=" + fValue; //Quoted Field
            fValue = valNull(u.Notes);
            currentValue = valNull(x.Notes);
            if (fValue != currentValue) newValues = newValues + ",Notes=" + fValue; //Quoted Field
            fValue = valNull(u.AttachmentType.ToString(), true);
            currentValue = valNull(x.AttachmentType.ToString(), true);
            if (fValue != currentValue) newValues = newValues + ",AttachmentType=" + fValue; //Non Quoted Field
            // CreatedBy and CreatedOn are not compared, so an update never changes them.
            fValue = valNull(u.UpdatedBy.ToString(), true);
            currentValue = valNull(x.UpdatedBy.ToString(), true);
            if (fValue != currentValue) newValues = newValues + ",UpdatedBy=" + fValue; //Non Quoted Field
            fValue = valNull(ToDateString(u.UpdatedOn));
            currentValue = valNull(ToDateString(x.UpdatedOn));
            if (fValue != currentValue) newValues = newValues + ",UpdatedOn=" + fValue; //Quoted Field
            fValue = valNull(u.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            currentValue = valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fValue != currentValue) newValues = newValues + ",IsDeleted=" + fValue; //Non Quoted Field

            if (newValues == "") return(null); //No Fields were changed
            // For example, if only Notes differs, newValues is ",Notes=<value>" and Substring(1)
            // sends "Notes=<value>".
            SqlDataReader dr =
            await MyCode.Utils.K(Const.CacCompanyLienAttachment,newValues.Substring(1),oldValues.Substring(1).Replace("'null'","null"));
            return (DTO.CacCompanyLienAttachment(dr));
        }


        /// <summary>
        /// Returns the integer result of Utils.M. Read runs first, so a missing, stale or blocked
        /// row throws instead of being deleted.
        /// </summary>
        public static async Task<int> Delete(CacCompanyLienAttachment u)
        {
            await BusinessLogic.ValidateBeforePost(u, CrudAction.Delete);
    		string strFieldValues="";
    		string fValue = "";
            CacCompanyLienAttachment x = await Read(u);

            fValue = u.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fValue)) fValue = Const.NullString;
            strFieldValues = strFieldValues + ",EntryID=" + fValue;
    		return(
            await MyCode.Utils.M(Const.CacCompanyLienAttachment, strFieldValues.Substring(1).Replace("'null'","null")));
        }

        public static async Task<List<CacCompanyLienAttachment>> CacCompanyLienAttachment()
        {
            // Gives the first page of 25 with no filter.
            SqlDataReader dr = await V(ErpWeb.Services.Models.CacCompanyLienAttachment.ALL("",1,25));
           	return(DTO.CacCompanyLienAttachment(dr));
        }

        public static async Task<List<CacCompanyLien>> CacCompanyLien(string criteria,int iPageNumber,int iPageSize,string subcriteria)
        {
            // subcriteria is appended verbatim after the paged query, so it must pass
            // IsFilterCondition.
            if (!IsFilterCondition(subcriteria)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(ErpWeb.Services.Models.CacCompanyLien.ALL(criteria, iPageNumber, iPageSize) + subcriteria);
            return (DTO.CacCompanyLien(dr));
        }
        public static async Task<List<CacCompanyLien>> CacCompanyLien(string subcriteria, string fieldName, int fieldValue, int iPageNumber, int iPageSize)
        {
            // fieldName and the invariant-formatted fieldValue are appended directly after the
            // paged query, with nothing between them.
            SqlDataReader dr = await V(ErpWeb.Services.Models.CacCompanyLien.ALL(subcriteria, iPageNumber, iPageSize) + "" + fieldName + "" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return (DTO.CacCompanyLien(dr));
        }


        /// <summary>
        /// EntryID is sent as a SqlParameter rather than being spliced into the text; Read depends
        /// on this lookup.
        /// </summary>
        public static async Task<List<CacCompanyLienAttachment>> CacCompanyLienAttachment(int EntryID)
        {
            return DTO.CacCompanyLienAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbCacCompanyLienAttachment WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
