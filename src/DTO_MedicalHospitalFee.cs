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
        /// Async path: awaits the reader, then reuses the reader overload's mapping and disposal.
        /// </summary>
        #if REPEAT // built in DTO.PostingAuthorisation-StaffLoanRequestGuarantor.cs
        public static async Task<List<MedicalHospitalFee>> MedicalHospitalFee(string sql)
        {
            return MedicalHospitalFee(await WebTools.GetReaderAsync(sql));
        }
        #endif

        /// <summary>
        /// Synchronous variant. It returns the same shape as the async overload, including null for
        /// a null reader.
        /// </summary>
        public static List<MedicalHospitalFee> MedicalHospitalFee_X(string sql)
        {
            return MedicalHospitalFee(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a MedicalHospitalFee in reader order and disposes the reader even if a
        /// conversion throws partway through.
        /// </summary>
        public static List<MedicalHospitalFee> MedicalHospitalFee(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null means no reader, while an empty list means the query matched nothing.
                if (rdr == null) return null;
                List<MedicalHospitalFee> result = new List<MedicalHospitalFee>();
                while (rdr.Read())
                {
                    // Amount falls back to 0 when NULL, so a zero fee and a missing fee look the
                    // same. CareGiver, FrequencyFK, CurrencyFK and DateStopped stay nullable, so
                    // "not stopped" remains null rather than a sentinel date.
                    MedicalHospitalFee dto = new MedicalHospitalFee
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        MedicalHospitalFK = Utils.GetDBInt32(rdr[DB.medical_hospitalfk], 0),
                        InvoiceItemFK = Utils.GetDBInt32(rdr[DB.invoice_itemfk], 0),
                        CareGiver = Utils.GetDBInt32Null(rdr[DB.care_giver]),
                        Amount = Utils.GetDBDecimal(rdr[DB.amount], 0),
                        FrequencyFK = Utils.GetDBInt32Null(rdr[DB.frequencyfk]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[DB.currencyfk]),
                        DateStarted = Utils.GetDBDateTime(rdr[DB.date_started]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr[DB.date_stopped]),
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
