using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The model name of the TaxAuditAttachment search (TaxAuditAttachment_Search.cs), as TaxAuditAttachment._ModelName.</summary>
        public const string sTableTaxAuditAttachment = "TaxAuditAttachment";

        /// <summary>The CSS colour of the headings of the notification mails (BusinessLogic.420.cs).</summary>
        public const string Blue = "blue";

        /// <summary>A single quote, and the two quotes it is written as inside an SQL text literal (CRUD.2110.cs).</summary>
        public const string SingleChar = "'";
        public const string DblSingleChar = "''";

        /// <summary>A yes/no flag as the bit columns store it (CRUD.202.cs).</summary>
        public enum AdvYN
        {
            No = 0,
            Yes = 1
        }

        /// <summary>Results the access-check procedures return in their first cell (CRUD.202.cs).</summary>
        public static class AppMessage
        {
            /// <summary>No right: the access-check cell is 0, as the other row checks compare it.</summary>
            public const string Failure = "0";
        }

        /// <summary>The tables the save helpers (Utils.I) write the posted models into (CRUD.1321.cs).</summary>
        public static class PostObj
        {
            public static string ProbateAssetsEquipmentDistribution()
            {
                return "tbProbateAssetsEquipmentDistribution";
            }
        }
    }
}
