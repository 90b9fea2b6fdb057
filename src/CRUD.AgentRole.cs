/*
 * Adds AgentRole read overloads that assemble request text from a search term, an id, a filter
 * with a value, or an ordering, pass it to Utils.V, and map the reader with DTO.AgentRole.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<AgentRole>> GetAllEntries(string searchFor)
        {
            // The literal text null, in any letter case, skips the length check, so only other
            // values longer than 150 characters are refused.
            if (searchFor.ToLower() != "null" && searchFor.Length > 150)
                throw new Exception("Search in string builder cannot be greater than 150 characters.");
            // No wildcard characters are added around searchFor here, so how the match behaves
            // depends on any wildcards the caller includes.
            List<AgentRole> MyList = DTO.AgentRole(await Utils.V("SELECT * FROM dbo.tbAgentRole WHERE Name like " + Utils.SingleQuotesExceptNull(searchFor)));
            return MyList;
        }
        public static async Task<List<AgentRole>> GetAllEntries(string where, int page, int pageSize)
        {
            List<AgentRole> MyList = DTO.AgentRole(await Utils.V($"{Models.AgentRole.ALL(where, page, pageSize)}"));
            return MyList;
        }
        // Find a specific record by ID
        public static async Task<List<AgentRole>> GetDetailsOfSingleEntry(int EntryID)
        {
            List<AgentRole> MyList = DTO.AgentRole(await Utils.V($"SELECT *  FROM AgentRole WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""));
            return MyList;
        }
        public static async Task<List<AgentRole>> GetAllEntries(string where, string filter, int value, int page, int pageSize)
        {
            // The pieces are joined with empty strings, so filter must carry its own spacing and
            // operator; for example, " where EntryID = " and 7 end the text with "EntryID = 7".
            List<AgentRole> MyList = DTO.AgentRole(await Utils.V(Models.AgentRole.ALL(where, page, pageSize) + "" + filter + "" + value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return MyList;
        }
        public static async Task<List<AgentRole>> GetAllEntries(string where, int page, int pageSize, string orderBy)
        {
            // orderBy is appended verbatim after the ALL text, so it is refused unless
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            List<AgentRole> MyList = DTO.AgentRole(await Utils.V(Models.AgentRole.ALL(where, page, pageSize) + orderBy));
            return MyList;
        }
    }
}
