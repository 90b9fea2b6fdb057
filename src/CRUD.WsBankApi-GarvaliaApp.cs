/*
 * Adds WsBankApi reads, a cross-user edit check on WsBankApi, and GarvaliaApp insert and update
 * routines to the CRUD class. The reads assemble SQL text, await Utils.V and map the reader
 * through DTO.WsBankApi. WIDG fetches the stored row through the WsBankApi(int) read. The
 * GarvaliaApp create builds parallel column, value and name=value strings for Utils.I. The update
 * first calls UpdateTDB, uses its result as the old values, and sends only the changed columns to
 * Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored WsBankApi row after confirming that it still exists and that its
        /// SysRowVersion matches. Errors carry keys such as Div_NoLongerExists.
        /// </summary>
        public static async Task<WsBankApi> WIDG(WsBankApi C)
        {

            List<WsBankApi> x = await WsBankApi( C.EntryID);
            if (x == null || x.Count != 1) throw new Exception("Div_NoLongerExists");
            WsBankApi l = x[0];
            if (l.SysRowVersion != C.SysRowVersion) throw new Exception("Div_ErrRecordChanged");

            // Permission checks apply only when a known updater differs from the creator. A
            // matching EditOthersRecord config entry for the updater skips them.
            if (C.UpdatedBy.HasValue && l.CreatedBy != null && l.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> sd = await DTO.Config("EditOthersRecord" + C.UpdatedBy.Value.ToString());
                if (sd == null || sd.Count == 0)
                {
                    // Searches the finance-year users for the creator. The year id comes from the
                    // UserEntryID session value, and the username from SessionID with single
                    // quotes doubled. Only years that are not deleted and whose start and expiry
                    // dates enclose the current date count.
                    List<UserData> r = await DTO.UserData("Select a.FYUser, (Case When (Rooleha&2)>0 Then 1 Else 0 End) As Admin,isnull(b.IsActive,1) IsActive ,isnull(b.IsDeleted,0) IsDeleted From FinanceYearUsers A  Join FinanceYear fy On a.FinanceYear_EntryID = fy.EntryID Left Outer Join FinanceUsers B On a.FYUser=b.EntryID Where a.FinanceYear_EntryID="
                            + Utils.GetSessionValue(Sessions.UserEntryID, "null").ToString() + " and b.UserName='" + ("" + Utils.GetSessionValue(Sessions.SessionID, "null")).Replace("'", "''") + "' And a.FYUser=" + l.CreatedBy.Value.ToString() + " And IsNull(fy.IsDeleted,0)=0 And fy.StartDate<=GetDate() And GetDate()<=fy.ExpireDate");

                    if (r != null && r.Count > 0 && r[0].IsActive && !r[0].IsDeleted)
                    {
                        // The tree table is queried only when that creator row is active and not
                        // deleted. At least one row with TreeN1 0 and TreeN2 equal to either user
                        // must exist.
                        DataTable dt_mablagh = await Utils.GetDTAsync("Select top 1 1 as MablaghHast from UsersTreeview Where TreeN1=0 And ( TreeN2=" + C.UpdatedBy.Value.ToString() + " Or TreeN2=" + l.CreatedBy.Value.ToString() + ")");
                        // No row, or a first value of "0", refuses the update.
                        if (dt_mablagh == null || dt_mablagh.Rows.Count == 0 || dt_mablagh.Rows[0][0].ToString() == "0")
                            throw new Exception("Div_PermissionDenied");
                        dt_mablagh = null;
                    }
                    r = null;
                }
                sd = null;
            }
            return l;
        }

        public static async Task<List<WsBankApi>> SP()
        {
            // Lists the default first page.
            return DTO.WsBankApi(await Utils.V(ErpWeb.Services.Models.WsBankApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<WsBankApi>> SP(int EntryID)
        {
            return DTO.WsBankApi(await Utils.V("Select * from WsBankApi Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<WsBankApi>> SP(string EntryIDList, string Deleted)
        {
            // EntryIDList may be the text null. Otherwise it is limited to 250 characters before
            // being placed inside the IN list.
            if (EntryIDList.ToLower() != "null" && EntryIDList.Length > 250)
            {
                throw new Exception("Base_ErrLongParameterList");
            }
            int dl;
            // Deleted must be null or an int. It is compared as ISNULL(IsDeleted,0)=value, so 0
            // selects rows whose IsDeleted is 0 or null.
            if (Deleted.ToLower() != "null" && int.TryParse(Deleted, out dl) == false)
            {
                throw new Exception("Base_ErrParameterDelete");
            }
            // Rows are also limited to providers that are active, not deleted and carry the fixed
            // provider name in the query.
            return DTO.WsBankApi(await Utils.V("Select * from WsBankApi Where PublicProvider In (Select entryid From PublicProviders Where IsActive=1 And IsDeleted=0 And ProviderName=N'آکا')  And EntryID in (" + Utils.SingleQuotesExceptNull(EntryIDList) + ") And ISNULL(IsDeleted,0)=" + Deleted));
        }
        public static async Task<List<WsBankApi>> SP(string SortExpression, string Deleted, int Bank, int CurrentPage, int PageSize)
        {
            int deletedFlag;
            // A Deleted value that does not parse becomes the text null. ISNULL(IsDeleted,0)=null
            // then matches no rows.
            string deletedValue = int.TryParse(Deleted, out deletedFlag) ? deletedFlag.ToString(CultureInfo.InvariantCulture) : "null";
            // Appends a WHERE clause after the ALL text that filters by deletion flag, active
            // named provider and bank id.
            return DTO.WsBankApi(await Utils.V(ErpWeb.Services.Models.WsBankApi.ALL(SortExpression, CurrentPage, PageSize) + " Where ISNULL(IsDeleted,0)=" + deletedValue + " And PublicProvider In (Select entryid From PublicProviders Where IsActive=1 And IsDeleted=0 And ProviderName=N'آکا') And Bank=" + Bank.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<WsBankApi>> SP(string SortExpression, int CurrentPage, int PageSize)
        {
            return DTO.WsBankApi(await Utils.V(ErpWeb.Services.Models.WsBankApi.ALL(SortExpression, CurrentPage, PageSize)));
        }
        public static async Task<List<WsBankApi>> SP(string SortExpression, int CurrentPage, int PageSize, string Filter)
        {
            // The filter is appended unchanged, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.WsBankApi(await Utils.V(ErpWeb.Services.Models.WsBankApi.ALL(SortExpression, CurrentPage, PageSize) + Filter));
        }

        public static async Task<List<GarvaliaApp>> GarvaliaAppCreate(GarvaliaApp C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            var fields = "";
            var fieldValues = "";
            var paramList = "";
            var fieldvalue = "";
            var whereClause = "";

            // AppName is the only column placed in whereClause, so the inserted row is identified
            // by its name. AppId and the audit columns are only inserted.
            fieldvalue = Utils.valNull(C.AppName);
            whereClause = whereClause + " And AppName=" + fieldvalue;
            fields = fields + ", AppName";
            fieldValues = fieldValues + ", " + fieldvalue;
            paramList = paramList + ", AppName=" + fieldvalue;

            fields = fields + ", AppId";
            fieldValues = fieldValues + ", " + Utils.valNull(C.AppId);
            paramList = paramList + ", AppId=" + Utils.valNull(C.AppId);

            fields = fields + ", CreatedBy";
            fieldvalue = Utils.valNull(C.CreatedBy.ToString(), true);
            fieldValues = fieldValues + ", " + fieldvalue;
            paramList = paramList + ", CreatedBy=" + fieldvalue;

            fields = fields + ", CreatedOn";
            fieldvalue = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            fieldValues = fieldValues + ", " + fieldvalue;
            paramList = paramList + ", CreatedOn=" + fieldvalue;

            // New rows start with null update audit fields and IsDeleted 0.
            fields = fields + ", UpdatedBy";
            fieldvalue = "null";
            fieldValues = fieldValues + ", " + fieldvalue;
            paramList = paramList + ", UpdatedBy=" + fieldvalue;

            fields = fields + ", UpdatedOn";
            fieldvalue = "null";
            fieldValues = fieldValues + ", " + fieldvalue;
            paramList = paramList + ", UpdatedOn=" + fieldvalue;

            fields = fields + ", IsDeleted";
            fieldvalue = "0";
            fieldValues = fieldValues + ", " + fieldvalue;
            paramList = paramList + ", IsDeleted=" + fieldvalue;

            // Substring(2) and Substring(5) strip the leading ", " and " And " from the built
            // strings.
            return DTO.GarvaliaApp(await Utils.I("GarvaliaApp", fields.Substring(2), fieldValues.Substring(2), paramList.Substring(2), whereClause.Substring(5).Replace("SECRET", "")));
        }
        public static async Task<List<GarvaliaApp>> U(GarvaliaApp C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            // UpdateTDB supplies the stored row that each comparison below uses as the old value.
            GarvaliaApp l = await UpdateTDB(C);

            var fields = "";
            var fieldValues = "";
            var fieldvalue = "";


            fieldvalue = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fields = fields + " And EntryID=" + fieldvalue;

            // A column joins the SET list only when its valNull text differs from the stored one,
            // so unchanged values are not written.
            if (Utils.valNull(C.AppName) != Utils.valNull(l.AppName)) fieldValues = fieldValues + ", AppName=" + Utils.valNull(C.AppName);
            if (Utils.valNull(C.AppId) != Utils.valNull(l.AppId)) fieldValues = fieldValues + ", AppId=" + Utils.valNull(C.AppId);
            fieldvalue = Utils.valNull(C.UpdatedBy.ToString(), true);
            if (Utils.valNull(C.UpdatedBy.ToString(), true) != Utils.valNull(l.UpdatedBy.ToString(), true)) fieldValues = fieldValues + ", UpdatedBy=" + fieldvalue;
            fieldvalue = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            if (Utils.valNull(Utils.ToDateString(C.UpdatedOn)) != Utils.valNull(Utils.ToDateString(l.UpdatedOn))) fieldValues = fieldValues + ", UpdatedOn=" + fieldvalue;
            fieldvalue = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            var oldfieldvalue = Utils.valNull(l.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldvalue != oldfieldvalue) fieldValues = fieldValues + ", IsDeleted=" + fieldvalue;

            // When nothing changed, the method returns null instead of a list and sends no update;
            // callers must handle that.
            if (fieldValues == "") return null;

            return DTO.GarvaliaApp(await Utils.K("GarvaliaApp", fieldValues.Substring(2), fields.Substring(5).Replace("SECRET", "")));
        }


        public static async Task<List<WsBankApi>> WsBankApi(int EntryID)
        {
            // This read passes EntryID as a SqlParameter and targets dbo.tbWsBankApi, not the
            // WsBankApi table used by the SP overloads.
            return DTO.WsBankApi(await Utils.V("SELECT * FROM [dbo].[tbWsBankApi] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }

}
