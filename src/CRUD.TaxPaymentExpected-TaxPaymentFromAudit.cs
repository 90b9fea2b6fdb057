/*
 * Deletes, loads, filters and audits TaxPaymentExpected rows. Delete first validates and then
 * calls Put, which reloads the row by EntryID and enforces SysRowVersion and the
 * creator-versus-updater permission checks before the delete text is built. The TaxPaymentExpected
 * overloads differ only in the SQL they assemble: a default first page, a match on EntryID, a
 * PIN/ZIP/TaxDate match, paging through ALL, an extra filter or an ORDER BY. Audit turns whichever
 * criteria are set into a filter, records the call through SqlAuditContext.UpdateAuditData and
 * then reads the audit rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
    //--------------------
    public static
    async
    Task<int>
    Delete(TaxPaymentExpected A_0)
    {
        // Validation runs before Put, and either one throwing stops the delete.
        await BusinessLogic.ValidateBeforePost(A_0,Utils.CrudAction.Delete);

        string B = "";
        string C = "";
        var D = await CRUD.Put(A_0);
        C = A_0.EntryID.ToString(CultureInfo.InvariantCulture);
        if(string.IsNullOrEmpty(C))
        {C=global::A.OTWB.B(1525);}
        B=B+global::A.OTWB.B(1492638)+C;
        var E = await Utils.M(global::A.OTWB.B(1634360)
            ,B.Substring(5).Replace(global::A.OTWB.B(1492606),global::A.OTWB.B(1492621)));
        return E;
    }
    //-------------------
    public static
    async
    Task<TaxPaymentExpected>
    Put(TaxPaymentExpected A_0)
    {
            // The row is reloaded through the EntryID overload, and anything other than exactly
            // one row throws.
            var B = await CRUD.TaxPaymentExpected(A_0.EntryID);
            if (B == null || B.Count != 1)
                throw new Exception(@"Failed to get current database version.");

            var C = B[0];
            // Optimistic concurrency check: the caller's SysRowVersion must equal the stored one.
            if (C.SysRowVersion != A_0.SysRowVersion)
                throw new Exception(@"Failed to update because the version in the database is different from the passed version.");
            if (A_0.UpdatedBy.HasValue && C.CreatedBy.HasValue &&
                C.CreatedBy.Value != A_0.UpdatedBy.Value)
            {
                // Any Config row for the updater returns the stored row at once, skipping the user
                // and DuplicationAuth checks.
                var i = await DTO.Config(@"UserEntryAuthorizationID=" + A_0.UpdatedBy.Value.ToString() + @" and INTPROJECTNO=14705");
                if (i != null && i.Count > 0)
                    return C;
                var j = await DTO.UserData(@"SELECT UserEntryAuthorizationID from UserEntryAuthorization where useraccountentryid = " +
                Utils.GetSessionValue(Sessions.UserEntryID, "") +
                @" and useraccountsessionid = " +
                Utils.GetSessionValue(Sessions.SessionID, "") +
                @" and useraccountentryid2 = " +
                C.CreatedBy.Value.ToString() +
                @" and (dbo.fOTCheckupdatebysub(projectno, " + 1.ToString() + @")= " + 1.ToString() + @")");
                // Only an active, non-deleted user row leads to the DuplicationAuth check.
                // Otherwise Put returns C without throwing.
                if (j != null && j.Count > 0 && j[0].IsActive && !j[0].IsDeleted)
                {
                    var k = await Utils.GetDTAsync(@"select recorduser from DuplicationAuth where recordentryid = " +
                    A_0.UpdatedBy.Value.ToString() + @" and useraccountid = " + C.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false,
                    "", "");
                    // The first cell of the first row must be exactly "True" (case-sensitive). A
                    // null or empty table also throws.
                    if (k == null || k.Rows.Count == 0 || (k.Rows[0][0].ToString() != "True"))
                    {
                        throw new Exception(@"This record has been updated by user/system with different record user.You do not have permission to modify!");
                    }
                    k=null;
                }
                i=null;
                j=null;
            }
            return C;
    }
    //-------------------
    public static
    async
    Task<List<TaxPaymentExpected>>
    TaxPaymentExpected()
    {

        // Uses a fixed filter of "", page 1 and size 25 instead of the Utils defaults.
        var A = await Utils.V(ErpWeb.Services.Models.TaxPaymentExpected.ALL("",1,25));
        return Models.DTO.TaxPaymentExpected(A);
    }
    //-------------------
    public static
    async
    Task<List<TaxPaymentExpected>>
    TaxPaymentExpected(int A_0)
    {

        var B = await Utils.V(@"SELECT *"+ErpWeb.Services.Models.TaxPaymentExpected.A +
            @" WHERE [TaxPaymentExpected].EntryID = "+A_0.ToString(CultureInfo.InvariantCulture));
        var C = Models.DTO.TaxPaymentExpected(B);
        return C;
    }
    //-------------------
    public static
    async
    Task<List<TaxPaymentExpected>>
    TaxPaymentExpected(string A_0, string A_1, string A_2)
    {
            // Each argument may be the literal "null" in any case, which skips parsing. Otherwise
            // it must parse, or an exception is thrown. The parsed values are discarded, and the
            // raw strings are what go into the SQL. A null argument throws NullReferenceException
            // at ToLower.
            int B1 = 0;
            DateTime B2 = DateTime.MinValue;
            if (A_0.ToLower() != @"null" && !Int32.TryParse(A_0, out B1))
                throw new Exception(@"Cannot convert PIN to Int");
            if (A_1.ToLower() != @"null" &&!Int32.TryParse(A_1, out B1))
                throw new Exception(@"Cannot convert ZIP to Int");
            if (A_2.ToLower() != @"null" &&!DateTime.TryParse(A_2, out B2))
                throw new Exception(@"Cannot convert ZIP to DateTime");

        // For example, ("12", "345", "null") gives "... where PIN = 12 and ZIP = 345 and TaxDate =
        // 'null'". TaxDate is always quoted, while PIN and ZIP are not.
        var A = await Utils.V(@"select * from [TaxPaymentExpected] where PIN = " + A_0 + @" and ZIP = " + A_1 + @" and TaxDate = '" + A_2 + @"'");

        return Models.DTO.TaxPaymentExpected(A);
    }
    //-------------------
    public static
    async
    Task<List<TaxPaymentExpected>>
    TaxPaymentExpected(string A_0, int A_1, int A_2)
    {

        var A = await Utils.V(ErpWeb.Services.Models.TaxPaymentExpected.ALL(A_0,A_1,A_2));

        return Models.DTO.TaxPaymentExpected(A);
    }
    //-------------------
    public static
    async
    Task<List<TaxPaymentExpected>>
    TaxPaymentExpected(string A_0, int A_1, int A_2,string A_3)
    {

        // A_3 is appended verbatim after the text from ALL, so IsFilterCondition must accept it
        // first.
        if (!IsFilterCondition(A_3)) throw new Exception("Invalid filter");
        var B = await Utils.V(ErpWeb.Services.Models.TaxPaymentExpected.ALL(A_0,A_1,A_2)+A_3);

        var C = Models.DTO.TaxPaymentExpected(B);
        return C;
    }
    //-------------------
    public static
    async
    Task<List<TaxPaymentExpected>>
    TaxPaymentExpected(string A_0, string A_1, int A_2, int A_3, int A_4)
    {

        // A_3 and A_4 go to ALL as paging values, and A_1 and A_2 follow ORDER BY. For example,
        // A_1 "PIN" and A_2 2 append " ORDER BY PIN 2".
        var B = await Utils.V(ErpWeb.Services.Models.TaxPaymentExpected.ALL(A_0,A_3,A_4)+@" ORDER BY "+A_1+@" "+A_2.ToString(CultureInfo.InvariantCulture));

        var C= Models.DTO.TaxPaymentExpected(B);
            return C;
    }
    //-------------------
    public static
    async
    Task<List<TaxPaymentFromAudit>>
    Audit(TaxPaymentFromAudit A_0)
    {

        // Each criterion that is not null adds one " and ..." clause, and unset ones add nothing.
        // The dates are exclusive bounds (> and <). For example, only EntryID 8 gives " and
        // EntryId = 8".
        var B = A_0.EntryID;
        var C = A_0.StartDate;
        var D = A_0.EndDate;
        var E = A_0.CreatedBy;
            var F = A_0.UpdatedBy;
            string AA = @"";
            if ((B != null))
            {
                AA = AA + @" and EntryId = " + B;
            }

            if ((C != null))
            {
                AA = AA + @" and RecordFromDateTime > '" + C + @"'";
            }

            if ((D != null))
            {
                AA = AA + @" and RecordFromDateTime < '" + D + @"'";
            }

            if ((E != null))
            {
                AA = AA + @" and CreatedBy = " + E;
            }

            if ((F != null))
            {
                AA = AA + @" and updatedBy = " + F;
            }
            // The audit call is awaited and completes before the audit rows are read.
            await SqlAuditContext.
                UpdateAuditData(BusinessLogic.CurrentConnectionIdentifier,BusinessLogic.CurrentCallerMemberName,BusinessLogic.CurrentIPAddress, ErpWeb.Services.Models.TaxPaymentExpected.refTableName(), "");
            var G = await Utils.V(ErpWeb.Services.Models.TaxPaymentExpected.Audit(AA));
                var H = Models.DTO.TaxPaymentFromAudit(G);
            return H;
    }

    }
}
