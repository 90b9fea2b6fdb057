/*
 * Reads VesselRegisterAttachmentType rows by building SQL text and mapping each returned reader
 * through DTO.VesselRegisterAttachmentType. It also checks a stored attachment-type record before
 * an edit: it compares row versions and applies user-group rules. For VesselRegistry it validates
 * the object through BusinessLogic, then builds column and value strings for inserts and
 * changed-column lists for updates.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VesselRegisterAttachmentType>> VesselRegisterAttachmentType()
        {
            // Empty filter with the default page number and page size.
            SqlDataReader reader=await Utils.V(Models.VesselRegisterAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselRegisterAttachmentType(reader);
        }
        
        public static async Task<List<VesselRegisterAttachmentType>> C(int ID)
        {
            // The ID is formatted with the invariant culture so the query text does not depend on
            // the thread culture.
            SqlDataReader reader=await Utils.V("select * from ChartOfAccount where EntryID="+ID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAttachmentType(reader);
        }

        //--------------
        //|| DISPLAY ||
        //--------------
        public static async Task<List<VesselRegisterAttachmentType>> E(string where, int page, int records)
        {
            SqlDataReader reader=await Utils.V(Models.VesselRegisterAttachmentType.ALL(where, page, records));
            return DTO.VesselRegisterAttachmentType(reader);
        }

        public static async Task<List<VesselRegisterAttachmentType>> VesselRegisterAttachmentType(string where, int page, int records, string search)
        {
            // The search text is appended raw to the paged query, so it must pass
            // IsFilterCondition first; otherwise nothing is queried.
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            SqlDataReader reader=await Utils.V(Models.VesselRegisterAttachmentType.ALL(where, page, records) + search);
            return DTO.VesselRegisterAttachmentType(reader);
        }

        public static async Task<List<VesselRegisterAttachmentType>> F(string where, string column, int id, int page, int records)
        {
            // Column and id are concatenated directly after the query, so column must carry its
            // own operator; for example, column "AND TypeID=" with id 7 appends "AND TypeID=7".
            SqlDataReader reader=await Utils.V(Models.VesselRegisterAttachmentType.ALL(where, page, records) + "" + column + "" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAttachmentType(reader);
        }

        public static async Task<List<VesselRegisterAttachmentType>> D(string search)
        {
            // A null search fails at ToLower before any query runs; a search longer than 150
            // characters is rejected.
            if (search.ToLower() != null && search.Length > 150)//control search parameter
                throw new Exception("length error");
            SqlDataReader reader=await Utils.V("select * from ChartOfAccount where IsSystemAccountName=" + Utils.SingleQuotesExceptNull(search));
            return DTO.VesselRegisterAttachmentType(reader);
        }

        //---------------
        //|| OPERATION ||
        //---------------
        public static async Task<VesselRegisterAttachmentType> VesselRegisterAttachmentTypeCheck(VesselRegisterAttachmentType Y)
        {
            // Loads the stored copy by EntryID through the parameterized overload below; anything
            // other than exactly one row aborts.
            List<VesselRegisterAttachmentType> X = await CRUD.VesselRegisterAttachmentType(Y.EntryID);
            if (X == null || X.Count != 1) throw new Exception("can't load original data");
            VesselRegisterAttachmentType Z = X[0];
            // A SysRowVersion mismatch means the stored row changed after Y was read, so the edit
            // is refused.
            if (Z.SysRowVersion != Y.SysRowVersion) throw new Exception("wrong record version");
            // Group checks apply only when both users are set and the updater is not the creator.
            if (Y.UpdatedBy != null && Z.CreatedBy != null && Z.CreatedBy.Value != Y.UpdatedBy.Value)
            {
                // If any Config row has SelectColumn equal to the updater, the user-data and
                // permission checks are skipped.
                List<Config> configs = await DTO.Config("select ParentID from Config where SelectColumn=" + Y.UpdatedBy.Value.ToString());
                if (configs == null || configs.Count == 0)
                {
                    // The permission lookup only runs when the creator's user data is found,
                    // active and not deleted.
                    List<UserData> userData = await DTO.UserData("EXECUTE [dbo].[GetUserDataACL] " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",''," + Z.CreatedBy.Value.ToString() + ",1,1");
                    if (userData != null && userData.Count > 0 && userData[0].IsActive == true && userData[0].IsDeleted == false)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT * FROM ScreenPermission where UserGroupEntryID=" + Y.UpdatedBy.Value.ToString() + " and UserGroupEntryID IN (select UserGroupEntryID from UserGroupMember where UserEntryID=" + Z.CreatedBy.Value.ToString() + ")");
                        // Throws when no ScreenPermission row links the updater's group to the
                        // creator, or when the first column reads "1".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") throw new Exception("wrong user group");
                        dt = null;
                    }
                    userData = null;
                }
                configs = null;
            }
            // The stored record is returned, not the caller's Y.
            return Z;
        }

        /// <summary>
        /// Validates Y for Create, then accumulates the column list in B and value lists in A, E
        /// and F, each with a leading separator.
        /// </summary>
        public static async Task<List<VesselRegistry>> H(VesselRegistry Y)
        {
            await BusinessLogic.ValidateBeforePost(Y, Utils.CrudAction.Create);

            string B = "";
            string A = "";
            string C = "";
            string E = "";
            string F = "";

            C = Utils.valNull(Y.VesselRegistryName);
            A = A + ", " + C;
            E = E + "', " + C;
            B = B + ", [VesselRegistryName]";
            // After this block B is ", [VesselRegistryName]", and Substring(2) at the call below
            // yields "[VesselRegistryName]"; F's single leading comma is removed with
            // Substring(1).
            F = F + "," + C;

            C = Utils.valNull(Y.CreatedBy.ToString(), true);
            E = E + "', " + C;
            B = B + ", [CreatedBy]";
            F = F + "," + C;

            C = Utils.valNull(Utils.ToDateString(Y.CreatedOn));
            E = E + ", " + C;
            B = B + ", [CreatedOn]";
            F = F + "," + C;

            // CreatedProg, CreatedLocation and IsActive take fixed values regardless of Y.
            C = "'Admin'";
            E = E + ", " + C;
            B = B + ", [CreatedProg]";
            F = F + "," + C;

            C = "'Host'";
            E = E + ", " + C;
            B = B + ", [CreatedLocation]";
            F = F + "," + C;

            C = "1";
            E = E + ", " + C;
            B = B + ", [IsActive]";
            F = F + "," + C;

            // A holds only the name; its leading ", " is dropped and "', '" is collapsed to "','".
            SqlDataReader reader = await Utils.I("VesselRegistry", B.Substring(2), E.Substring(2), F.Substring(1), A.Substring(2).Replace("', '", "','"));
            return DTO.VesselRegistry(reader);
        }

        /// <summary>
        /// Validates Y for Edit, then compares it with the stored record so that only changed
        /// columns are written.
        /// </summary>
        public static async Task<List<VesselRegistry>> VesselRegistryUpdate(VesselRegistry Y)
        {
            await BusinessLogic.ValidateBeforePost(Y, Utils.CrudAction.Edit);

            string U = "";
            string W = "";
            string V = "";
            string B = "";
            // Z is the stored record that each new value is compared against.
            VesselRegistry Z = await CRUD.Validate(Y);

            B = Utils.valNull(Y.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // W carries the key filter; Substring(2) later removes its leading ", ".
            W = W + ", [EntryID]=" + B;

            B = Utils.valNull(Y.VesselRegistryName);
            V = Utils.valNull(Z.VesselRegistryName);
            // Values are compared as formatted strings, so a column is added only when its
            // formatted text differs.
            if (B != V) U = U + ",[VesselRegistryName]=" + B;

            B = Utils.valNull(Y.UpdatedBy.ToString(), true);
            V = Utils.valNull(Z.UpdatedBy.ToString(), true);
            if (B != V) U = U + ",[UpdatedBy]=" + B;

            B = Utils.valNull(Utils.ToDateString(Y.UpdatedOn));
            V = Utils.valNull(Utils.ToDateString(Z.UpdatedOn));
            if (B != V) U = U + ",[UpdatedOn]=" + B;

            // bool.ToString gives "True" or "False" before the value passes through valNull.
            B = Y.IsDeleted.ToString(CultureInfo.InvariantCulture); B = Utils.valNull(B, true);
            V = Z.IsDeleted.ToString(CultureInfo.InvariantCulture); V = Utils.valNull(V, true);
            if (B != V) U = U + ",[IsDeleted]=" + B;

            // When nothing changed, null is returned and no write happens, so callers must handle
            // null as well as a list.
            if (U == "") return null;

            SqlDataReader reader = await Utils.K("VesselRegistry", U.Substring(1), W.Substring(2).Replace("', '", "','"));
            return DTO.VesselRegistry(reader);
        }

        public static async Task<List<VesselRegisterAttachmentType>> VesselRegisterAttachmentType(int EntryID)
        {
            // EntryID is bound as a SqlParameter rather than concatenated; the row version check
            // above loads the stored record through this overload.
            return DTO.VesselRegisterAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbVesselRegisterAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
