using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        internal static async Task<CmsFile> Update(CmsFile c)
        {
            var files = await CmsFile(c.EntryID);
            if (files == null || files.Count != 1) throw new Exception(AllRes.RecordNotFound);
            var entryID = files[0];
            if (entryID.SysRowVersion != c.SysRowVersion) throw new Exception(AllRes.RecordChanged);
            if (c.UpdatedBy.HasValue && entryID.CreatedBy.HasValue && entryID.CreatedBy.Value != c.UpdatedBy.Value)
            {
                var t = await DTO.Config(AllRes.SelectDB4cmsCreatedBmsGroupFKWhereGroupKindCreatedBY + c.UpdatedBy.Value.ToString()+ AllRes.SemiColAnd);
                if (t == null || t.Count == 0)
                {
                    var u = await DTO.UserData(AllRes.SelectcmsBmsGroupsBmsGroupKeyInUserdata + Utils.GetSessionValue(Sessions.UserEntryID) + AllRes.RParenceopenNull + AllRes.SQOpenParenceSessionID + Utils.GetSessionValue(Sessions.SessionID) + AllRes.RParenceAnd + entryID.CreatedBy.Value.ToString() + AllRes.AndIsActiveParenceopenNull + 1.ToString() + AllRes.AndIsDeletedParenceopenNull + 1.ToString());
                    if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                    {
                        var Dt = await Utils.GetDTAsync(AllRes.SelecttopOnebmsGroupKeyFromdbocmsBmsGroupIntersectselectbmsGroupKeyFrom + c.UpdatedBy.Value.ToString() + AllRes.IntersectselectbmsGroupKeyFromdbocmsBmsGroup + entryID.CreatedBy.Value.ToString()+ AllRes.OrderbybmsGroupKeyDesc);
                        if (Dt == null || Dt.Rows.Count == 0 || ((Dt.Rows[0][0]).ToString()) == "1") throw new Exception(AllRes.NoPermissionToChangeRecordCreatedByGreaterOrEqualRole);
                    }
                }
            }
            return entryID;
        }
        internal static async Task<List<CmsFile>> CmsFile() => DTO.CmsFile(await Utils.V(Models.CmsFile.ALL(AllRes.EmptyString, Utils.PageNumberDefault, Utils.PageSizeDefault)));
        internal static async Task<List<CmsFile>> CmsFile(int EntryID) => DTO.CmsFile(await Utils.V("SELECT * FROM dbo.tbCmsFile where EntryID ="+EntryID.ToString(CultureInfo.InvariantCulture)));
        internal static async Task<List<CmsFile>> CmsFile(string EntryID, string sKey)
        {
            var f = 0;
            if ((EntryID.ToLower() != "null") && (!int.TryParse(EntryID, out f))) throw new Exception(AllRes.LinkMissingParameterrequestedfilenotfound);
            if ((sKey.ToLower() != "null") && (sKey.Length > 250)) throw new Exception(AllRes.Skeywaslongerthanmaximumpermittedlength250characters);
            return DTO.CmsFile(await Utils.V(AllRes.MakeSelectPart + EntryID + AllRes.AndcmsFileKeysKey + Utils.SingleQuotesExceptNull(sKey)));
        }

        internal static async Task<List<CmsFile>> CmsFile(string SqlFltr, int bfs, int rows) => DTO.CmsFile(await Utils.V(Models.CmsFile.ALL(SqlFltr, bfs, rows)));

        internal static async Task<List<CmsFile>> CmsFile(string SqlFltr, string OrderBy, int EntryID, int bfs, int rows) => DTO.CmsFile(await Utils.V(Models.CmsFile.ALL(SqlFltr, bfs, rows) + AllRes.Order_By_RowNumber + OrderBy + AllRes.WhereEntryID + EntryID.ToString(CultureInfo.InvariantCulture)));

        internal static async Task<List<CmsFile>> CmsFile(string SqlFltr, int bfs, int rows, string OrderBy) => DTO.CmsFile(await Utils.V(Models.CmsFile.ALL(SqlFltr, bfs, rows) + (IsFilterCondition(OrderBy) ? OrderBy : throw new Exception("Invalid filter"))));
 
        static internal async Task<List<CmsHtml>> Create(CmsHtml c)
        {
            await BusinessLogic.ValidateBeforePost(c,Utils.CrudAction.Create);
            var fieldList = AllRes.EmptyString;
            var param = AllRes.EmptyString;
            var Val = AllRes.EmptyString;
            var value = AllRes.EmptyString;
            var pm = AllRes.EmptyString;

            Val = Utils.valNull(c.HtmlName); param = param + AllRes.MyParameterHtmlName + Val;
            value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldHtmlName;
            pm = pm + AllRes.ParameterHtmlName + Val;

            Val = Utils.valNull(c.CmsFileFK.ToString(), true); param = param + AllRes.MyParameterCmsFileFK + Val;
            value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldCmsFileFK;
            pm = pm + AllRes.ParameterCmsFileFK + Val;

            Val = Utils.valNull(c.CmsSiteFK.ToString(), true); param = param + AllRes.MyParameterCmsSiteFK + Val;
            value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldCmsSiteFK;
            pm = pm + AllRes.ParameterCmsSiteFK + Val;

            Val = Utils.valNull(c.CmsClientFK.ToString(), true); param = param + AllRes.MyParameterCmsClientFK + Val;
            value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldCmsClientFK;
            pm = pm + AllRes.ParameterCmsClientFK + Val;

            Val = Utils.valNull(c.ParentFK.ToString(), true); param = param + AllRes.MyParameterParentFK + Val;
            value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldParentFK;
            pm = pm + AllRes.ParameterParentFK + Val;

            Val = Utils.valNull(c.HtmlContent); value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldHtmlContent;
            pm = pm + AllRes.ParameterHtmlContent + Val;

            Val = Utils.valNull(c.Notes); value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldNotes;
            pm = pm + AllRes.ParameterNotes + Val;

            Val = Utils.valNull(c.CreatedBy.ToString(), true); value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldCreatedBy;
            pm = pm + AllRes.ParameterCreatedBy + Val;

            Val = Utils.valNull(Utils.ToDateString(c.CreatedOn)); value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldCreatedOn;
            pm = pm + AllRes.ParameterCreatedOn + Val;

            Val = AllRes.NULL; value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldUpdatedBy;
            pm = pm + AllRes.ParameterUpdatedBy + Val;

            Val = AllRes.NULL; value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldUpdatedOn;
            pm = pm + AllRes.ParameterUpdatedOn + Val;

            Val = AllRes.False; value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldInStopList;
            pm = pm + AllRes.ParameterInStopList + Val;

            Val = Utils.valNull(Utils.ToDateString(c.StartDisplay)); value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldStartDisplay;
            pm = pm + AllRes.ParameterStartDisplay + Val;

            Val = Utils.valNull(Utils.ToDateString(c.StopDisplay)); value = value + AllRes.CommaSpace + Val;
            fieldList += AllRes.FieldStopDisplay;
            pm = pm + AllRes.ParameterStopDisplay + Val;

            return DTO.CmsHtml(await Utils.I(AllRes.HtmlcmsHtmlfieldListValues, fieldList.Substring(2), value.Substring(2), pm.Substring(2), param.Substring(5).Replace(AllRes.DotChar,AllRes.UnderscoreChar)));
        }

        #if REPEAT // built in CRUD.CmsHtml.cs
        static internal async Task<List<CmsHtml>> Edit(CmsHtml c)
        {
            await BusinessLogic.ValidateBeforePutORDelete(c,Utils.CrudAction.Edit,AllRes.NoPermissionToChangeRecordCreatedByGreaterOrEqualRole); var Val = (AllRes.EmptyString);
           
            Val = AllRes.UpdatecmsHtmlSetParameterNull + Val + Utils.valNull(c.CmsFileFK.ToString(), true);

              Val = Val + AllRes.ParameterNullCmsSiteFKNULL +Utils.valNull(c.CmsSiteFK.ToString(), true);

              Val = Val + AllRes.ParameterNullCmsClientFKNULL + Utils.valNull(c.CmsClientFK.ToString(), true);

              Val = Val + AllRes.ParameterNullParentFKNULL + Utils.valNull(c.ParentFK.ToString(), true);

              Val = Val + AllRes.ParameterNullHtmlContent + Utils.valNull(c.HtmlContent) ;

              Val = Val + AllRes.ParameterNullNotes + Utils.valNull(c.Notes) ;

              Val = Val + AllRes.ParameterNullUpdatedBy + Utils.valNull(c.UpdatedBy.ToString(), true);

              Val = Val + AllRes.ParameterNullUpdatedOn + Utils.valNull(Utils.ToDateString(c.UpdatedOn)) ;

              Val = Val + AllRes.ParameterNullIsActiveNULL + Utils.valNull(c.IsActive.ToString() == AllRes.ZeroByte ? AllRes.False : AllRes.True);

              Val = Val + AllRes.ParameterNullInStopListNULL + Utils.valNull(c.InStopList.ToString() == AllRes.ZeroByte ? AllRes.False : AllRes.True);

              Val = Val + AllRes.ParameterNullStartDisplay + Utils.valNull(Utils.ToDateString(c.StartDisplay));

              Val = Val + AllRes.ParameterNullStopDisplay + Utils.valNull(Utils.ToDateString(c.StopDisplay)) + AllRes.WhereentryID + c.EntryID.ToString(CultureInfo.InvariantCulture) + AllRes.RParenceOY +AllRes.UpdateReturnOutputInserteddotentryID+ c.EntryID.ToString(CultureInfo.InvariantCulture) + AllRes.NISelectInserteddotfromDeletedasInserted;
            return DTO.CmsHtml(await Utils.I(Val));
        }
        #endif
    }
}
