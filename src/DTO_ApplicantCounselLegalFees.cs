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
        /// Awaits the reader and hands it to the reader overload, which owns and disposes it.
        /// </summary>
        #if REPEAT // built in DTO.PostingAuthorisation-StaffLoanRequestGuarantor.cs
        public static async Task<List<ApplicantCounselLegalFees>> ApplicantCounselLegalFees(string sql)
        {
            return ApplicantCounselLegalFees(await WebTools.GetReaderAsync(sql));
        }
        #endif

        /// <summary>
        /// Blocking form of the async overload with the same result rules.
        /// </summary>
        public static List<ApplicantCounselLegalFees> ApplicantCounselLegalFees_X(string sql)
        {
            return ApplicantCounselLegalFees(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to ApplicantCounselLegalFees. The reader is disposed on every exit path,
        /// including exceptions raised while mapping.
        /// </summary>
        public static List<ApplicantCounselLegalFees> ApplicantCounselLegalFees(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null rather than an empty list.
                if (rdr == null) return null;
                List<ApplicantCounselLegalFees> result = new List<ApplicantCounselLegalFees>();
                while (rdr.Read())
                {
                    // Both foreign keys fall back to 0 when NULL, so 0 here means "no link" and
                    // must not be looked up as a real entry.
                    ApplicantCounselLegalFees dto = new ApplicantCounselLegalFees
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        ApplicantCounselFK = Utils.GetDBInt32(rdr[DB.applicant_counselfk], 0),
                        BillDetailsFK = Utils.GetDBInt32(rdr[DB.bill_detailsfk], 0),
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
