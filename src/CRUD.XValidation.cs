/*
 * Runs lookups, a login query and a company insert that return XValidation lists. Each method
 * builds a query from A.OTWB.B pieces and its own arguments, passes the query to Utils.V, and maps
 * the result with a DTO method. The first five methods hold the reader in a using block and
 * rethrow any exception. Unlike the other CRUD members in this class, these methods are instance
 * methods.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.SessionState;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The month number is appended by string concatenation, which uses the int's default
        /// ToString.
        /// </summary>
        public async Task<List<XValidation>> DropDownMasterCompanyMonth(int MonthId)
        {

            List<XValidation> _get_XValidation;

            try
            {
                // The using block disposes the reader after DTO.DropDownMasterCompanyMonth
                // returns, so the DTO must finish reading inside the block.
                using (var _SqlDataReader = await Utils.V(
                    A.OTWB.B(2948683) + MonthId
                    ))
                {
                    _get_XValidation = DTO.DropDownMasterCompanyMonth(_SqlDataReader);

                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return _get_XValidation;
        }


        /// <summary>
        /// Same shape as DropDownMasterCompanyMonth, using the year number and
        /// DTO.DropDownMasterCompanyDays.
        /// </summary>
        public async Task<List<XValidation>> DropDownMasterCompanyDays(int YearId)
        {

            List<XValidation> _get_XValidation;

            try
            {
                using (var _SqlDataReader = await Utils.V(
                    A.OTWB.B(2948985) + YearId
                    ))
                {
                    _get_XValidation = DTO.DropDownMasterCompanyDays(_SqlDataReader);

                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return _get_XValidation;
        }





        /// <summary>
        /// Same shape again, using the product number and DTO.CompanyProductsJobs.
        /// </summary>
        public async Task<List<XValidation>> CompanyProductsJobs(int ProductId)
        {

            List<XValidation> _get_XValidation;

            try
            {
                using (var _SqlDataReader = await Utils.V(
                    A.OTWB.B(2949300) + ProductId
                    ))
                {
                    _get_XValidation = DTO.CompanyProductsJobs(_SqlDataReader);

                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return _get_XValidation;
        }


        /// <summary>
        /// Takes no argument; the whole query text is one A.OTWB.B piece.
        /// </summary>
        public async Task<List<XValidation>> CompanyProducts()
        {
            List<XValidation> _get_XValidation;
            try
            {
                using (var _SqlDataReader = await Utils.V(
                    A.OTWB.B(2949376)))
                {
                    _get_XValidation = DTO.CompanyProducts(_SqlDataReader);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return _get_XValidation;
        }



        /// <summary>
        /// Places the U and P values, each passed through Utils.O, between three A.OTWB.B pieces.
        /// </summary>
        public async Task<List<XValidation>> LogInUser(XValidation XValidation)
        {

            List<XValidation> _get_XValidation;

            try
            {
                using (var _SqlDataReader = await Utils.V(
                    A.OTWB.B(2949341) + Utils.O(XValidation.U) + A.OTWB.B(2949496) + Utils.O(XValidation.P) + A.OTWB.B(2949343)

                    )) { _get_XValidation = DTO.XValidation(_SqlDataReader); }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return _get_XValidation;
        }

        public async Task<List<XValidation>> GetCompany(int PageIndex)
        {

            List<XValidation> _get_XValidation;

            // The page index is formatted with the invariant culture, unlike the methods above,
            // which rely on concatenation.
            var _SqlDataReader = await Utils.V(A.OTWB.B(2949512) + PageIndex.ToString(CultureInfo.InvariantCulture));
            _get_XValidation = DTO.XValidation(_SqlDataReader);

            return _get_XValidation;
        }



        /// <summary>
        /// Each value must either equal the A.OTWB.B(1525) piece after lower-casing or be within
        /// its length limit: 150 characters for Key and 500 for Name. For example, a 151-character
        /// Key that is not that piece throws.
        /// </summary>
        public async Task<List<XValidation>> PostCompany(String Key, String Name)
        {

            List<XValidation> _get_XValidation;

            if (!(Key.ToLower() == A.OTWB.B(1525) || Key.Length <= 150))
            {


                throw new Exception(A.OTWB.B(2949621));
            }

            if (!(Name.ToLower() == A.OTWB.B(1525) || Name.Length <= 500))
            {


                throw new Exception(A.OTWB.B(2949734));
            }


            // Both values pass through Utils.SingleQuotesExceptNull before they are joined with
            // the fixed pieces.
            var _SqlDataReader = await Utils.V(
                A.OTWB.B(2949845) +
                Utils.SingleQuotesExceptNull(Key) + A.OTWB.B(2949192)
                + Utils.SingleQuotesExceptNull(Name)
                );
            _get_XValidation = DTO.XValidation(_SqlDataReader);

            return _get_XValidation;
        }

        /// <summary>
        /// The whole query comes from XValidation.ALL with the action, user and tenant values.
        /// </summary>
        public async Task<List<XValidation>> ListData(string Action, int UserId, int TenantKey)
        {
            List<XValidation> _get_XValidation;
            var _SqlDataReader = await Utils.V(
                Models.XValidation.ALL(Action, UserId, TenantKey)
                );
            _get_XValidation = DTO.XValidation(_SqlDataReader);
            return _get_XValidation;
        }

        public async Task<List<XValidation>> ListDataPaging(string Action, string Filter, int PageIndex, int UserId, int TenantKey)
        {
            // Filter is placed into the query text, so it must pass IsFilterCondition before the
            // query is built.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            List<XValidation> _get_XValidation;
            // The text is built in this order: the ALL text, a fixed piece, Filter, another fixed
            // piece, then the page index.
            var _SqlDataReader = await Utils.V(
                Models.XValidation.ALL(Action, UserId, TenantKey) + 
                A.OTWB.B(1493668) + Filter + A.OTWB.B(1493675) +  
                PageIndex.ToString(CultureInfo.InvariantCulture) 
                );
            _get_XValidation = DTO.XValidation(_SqlDataReader);
            return _get_XValidation;
        }

        /// <summary>
        /// Parameter is appended to the ALL text as is.
        /// </summary>
        public async Task<List<XValidation>> XValidation(string Action, int UserId, int TenantKey, string Parameter)
        {

            List<XValidation> _get_XValidation;

            var _SqlDataReader = await Utils.V(
                Models.XValidation.ALL(Action, UserId, TenantKey) + Parameter
                );
            _get_XValidation = DTO.XValidation(_SqlDataReader);

            return _get_XValidation;
        }
    }
}
