/*
 * Data access for the BankGroup table: list and paged reads, a lookup of a parent's non-deleted
 * children filtered by name, an edit (EQL) that writes only changed fields, and a delete (CALL).
 * EQL and CALL both await ValidateBeforePost and then PreNonQuery0. PreNonQuery0 reloads the
 * non-deleted row by EntryID and compares SysRowVersion. When someone other than the creator makes
 * the change, it requires admin status or a shared ParentFK in UserData. Failures are raised as
 * short coded messages.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public async static Task<List<BankGroup>> BankGroup()
        {
            return DTO.BankGroup(await Utils.V(ErpWeb.Services.Models.BankGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// V selects the parent. The text "null", in any case, gives "B.ParentFK IS NULL"; "7"
        /// gives "B.ParentFK = 7"; any other non-int throws. Q goes through SingleQuotesExceptNull
        /// and is matched with LIKE against the InitCap'd name under a case- and accent-insensitive
        /// collation. Only rows with IsDeleted = 0 come back.
        /// </summary>
        public async static Task<List<BankGroup>> BankGroup(string V, string Q)
        {
            if (V.ToLower() != "null" && !int.TryParse(V, out int _))
            {
                throw new Exception("Error: 129;"); //prevent SQL Injunction attack
            };
            if (Q.ToLower() != "null" && Q.Length > 250)
            {
                throw new Exception("Error: 197;"); //prevent SQL Injunction attack
            };
            return DTO.BankGroup(await Utils.V("SELECT * FROM BankGroup B WITH (NOLOCK) WHERE B.IsDeleted = 0 AND B.ParentFK" + (V.ToLower() == "null" ? " IS NULL" : " = " + V) + " AND dbo.InitCap(B.BankGroupName) COLLATE SQL_Latin1_General_Cp1253_CI_AI LIKE " + Utils.SingleQuotesExceptNull(Q)));
        }
        public async static Task<List<BankGroup>> BankGroup(string where, int pageNo, int pageSize)
        {
            return DTO.BankGroup(await Utils.V(ErpWeb.Services.Models.BankGroup.ALL(where, pageNo, pageSize)));
        }
        public async static Task<List<BankGroup>> BankGroup(string where, string fieldName, int fieldValue, int pageNo, int pageSize)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.BankGroup(await Utils.V(ErpWeb.Services.Models.BankGroup.ALL(where, pageNo, pageSize) + " AND " + fieldName + " = " + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public async static Task<List<BankGroup>> BankGroup(string where, int pageNo, int pageSize, string sqlSuffix)
        {
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            return DTO.BankGroup(await Utils.V(ErpWeb.Services.Models.BankGroup.ALL(where, pageNo, pageSize) + sqlSuffix));
        }
        /// <summary>
        /// Edit: each field is compared as valNull text against the row from PreNonQuery0, and only
        /// differing fields enter the SET list. With no difference the method returns null and
        /// sends nothing.
        /// </summary>
        public async static Task<List<BankGroup>> EQL(BankGroup C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            string W = "";
            string WE = "";
            string s1;
            string s2;
            BankGroup E = await PreNonQuery0(C);

            s1 = Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WE += " AND EntryID = " + s1;

            s1 = Utils.valNull(C.ParentFK.ToString(), true);
            s2 = Utils.valNull(E.ParentFK.ToString(), true);
            if (s1 != s2) W += ", ParentFK = " + s1;
            s1 = Utils.valNull(C.BankGroupName);
            s2 = Utils.valNull(E.BankGroupName);
            if (s1 != s2) W += ", BankGroupName = " + s1;
            s1 = Utils.valNull(C.Notes);
            s2 = Utils.valNull(E.Notes);
            if (s1 != s2) W += ", Notes = " + s1;
            s1 = Utils.valNull(C.UpdatedBy.ToString(), true);
            s2 = Utils.valNull(E.UpdatedBy.ToString(), true);
            if (s1 != s2) W += ", UpdatedBy = " + s1;
            s1 = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            s2 = Utils.valNull(Utils.ToDateString(E.UpdatedOn));
            if (s1 != s2) W += ", UpdatedOn = " + s1;
            s1 = Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(E.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (s1 != s2) W += ", IsDeleted = " + s1;

            if (W == "") return null;
            // W.Substring(2) drops the leading ", " and WE.Substring(5) the leading " AND ". Every
            // "~" in the where text then becomes a single quote.
            SqlDataReader reader = await Utils.K("BankGroup", W.Substring(2), WE.Substring(5).Replace("~", "'"));

            return DTO.BankGroup(reader);
        }
        /// <summary>
        /// Delete by EntryID. PreNonQuery0 is awaited only for its checks, so a stale version or a
        /// refused cross-user change throws before Utils.M is reached.
        /// </summary>
        public static async Task<int> CALL(BankGroup C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string W = "";
            string s1 = "";
            BankGroup E = await PreNonQuery0(C);

            s1 = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s1)) s1 = "null";
            W += " AND EntryID = " + s1;

            return await Utils.M("BankGroup", W.Substring(5).Replace("~", "'"));
        }
        public async static Task<List<BankGroup>> BankGroup(int id)
        {
            // This read filters on IsDeleted = 0. So an already deleted group yields no row, and
            // PreNonQuery0 then throws "Error: 244;".
            return DTO.BankGroup(await Utils.V("SELECT * FROM BankGroup WITH (NOLOCK) WHERE BankGroup.IsDeleted = 0 AND BankGroup.EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Exactly one non-deleted row must match EntryID, and its SysRowVersion must equal the
        /// caller's, or a coded error is thrown. The protection block runs only when UpdatedBy and
        /// the stored CreatedBy are both set and differ. Every path that does not throw returns the
        /// stored row.
        /// </summary>
        public static async Task<BankGroup> PreNonQuery0(BankGroup C) //helper sub
        {
            List<BankGroup> oldRecord = new List<BankGroup>();
            oldRecord = await CRUD.BankGroup(C.EntryID);

            if (oldRecord == null || oldRecord.Count != 1) throw new Exception("Error: 244;");
            BankGroup D = oldRecord[0];

            if (D.SysRowVersion != C.SysRowVersion) throw new Exception("Error: 2;");

            //Protects updates
            if (C.UpdatedBy.HasValue && (D.CreatedBy.HasValue && (D.CreatedBy.Value != C.UpdatedBy.Value)))
            {

                // Any row here means the updater is a non-deleted admin, and the remaining checks
                // are skipped.
                var x = await DTO.Config("SELECT IsAdmin FROM UserData where IsDeleted = 0 And EntryID = " + C.UpdatedBy.Value.ToString() + " And IsAdmin = 1");

                if (x == null || x.Count == 0)
                {

                    // The first UNION ALL branch selects the user of the current session. The
                    // second adds the creator only when that user has exactly one non-deleted
                    // UserAccessRigths row with AccessRigths = 1. The team check below runs only
                    // if the first row returned is active and not deleted.
                    var members = await DTO.UserData("SELECT UserData.* FROM WebSessionObjects INNER JOIN UserData ON UserData.EntryID = WebSessionObjects.UserEntryID WHERE UserData.IsDeleted = 0 and UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " UNION ALL " +
                    "SELECT UserData.* FROM UserData WHERE IsDeleted = 0 AND UserData.EntryID = " + D.CreatedBy.Value.ToString() + " and (Select Count(*) From UserAccessRigths Where IsDeleted = 0 And UserData.EntryID = UserAccessRigths.UserData And UserAccessRigths.AccessRigths = " + 1.ToString() + ") = " + 1.ToString());
                    if (members != null && members.Count > 0 && members[0].IsActive && !members[0].IsDeleted)
                    {
                        //member of BankGroup
                        var memberOf = await Utils.GetDTAsync("DECLARE @TeamID int SELECT @TeamID = ParentFK  FROM UserData  WHERE ISNULL(IsDeleted, 0) = 0 AND EntryID = " + C.UpdatedBy.Value.ToString() + "; DECLARE @MemberID int SELECT @MemberID = ParentFK FROM UserData WHERE ISNULL(IsDeleted, 0) = 0 AND EntryID = " + D.CreatedBy.Value.ToString() + "; IF (@TeamID IS NOT NULL AND (@MemberID = @TeamID)) SELECT 'X'; ELSE SELECT '-';", false, "", "");
                        if (memberOf == null || memberOf.Rows.Count == 0 || memberOf.Rows[0][0].ToString() == "-")
                        {
                            throw new Exception("Protection: You are not authorized to update the data by another person!");
                        };
                        memberOf = null;
                    };  //membership of C.CreatedBy to C.UpdatedBy;
                    members = null;
                };
                x = null;
            };

            return D;
        }
    }
}
