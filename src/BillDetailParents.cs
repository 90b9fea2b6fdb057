using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // The parents and children that BillDetail.cs links to (BillBillFK, ServiceFeeServiceFeeFK, Document_X()): rows of
    // tbBill, tbServiceFee and tbDocument. No file reads a member of them, so they hold none.
    public partial class Bill
    {
    }

    public partial class ServiceFee
    {
    }

    public partial class Document
    {
    }

    public static partial class DTO
    {
        // The rows of tbBill, tbServiceFee and tbDocument that the condition finds (BillDetail.cs writes it with the
        // table's name: "tbBill.EntryID=..."), one object a row.
        public static List<Bill> Bill_X(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new System.Exception("Invalid filter");
            return ParentRows<Bill>("SELECT * FROM tbBill WHERE " + where);
        }

        public static List<ServiceFee> ServiceFee_X(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new System.Exception("Invalid filter");
            return ParentRows<ServiceFee>("SELECT * FROM tbServiceFee WHERE " + where);
        }

        public static List<Document> Document_X(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new System.Exception("Invalid filter");
            return ParentRows<Document>("SELECT * FROM tbDocument WHERE " + where);
        }

        private static List<T> ParentRows<T>(string sql) where T : new()
        {
            using (SqlDataReader rdr = Utils.W(sql))
            {
                List<T> models = new List<T>();
                while (rdr.Read())
                    models.Add(new T());
                return models;
            }
        }
    }
}
