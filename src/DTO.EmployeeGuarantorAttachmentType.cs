/*
 * Turns the rows of an open SqlDataReader into a list of EmployeeGuarantorAttachmentType objects,
 * one object per row, in the order the reader returns them. Only the reader overload exists for
 * this type, so the caller runs the query and passes the reader in.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeeGuarantorAttachmentType &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeeGuarantorAttachmentType> EmployeeGuarantorAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null, while a reader with no rows gives an empty list, so
                // callers must check for both. C# allows a using block over null, so the check can
                // sit inside the block.
                if (rdr == null) return null;
                List<EmployeeGuarantorAttachmentType> list = new List<EmployeeGuarantorAttachmentType>();
                while (rdr.Read())
                {
                    EmployeeGuarantorAttachmentType dto = new EmployeeGuarantorAttachmentType();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeGuarantorAttachmentTypeName = Utils.GetDBString(rdr["EmployeeGuarantorAttachmentTypeName"], "");
                    dto.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    list.Add(dto);
                }
                return list;
            }
        }

    }
}
