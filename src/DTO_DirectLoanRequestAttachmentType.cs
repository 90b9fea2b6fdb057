/*
 * Loads the DirectLoanRequestAttachmentType lookup rows, each holding a name and an IsRequired
 * flag. The async and _X overloads pass the value from Utils.V or Utils.W to the reader overload,
 * which maps the rows and disposes the reader.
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

        public static async Task<List<DirectLoanRequestAttachmentType>> DirectLoanRequestAttachmentType(string sql)
        {
            return DirectLoanRequestAttachmentType(await Utils.V(sql));
        }

        public static List<DirectLoanRequestAttachmentType> DirectLoanRequestAttachmentType_X(string sql)
        {
            return DirectLoanRequestAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// A null reader returns null. Otherwise every row read becomes one entry, so an empty
        /// result set gives an empty list.
        /// </summary>
        public static List<DirectLoanRequestAttachmentType> DirectLoanRequestAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DirectLoanRequestAttachmentType> result = new List<DirectLoanRequestAttachmentType>();
                while (rdr.Read())
                {
                    // IsRequired takes false as its fallback argument, so a type whose flag is
                    // NULL counts as optional. A NULL name comes through as an empty string. No
                    // SysRef column is read for this type.
                    DirectLoanRequestAttachmentType dto = new DirectLoanRequestAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        DirectLoanRequestAttachmentTypeName = Utils.GetDBString(rdr[DB.direct_loan_request_attachment_type_name], ""),
                        IsRequired = Utils.GetDBBool(rdr[DB.is_required], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[DB.createdby]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[DB.createdon]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[DB.updatedby]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[DB.updatedon]),
                        IsDeleted = Utils.GetDBBool(rdr[DB.isdeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[DB.sysrowversion], 0)
                    };

                    result.Add(dto);
                }
                return result;
            }
        }
    }
}
