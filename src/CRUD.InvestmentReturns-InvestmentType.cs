/*
 * Lists InvestmentReturns rows and creates or updates InvestmentType rows, all as static members
 * of the CRUD partial class. The list methods reuse the InvestmentReturns.ALL text, optionally
 * followed by a WHERE term or caller text, or run spInvestmentReturns_List after checking its two
 * arguments. Create and Update build column, value and assignment strings for Utils.I or Utils.K,
 * and Update first reloads the stored row through the InvestmentType check method. ChangedRecords
 * applies the same reload, version and rights checks to an InvestmentReturns row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.PerformanceData;

using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        #region List
        public async static Task<List<InvestmentReturns>> InvestmentReturns()
        {

            var reader = await V(Models.InvestmentReturns.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvestmentReturns(reader);
        }
        #endregion List
       
        #region HistoryList
        public async static Task<List<InvestmentReturns>> HistoryList(Int32 EntryID)
        {

            // EntryID is an Int32, so the interpolated text is always a plain number.
            var reader = await V($@"
                SELECT * FROM  InvestmentReturns  WHERE EntryID={EntryID}
            ");
            return DTO.InvestmentReturns(reader);
        }
        #endregion HistoryList
     
        #region List
        public async static Task<List<InvestmentReturns>> InvestmentReturns(string SpText, string SpVal)
        {

            // Each argument is the literal null, in any case, or must parse, SpText as an integer
            // and SpVal as a date; otherwise it throws before the procedure runs.
            if (SpText.ToLower() != "null" && !Int32.TryParse(SpText, out int tmp)) { throw new Exception($@"Invalid parameter SpText Value"); }
            if (SpVal.ToLower() != "null" && !DateTime.TryParse(SpVal, out DateTime tmp1)) { throw new Exception($@"Invalid parameter SpVal Value"); }

            // SpText goes in raw and SpVal through SingleQuotesExceptNull, in that positional
            // order.
            var reader = await (V($@"EXEC dbo.spInvestmentReturns_List {SpText},{SingleQuotesExceptNull(SpVal)}"));
            return DTO.InvestmentReturns(reader);
        }
        #endregion List
       
        #region List
        public async static Task<List<InvestmentReturns>> InvestmentReturns(string SearchType, string ColName, Int32 ColVal, Int32 PageNum, Int32 PageSize)
        {
            // Adds one equality test: ColName "EntryID" with ColVal 9 appends " WHERE EntryID=9"
            // to the ALL text, and ColName is inserted as given.
            var reader = await (V($@"{Models.InvestmentReturns.ALL(SearchType, PageNum, PageSize)} WHERE {ColName}={ColVal}"));
            return DTO.InvestmentReturns(reader);
        }
        #endregion List

     
        #region List
        public async static Task<List<InvestmentReturns>> InvestmentReturns(string SearchType, Int32 PageNum, Int32 PageSize, string WhereStr)
        {
            // WhereStr follows the ALL text with no space between them, so it must start with its
            // own leading space.
            var reader = await (V($@"{Models.InvestmentReturns.ALL(SearchType, PageNum, PageSize)}{WhereStr}"));
            return DTO.InvestmentReturns(reader);
        }
        #endregion List
      
        #region List
        public async static Task<List<InvestmentReturns>> InvestmentReturns(string SearchType, Int32 PageNum, Int32 PageSize)
        {
            var reader = await V(Models.InvestmentReturns.ALL(SearchType, PageNum, PageSize));
            return DTO.InvestmentReturns(reader);
        }
        #endregion List
     
        #region Create

        public async static Task<List<InvestmentType>> Create(InvestmentType InvestmentTypes)
        {
            await BusinessLogic.ValidateBeforePost(InvestmentTypes, Utils.CrudAction.Create);

            // Cols, Vals and Rslt grow in step, each entry prefixed by a comma that Substring(1)
            // removes later; Rslt holds the Column=value assignments and KeyVals the single
            // condition set at the first field.
            string Cols = "";
            string Vals = "";
            string KeyVals = "";
            string Rslt = "";
            string Pfx = "";

            Pfx = "" + valNull(InvestmentTypes.InvestmentTypeName);
            KeyVals += "EntryID=" + Pfx;
            Vals += "," + Pfx;
            Cols += ",InvestmentTypeName";
            Rslt += ",InvestmentTypeName=" + Pfx;

            Pfx = "" + valNull(InvestmentTypes.CreatedBy.ToString(), true);
            Vals += "," + Pfx;
            Cols += ",CreatedBy";
            Rslt += ",CreatedBy=" + Pfx;

            Pfx = "" + valNull(ToDateString(InvestmentTypes.CreatedOn));
            Vals += "," + Pfx;
            Cols += ",CreatedOn";
            Rslt += ",CreatedOn=" + Pfx;

            // A new type always starts with UpdatedBy and UpdatedOn null and IsDeleted 0.
            Pfx = "null";
            Vals += "," + Pfx;
            Cols += ",UpdatedBy";
            Rslt += ",UpdatedBy=" + Pfx;

            Pfx = "null";
            Vals += "," + Pfx;
            Cols += ",UpdatedOn";
            Rslt += ",UpdatedOn=" + Pfx;

            Pfx = "0";
            Vals += "," + Pfx;
            Cols += ",IsDeleted";
            Rslt += ",IsDeleted=" + Pfx;

            // Substring(0) passes KeyVals unchanged, and any 'a' literal in it becomes NULL.
            var reader = await I("tbInvestmentType", Cols.Substring(1), Vals.Substring(1), Rslt.Substring(1), KeyVals.Substring(0).Replace("'a'", "NULL"));
            return DTO.InvestmentType(reader);
        }
        #endregion Create

        #region Update
        public async static Task<List<InvestmentType>> Update(InvestmentType InvestmentTypes)
        {
            await BusinessLogic.ValidateBeforePost(InvestmentTypes, Utils.CrudAction.Edit);
            string KeyVals = "";
            string Rslt = "";
            string Pfx = "";
            Pfx = "" + valNull(InvestmentTypes.EntryID.ToString(), true);
            KeyVals += "EntryID=" + Pfx;

            // The load throws on a missing or duplicate row, a changed SysRowVersion or a refused
            // edit right, so nothing below runs for such input.
            var Obj =  await InvestmentType(InvestmentTypes);
            InvestmentType ObjOld = Obj;

            // Only four fields can change, and each is appended as ",Column=value" only when its
            // formatted new and stored texts differ.
            Pfx = "" + valNull(InvestmentTypes.InvestmentTypeName);
            string Valu = valNull(ObjOld.InvestmentTypeName);
            if (Pfx != Valu) Rslt += ",InvestmentTypeName=" + Pfx;

            Pfx = "" + valNull(InvestmentTypes.UpdatedBy.ToString(), true);
            Valu = valNull(ObjOld.UpdatedBy.ToString(),true);
            if (Pfx != Valu) Rslt += ",UpdatedBy=" + Pfx;

            Pfx = "" + valNull(ToDateString(InvestmentTypes.UpdatedOn));
            Valu = valNull(ToDateString(ObjOld.UpdatedOn));
            if (Pfx != Valu) Rslt += ",UpdatedOn=" + Pfx;

            Pfx = "" + valNull(InvestmentTypes.IsDeleted.ToString(), true);
            Valu = valNull(ObjOld.IsDeleted.ToString(), true);
            if (Pfx != Valu) Rslt += ",IsDeleted=" + Pfx;
             
            // With nothing changed, the method returns null and Utils.K is not called.
            if (Rslt == "") return null;
            var reader = await K("tbInvestmentType", Rslt.Substring(1), KeyVals.Substring(0).Replace("'a'", "NULL"));
            return DTO.InvestmentType(reader);
        }
        #endregion Update

        #region ChangedRecords
        public async static Task<InvestmentReturns> ChangedRecords(InvestmentReturns InvestmentTypes)
        {
            // Reloads through the parameterised read below; anything other than exactly one row
            // throws.
            List<InvestmentReturns> InvRtn = await CRUD.InvestmentReturns(InvestmentTypes.EntryID);
            if (InvRtn == null || InvRtn.Count != 1) { throw new Exception($@"No Changed records found !"); }
            InvestmentReturns Obj = InvRtn[0];

            // A stored SysRowVersion that differs from the caller's means another save came first,
            // so the call throws.
            if (Obj.SysRowVersion != InvestmentTypes.SysRowVersion) throw new Exception("Changed by other users/ Admin. Try again.");

            // The rights check runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ; any row from spValidate_User_Active for the editor ends the check without
            // error.
            if (InvestmentTypes.UpdatedBy.HasValue && Obj.CreatedBy.HasValue && (Obj.CreatedBy.Value != InvestmentTypes.UpdatedBy.Value))
            {
                List<Config> _Config = await DTO.Config($@"EXEC dbo.spValidate_User_Active {InvestmentTypes.UpdatedBy.Value}");
                if (_Config == null || _Config.Count == 0)
                {
                    // Otherwise the session's own UserData row is read, limited to rows created
                    // within the last hour through DateAdd(HOUR,-1,GETDATE()).
                    List<UserData> tt = await DTO.UserData($@"SELECT Top (1) * FROM UserData as Ud WHERE Ud.UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} AND  Ud.SessionID={Utils.GetSessionValue(Sessions.SessionID)} AND Ud.UserEntryID<>{Obj.CreatedBy.Value} AND Ud.CreatedOn > DateAdd(HOUR,-{1},GETDATE())  ORDER BY Ud.EntryID DESC{1}");
                    if (tt != null && tt.Count > 0 && tt[0].IsActive && !tt[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync($@"SELECT TOP (1) UserData.EntryID FROM UserData LEFT OUTER JOIN RoleMenu ON RoleMenu.EntryID = UserData.RoleID AND RoleMenu.MenuID = (SELECT TOP (1) EntryID FROM ErpMenu WHERE ActionName='AdminSetting') WHERE UserData.UserEntryID={InvestmentTypes.UpdatedBy.Value} AND UserData.UpdatedBy={Obj.CreatedBy.Value} AND (UserData.RoleID = 1 OR RoleMenu.EntryID > 0)");
                        // The edit is refused when the role query yields no row or its first value
                        // is 1; any other value lets the method return the stored row.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception($@"You can't update this record. Record belongs to different person !");
                        }
                        dt = null;
                    }
                    _Config = null;
                    tt = null;
                }
            }

            return Obj;
        }
        #endregion ChangedRecords

        public static async Task<List<InvestmentReturns>> InvestmentReturns(int EntryID)
        {
            return DTO.InvestmentReturns(await Utils.V("SELECT * FROM [dbo].[tbInvestmentReturns] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
