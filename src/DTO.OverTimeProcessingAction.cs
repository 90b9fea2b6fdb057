using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Async overload: awaits Db.GetItems and passes the reader to the OverTimeProcessingAction
        /// reader overload.
        /// </summary>
        #if REPEAT // built in DTO.OverTime-PayRollProcess.cs
        public async static Task<List<OverTimeProcessingAction>> OverTimeProcessingAction(string sql)
        {
            var rdr = await Db.GetItems(sql); return OverTimeProcessingAction(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant: gets the reader through Utils.W and maps it with the same reader
        /// overload.
        /// </summary>
        public static List<OverTimeProcessingAction> OverTimeProcessingAction_X(string sql)
        {
            // Set to strongly type 
            return OverTimeProcessingAction(Utils.W(sql));
        }

    }
}
