/*
 * Turns rows describing files attached to direct loan requests into DirectLoanRequestAttachment
 * objects. The awaited and blocking string overloads differ only in using Utils.V or Utils.W. Both
 * delegate to the reader overload, which maps rows in reader order and disposes the reader.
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

        public static async Task<List<DirectLoanRequestAttachment>> DirectLoanRequestAttachment(string sql)
        {
            return DirectLoanRequestAttachment(await Utils.V(sql));
        }

        public static List<DirectLoanRequestAttachment> DirectLoanRequestAttachment_X(string sql)
        {
            return DirectLoanRequestAttachment(Utils.W(sql));
        }

        /// <summary>
        /// A null reader gives null and no rows give an empty list. The list only grows while
        /// rdr.Read() returns true.
        /// </summary>
        public static List<DirectLoanRequestAttachment> DirectLoanRequestAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DirectLoanRequestAttachment> result = new List<DirectLoanRequestAttachment>();
                while (rdr.Read())
                {
                    // Filename, MimeType and Notes get "" as their fallback, so callers must test
                    // for an empty string. FileSize and AttachmentType stay nullable, so an
                    // unknown size is null rather than 0. DirectLoanRequestFK is given 0.
                    DirectLoanRequestAttachment data = new DirectLoanRequestAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        DirectLoanRequestFK = Utils.GetDBInt32(rdr[DB.direct_loan_requestfk], 0),
                        Filename = Utils.GetDBString(rdr[DB.filename], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[DB.filesize]),
                        MimeType = Utils.GetDBString(rdr[DB.mimetype], ""),
                        Notes = Utils.GetDBString(rdr[DB.notes], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[DB.attachment_type]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[DB.createdby]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[DB.createdon]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[DB.updatedby]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[DB.updatedon]),
                        IsDeleted = Utils.GetDBBool(rdr[DB.isdeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[DB.sysrowversion], 0),
                        SysRef = Utils.GetDBString(rdr[DB.sysref], "")
                    };

                    result.Add(data);
                }
                return result;
            }
        }

    }
}
