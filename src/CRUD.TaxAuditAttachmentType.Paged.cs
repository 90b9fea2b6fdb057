using System;
using System.Collections.Generic;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static System.Threading.Tasks.Task<List<TaxAuditAttachmentType>> TaxAuditAttachmentType(String WhereCondition, int PageNumber, int PageSize)
        {
            System.Data.SqlClient.SqlDataReader sqlDataReader = await V(ErpWeb.Services.Models.TaxAuditAttachmentType.ALL(WhereCondition, PageNumber, PageSize));
            List<TaxAuditAttachmentType> TaxAuditAttachmentTypes = DTO.TaxAuditAttachmentType(sqlDataReader);
            return TaxAuditAttachmentTypes;
        }
        public async static System.Threading.Tasks.Task<List<TaxAuditAttachmentType>> TaxAuditAttachmentTypes(String WhereCondition, String EntryID, int Status, int PageNumber, int PageSize)
        {
            System.Data.SqlClient.SqlDataReader sqlDataReader = await V(ErpWeb.Services.Models.TaxAuditAttachmentType.ALL(WhereCondition, PageNumber, PageSize) + " AND [EntryID] = " + ToSqlLiteral(EntryID) + " AND [Status] = " + Status.ToString(CultureInfo.InvariantCulture));
            List<TaxAuditAttachmentType> TaxAuditAttachmentTypes = DTO.TaxAuditAttachmentType(sqlDataReader);
            return TaxAuditAttachmentTypes;
        }
        #if REPEAT // built in CRUD.TaxFilingsProcessingPaymentsBeneficiaries.cs
        private static String ToSqlLiteral(String text)
        {
            if (text == null) return "null";
            return "N'" + text.Replace("'", "''") + "'";
        }
        #endif
        public async static System.Threading.Tasks.Task<List<TaxAuditAttachmentType>> TaxAuditAttachmentTypes(String WhereCondition, int PageNumber, int PageSize, String AppendCondition)
        {
            if (!IsFilterCondition(AppendCondition)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader sqlDataReader = await V(ErpWeb.Services.Models.TaxAuditAttachmentType.ALL(WhereCondition, PageNumber, PageSize) + AppendCondition);
            List<TaxAuditAttachmentType> TaxAuditAttachmentTypes = DTO.TaxAuditAttachmentType(sqlDataReader);
            return TaxAuditAttachmentTypes;
        }
    }
}
