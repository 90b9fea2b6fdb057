/*
 * Reads, updates and deletes AllatiaAccountSignatory rows. Reads go through Utils.V, either with
 * text from AllatiaAccountSignatory.ALL or with an exec of AllatiaAccountSignatory_SEL, and are
 * mapped by DTO. Update and delete both validate first, then call GetCurrentRowForSave, which
 * reloads the row by EntryID and enforces a single match, an equal SysRowVersion and, for a
 * different updater, Config, user-session and grouping checks. Update then compares each column of
 * the caller's row with the stored one and sends only the differences.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default listing: an empty first argument with the default page number and size from
        /// Utils.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaAccountSignatory>> AllatiaAccountSignatory()
        {
            System.Data.SqlClient.SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.AllatiaAccountSignatory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AllatiaAccountSignatory(sqlReader);
        }

        /// <summary>
        /// Filters on entryid with the id in invariant digits. GetCurrentRowForSave depends on this
        /// returning exactly one row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaAccountSignatory>> AllatiaAccountSignatory(int RowPointer)
        {
            System.Data.SqlClient.SqlDataReader sqlReader = await Utils.V("SELECT * FROM AllatiaAccountSignatory WHERE entryid=" + RowPointer.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaAccountSignatory(sqlReader);
        }

        /// <summary>
        /// StartPoint and EndPoint fill the positions other overloads use for page number and page
        /// size.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaAccountSignatory>> AllatiaAccountSignatory(string WhrClause, int StartPoint, int EndPoint)
        {
            System.Data.SqlClient.SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.AllatiaAccountSignatory.ALL(WhrClause, StartPoint, EndPoint));
            return DTO.AllatiaAccountSignatory(sqlReader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaAccountSignatory>> AllatiaAccountSignatory(string QryOption = "", string OrderBy = "", string WhrClause = "", string WhrClause2 = "")
        {
            // A non-empty QryOption must parse as an int because it is inserted without quotes
            // after @QryOption=.
            if (QryOption.ToLower() != "" && !int.TryParse(QryOption, out int z))
            {
                throw new Exception("Param must be an integer.");
            }
            // WhrClause may be at most 250 characters and WhrClause2 at most 50; each check is
            // skipped when the value is empty.
            if (WhrClause.ToLower() != "" && WhrClause.Length > 250)
            {
                throw new Exception("OrderBy is out of range.");
            }
            if (WhrClause2.ToLower() != "" && WhrClause2.Length > 50)
            {
                throw new Exception("OrderBy is out of range.");
            }

            // The three string arguments go through SingleQuotesExceptNull; @QryType is always
            // 'TABLE'.
            string SQL = "exec AllatiaAccountSignatory_SEL @QryOption=" + QryOption + ", @OrderBy=" + Utils.SingleQuotesExceptNull(OrderBy) + ", @WhrClause=" + Utils.SingleQuotesExceptNull(WhrClause) + ", @WhrClause2=" + Utils.SingleQuotesExceptNull(WhrClause2) + ", @QryType='TABLE'";

            System.Data.SqlClient.SqlDataReader sqlReader = await Utils.V(SQL);
            return DTO.AllatiaAccountSignatory(sqlReader);
        }

        public static async System.Threading.Tasks.Task<int> DeleteAllatiaAccountSignatory(AllatiaAccountSignatory AllatiaAccountSignatoryRow)
        {
            await BusinessLogic.ValidateBeforePost(AllatiaAccountSignatoryRow, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string WhrClausePK = "";
            string WhrClause2 = "";

            // Called only for its checks: a missing row, a version mismatch or a failed permission
            // test throws here and stops the delete. Its returned row is not kept.
            await GetCurrentRowForSave(AllatiaAccountSignatoryRow);

            WhrClause2 = AllatiaAccountSignatoryRow.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(WhrClause2))
            {
                WhrClause2 = "0";
            }

            // For EntryID 12, WhrClausePK becomes " AND EntryID=12" and, after Substring(5),
            // "EntryID=12". That text is what reaches Utils.M, whose integer result is returned.
            WhrClausePK = WhrClausePK + " AND " + "EntryID=" + WhrClause2;

            Int32 A = await Utils.M("AllatiaAccountSignatory", WhrClausePK.Substring(5).Replace("@AfterEqualToBeforeForUPDATE", "="));
            return A;
        }

        /// <summary>
        /// The signatory version of the pre-save check. It returns the freshly read row so Update
        /// can diff against it.
        /// </summary>
        private static async System.Threading.Tasks.Task<AllatiaAccountSignatory> GetCurrentRowForSave(AllatiaAccountSignatory AllatiaAccountSignatoryRow)
        {
            List<AllatiaAccountSignatory> AllatiaAccountSignatoryRowNew = await CRUD.AllatiaAccountSignatory(AllatiaAccountSignatoryRow.EntryID);

            // Zero, several or a null result all throw.
            if (AllatiaAccountSignatoryRowNew == null || AllatiaAccountSignatoryRowNew.Count != 1)
            {
                throw new Exception("The row your attempting to modify could not be found.");
            }
            AllatiaAccountSignatory newRow = AllatiaAccountSignatoryRowNew[0];

            // A differing SysRowVersion means another save happened after the caller's read, so
            // the write is refused.
            if (newRow.SysRowVersion != AllatiaAccountSignatoryRow.SysRowVersion)
            {
                throw new Exception("A more recent record of this data exist, please click on the recent tab.");
            }

            // The access checks apply only when UpdatedBy and CreatedBy both have values and
            // differ.
            if (AllatiaAccountSignatoryRow.UpdatedBy.HasValue && newRow.CreatedBy.HasValue && newRow.CreatedBy.Value != AllatiaAccountSignatoryRow.UpdatedBy.Value)
            {
                List<Config> Config = await DTO.Config("SELECT * FROM config WHERE Id = " + AllatiaAccountSignatoryRow.UpdatedBy.Value.ToString() + " and IsDeleted not in (1,5)");
                // Any matching Config row (IsDeleted not 1 or 5) skips the remaining checks.
                if (Config == null || Config.Count == 0)
                {
                    // Looks up the session user by id and security session id; each falls back to
                    // "0" when the session value is missing. It keeps only rows whose company
                    // links, through searchallview, to the creator's config entry and that are
                    // active and not deleted.
                    List<UserData> UserData = await DTO.UserData("SELECT * FROM vw_sec_user " +
                    "WHERE id=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and securitysessionid=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    "  and companyid in (select distinct id from searchallview where SearchAllView.EntryIDMenu in (select EntryIDParent from searchallview where id= " + newRow.CreatedBy.Value.ToString() +
                    " and ParentTable= 'config')) and isactive=" + 1.ToString() + " and isdeleted<>" + 1.ToString());
                    // The grouping lookup runs only when that first user row is active and not
                    // deleted. Otherwise the row is returned without throwing.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT M.mastertable FROM searchallview M join sec_groupingmasterdetail G on M.EntryIDMenu=G.GroupingDetailWhereFieldValueID WHERE G.EntryIDGroupingName=" + AllatiaAccountSignatoryRow.UpdatedBy.Value.ToString() + " and G.GroupingDetailWhereFieldValueID=" + newRow.CreatedBy.Value.ToString() + " and G.GroupingDetailFixedField='EntryIDMenu'", false, "", "");
                        // Throws on a null or empty table, or when the first mastertable value is
                        // "config".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "config")
                        {
                            throw new Exception("The current logged in user " +
                                "and the User that created this record dont fall in the same configuration area. " +
                                "A combination of Config and User Security Rights should apply for the operation to be succesful.");
                        }
                        dt = null;
                    }
                    UserData = null;
                }
                Config = null;
            }
            return newRow;
        }

        public static async System.Threading.Tasks.Task<List<AllatiaAccountSignatory>> UpdateAllatiaAccountSignatory(AllatiaAccountSignatory AllatiaAccountSignatoryRow)
        {
            // Validation runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(AllatiaAccountSignatoryRow, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string Col = "";
            string Wh = "";
            string ColVal = "";
            string ColValOld = "";

            // Reads the stored row and applies every check before any update text is built.
            AllatiaAccountSignatory AllatiaAccountSignatoryOld = await GetCurrentRowForSave(AllatiaAccountSignatoryRow);

            // Wh holds only the EntryID condition, taken from the caller's row.
            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Wh = Wh + " AND " + "EntryID=" + ColVal;

            // Each column is normalized by valNull on both sides, and only differences are added
            // to Col. If only SignatoryTIN changed, Col is ", SignatoryTIN=" followed by its
            // valNull text.
            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.Id.ToString(CultureInfo.InvariantCulture), true);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.Id.ToString(CultureInfo.InvariantCulture), true);
            if (ColVal != ColValOld) Col = Col + ", " + "Id=" + ColVal;

            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.AllatiaBankAccountId.ToString(CultureInfo.InvariantCulture), true);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.AllatiaBankAccountId.ToString(CultureInfo.InvariantCulture), true);
            if (ColVal != ColValOld) Col = Col + ", " + "AllatiaBankAccountId=" + ColVal;

            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.AllatiaBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.AllatiaBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (ColVal != ColValOld) Col = Col + ", " + "AllatiaBankAccountFK=" + ColVal;

            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.SignatoryBVN?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.SignatoryBVN?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (ColVal != ColValOld) Col = Col + ", " + "SignatoryBVN=" + ColVal;

            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.SignatoryFullname);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.SignatoryFullname);
            if (ColVal != ColValOld) Col = Col + ", " + "SignatoryFullname=" + ColVal;

            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.SignatoryIdDoc);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.SignatoryIdDoc);
            if (ColVal != ColValOld) Col = Col + ", " + "SignatoryIdDoc=" + ColVal;

            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.SignatoryIdDocNumber);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.SignatoryIdDocNumber);
            if (ColVal != ColValOld) Col = Col + ", " + "SignatoryIdDocNumber=" + ColVal;

            ColVal = Utils.valNull(Utils.ToDateString(AllatiaAccountSignatoryRow.SignatoryIdDocExpiryDate));
            ColValOld = Utils.valNull(Utils.ToDateString(AllatiaAccountSignatoryOld.SignatoryIdDocExpiryDate));
            if (ColVal != ColValOld) Col = Col + ", " + "SignatoryIdDocExpiryDate=" + ColVal;

            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.SignatoryTIN);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.SignatoryTIN);
            if (ColVal != ColValOld) Col = Col + ", " + "SignatoryTIN=" + ColVal;

            ColVal = Utils.valNull(Utils.ToDateString(AllatiaAccountSignatoryRow.SignatoryStartedDate));
            ColValOld = Utils.valNull(Utils.ToDateString(AllatiaAccountSignatoryOld.SignatoryStartedDate));
            if (ColVal != ColValOld) Col = Col + ", " + "SignatoryStartedDate=" + ColVal;

            ColVal = Utils.valNull(Utils.ToDateString(AllatiaAccountSignatoryRow.SignatoryStoppedDate));
            ColValOld = Utils.valNull(Utils.ToDateString(AllatiaAccountSignatoryOld.SignatoryStoppedDate));
            if (ColVal != ColValOld) Col = Col + ", " + "SignatoryStoppedDate=" + ColVal;

            // UpdatedBy and UpdatedOn are compared like data columns, so a new UpdatedOn alone is
            // enough to produce an update.
            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.UpdatedBy.ToString(), true);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.UpdatedBy.ToString(), true);
            if (ColVal != ColValOld) Col = Col + ", " + "UpdatedBy=" + ColVal;

            ColVal = Utils.valNull(Utils.ToDateString(AllatiaAccountSignatoryRow.UpdatedOn));
            ColValOld = Utils.valNull(Utils.ToDateString(AllatiaAccountSignatoryOld.UpdatedOn));
            if (ColVal != ColValOld) Col = Col + ", " + "UpdatedOn=" + ColVal;

            ColVal = Utils.valNull(AllatiaAccountSignatoryRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ColValOld = Utils.valNull(AllatiaAccountSignatoryOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ColVal != ColValOld) Col = Col + ", " + "IsDeleted=" + ColVal;

            // Nothing differs, so the method returns null rather than an empty list.
            if (Col == "") { return null; }
            // Substring(2) drops the leading ", " from Col, and Substring(5) drops the leading "
            // AND " from Wh before both go to Utils.K.
            System.Data.SqlClient.SqlDataReader sqlReader = await Utils.K("AllatiaAccountSignatory", Col.Substring(2), Wh.Substring(5).Replace("@AfterEqualToBeforeForUPDATE", "="));
            return DTO.AllatiaAccountSignatory(sqlReader);
        }

    }
}
