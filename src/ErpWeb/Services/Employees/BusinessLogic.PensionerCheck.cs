using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Employees
{
    /// <summary>The employee rules BusinessLogic.PayrollItem-Pensioner.cs calls by their own namespace (ErpWeb.Services.Employees.BusinessLogic).</summary>
    public static class BusinessLogic
    {
        /// <summary>
        /// A customer is a pensioner once: the check fails when another pensioner record (not deleted) stands for the same
        /// customer. With no customer there is nothing to check.
        /// </summary>
        public static async Task CheckPensionerExists(int? customerFK, Pensioner pensioner)
        {
            if (customerFK == null) return;
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("SELECT COUNT(*) FROM " + pensioner._TableName + " WHERE CustomerFK = @CustomerFK AND EntryID <> @EntryID AND IsDeleted = 0", con))
            {
                cmd.Parameters.Add(new SqlParameter("@CustomerFK", customerFK.Value));
                cmd.Parameters.Add(new SqlParameter("@EntryID", pensioner.EntryID));
                await con.OpenAsync();
                if (Convert.ToInt32(await cmd.ExecuteScalarAsync()) > 0)
                    throw new Exception("A pensioner already exists for customer " + customerFK.Value + ".");
            }
        }
    }
}
