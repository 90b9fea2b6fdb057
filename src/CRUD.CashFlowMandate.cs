/*
 * Reads CashFlowMandate rows in six overloads. Each builds SQL text, runs it through Utils.V and
 * maps the result with DTO.CashFlowMandate; they differ in how the query is filtered, paged and
 * ordered. D loads the stored row before a change by reusing the int overload. It returns that
 * stored row, not the entity passed in.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CashFlowMandate>> CashFlowMandate() 
        {
            // Uses an empty filter with the default page number and page size.
            var DTR =  await Utils.V(Models.CashFlowMandate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))  ;
            List<CashFlowMandate> MyModel = DTO.CashFlowMandate(DTR);
            return MyModel;
        }

        public async static Task<List<CashFlowMandate>> CashFlowMandate(int x) 
        {
            // The invariant culture writes x as plain digits, so 42 gives "where EntryID = 42".
            var DTR = await Utils.V("select * from CashFlowMandate where EntryID = " + x.ToString(CultureInfo.InvariantCulture));
            List<CashFlowMandate> MyModel = DTO.CashFlowMandate(DTR);
            return MyModel;
        }

        public async static Task<List<CashFlowMandate>> CashFlowMandate(string x) 
        {
            // "all" in any letter case selects the whole table, and any other x must parse as an
            // int. So "ALL" passes, "12" filters on EntryID 12, "abc" throws, and a null x fails
            // at ToLower.
            if (x.ToLower() != "all" && int.TryParse(x, out int y) == false)
            {
                throw new Exception("Access Violation");
            }
            var DTR = await Utils.V("select * from CashFlowMandate" + (x.ToLower() != "all" ? " where EntryID = " + x : ""));
            List<CashFlowMandate> MyModel = DTO.CashFlowMandate(DTR);
            return MyModel;
        }

        public async static Task<List<CashFlowMandate>> CashFlowMandate(string x, int pageNumber, int pageSize)
        {
            var DTR = await Utils.V(Models.CashFlowMandate.ALL(x, pageNumber, pageSize));
            List<CashFlowMandate> MyModel = DTO.CashFlowMandate(DTR);
            return MyModel;
        }

        public async static Task<List<CashFlowMandate>> CashFlowMandate(string where, int pageNumber, int pageSize, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // orderBy is appended directly after the text from ALL with no separator, so it must
            // supply its own leading keyword.
            var DTR = await Utils.V(Models.CashFlowMandate.ALL(where, pageNumber, pageSize) + orderBy );
            List<CashFlowMandate> MyModel = DTO.CashFlowMandate(DTR);
            return MyModel;
        }

        public async static Task<List<CashFlowMandate>> CashFlowMandate(string where, string columnName, int UserEntryId, int pageNumber, int pageSize)
        {
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            // The extra condition is joined with " And " straight after the text from ALL, and
            // only a column name accepted by IsColumnName gets in.
            var DTR = await Utils.V(Models.CashFlowMandate.ALL(where, pageNumber, pageSize) + " And " + columnName + " = " + UserEntryId.ToString(CultureInfo.InvariantCulture));
            List<CashFlowMandate> MyModel = DTO.CashFlowMandate(DTR);
            return MyModel;
        }

        public async static Task<CashFlowMandate> D(CashFlowMandate Entity)
        {
            var Result = await CRUD.CashFlowMandate(Entity.EntryID);
            // Anything but exactly one row, including none, stops the change.
            if (Result == null || Result.Count != 1)
            { throw new Exception("Records does not found"); }
            CashFlowMandate Current = Result[0];
            // A different SysRowVersion means the stored row changed after the entity was read.
            if (Current.SysRowVersion != Entity.SysRowVersion)
            {
                throw new Exception("Concurrency Violation");
            }

            // The further checks run only when UpdatedBy and CreatedBy are both set and differ, so
            // a user changing their own row skips them.
            if (Entity.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Entity.UpdatedBy.Value)
            {
                var UserData = await DTO.Config("select IsActive = 1, IsDeleted = 0 from UserData where EntryID = " + Entity.UpdatedBy.Value.ToString() + " And IsActive = 1 And IsDeleted = 0 ");
                // Any row from this Config query ends the checks without error.
                if (UserData == null || UserData.Count == 0)
                {
                    var P = await DTO.UserData("select UserData.* from UserData inner join GSBUSerGroupMapping on UserData.EntryID = GSBUSerGroupMapping.UserEntryID Where UserData.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " And  GSBUSerGroupMapping.SessionId = '" + (Utils.GetSessionValue(Sessions.SessionID) + "").Replace("'", "''") + "' And GSBUSerGroupMapping.NEGroupEntryID in ( Select NEGroupEntryID from GSBUSerGroupMapping Where UserEntryID = " + Current.CreatedBy.Value.ToString() + " And GSBUSerGroupMapping.IsActive = " + 1.ToString() + " And GSBUSerGroupMapping.IsDeleted = " + 0.ToString());
                    // The group count runs only when the session user lookup returns an active,
                    // not deleted first row. Otherwise nothing is thrown.
                    if (P != null && P.Count > 0 && P[0].IsActive == true && P[0].IsDeleted == false)
                    {
                        DataTable DT = await Utils.GetDTAsync("select count(*) from GSBUSerGroupMapping where UserEntryID = " + Entity.UpdatedBy.Value.ToString() + " And NEGroupEntryID in ( select NEGroupEntryID from GSBUSerGroupMapping where UserEntryID = " + Current.CreatedBy.Value.ToString() + " And GSBUSerGroupMapping.IsActive = 1 And GSBUSerGroupMapping.IsDeleted = 0 )");
                        // A count of "0" means the updater shares no active, not deleted group
                        // with the creator.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Access Violation (B)");
                        }
                    }
                }
            }

            // Callers compare against this stored row field by field.
            return Current;
        }

    }
}
