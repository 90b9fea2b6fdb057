/*
 * Reads TaxPayer rows and creates, reads, updates and deletes TaxPayerCategory rows by building
 * SQL text, then maps each returned reader through the matching DTO method. The read methods start
 * from the model's ALL builder, with optional paging, and may add a field match or an extra
 * filter. Update and delete both call CheckTaxPayerCategoryAccess before anything is written. That
 * method reloads the row by EntryID, compares SysRowVersion and may run permission queries, and
 * the row it returns is the baseline that update compares against. Each of the three write methods
 * first awaits BusinessLogic.ValidateBeforePost with its own CrudAction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// FieldName is concatenated into the SQL as an identifier, so it must pass IsColumnName
		/// first. If it fails, an ArgumentException naming FieldName is thrown and no query text is
		/// built.
		/// </summary>
		public static async Task<List<TaxPayer>> TaxPayersByField(string Where, string FieldName, int FieldValue, int SkipRows, int TakeRows)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // FieldValue is formatted with the invariant culture. For example, FieldName
            // "TaxCategoryFK" and FieldValue 7 append " AND TaxCategoryFK = 7" after the text from
            // ALL.
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.TaxPayer.ALL(Where, SkipRows, TakeRows) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxPayer(SDR);
        }

		public static async Task<List<TaxPayer>> TaxPayers(string Where, int SkipRows, int TakeRows, string ExtraSql)
        {
            // ExtraSql is appended verbatim, so IsFilterCondition must accept it. A rejected
            // filter throws a plain Exception, unlike the ArgumentException in TaxPayersByField.
            if (!IsFilterCondition(ExtraSql)) throw new Exception("Invalid filter");
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.TaxPayer.ALL(Where, SkipRows, TakeRows) + ExtraSql);
            return DTO.TaxPayer(SDR);
        }

		/// <summary>
		/// Four strings are built in step: M is the column list, N the values, P the "col = value"
		/// assignments and O the " AND col = value" match. Every piece starts with a separator that
		/// is stripped just before the final call.
		/// </summary>
		public static async Task<List<TaxPayerCategory>> InsertTaxPayerCategory(TaxPayerCategory J)
        {
            await BusinessLogic.ValidateBeforePost(J, Utils.CrudAction.Create);
            string M = "";
            string O = "";
            string L = "";
            string N = "";
            string P = "";

			// Only the two foreign keys are added to O, so only they make up the match condition
			// handed on at the end.
			L = Utils.valNull(J.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
			O = O + " AND CustomerTaxAuthorityFK = " + L;
			N = N + ", " + L;
			M += ", CustomerTaxAuthorityFK";
			P = P + ", CustomerTaxAuthorityFK = " + L;

			L = Utils.valNull(J.TaxCategoryFK.ToString(CultureInfo.InvariantCulture), true);
			O = O + " AND TaxCategoryFK = " + L;
			N = N + ", " + L;
			M += ", TaxCategoryFK";
			P = P + ", TaxCategoryFK = " + L;

			// CreatedBy is nullable and its ToString() gives an empty string when it has no value,
			// so valNull receives "" in that case.
			L = Utils.valNull(J.CreatedBy.ToString(), true);
			N = N + ", " + L;
			M += ", CreatedBy";
			P = P + ", CreatedBy = " + L;

			L = Utils.valNull(Utils.ToDateString(J.CreatedOn));
			N = N + ", " + L;
			M += ", CreatedOn";
			P = P + ", CreatedOn = " + L;

			// UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0 whatever J holds, so
			// a new row always starts unedited and not deleted.
			L = "NULL";
			N = N + ", " + L;
			M += ", UpdatedBy";
			P = P + ", UpdatedBy = " + L;

			L = "NULL";
			N = N + ", " + L;
			M += ", UpdatedOn";
			P = P + ", UpdatedOn = " + L;

			L = "0";
			N = N + ", " + L;
			M += ", IsDeleted";
			P = P + ", IsDeleted = " + L;

            // Substring(2) drops the leading ", " from M, N and P, and Substring(5) drops the
            // leading " AND " from O. After the trim, O begins with "CustomerTaxAuthorityFK = ".
            SqlDataReader SDR = await Utils.I("TaxPayerCategory", M.Substring(2), N.Substring(2), P.Substring(2), O.Substring(5).Replace("\n", ",\n"));
            return DTO.TaxPayerCategory(SDR);
        }

		/// <summary>
		/// This method needs exactly one stored row for J.EntryID and a SysRowVersion equal to J's,
		/// and it throws otherwise. The permission queries run only when J.UpdatedBy and the stored
		/// CreatedBy are both set and differ.
		/// </summary>
		public static async Task<TaxPayerCategory> CheckTaxPayerCategoryAccess(TaxPayerCategory J)
        {
            List<TaxPayerCategory> SLTPC = await TaxPayerCategoryByEntryID(J.EntryID);
            if (SLTPC == null || SLTPC.Count != 1) throw new Exception(@"The data you are trying to load it's not found on database. <br> Please inform your admin about this.");
            TaxPayerCategory E = SLTPC[0];

            if (E.SysRowVersion != J.SysRowVersion) throw new Exception(@"The ""Your version"" dont matches with current version on database. <br> Please update this page by F5 and then try again.");

            if (J.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != J.UpdatedBy.Value)
            {
                List<Config> C = await DTO.Config("SELECT ConfigData FROM Config WHERE EntryID = " + J.UpdatedBy.Value.ToString() + "; ");
                // If the Config query returns any row, every further check is skipped and the
                // stored row is returned.
                if (C == null || C.Count == 0)
                {
                    List<UserData> L1 = await DTO.UserData("SELECT MU2.EntryID, MU2.UserName, CAST(MU2.IsActive AS INT) AS IsActive, CAST(MU2.IsDeleted AS INT) AS IsDeleted, 0 AS UserData_HasAccess, MO.EntryID, 0 AS Module_HasAccess FROM MasterUser MU2 LEFT JOIN MasterUser MU1 ON MU1.EntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' AND MU1.SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' LEFT JOIN MasterModule MO ON MO.EntryID = " + E.CreatedBy.Value.ToString() + " LEFT JOIN Config C ON C.EntryID = " + 1.ToString() + " WHERE MU2.EntryID = " + 1.ToString());
                    // The edit-rights query runs only for an active, non-deleted user row.
                    // Otherwise nothing is thrown and E is returned.
                    if (L1 != null && L1.Count > 0 && L1[0].IsActive && !L1[0].IsDeleted)
                    {
                        DataTable DTU = await Utils.GetDTAsync("SELECT ROH.EntryID, RO.RoleName, U.UserName, O.EntryID, O.MnuCaption, RO.Role_CanAdd, RO.Role_CanEdit, RO.Role_CanDelete, RO.Role_CanView, ROH.RoleHeader_HasAccess, O.Mnu_HasAccess FROM MasterUser U JOIN RoleHeader ROH ON ROH.MasterUserFK = U.EntryID AND ROH.IsDeleted != 1 AND ROH.IsActive = 1 JOIN MasterRole RO ON RO.EntryID = ROH.MasterRoleFK AND RO.IsDeleted != 1 AND RO.IsActive = 1 JOIN Mnu O ON O.MnuType = 'Form' AND O.MnuObject LIKE 'TaxPayerCategory%' AND O.IsDeleted != 1 WHERE U.EntryID = " + J.UpdatedBy.Value.ToString() + " AND O.EntryID = " + E.CreatedBy.Value.ToString() + " ORDER BY ROH.isDeleted ASC, O.Mnu_Sort ASC", false, "", "");
                        // Index 6 in the select list is RO.Role_CanEdit. Access is granted only
                        // when that cell is "1" or "True" in any case, and an empty or null table
                        // also throws.
                        if (DTU == null || DTU.Rows.Count == 0 || !(DTU.Rows[0][6].ToString() == "1" || DTU.Rows[0][6].ToString().Equals("True", StringComparison.OrdinalIgnoreCase))) throw new Exception(@"Sorry, you dont have Edit access for this Menu. <br> Please contact your administrator to set this.");
                        DTU = null;
                    }
                    C = null;
                    L1 = null;
                }
            }

            return E;
        }

		/// <summary>
		/// Returns the first page with an empty where clause and the Utils default page number and
		/// page size.
		/// </summary>
		public static async Task<List<TaxPayerCategory>> TaxPayerCategoryFirstPage()
		{
			SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.TaxPayerCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.TaxPayerCategory(SDR);
		}

		public static async Task<List<TaxPayerCategory>> TaxPayerCategoryByEntryID(int C)
        {
            SqlDataReader SDR = await Utils.V("SELECT * FROM TaxPayerCategory WHERE TaxPayerCategory.EntryID = " + C.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxPayerCategory(SDR);
        }

		/// <summary>
		/// Each editable column is formatted the same way for the new and the stored value, and
		/// only unequal pairs are added to CD. For example, a TaxCategoryFK changed from 4 to 5
		/// with nothing else changed gives CD = ", TaxCategoryFK = " plus the new value. CreatedBy
		/// and CreatedOn are never compared, so an update cannot change them.
		/// </summary>
		public static async Task<List<TaxPayerCategory>> UpdateTaxPayerCategory(TaxPayerCategory C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            string CD = ""; string GSQL = ""; string B = ""; string OB = "";

            // Runs after validation. A missing row, a version mismatch or denied rights throws
            // here, before any SET text is built.
            TaxPayerCategory E = await CheckTaxPayerCategoryAccess(C);

            B = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true); GSQL += " AND TaxPayerCategory.EntryID = " + B;

            B = Utils.valNull(C.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true); OB = Utils.valNull(E.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            if (B != OB) CD += ", CustomerTaxAuthorityFK = " + B;
            B = Utils.valNull(C.TaxCategoryFK.ToString(CultureInfo.InvariantCulture), true); OB = Utils.valNull(E.TaxCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            if (B != OB) CD += ", TaxCategoryFK = " + B;
            B = Utils.valNull(C.UpdatedBy.ToString(), true); OB = Utils.valNull(E.UpdatedBy.ToString(), true);
            if (B != OB) CD += ", UpdatedBy = " + B;
            B = Utils.valNull(Utils.ToDateString(C.UpdatedOn)); OB = Utils.valNull(Utils.ToDateString(E.UpdatedOn));
            if (B != OB) CD += ", UpdatedOn = " + B;
            B = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true); OB = Utils.valNull(E.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (B != OB) CD += ", IsDeleted = " + B;
            // When no column differs, the method returns null rather than an empty list, so
            // callers must check for null.
            if (CD == "") return null;

            // Substring(2) removes the leading ", " from CD, and Substring(5) removes the leading
            // " AND " from the key condition.
            SqlDataReader SDR = await Utils.K("TaxPayerCategory", CD.Substring(2), GSQL.Substring(5).Replace("\n", ",\n"));

            return DTO.TaxPayerCategory(SDR);
        }

		/// <summary>
		/// Validation runs first, then the access check. Its result is not kept, but any exception
		/// it throws stops the delete.
		/// </summary>
		public static async Task<int> DeleteTaxPayerCategory(TaxPayerCategory J)
		{
			await BusinessLogic.ValidateBeforePost(J, Utils.CrudAction.Delete);
			string U = "", W = "";

			await CheckTaxPayerCategoryAccess(J);
			W = J.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(W)) W = "NULL";
			U = U + " AND TaxPayerCategory.EntryID = " + W;

			// Substring(5) strips the leading " AND ", leaving "TaxPayerCategory.EntryID = "
			// followed by the id.
			return await Utils.M("TaxPayerCategory", U.Substring(5).Replace("\n", ",\n"));
        }
    }
}
