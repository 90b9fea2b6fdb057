/*
 * Query overloads for CorrespondenceContacts. Each one builds a query string, awaits Utils.V with
 * it and maps the returned reader into a list through DTO.CorrespondenceContacts. They differ only
 * in how the text is assembled: from an integer id, from an account-code range, from the select
 * and paging arguments to CorrespondenceContacts.ALL, or from ALL followed by a checked filter or
 * a where fragment and limit. The range and filter overloads check their string inputs first and
 * throw before any query is built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using A;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
public partial class CRUD {

    public static async Task<List<CorrespondenceContacts>> CorrespondenceContacts( int po) {
        try {
            var reader = await Utils.V(VZ.A + po.ToString( CultureInfo.InvariantCulture));
            return DTO.CorrespondenceContacts( reader);
        }catch (Exception ex){throw;}
    }
    public static async Task<List<CorrespondenceContacts>> CorrespondenceContacts( string AccountCodeFrom,  string AccountCodeTo) {
        try {
        // Each bound passes only if it parses as an int or, lowercased, equals VZ.S. For example
        // "100" passes and "10a" throws, so the bound text is concatenated into the query only
        // after this check.
        if (AccountCodeFrom.ToLower() != VZ.S && ! int.TryParse( AccountCodeFrom,out var i)) {
            throw new Exception("invalid filter for AccountCodeFrom"); 
        }
        if (AccountCodeTo.ToLower() != VZ.S && ! int.TryParse( AccountCodeTo,out i)) {
            throw new Exception("invalid filter for AccountCodeTo"); 
        }
            var reader = await Utils.V(VZ.B + AccountCodeFrom + VZ.C + AccountCodeTo );
            return DTO.CorrespondenceContacts( reader);
        }catch (Exception ex){throw;}
    }
    public static async Task<List<CorrespondenceContacts>> CorrespondenceContacts( string select,  int from,  int count) {
        try {
            var reader = await Utils.V(ErpWeb.Services.Models.CorrespondenceContacts.ALL( select, from, count));
            return DTO.CorrespondenceContacts( reader);
        }catch (Exception ex){throw;}
    }
    public static async Task<List<CorrespondenceContacts>> CorrespondenceContacts( string select,  int from, int count, string where) {
        // The check runs outside the try block, so an invalid filter throws before ALL is called.
        if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
        try {
            var reader = await Utils.V( ErpWeb.Services.Models.CorrespondenceContacts.ALL( select, from, count) + where);
            return DTO.CorrespondenceContacts( reader);
        }catch (Exception ex){throw;}
    }
    public static async Task<List<CorrespondenceContacts>> CorrespondenceContacts( string select,  string where, int limit, int from, int count) {
        try {
            var reader = await Utils.V( ErpWeb.Services.Models.CorrespondenceContacts.ALL( select, from, count) + VZ.D + where + VZ.E + limit.ToString( CultureInfo.InvariantCulture));
            return DTO.CorrespondenceContacts( reader);
        }catch (Exception ex){throw;}
    }
}
}
