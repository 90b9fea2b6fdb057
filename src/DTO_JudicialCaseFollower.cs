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
        /// Awaits the reader and defers to the reader overload for mapping and disposal.
        /// </summary>
        #if REPEAT // built in DTO.PostingAuthorisation-StaffLoanRequestGuarantor.cs
        public static async Task<List<JudicialCaseFollower>> JudicialCaseFollower(string sql)
        {
            return JudicialCaseFollower(await WebTools.GetReaderAsync(sql));
        }
        #endif

        /// <summary>
        /// Synchronous counterpart returning the same list, or null.
        /// </summary>
        public static List<JudicialCaseFollower> JudicialCaseFollower_X(string sql)
        {
            return JudicialCaseFollower(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a JudicialCaseFollower in reader order and disposes the reader on
        /// return or throw.
        /// </summary>
        public static List<JudicialCaseFollower> JudicialCaseFollower(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null for no reader; an empty list when there are no rows.
                if (rdr == null) return null;
                List<JudicialCaseFollower> result = new List<JudicialCaseFollower>();
                while (rdr.Read())
                {
                    // A NULL Follower or JudicialCaseFK becomes 0 rather than null, so callers
                    // filtering on these must treat 0 as unset.
                    JudicialCaseFollower dto = new JudicialCaseFollower
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        JudicialCaseFK = Utils.GetDBInt32(rdr[DB.judicial_casefk], 0),
                        Follower = Utils.GetDBInt32(rdr[DB.follower], 0),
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
