/*
 * Maps query rows to UserDeviceToken objects, one object per row, in reader order. The async
 * overload awaits Utils.V(sql) for its reader, while UserDeviceToken_X hands sql.W() to the
 * SqlDataReader overload and runs wholly synchronously. The two mapping bodies read the same
 * twelve columns by name and must be kept in step by hand.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public async static Task<List<UserDeviceToken>> UserDeviceToken(string sql)
        {

            using (var rdr = await Utils.V(sql))
            {

                // Null means no reader was produced; a query with no rows still returns an empty
                // list, so callers can tell the two cases apart.
                if (rdr == null) return null;
                var ss = new List<UserDeviceToken>();

                while (rdr.Read())
                {
                    // Columns are fetched by name, so their order in the SELECT does not matter,
                    // but each of the twelve must be present or the indexer throws on the first
                    // row.
                    var s = new UserDeviceToken
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        UserDeviceFK = Utils.GetDBInt32(rdr["UserDeviceFK"]),
                        MobileAppFK = Utils.GetDBInt32(rdr["MobileAppFK"]),
                        TokenID = Utils.GetDBString(rdr["TokenID"]),
                        TokenDate = Utils.GetDBDateTime(rdr["TokenDate"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),


                    };

                    ss.Add(s);
                }

                return ss;
            }
        }

        public static List<UserDeviceToken> UserDeviceToken_X(string sql)
        {
            // The return type is a plain List, so this call binds to the SqlDataReader overload
            // below rather than the async string one.
            return UserDeviceToken(sql.W());
        }
        public static List<UserDeviceToken> UserDeviceToken(SqlDataReader rdr)
        {
            // A using statement accepts a null reference and simply skips disposal, which lets the
            // null check sit inside it.
            using (rdr)
            {

                if (rdr == null) return null;
                var ss = new List<UserDeviceToken>();

                while (rdr.Read())
                {
                    var s = new UserDeviceToken
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        UserDeviceFK = Utils.GetDBInt32(rdr["UserDeviceFK"]),
                        MobileAppFK = Utils.GetDBInt32(rdr["MobileAppFK"]),
                        TokenID = Utils.GetDBString(rdr["TokenID"]),
                        TokenDate = Utils.GetDBDateTime(rdr["TokenDate"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),


                    };

                    ss.Add(s);
                }

                return ss;
            }
        }


    }
}
