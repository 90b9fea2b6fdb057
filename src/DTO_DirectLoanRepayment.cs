/*
 * Reads DirectLoanRepayment rows into a list of objects. The async and _X entry points differ only
 * in whether they await Utils.V or call Utils.W. Both pass the result to the reader overload,
 * which does all the mapping and owns the reader from then on.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {


        public static async Task<List<DirectLoanRepayment>> DirectLoanRepayment(string sql)
        {
            return DirectLoanRepayment(await Utils.V(sql));
        }

        public static List<DirectLoanRepayment> DirectLoanRepayment_X(string sql)
        {
            return DirectLoanRepayment(Utils.W(sql));
        }

        /// <summary>
        /// Returns null for a null reader and an empty list when no rows come back, and the using
        /// block disposes the reader on both return and throw.
        /// </summary>
        public static List<DirectLoanRepayment> DirectLoanRepayment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DirectLoanRepayment> result = new List<DirectLoanRepayment>();
                while (rdr.Read())
                {
                    // Each column goes through a Utils helper whose second argument is its
                    // fallback (0, false or ""). Because of this, a 0 DirectLoanRequestFK or
                    // IceCheckFK cannot be told apart from a NULL one, and both repayment flags
                    // read NULL as false.
                    DirectLoanRepayment dto = new DirectLoanRepayment
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        DirectLoanRequestFK = Utils.GetDBInt32(rdr[DB.direct_loan_requestfk], 0),
                        IceCheckFK = Utils.GetDBInt32(rdr[DB.ice_checkfk], 0),
                        IsPrincipalRepayment = Utils.GetDBBool(rdr[DB.is_principal_repayment], false),
                        IsInterestRepayment = Utils.GetDBBool(rdr[DB.is_interest_repayment], false),
                        Notes = Utils.GetDBString(rdr[DB.notes], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[DB.createdby]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[DB.createdon]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[DB.updatedby]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[DB.updatedon]),
                        IsDeleted = Utils.GetDBBool(rdr[DB.isdeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[DB.sysrowversion], 0),
                        SysRef = Utils.GetDBString(rdr[DB.sysref], "")
                    };

                    result.Add(dto);
                }
                return result;
            }
        }
    }
}
