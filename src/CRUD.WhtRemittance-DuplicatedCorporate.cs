/*
 * Reads WhtRemittance rows by page, by filter, by status and branch, by EntryID or through a
 * stored procedure, checks one before update, and posts DuplicatedCorporate records. Reads compose
 * SQL from WhtRemittance.ALL, a direct select or an exec statement, and map the SqlDataReader
 * through DTO.WhtRemittance. The WhtRemittance(WhtRemittance) overload reloads the stored row by
 * EntryID and compares SysRowVersion. When the updater differs from the creator, it then checks
 * Config, the current session user and a database function before returning the stored row.
 * DuplicatedCorporate validates the record, builds column, value, set and match strings, and
 * passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using static ErpWeb.Services.MyCode.Utils;
using System.IO;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region WhtRemittance

		public static async Task<List<WhtRemittance>> WhtRemittance()
		{
            // Uses an empty search with the default page number and page size from Utils.
            return DTO.WhtRemittance (await V(ErpWeb.Services.Models.WhtRemittance.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		/// <summary>
		/// Get all WhtRemittance with Search & pagination
		/// </summary>
		/// <returns>WhtRemittance List</returns>
		public static async Task<List<WhtRemittance>> WhtRemittance(string Search, int Skip, int Take)
		{
            // Skip and Take are passed straight to ALL as its paging arguments.
            return DTO.WhtRemittance (await V(ErpWeb.Services.Models.WhtRemittance.ALL(Search, Skip, Take)));
		}

		/// <summary>
		/// Get WhtRemittance with Search and pagination, filtered by status and branch
		/// </summary>
		public static async Task<List<WhtRemittance>> WhtRemittance(string Search, string Status, int BranchFK, int Skip, int Take)
		{
            // A null Status becomes an empty string; its single quotes are doubled and it is sent
            // as an N'' Unicode literal, while BranchFK is formatted with the invariant culture.
            return DTO.WhtRemittance (await V(ErpWeb.Services.Models.WhtRemittance.ALL(Search, Skip, Take)
                + " and Status=N'" + (Status ?? string.Empty).Replace("'", "''") + "' and BranchFK=" + BranchFK.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Get WhtRemittance with Search and pagination plus an additional condition
		/// </summary>
		public static async Task<List<WhtRemittance>> WhtRemittance(string Search, int Skip, int Take, string Condition)
		{
            // Condition is appended raw after the query from ALL, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.WhtRemittance (await V(ErpWeb.Services.Models.WhtRemittance.ALL(Search, Skip, Take) + Condition));
		}

		public static async Task<List<WhtRemittance>> WhtRemittance(int ID)
		{
            // Reads the table ErpWhtRemittance directly by EntryID instead of going through ALL.
            SqlDataReader Sdr = await V(
            string.Format(CultureInfo.InvariantCulture, "select * from ErpWhtRemittance where EntryID={0}", ID));
            return DTO.WhtRemittance (Sdr);
		}

		/// <summary>
		/// Get WhtRemittance by filter values, "''" when a value is not given
		/// </summary>
		public static async Task<List<WhtRemittance>> WhtRemittance(string EntryID, string TaxPointDate, string BranchFK, string SupplierFK, string CreatedBy)
		{
            int Number;
            DateTime Date;
            // The literal "''" means a value is not given. Each given value must parse as an int,
            // or as a date for TaxPointDate, or the method throws. The parsed results are
            // discarded, and the original text is what gets sent.
            if (EntryID.ToLower() != "''" && !int.TryParse(EntryID, out Number))
                throw new Exception("Invalid entry id.");
            if (TaxPointDate.ToLower() != "''" && !DateTime.TryParse(TaxPointDate, out Date))
                throw new Exception("Invalid tax point date.");
            if (BranchFK.ToLower() != "''" && !int.TryParse(BranchFK, out Number))
                throw new Exception("Invalid branch.");
            if (SupplierFK.ToLower() != "''" && !int.TryParse(SupplierFK, out Number))
                throw new Exception("Invalid supplier.");
            if (CreatedBy.ToLower() != "''" && !int.TryParse(CreatedBy, out Number))
                throw new Exception("Invalid creator.");

            // Only a given TaxPointDate is wrapped as N'...'; numbers and "''" markers are
            // inserted as they are, so EntryID "5" with the other values not given yields
            // @EntryID=5, @TaxPointDate='', @BranchFK='' and so on.
            return DTO.WhtRemittance (await V("exec sp_ErpWhtRemittanceFilter @EntryID=" + EntryID + ", @TaxPointDate=" + (TaxPointDate.ToLower() != "''" ? "N'" + TaxPointDate + "'" : TaxPointDate)
                + ", @BranchFK=" + BranchFK + ", @SupplierFK=" + SupplierFK + ", @CreatedBy=" + CreatedBy));
		}

        /// <summary>
        /// Validate WhtRemittance before update
        /// </summary>
        public static async Task<WhtRemittance> WhtRemittance(WhtRemittance W)
		{
            // Reloads the stored row through the int overload, which selects by EntryID.
            List<ErpWeb.Services.Models.WhtRemittance> lcBeforeSaved =  await WhtRemittance (W.EntryID);
            // Exactly one stored row must exist; none or several both throw.
            if (lcBeforeSaved == null || lcBeforeSaved.Count != 1) throw new Exception ("Document not found.");
            WhtRemittance BeforeSaved = lcBeforeSaved[0];
            // A different SysRowVersion means the row changed since the caller loaded it, so the
            // update is refused.
            if (BeforeSaved.SysRowVersion != W.SysRowVersion)
                throw new Exception(Models.R._Data_modified_by_other_user);

            //Validate security if the document is updated by another user than its creator
            if (W.UpdatedBy != null && BeforeSaved.CreatedBy != null && BeforeSaved.CreatedBy != W.UpdatedBy)
            {
                // Looks for a HasAccessOtherOthersDocument config set to TRUE whose EntryID is
                // among the CreatedBy values of user-position rows whose position's direct
                // supervisor position is held by the updating user.
                List<ErpWeb.Services.Models.Config> Confs = await DTO.Config(@"select * from Config where CfKey=N'HasAccessOtherOthersDocument' and CfValue = N'TRUE' and 
                EntryID IN(select CreatedBy from Erp_UsersPositions up inner join ErpPosition Position on up.PositionFK = Position.EntryID inner join ErpPosition DirectSupervisor
                on Position.DirectSupervisor = DirectSupervisor.EntryID inner join Erp_UsersPositions SupervisorUP on SupervisorUP.PositionFK = DirectSupervisor.EntryID
                where SupervisorUP.UserFK = " + W.UpdatedBy.Value + ")");

                // Any matching config row grants access and skips the remaining checks.
                if (Confs != null && Confs.Count > 0)
                    return BeforeSaved;

                //check _isActive ,IsDeleted and has hierachy
                List<UserData> users = await DTO.UserData("select IsActive, IsDeleted from ErpUser where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "''")
                    + " and SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID, "''") + "' and dbo.fn_checkHierarchy(EntryID, " + BeforeSaved.CreatedBy.Value
                    + ")=" + 1 + " and IsActive=" + 1);

                // The function check below runs only when the session user comes back active and
                // not deleted, after passing the fn_checkHierarchy condition against the creator.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {

                    DataTable dtHasAccessOtherOthersDocument = await GetDTAsync(
                    "select dbo.fn_HasAccessOtherOthersDocument(" + W.UpdatedBy.Value + ", " + BeforeSaved.CreatedBy.Value + ")"
                    , false, string.Empty, string.Empty);
                    // A null or empty result, or a first cell of "0", throws the no-access
                    // message.
                    if (dtHasAccessOtherOthersDocument == null || dtHasAccessOtherOthersDocument.Rows.Count == 0 || dtHasAccessOtherOthersDocument.Rows[0][0].ToString() == "0")

                        throw new Exception(Models.R._You_have_no_access_to_this_document);

                    dtHasAccessOtherOthersDocument = null;
                }
            /*Release Obj*/
            Confs = null;
            users = null;
            }

            // Returns the stored row, not W, so callers get the database copy including its
            // SysRowVersion.
            return BeforeSaved;
        }

        

        #endregion WhtRemittance

        #region BasicInformation

        /// <summary>
        /// Validate and save a duplicated corporate.
        /// </summary>
        /// <returns>ErpCorporateDuplicated List</returns>
        public static async Task<List<DuplicatedCorporate>> DuplicatedCorporate(DuplicatedCorporate DD)
        {
            await BusinessLogic.ValidateBeforePost(DD, Utils.CrudAction.Create);

            string FieldName = string.Empty;
            string FieldIgnore = string.Empty;
            string Field = string.Empty;
            string NormalField = string.Empty;
            string Pass = string.Empty;

            // The two FK values form the match condition in FieldIgnore and also go into the
            // column, value and SET lists; the audit fields below go only into the lists.
            Field = DD.DuplicatedCorporateNameFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            FieldIgnore += " and [DuplicatedCorporateNameFK]=" + Field;
            NormalField += ", " + Field;
            FieldName += ", [DuplicatedCorporateNameFK]";
            Pass += ", [DuplicatedCorporateNameFK]=" + Field;

            Field = DD.CorrectedCorporateNameFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            FieldIgnore += " and [CorrectedCorporateNameFK]=" + Field;
            NormalField += ", " + Field;
            FieldName += ", [CorrectedCorporateNameFK]";
            Pass += ", [CorrectedCorporateNameFK]=" + Field;

            Field = DD.CreatedBy.ToString().valNull(true);
            NormalField += ", " + Field;
            FieldName += ", [CreatedBy]";
            Pass += ", [CreatedBy]=" + Field;

            Field = Utils.ToDateString(DD.CreatedOn).valNull();
            NormalField += ", " + Field;
            FieldName += ", [CreatedOn]";
            Pass += ", [CreatedOn]=" + Field;

            // A new row always gets UpdatedBy and UpdatedOn set to null and IsDeleted set to 0.
            Field = "null";
            NormalField += ", " + Field;
            FieldName += ", [UpdatedBy]";
            Pass += ", [UpdatedBy]=" + Field;

            Field = "null";
            NormalField += ", " + Field;
            FieldName += ", [UpdatedOn]";
            Pass += ", [UpdatedOn]=" + Field;

            Field = "0";
            NormalField += ", " + Field;
            FieldName += ", [IsDeleted]";
            Pass += ", [IsDeleted]=" + Field;

            // Substring(2) drops each leading ", " and Substring(5) drops the leading " and ", so
            // the condition becomes "[DuplicatedCorporateNameFK]=x and
            // [CorrectedCorporateNameFK]=y"; any "like N'%" is then rewritten to "like '".
            return DTO.DuplicatedCorporate(await Utils.I("ErpCorporateDuplicated"
                , FieldName.Substring(2), NormalField.Substring(2), Pass.Substring(2), FieldIgnore.Substring(5).Replace(@"like N'%", "like '")));
        }

        #endregion BasicInformation
       
    }
}
