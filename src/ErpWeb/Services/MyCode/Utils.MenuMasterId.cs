// Utils.GetMaster, which the menu CRUD files call and no file held (CRUD_MenuMaster.cs; CRUD_MenuRole.cs and
// CRUD_MenuRoleMenuMaster.cs call it the same way).
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The EntryID of the master row named master (the MenuMaster of that MenuMasterName that is active); 0 when
        /// there is none. userStaffCode, when given, keeps to the rows that staff member created.
        /// </summary>
        public static async Task<int> GetMaster(string master, string userStaffCode = "")
        {
            using (SqlConnection connection = NewConnection())
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand("SELECT EntryID FROM MenuMaster WHERE MenuMasterName = @master AND IsActive = 1 AND IsDeleted = 0"
                    + (string.IsNullOrEmpty(userStaffCode) ? "" : " AND CreatedBy = @staff"), connection))
                {
                    command.Parameters.AddWithValue("@master", (object)master ?? DBNull.Value);
                    if (!string.IsNullOrEmpty(userStaffCode)) command.Parameters.AddWithValue("@staff", userStaffCode);
                    object id = await command.ExecuteScalarAsync();
                    return id == null || id == DBNull.Value ? 0 : Convert.ToInt32(id);
                }
            }
        }
    }
}
