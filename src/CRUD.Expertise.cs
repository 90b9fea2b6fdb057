/*
 * Reads, updates and deletes Expertises rows by building SQL text for the Utils helpers and
 * mapping results with DTO.Expertise. Read overloads either reuse the Expertise.ALL query,
 * sometimes with extra AND filters, or write their own SELECT against [Expertises] that excludes
 * rows with IsDeleted = 1. SaveExpertise and PostExpertise both validate first and then call
 * GetOldExpertise. GetOldExpertise requires exactly one stored row and a matching SysRowVersion,
 * and it runs permission lookups when someone other than the creator edits. SaveExpertise writes
 * only changed columns, while PostExpertise sends just the key condition to M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public async static Task<List<Expertise>> Expertise()
        {
            System.Data.SqlClient.SqlDataReader dr;
            // Uses an empty first argument and the default page number and page size.
            string sql = ErpWeb.Services.Models.Expertise.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);

            dr = await Utils.V(sql);

            List<Expertise> li = DTO.Expertise(dr);

            return li;
        }

        public async static Task<List<Expertise>> Expertise(int id)
        {
            System.Data.SqlClient.SqlDataReader dr;

            // Soft-deleted rows are filtered out, so an EntryID whose row has IsDeleted = 1 yields
            // an empty list.
            string sql = "SELECT * FROM [Expertises]  WHERE [CompanyID] = @CompanyID AND NOT IsDeleted = 1 ";
            
            // The invariant culture keeps the id free of culture-specific formatting.
            sql = sql + " AND [EntryID] = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            dr = await Utils.V(sql);

            List<Expertise> li = DTO.Expertise(dr);

            return li;
        }

        public async static Task<List<Expertise>> Expertise(string EmployeeID, string CheckedInFK, string strSearch)
        {
            System.Data.SqlClient.SqlDataReader dr;

            // Each id argument must be either the text "null" in any case, meaning the column must
            // be SQL NULL, or an int. Anything else throws before SQL is built, and a null string
            // throws at ToLower. The parsed value is discarded and the original text goes into the
            // SQL.
            if (EmployeeID.ToLower() != "null" && !int.TryParse(EmployeeID, out int n))
            {
                throw new System.Exception("Employee ID speciefied is not valid");
            }

            if (CheckedInFK.ToLower() != "null" && !int.TryParse(CheckedInFK, out n))
            {
                throw new System.Exception("ScheduleFK ID specified is not valid");
            }

            // The enforced limit is 150 characters, and the literal "null" skips the check.
            if (strSearch.ToLower() != "null" && strSearch.Length > 150)
            {
                throw new System.Exception("Search String is too big (maximum 50 characters");
            }

            // Example: EmployeeID "7" and CheckedInFK "null" give [EmployeeFK] = 7 AND
            // [CheckedInFK] IS NULL. When the search renders as SQL NULL, ISNULL turns it into an
            // empty string, so the pattern is '%%' and matches any non-null Notes.
            string sql = "SELECT * FROM [Expertises]  WHERE [EmployeeFK]" + (EmployeeID.ToLower() == "null" ? " IS NULL" : " = " + EmployeeID) +
                " AND [CheckedInFK]" + (CheckedInFK.ToLower() == "null" ? " IS NULL" : " = " + CheckedInFK) + " AND (NOT IsDeleted = 1) AND [Notes] LIKE '%' + ISNULL(" + Utils.SingleQuotesExceptNull(strSearch) + ", '') + '%'";
 
            dr = await Utils.V(sql);

            List<Expertise> li = DTO.Expertise(dr);

            return li;
        }


        public async static Task<List<Expertise>> Expertise(string strSearch, int maximumRows, int startRow)
        {
            System.Data.SqlClient.SqlDataReader dr;
            // maximumRows and startRow fill the ALL call's second and third positions, which other
            // callers fill with page number and page size.
            string sql = ErpWeb.Services.Models.Expertise.ALL(strSearch, maximumRows, startRow);
            
            dr = await Utils.V(sql);

            List<Expertise> li = DTO.Expertise(dr);

            return li;
        }

        public async static Task<List<Expertise>> Expertise(string strSearch, string EmployeeID, int CheckedInFK, int maximumRows, int startRow)
        {
            System.Data.SqlClient.SqlDataReader dr;
            // An EmployeeID that does not parse becomes the text null. The filter [EmployeeFK] =
            // null then matches no row under SQL's default null comparison.
            string strEmployeeID = int.TryParse(EmployeeID, out int n) ? n.ToString(System.Globalization.CultureInfo.InvariantCulture) : "null";
            // The AND clauses follow the ALL text directly, so that text must end where an AND
            // condition is valid.
            string sql = ErpWeb.Services.Models.Expertise.ALL(strSearch, maximumRows, startRow) +
                " AND [EmployeeFK] = " + strEmployeeID + " AND [CheckedInFK] = " + CheckedInFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
 
            dr = await Utils.V(sql);

            List<Expertise> li = DTO.Expertise(dr);

            return li;
        }


        public async static Task<int> PostExpertise(Expertise r)
        {
            // Validation uses CrudAction.Delete, and only the key condition is sent to M; its
            // integer result is returned unchanged.
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Delete);

            string sqlwhere = "";
            string strID = "";
            // UOld is not read afterwards. The call runs for the checks in GetOldExpertise, which
            // throw before M is reached.
            Expertise UOld = await CRUD.GetOldExpertise(r);
            strID = r.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strID)) strID = "null";
            // sqlwhere starts with " AND ", which is five characters, and Substring(5) strips it
            // to leave [EntryID]=n.
            sqlwhere = sqlwhere + " AND [EntryID]=" + strID;

            return await Utils.M("Expertises", sqlwhere.Substring(5).Replace("[Entry]", "[Expertises].[Entry]"));
        }


        public async static Task<List<Expertise>> SaveExpertise(Expertise r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Edit);

            System.Data.SqlClient.SqlDataReader dr;
            string sql = "";
            string sqlwhere = "";
            string strNew = "";
            string strOld = "";

            // The stored row is loaded and checked before anything is built. Any failure throws
            // and nothing is written.
            Expertise UOld = await CRUD.GetOldExpertise(r);

            // Only the key goes into sqlwhere. Changed columns collect in sql, each prefixed with
            // ", ".
            strNew = Utils.valNull(r.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlwhere = sqlwhere + " AND [EntryID]=" + strNew;

            // Each column renders new and stored values the same way and appends an assignment
            // only when the texts differ. Example: if only Notes changes, sql is ", [Notes]=" plus
            // the new literal, and Substring(2) later removes the leading ", ".
            strNew = Utils.valNull(r.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(UOld.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strNew != strOld) sql = sql + ", [NoncorporateFK]=" + strNew;

            strNew = Utils.valNull(r.ExpertiseAreaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(UOld.ExpertiseAreaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strNew != strOld) sql = sql + ", [ExpertiseAreaFK]=" + strNew;

            strNew = Utils.valNull(r.ExpertiseType);
            strOld = Utils.valNull(UOld.ExpertiseType);
            if (strNew != strOld) sql = sql + ", [ExpertiseType]=" + strNew;

            strNew = Utils.valNull(r.ExpertiseLevelFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(UOld.ExpertiseLevelFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strNew != strOld) sql = sql + ", [ExpertiseLevelFK]=" + strNew;

            strNew = Utils.valNull(r.EquivalentYears.ToString(), true);
            strOld = Utils.valNull(UOld.EquivalentYears.ToString(), true);
            if (strNew != strOld) sql = sql + ", [EquivalentYears]=" + strNew;

            strNew = Utils.valNull(r.Certification.ToString(), true);
            strOld = Utils.valNull(UOld.Certification.ToString(), true);
            if (strNew != strOld) sql = sql + ", [Certification]=" + strNew;

            strNew = Utils.valNull(r.Notes);
            strOld = Utils.valNull(UOld.Notes);
            if (strNew != strOld) sql = sql + ", [Notes]=" + strNew;

            // CreatedBy and CreatedOn are never compared, so this method cannot change them.
            strNew = Utils.valNull(r.UpdatedBy.ToString(), true);
            strOld = Utils.valNull(UOld.UpdatedBy.ToString(), true);
            if (strNew != strOld) sql = sql + ", [UpdatedBy]=" + strNew;

            strNew = Utils.valNull(Utils.ToDateString(r.UpdatedOn));
            strOld = Utils.valNull(Utils.ToDateString(UOld.UpdatedOn));
            if (strNew != strOld) sql = sql + ", [UpdatedOn]=" + strNew;

            strNew = Utils.valNull(r.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(UOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strNew != strOld) sql = sql + ", [IsDeleted]=" + strNew;

            // When no column differs, nothing is written and null is returned instead of a list.
            if (sql == "") return null;

            dr = await Utils.K("Expertises", sql.Substring(2), sqlwhere.Substring(5).Replace("[Entry]", "[Expertises].[Entry]"));

            List<Expertise> li = DTO.Expertise(dr);

            return li;
        }

        private async static Task<Expertise> GetOldExpertise(Expertise r)
        {
            Expertise UOld;

            //validate record exists for update
            List<Expertise> li = await Expertise(r.EntryID);
            // Zero or several rows throw. Because the id query skips soft-deleted rows, editing an
            // already deleted entry also fails here.
            if (li == null || li.Count != 1) throw new System.Exception("No record found for update");

            UOld = li[0];

            // The caller's SysRowVersion must match the stored one, which rejects saves based on a
            // stale read.
            if (UOld.SysRowVersion != r.SysRowVersion) throw new System.Exception("Failed Save because record has been changed by other users");

            //check if Created by created by logged in employee 
            if (r.UpdatedBy.HasValue && UOld.CreatedBy.HasValue && (UOld.CreatedBy.Value != r.UpdatedBy.Value))
            {
                // A Configs row for the updating employee with form code TCL allows the edit with
                // no further checks.
                List<Config> li2 = await DTO.Config("SELECT * FROM Configs WHERE EmployeeFK= " + r.UpdatedBy.Value.ToString() + " AND CurrentFormCode = 'TCL'");

                if (li2 == null || li2.Count == 0)
                {
                    List<UserData> li3 = await DTO.UserData("SELECT * FROM UserDatas WHERE CompanyID= " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UserName = '" + Convert.ToString(Utils.GetSessionValue(Sessions.SessionID, "null")).Replace("'", "''") + "' AND Entryid=" + UOld.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND NOT IsDeleted = " + 1.ToString());

                    // The rights query runs only for an active, undeleted first UserDatas row.
                    // Otherwise the stored row is returned.
                    if (li3 != null && li3.Count > 0 && li3[0].IsActive && !li3[0].IsDeleted)
                    {
                        DataTable dtb2 = await Utils.GetDTAsync("SELECT 1 FROM Employees WHERE EmployeeFK= " + r.UpdatedBy.Value.ToString() + " AND CreatedBy=" + UOld.CreatedBy.Value.ToString() + " AND (EXISTS (SELECT 1 FROM RoleRights WHERE RoleFK = Employees.RoleFK AND AllowUpdate=0 AND FormCode = 'TCL')  OR  EXISTS (SELECT 1 FROM RoleFormNodes WHERE RoleFK = Employees.RoleFK AND FormNodeFK = '1652' AND AllowUpdate=0 AND CompanyID = Employees.CompanyID))");

                        // The edit is refused only when the query returns a first value of 1,
                        // meaning a matching Employees row has a role with AllowUpdate=0 for the
                        // listed form. An empty result lets the edit proceed, which is the
                        // opposite of the check in the ExpertiseArea file.
                        if (dtb2 != null && dtb2.Rows.Count > 0 && dtb2.Rows[0][0].ToString() == "1")
                        {
                            throw new System.Exception("Does not have Update Rights Rights for this record");
                        }
                        else
                        {
                            dtb2 = null;
                        }
                    }
                    li3 = null;
                }

                li2 = null;
            }

            return UOld;
        }


    }


}
