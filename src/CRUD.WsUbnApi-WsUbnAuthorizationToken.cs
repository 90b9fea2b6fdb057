using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete(WsUbnApi t)
        {
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Delete);
            string WhereClause = "", S = "";

            await CRUD.WsUbnApi(t);

            S = t.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(S)) { S = ""; }
            WhereClause = WhereClause + " AND [EntryID]=" + S;

            return await Utils.M("WsUbnApi", WhereClause.Substring(5).Replace("''", "NULL"));
        }

        public static async Task<List<WsUbnApi>> WsUbnApi()
        {
            return DTO.WsUbnApi(await Utils.V(ErpWeb.Services.Models.WsUbnApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<WsUbnApi>> WsUbnApi(int EntryID)
        {
            return DTO.WsUbnApi(await Utils.V("SELECT * FROM WsUbnApi WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsUbnApi>> FK_WsUbnApi(string EntryID)
        {
            if (EntryID.ToLower() != "") { if (EntryID.Length > 250) { throw new Exception("The foreign key ID is longer than 250 characters."); } }
            return DTO.WsUbnApi(await Utils.V("SELECT * FROM WsUbnApi WHERE " + Utils.SingleQuotesExceptNull(EntryID)));
        }

        public static async Task<List<WsUbnApi>> WsUbnApi(string WhereClause, int Top, int PageSize)
        {
            return DTO.WsUbnApi(await Utils.V(ErpWeb.Services.Models.WsUbnApi.ALL(WhereClause, Top, PageSize)));
        }

        public static async Task<List<WsUbnApi>> WsUbnApi(string WhereClause, string OrderBy, int PageNumber, int Top, int PageSize)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.WsUbnApi(await Utils.V(ErpWeb.Services.Models.WsUbnApi.ALL(WhereClause, Top, PageSize) + " ORDER BY " + OrderBy + "  offset " + PageNumber.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsUbnApi>> WsUbnApi(string WhereClause, int Top, int PageSize, string WhatYouWantFromList)
        {
            if (!IsFilterCondition(WhatYouWantFromList)) throw new Exception("Invalid filter");
            return DTO.WsUbnApi(await Utils.V(ErpWeb.Services.Models.WsUbnApi.ALL(WhereClause, Top, PageSize) + WhatYouWantFromList));
        }

        public static async Task<WsUbnApi> WsUbnApi(WsUbnApi t)
        {
            var OLD = await CRUD.WsUbnApi(t.EntryID);
            if (OLD == null || OLD.Count != 1) { throw new Exception("No record found."); }
            WsUbnApi NEW = OLD[0];
            if (NEW.SysRowVersion != t.SysRowVersion) { throw new Exception("The record has been changed by another user."); }
            if (t.UpdatedBy.HasValue && NEW.CreatedBy.HasValue) { if (NEW.CreatedBy.Value != t.UpdatedBy.Value) { if (((await DTO.Config("SELECT TOP 1 WsUbnApiEditFirstLast FROM CONFIG WHERE EntryID=" + t.UpdatedBy.Value.ToString() + ""))?.Count ?? 0) == 0) {
                        var User = await DTO.UserData("SELECT TOP 25 C.CustomerID CustomerName ,UserEntryID ,UserName ,U.EntryID ,U.IsActive ,U.IsDeleted ,U.sysrowversion FROM " + Utils.GetSessionValue(Sessions.UserEntryID) + " C JOIN " + Utils.GetSessionValue(Sessions.SessionID) + " S ON C.CustomerEntryID=S.EntryID JOIN " + NEW.CreatedBy.Value.ToString() + " U ON U.CustomerEntryID=C.EntryID WHERE U.EntryID=" + 1.ToString() + " AND U.IsActive=" + 1.ToString());
                        if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted) {
                            var rdr = await Utils.GetDTAsync("SELECT 'MayUserEditTheRecord'=UserEntryID FROM WsUbnApi WHERE UserEntryID IN (" + t.UpdatedBy.Value.ToString() + ", " + NEW.CreatedBy.Value.ToString() + ") AND DataEntryControl='/@ActivePage=GridView'", false);
                            if (rdr == null || rdr.Rows.Count == 0 || rdr.Rows[0][0].ToString() == "1") { throw new Exception("You do not have access for this activity."); }
                        }
                    }
                }
            }
            return NEW;
        }

        public static async Task<List<WsUbnAuthorizationToken>> Create(WsUbnAuthorizationToken t)
        {
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Create);
            string DBFields = "", DuplicateCheck = "", S = "", FieldList = "", ParameterList = "";

            S = Utils.valNull(t.WsUbnApiFK.ToString(CultureInfo.InvariantCulture), true);
            DuplicateCheck += " AND [WsUbnApiFK]=" + S; FieldList += ", " + S; DBFields += ", [WsUbnApiFK]"; ParameterList += ", WsUbnApiFK=" + S;

            S = Utils.valNull(t.CustomerID);
            DuplicateCheck += " AND [CustomerID]=" + S; FieldList += ", " + S; DBFields += ", [CustomerID]"; ParameterList += ", CustomerID=" + S;

            S = Utils.valNull(t.UserName);
            DuplicateCheck += " AND [UserName]=" + S; FieldList += ", " + S; DBFields += ", [UserName]"; ParameterList += ", UserName=" + S;

            S = Utils.valNull(t.Password);
            FieldList += ", " + S; DBFields += ", [Password]"; ParameterList += ", Password=" + S;

            S = Utils.valNull(t.Token);
            FieldList += ", " + S; DBFields += ", [Token]"; ParameterList += ", Token=" + S;

            S = Utils.valNull(t.ResponseCode);
            FieldList += ", " + S; DBFields += ", [ResponseCode]"; ParameterList += ", ResponseCode=" + S;

            S = Utils.valNull(t.ErrorMessage);
            FieldList += ", " + S; DBFields += ", [ErrorMessage]"; ParameterList += ", ErrorMessage=" + S;

            S = Utils.valNull(t.CreatedBy.ToString(), true);
            FieldList += ", " + S; DBFields += ", [CreatedBy]"; ParameterList += ", CreatedBy=" + S;

            S = Utils.valNull(Utils.ToDateString(t.CreatedOn));
            FieldList += ", " + S; DBFields += ", [CreatedOn]"; ParameterList += ", CreatedOn=" + S;

            S = "null";
            FieldList += ", " + S; DBFields += ", [UpdatedBy]"; ParameterList += ", UpdatedBy=" + S;

            S = "null";
            FieldList += ", " + S; DBFields += ", [IsActive]"; ParameterList += ", IsActive=" + S;

            S = "0";
            FieldList += ", " + S; DBFields += ", [IsDeleted]"; ParameterList += ", IsDeleted=" + S;

            return DTO.WsUbnAuthorizationToken(await Utils.I("WsUbnAuthorizationToken", DBFields.Substring(2), FieldList.Substring(2), ParameterList.Substring(2), DuplicateCheck.Substring(5).Replace("''", "NULL")));
        }

        #if REPEAT // built in CRUD.WsUbnAuthorizationToken.cs
        public static async Task<List<WsUbnAuthorizationToken>> Update(WsUbnAuthorizationToken t)
        {
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Create);
            string FieldList = "";
            string S;

            S = Utils.valNull(t.CustomerID);
            FieldList = FieldList + ",[CustomerID]=" + S;

            S = Utils.valNull(t.UserName);
            FieldList = FieldList + ",[UserName]=" + S;

            S = Utils.valNull(t.Password);
            FieldList = FieldList + ",[Password]=" + S;

            S = Utils.valNull(t.Token);
            FieldList = FieldList + ",[Token]=" + S;

            S = Utils.valNull(t.ResponseCode);
            FieldList = FieldList + ",[ResponseCode]=" + S;

            S = Utils.valNull(t.ErrorMessage);
            FieldList = FieldList + ",[ErrorMessage]=" + S;

            S = Utils.valNull(t.UpdatedBy.ToString(), true);
            FieldList = FieldList + ",[UpdatedBy]=" + S;

            S = Utils.valNull(Utils.ToDateString(t.UpdatedOn));
            FieldList = FieldList + ",[UpdatedOn]=" + S;

            return DTO.WsUbnAuthorizationToken(await Utils.I("UPDATE WsUbnAuthorizationToken SET" + FieldList.Substring(1) + " WHERE EntryID=" + t.EntryID));
        }
        #endif
    }
}
