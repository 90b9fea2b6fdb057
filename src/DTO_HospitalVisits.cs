/*
 * Turns each row of a SqlDataReader into one HospitalVisits record and returns them as a list.
 * Each column is read by name through Utils helpers, and the reader is disposed once mapping ends.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public static List<HospitalVisits> HospitalVisits(SqlDataReader rdr)
        {
            // The using statement disposes the reader on every exit, including a thrown exception.
            // C# accepts a null resource here, so the null check can sit inside it.
            using (rdr)
            {
                if (rdr == null)
                {
                    // A null reader yields null rather than an empty list, while a reader with
                    // zero rows yields an empty list.
                    return null;
                }
                List<HospitalVisits> vOut = new List<HospitalVisits>();
                while (rdr.Read())
                {
                    HospitalVisits temp = new HospitalVisits();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    temp.HospitalFK = Utils.GetDBInt32(rdr["HospitalFK"], 0);
                    temp.PatientFK = Utils.GetDBInt32(rdr["PatientFK"], 0);
                    temp.PrimaryDoctorFK = Utils.GetDBInt32(rdr["PrimaryDoctorFK"], 0);
                    // The visit date is read with the non-nullable helper, while the admission and
                    // discharge dates below stay nullable.
                    temp.DateOfVisit = Utils.GetDBDateTime(rdr["DateOfVisit"]);
                    temp.DateAdmitted = Utils.GetDBDateTimeNull(rdr["DateAdmitted"]);
                    temp.DateDischarged = Utils.GetDBDateTimeNull(rdr["DateDischarged"]);
                    temp.BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
                    temp.Notes = Utils.GetDBString(rdr["Notes"], "");
                    temp.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    temp.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    temp.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    temp.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    temp.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // The row version is read as a 64-bit value, with 0 passed as the fallback.
                    temp.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    temp.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    vOut.Add(temp);
                }
                return vOut;
            }
        }
    }
}
