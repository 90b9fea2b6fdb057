/*
 * Guards changes to search warrant processing rows, reads those rows, and inserts processing
 * actions. POST for a processing row performs no write. It reloads the row by EntryID, throws
 * translated messages on a missing row, a version mismatch or a failed ownership check, and
 * returns the stored row. The read overloads build SQL from Constants pieces or from
 * SearchWarrantProcessing.ALL, await V and map the result with DTO.SearchWarrantProcessing. POST
 * for a processing action validates it, builds column, value, set-pair and key lists, and passes
 * them to I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using System.Globalization;
using System.Data.Sql;
using System.Threading.Tasks;
using System.Security.Cryptography;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws UnableToUpdateTheRecord unless exactly one stored row matches A.EntryID.
        /// </summary>
        async public static Task<SearchWarrantProcessing> POST(SearchWarrantProcessing A)
        {
            List<SearchWarrantProcessing> X = await CRUD.SearchWarrantProcessing(A.EntryID);
            if (X == null || X.Count != 1) throw new Exception(OurTranslations.UnableToUpdateTheRecord);
            SearchWarrantProcessing B = X[0];
            // Because this is an else-if, the ownership check below runs only when the versions
            // match.
            if (B.SysRowVersion != A.SysRowVersion) throw new Exception(OurTranslations.TheRecordHasBeenModifiedSinceYourLastAction);
            else if (A.UpdatedBy != null && B.CreatedBy != null && B.CreatedBy.Value != A.UpdatedBy.Value)
            {
                // The Config query is Constants.RetrieveConfig, then the updater id, then
                // Constants.Subscription. Any result returns the stored row at once.
                List<Config> config = await DTO.Config(Constants.RetrieveConfig + A.UpdatedBy.Value.ToString() + Constants.Subscription);
                if (config != null && config.Count > 0) return B; //skip Security check.
                // The UserData argument is built as key=value pairs joined by '&': session user,
                // session id, creator id, and Skip and Take of 1.
                List<UserData> UserDatas = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&ID=" + B.CreatedBy.Value.ToString() + "&Skip=" + 1.ToString() + "&Take=" + 1.ToString());
                // The extra Users query runs only when such a user is found, active and not
                // deleted; otherwise B is returned without it.
                if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                {
                    //additional security check
                    DataTable U = await Utils.GetDTAsync(@"
                    SELECT	*
                    FROM	Users
                    WHERE	Users.CreatedBy=UpdatedBy or (Users.CreatedBy=TenantFK and Users.CreatedBy IN (" + A.UpdatedBy.Value.ToString() + ", " + B.CreatedBy.Value.ToString() + @"))
                    ");
                    // Throws when the query returns no row or when the first column of the first
                    // row reads "0".
                    if (U == null || U.Rows.Count == 0 || U.Rows[0][0].ToString() == "0") throw new Exception(OurTranslations.UnableToUpdateTheRecord);
                    U = null;
                }
                config = null;
                UserDatas = null;
            }
            return B;
        }
        async public static Task<List<SearchWarrantProcessing>> SearchWarrantProcessing()
        {
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SearchWarrantProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SearchWarrantProcessing(R);
        }
        async public static Task<List<SearchWarrantProcessing>> SearchWarrantProcessing(int EntryID)
        {
            // The EntryID is appended to the Constants.SearchWarrantProcessing text with
            // invariant-culture formatting.
            var R = await ErpWeb.Services.MyCode.Utils.V(Constants.SearchWarrantProcessing + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SearchWarrantProcessing(R);
        }
        async public static Task<List<SearchWarrantProcessing>> SearchWarrantProcessing(string Field, string FieldValue, string Skip, string Datefrom)
        {
            int iTemp;
            // Each of the four arguments is either "x" in any case or must parse: int for the
            // first three and DateTime for Datefrom. The parsed values are discarded; only the
            // check matters.
            if (Field.ToLower() != "x" && !int.TryParse(Field, out iTemp)) throw new Exception(OurTranslations.FieldMustBeNonNegativeInteger);
            if (FieldValue.ToLower() != "x" && !int.TryParse(FieldValue, out iTemp)) throw new Exception(OurTranslations.FieldValueMustBeNonNegativeInteger);
            if (Skip.ToLower() != "x" && !int.TryParse(Skip, out iTemp)) throw new Exception("لقد أدخلت قيمة غير صالحة لطلبات التخطي.");
            DateTime D;
            if (Datefrom.ToLower() != "x" && !DateTime.TryParse(Datefrom, out D)) throw new Exception(OurTranslations.DateFromIsNotValidDate);
            // The validated strings, including any literal "x", are concatenated between Constants
            // pieces in the order Field, FieldValue, Skip, Datefrom.
            var R = await ErpWeb.Services.MyCode.Utils.V(Constants.SearchWarrantProcessing + Field + Constants.field1value + FieldValue + Constants.skip + Skip + Constants.datefrom + Datefrom);
            return DTO.SearchWarrantProcessing(R);
        }
        async public static Task<List<SearchWarrantProcessing>> SearchWarrantProcessing(string Field, int FieldValue, int Skip)
        {
            // Field, FieldValue and Skip are passed to ALL in that order.
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SearchWarrantProcessing.ALL(Field, FieldValue, Skip));
            return DTO.SearchWarrantProcessing(R);
        }
        async public static Task<List<SearchWarrantProcessing>> SearchWarrantProcessing(string Field, string datefrom, int orderBy, int FieldValue, int Skip)
        {
            // A null datefrom becomes an empty string and single quotes are doubled, so "a'b" is
            // written as 'a''b'. orderBy is an int, so "order by 2" sorts by the second selected
            // column.
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SearchWarrantProcessing.ALL(Field, FieldValue, Skip) + " and createdon>='" + (datefrom ?? "").Replace("'", "''") + "' order by " + orderBy.ToString(CultureInfo.InvariantCulture));
            return DTO.SearchWarrantProcessing(R);
        }
        async public static Task<List<SearchWarrantProcessing>> SearchWarrantProcessing(string Field, int FieldValue, int Skip, string Condition)
        {
            // Condition is appended directly after the ALL query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SearchWarrantProcessing.ALL(Field, FieldValue, Skip) + Condition);
            return DTO.SearchWarrantProcessing(R);
        }

    }
    public partial class CRUD
    {
        async public static Task<List<SearchWarrantProcessingAction>> POST(SearchWarrantProcessingAction A)
        {
            // Runs Create validation before any text is built.
            await BusinessLogic.ValidateBeforePost(A, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // Field, Value and setpairs collect items with a leading ", ", and whereClauses
            // collects them with a leading " AND ". The leading separators are cut off when the
            // strings are passed to I.
            string Field = "", Value = "", setpairs = "", whereClauses =  "", temp;
            //for set pairs
            temp = Utils.valNull(A.ProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only ProcessingActionFK, ParentFK and ActionBy go into whereClauses; every field
            // goes into the other three lists.
            Field += ", ProcessingActionFK"; Value += ", " + temp; setpairs += ", ProcessingActionFK=" + temp; whereClauses += " AND ProcessingActionFK=" + temp;
            temp = Utils.valNull(A.ParentFK.ToString(), true);
            Field += ", ParentFK"; Value += ", " + temp; setpairs += ", ParentFK=" + temp; whereClauses += " AND ParentFK=" + temp;
            temp = Utils.valNull(A.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Field += ", ActionBy"; Value += ", " + temp; setpairs += ", ActionBy=" + temp; whereClauses += " AND ActionBy=" + temp;
            temp = Utils.valNull(A.ActionRequired);
            Field += ", ActionRequired"; Value += ", " + temp; setpairs += ", ActionRequired=" + temp;
            temp = Utils.valNull(A.ExpectedDuration.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Field += ", ExpectedDuration"; Value += ", " + temp; setpairs += ", ExpectedDuration=" + temp;
            temp = Utils.valNull(A.DurationUnit.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Field += ", DurationUnit"; Value += ", " + temp; setpairs += ", DurationUnit=" + temp;
            temp = Utils.valNull(A.SortOrder);
            Field += ", SortOrder"; Value += ", " + temp; setpairs += ", SortOrder=" + temp;
            temp = Utils.valNull(A.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Field += ", IsRequired"; Value += ", " + temp; setpairs += ", IsRequired=" + temp;
            temp = Utils.valNull(A.CreatedBy.ToString(), true);
            Field += ", CreatedBy"; Value += ", " + temp; setpairs += ", CreatedBy=" + temp;
            temp = Utils.valNull(Utils.ToDateString(A.CreatedOn));
            Field += ", CreatedOn"; Value += ", " + temp; setpairs += ", CreatedOn=" + temp;
            // UpdatedOn and UpdatedBy are written as NULL and IsDeleted as 0 on every insert,
            // whatever A contains.
            temp = "NULL";
            Field += ", UpdatedOn"; Value += ", " + temp; setpairs += ", UpdatedOn=" + temp;
            temp = "NULL";
            Field += ", UpdatedBy"; Value += ", " + temp; setpairs += ", UpdatedBy=" + temp;
            temp = "0";
            Field += ", IsDeleted"; Value += ", " + temp; setpairs += ", IsDeleted=" + temp;
            

            //for insert
            var R = await Utils.I("SearchWarrantProcessingAction", Field.Substring(2), Value.Substring(2), setpairs.Substring(2), whereClauses.Substring(5).Replace("SysRowVersion=SysRowVersion", "SysRowVersion=SysRowVersion+1"));
            return DTO.SearchWarrantProcessingAction(R);
        }

    }
}
