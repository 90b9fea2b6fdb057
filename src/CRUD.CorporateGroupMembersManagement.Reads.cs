/*
 * Key and filter reads of CorporateGroupMembersManagement. Each builds SQL text, passes it to V
 * and maps the reader through DTO in a using block. The EntryID overload is the one
 * _CorporateGroupMembersManagement_Post uses to fetch the stored row it compares against.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
        public partial class CRUD
        {
            // Get all
            public async static Task<List<CorporateGroupMembersManagement>> CorporateGroupMembersManagement()
            {
                // Uses an empty filter with the Utils default page number and page size.
                using (SqlDataReader Reader = 
                    await Utils.V(ErpWeb.Services.Models.CorporateGroupMembersManagement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
                    return DTO.CorporateGroupMembersManagement(Reader);
            }

        // Get By Key
        public async static Task<List<CorporateGroupMembersManagement>> CorporateGroupMembersManagement(int EntryID)
            {
                // The result is still a list; callers such as
                // _CorporateGroupMembersManagement_Post require it to hold exactly one row.
                using (SqlDataReader Reader =
                        await Utils.V("SELECT * FROM dbo.CorporateGroupMembersManagement WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)))
                    return DTO.CorporateGroupMembersManagement(Reader);
            }

        // Get By CorporateGroupMembersFK, DepartmentFK, DateStarted
        public async static Task<List<CorporateGroupMembersManagement>> CorporateGroupMembersManagement(string CorporateGroupMembersFK, string DepartmentFK, string DateStarted)
        {
            // Each argument is either the text "null" in any case or must parse, as an int for the
            // two keys and as a DateTime for DateStarted. Invalid text throws before any query is
            // sent.
            if (CorporateGroupMembersFK.ToLower() != "null")
            {
                if (!int.TryParse(CorporateGroupMembersFK, out int O))
                    throw new Exception("Invalid parameter CorporateGroupMembersFK.");
            }
            if (DepartmentFK.ToLower() != "null")
            {
                if (!int.TryParse(DepartmentFK, out int O))
                    throw new Exception("Invalid parameter DepartmentFK.");
            }
            if (DateStarted.ToLower() != "null")
            {
                if (!DateTime.TryParse(DateStarted, out DateTime O))
                    throw new Exception("Invalid parameter DateStarted.");
            }
            // The keys become IS NULL or an equality with the caller's text, while DateStarted
            // goes through SingleQuotesExceptNull. For example, ("3", "null", a date) compares
            // CorporateGroupMembersFK = 3 and DepartmentFK IS NULL, with the date wrapped in
            // quotes.
            using (SqlDataReader Reader =
                    await Utils.V(
                        "SELECT * FROM dbo.CorporateGroupMembersManagement WHERE CorporateGroupMembersFK" + (CorporateGroupMembersFK.ToLower() == "null" ? " IS NULL" : " = " + CorporateGroupMembersFK) +
                        " AND DepartmentFK" + (DepartmentFK.ToLower() == "null" ? " IS NULL" : " = " + DepartmentFK) +
                        " AND DateStarted = " + Utils.SingleQuotesExceptNull(DateStarted)))
                    return DTO.CorporateGroupMembersManagement(Reader);
        }

    }
}
