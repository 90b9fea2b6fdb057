/*
 * Sixteen async helpers each turn a SQL query string into a typed list of rows. Each one awaits
 * Utils.V with the caller's query and passes the SqlDataReader it yields straight to a DTO method
 * of the same name, which builds the list. The helpers share no state. The only required order is
 * that the reader exists before the mapping call runs, and the await ensures that.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;

using Newtonsoft.Json;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The method name is singular but the result is a list of TaxTransTaxDetails rows. Inside
        /// DTO, the unqualified call TaxTransTaxDetails(reader) binds to a DTO method of that name,
        /// not to the model type, because lookup checks the enclosing class's members first.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxTransTaxDetails>> GetTaxTransTaxDetail(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return TaxTransTaxDetails(reader);
        }

        /// <summary>
        /// The query string is passed on unchanged, so any filtering or parameter values must
        /// already be part of it.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxTransTaxNuban>> GetTaxTransTaxNuban(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return TaxTransTaxNuban(reader);
        }

        public static async System.Threading.Tasks.Task<List<TaxTransTaxType>> GetTaxTransTaxType(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return TaxTransTaxType(reader);
        }

        /// <summary>
        /// An exception thrown by Utils.V or by the mapper is not caught here; it surfaces when the
        /// caller awaits the returned task.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CsvCacAffiliates>> GetCsvCacAffiliates(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return CsvCacAffiliates(reader);
        }

        public static async System.Threading.Tasks.Task<List<CsvCacCompany>> GetCsvCacCompany(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return CsvCacCompany(reader);
        }

        public static async System.Threading.Tasks.Task<List<CsvTaxTrans>> GetCsvTaxTrans(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return CsvTaxTrans(reader);
        }

        /// <summary>
        /// Mapping starts only after the await completes, so the mapper reads the reader
        /// synchronously on the continuation.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaAccountCorporate>> GetAllatiaAccountCorporate(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaAccountCorporate(reader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaAccountSignatory>> GetAllatiaAccountSignatory(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaAccountSignatory(reader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaBank>> GetAllatiaBank(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaBank(reader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaBankAccount>> GetAllatiaBankAccount(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaBankAccount(reader);
        }

        /// <summary>
        /// A new row type follows the same two-step shape: a Get wrapper here, plus a DTO method
        /// that takes a SqlDataReader and returns the list.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaBankReport>> GetAllatiaBankReport(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaBankReport(reader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaBankTrans>> GetAllatiaBankTrans(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaBankTrans(reader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaBankTransVat>> GetAllatiaBankTransVat(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaBankTransVat(reader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaBankTransWht>> GetAllatiaBankTransWht(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaBankTransWht(reader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaCorporateAddress>> GetAllatiaCorporateAddress(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaCorporateAddress(reader);
        }

        /// <summary>
        /// Like each wrapper above, this method opens and closes no reader itself; it only runs the
        /// query call and then the AllatiaCorporateEmail mapping, in that order.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaCorporateEmail>> GetAllatiaCorporateEmail(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaCorporateEmail(reader);
        }
	}
}
