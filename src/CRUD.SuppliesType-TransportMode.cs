/*
 * Reads SuppliesType rows and creates or edits TransportMode rows by building SQL text for
 * Utils.V, Utils.I and Utils.K, mapping each reader through DTO. GetSavedCopy reloads a
 * SuppliesType by EntryID and requires an unchanged SysRowVersion. For an editor other than the
 * creator, it also runs an admin access function, a session user permission lookup and a direct
 * reporting access check. Create sends every column, with fixed values for the update audit
 * fields. Edit compares against the copy from CheckBeforeChange and sends only the changed
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Threading.Tasks;
using System.Security.Permissions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region READ
        public static async Task<SuppliesType> GetSavedCopy(SuppliesType T)
        {
            List<SuppliesType> D;
            SuppliesType E;
            D = await ErpWeb.Services.Models.CRUD.SuppliesType(T.EntryID);
            if (D == null || D.Count != 1) throw new Exception("There is a problem while reading value");
            //Check: Only latest changes will be saved
            E = D[0];
            // A different SysRowVersion means another save happened after the caller loaded the
            // record.
            if (E.SysRowVersion != T.SysRowVersion) throw new Exception("Record modified after its last refresh");

            // BEGIN: Anonymous Object Authorization Check
            if (T.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != T.UpdatedBy.Value)
            {
                List<Config> G;
                // Any row from the admin access function lets the change through without the
                // remaining checks.
                G = await DTO.Config("select [dbo].ufn_sec_AccessObject('Admin_UserGroup'," + T.UpdatedBy.Value.ToString() + ")");
                if (G != null && G.Count > 0) return E;
                List<UserData> H;
                // Requires the session user to have both read and edit rights on records of this
                // creator; the session id is quoted, the user id is not.
                H = await DTO.UserData
                ("Select * from vw_UserAllData_YSNO nolock " +
                "Where UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " and SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " " +
                "and CreatedBy = " + E.CreatedBy.Value.ToString() + " and CanRead = " + 1.ToString() + " and CanEdit = " + 1.ToString());
                if (H != null && H.Count > 0 && H[0].IsActive && !H[0].IsDeleted)
                {
                    DataTable L;
                    // isnull(..., 1) treats a NULL access result as allowed, so only a returned 0
                    // or a missing row blocks the edit.
                    L = await MyCode.Utils.GetDTAsync("Select isnull((select dbo.ufn_sec_DirectReportingHasAccess(" + T.UpdatedBy.Value.ToString() + ", " + E.CreatedBy.Value.ToString() + ",'SuppliesType',0)),1)", false);
                    if (L == null || L.Rows.Count == 0 || L.Rows[0][0].ToString() == "0")
                        throw new Exception("The purchase type cannot be accessed by the owner/requester and hence, cannot be modified.");
                    L = null;
                }
                G = null;
                H = null;
            }
            return E;
        }

        public static async Task<List<SuppliesType>> SuppliesType()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SuppliesType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SuppliesType(dr);
        }

        public static async Task<List<SuppliesType>> SuppliesType(int EntryID)
        {
            SqlDataReader dr = await Utils.V(
              "Select * from SuppliesType nolock " +
              "Where EntryID = " + EntryID.ToString()
              );
            return DTO.SuppliesType(dr);
        }

        public static async Task<List<SuppliesType>> GetByCode(string Code)
        {
            // 'null' in any letter case selects rows whose code IS NULL, so 'NULL' gives
            // 'SuppliesTypeCode IS NULL'. Any other value must be at most 150 characters and is
            // quoted.
            if (Code.ToLower() != "null" && Code.Length > 150) throw new Exception("Parameter too long");
            SqlDataReader dr = await Utils.V(
              "Select * from SuppliesType nolock " +
              "Where SuppliesTypeCode" + (Code.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Code))
              );
            return DTO.SuppliesType(dr);
        }

        public static async Task<List<SuppliesType>> SuppliesType(string Search, int PageNumber, int PageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SuppliesType.ALL(Search, PageNumber, PageSize));
            return DTO.SuppliesType(dr);
        }

        public static async Task<List<SuppliesType>> OffsetFetch(string Search, string SortString, int Offset, int PageNumber, int PageSize)
        {
            // SortString is placed in the ORDER BY text, so it must pass IsFilterCondition.
            if (!IsFilterCondition(SortString)) throw new Exception("Invalid filter");
            // Appends ' order by <SortString> offset <Offset> rows' to the ALL query. For example,
            // SortString 'Name' with Offset 20 skips the first 20 rows of that ordering.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SuppliesType.ALL(Search,PageNumber,PageSize) +@" order by "+ SortString + " offset " + Offset.ToString() + " rows");
            return DTO.SuppliesType(dr);
        }
        public static async Task<List<SuppliesType>> SuppliesType(string Search, int PageNumber, int PageSize, string SortString)
        {
            // SortString is appended directly, so it must carry its own leading keywords and pass
            // IsFilterCondition.
            if (!IsFilterCondition(SortString)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SuppliesType.ALL(Search, PageNumber, PageSize) + SortString);
            return DTO.SuppliesType(dr);
        }
        #endregion

        #region Create and Update
        public static async Task<List<TransportMode>> Create(TransportMode T)
        {
            TransportMode E = T;
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Create);

            //Build: create query strings
            string Qry = "", Col = "", Val = "", Set = "", V;
            V = Utils.valNull(E.TransportModeName);
            Qry = Qry + " and " + "TransportModeName=" + V;
            Val = Val + ", " + V;
            Col = Col + ", " + "TransportModeName";
            Set = Set + ", " + "TransportModeName=" + V;
            V = Utils.valNull(E.CreatedBy.ToString(), true);
            Val = Val + ", " + V;
            Col = Col + ", " + "CreatedBy";
            Set = Set + ", " + "CreatedBy=" + V;
            V = Utils.valNull(Utils.ToDateString(E.CreatedOn));
            Val = Val + ", " + V;
            Col = Col + ", " + "CreatedOn";
            Set = Set + ", " + "CreatedOn=" + V;
            // New rows start with null UpdatedBy and UpdatedOn and an IsDeleted of 0, whatever the
            // caller sent.
            V = "null";
            Val = Val + ", " + V;
            Col = Col + ", " + "UpdatedBy";
            Set = Set + ", " + "UpdatedBy=" + V;
            V = "null";
            Val = Val + ", " + V;
            Col = Col + ", " + "UpdatedOn";
            Set = Set + ", " + "UpdatedOn=" + V;
            V = "0";
            Val = Val + ", " + V;
            Col = Col + ", " + "IsDeleted";
            Set = Set + ", " + "IsDeleted=" + V;

            //Execute: 
            SqlDataReader dr = await Utils.I("TransportMode", Col.Substring(2), Val.Substring(2), Set.Substring(2), Qry.Substring(5).Replace("'null'", "null"));
            return DTO.TransportMode(dr);
        }

        public static async Task<List<TransportMode>> Edit(TransportMode T)
        {
            TransportMode E = T;
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Edit);

            //Build : Get saved copy for comparison 
            string c = "", l = "", x, y;
            // S supplies the values each field is compared against.
            TransportMode S = await ErpWeb.Services.Models.CRUD.CheckBeforeChange(T);
            int d = E.EntryID;
            // EntryID only forms the WHERE condition.
            l = l + " and " + "EntryID" + "=" + Utils.valNull(d.ToString(), true);
            x = Utils.valNull(E.TransportModeName);
            y = Utils.valNull(S.TransportModeName);
            // A column is added to the SET list only when its valNull text differs from the one
            // taken from S.
            if (x != y) c = c + ", " + "TransportModeName" + "=" + x;
            x = Utils.valNull(E.UpdatedBy.ToString(), true);
            y = Utils.valNull(S.UpdatedBy.ToString(), true);
            if (x != y) c = c + ", " + "UpdatedBy" + "=" + x;
            x = Utils.valNull(Utils.ToDateString(E.UpdatedOn));
            y = Utils.valNull(Utils.ToDateString(S.UpdatedOn));
            if (x != y) c = c + ", " + "UpdatedOn" + "=" + x;
            x = Utils.valNull(E.IsDeleted.ToString(), true);
            y = Utils.valNull(S.IsDeleted.ToString(), true);
            if (x != y) c = c + ", " + "IsDeleted" + "=" + x;
            // When no column changed, null is returned without calling Utils.K.
            if (c == "") return null;
            SqlDataReader dr = await Utils.K("TransportMode", c.Substring(2), l.Substring(5).Replace("'null'", "null"));
            return DTO.TransportMode(dr);
        }
        #endregion
    }

}
