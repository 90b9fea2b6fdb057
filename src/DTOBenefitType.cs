using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Awaits the query; the mapping overload takes the reader and disposes it.
        /// </summary>
        #if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
        public static async Task<List<BenefitType>> BenefitType(string sql)
        {
            var rdr = await MyCode.DABase.SelectAsync(sql);
            return BenefitType(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous variant built on MyCode.Utils.W.
        /// </summary>
        public static List<BenefitType> BenefitType_X(string sql)
        {
            return DTO.BenefitType(MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps benefit-type rows in order and disposes the reader on every path. Unlike most
        /// records here, no SysRef column is read, so the query need not supply one.
        /// </summary>
        public static List<BenefitType> BenefitType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null for a null reader, as opposed to an empty list when there are no
                // rows.
                if (rdr == null) return null;
                var list = new List<BenefitType>();

                while (rdr.Read())
                {
                    var obj = new BenefitType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        BenefitTypeName = MyCode.Utils.GetDBString(rdr["BenefitTypeName"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),


                    };
                    list.Add(obj);
                }
                return list;
            }
        }
    }
}
