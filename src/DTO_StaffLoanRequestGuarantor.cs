using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {


        /// <summary>
        /// Awaits the reader, then maps it through the reader overload, which disposes it.
        /// </summary>
        #if REPEAT // built in DTO.PostingAuthorisation-StaffLoanRequestGuarantor.cs
        public static async Task<List<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantor(string sql)
        {
            return StaffLoanRequestGuarantor(await WebTools.GetReaderAsync(sql));
        }
        #endif

        /// <summary>
        /// Blocking variant with identical null and empty results.
        /// </summary>
        public static List<StaffLoanRequestGuarantor> StaffLoanRequestGuarantor_X(string sql)
        {
            return StaffLoanRequestGuarantor(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a StaffLoanRequestGuarantor in reader order. The reader is always
        /// disposed, even when mapping throws.
        /// </summary>
        public static List<StaffLoanRequestGuarantor> StaffLoanRequestGuarantor(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader yields null, not an empty list.
                if (rdr == null) return null;
                List<StaffLoanRequestGuarantor> result = new List<StaffLoanRequestGuarantor>();
                while (rdr.Read())
                {
                    // Both flags read NULL as false. A guarantor with no recorded agreement
                    // therefore counts as not having agreed, and an unknown repayment record
                    // counts as not prompt.
                    StaffLoanRequestGuarantor dto = new StaffLoanRequestGuarantor
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        StaffLoanRequestFK = Utils.GetDBInt32(rdr[DB.staff_loan_requestfk], 0),
                        GuarantorFK = Utils.GetDBInt32(rdr[DB.guarantorfk], 0),
                        WasRepaidPromptly = Utils.GetDBBool(rdr[DB.was_repaid_promptly], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[DB.createdby]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[DB.createdon]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[DB.updatedby]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[DB.updatedon]),
                        IsDeleted = Utils.GetDBBool(rdr[DB.isdeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[DB.sysrowversion], 0),
                        SysRef = Utils.GetDBString(rdr[DB.sysref], ""),
                        HasAgreedToGuarantorTermsAndConditions = Utils.GetDBBool(rdr[DB.has_agreed_to_guarantor_terms_and_conditions], false)
                    };

                    result.Add(dto);
                }
                return result;
            }
        }
    }
}
