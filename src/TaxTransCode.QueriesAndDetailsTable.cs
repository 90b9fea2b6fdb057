// Members of entity and DTO classes that brought-in CRUD files call in another form than the one written.
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TaxTransCode
    {
        /// <summary>The query of the code of that EntryID (CRUD.TaxTransCode-TaxTransDetails.cs).</summary>
        public static string ByID(int id)
        {
            return "SELECT * FROM tbTaxTransCode WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>ALL as CRUD.TaxTransCode-TaxTransDetails.cs calls it, with its argument names: hands on to ALL(search, pageNo, pageSize).</summary>
        public static string ALL(string sSQLCondition, int? piPageNo, int? piPageSize)
        {
            return ALL(sSQLCondition, piPageNo ?? Utils.PageNumberDefault, piPageSize ?? Utils.PageSizeDefault);
        }
    }

    public static partial class DTO
    {
        /// <summary>The rows of a DataTable as TaxTransDetails, read as TaxTransDetails(SqlDataReader) reads them (CRUD.TaxTransCode-TaxTransDetails.cs).</summary>
        public static List<TaxTransDetails> TaxTransDetails(DataTable table)
        {
            if (table == null) return null;
            var s = new List<TaxTransDetails>();
            foreach (DataRow r in table.Rows)
            {
                s.Add(new TaxTransDetails
                {
                    EntryID = Utils.GetDBInt32(r["EntryID"], 0),
                    TaxTransCodeFK = Utils.GetDBInt32(r["TaxTransCodeFK"], 0),
                    TaxTransTypeFK = Utils.GetDBInt32(r["TaxTransTypeFK"], 0),
                    IsPayerLiable = Utils.GetDBBool(r["IsPayerLiable"], false),
                    CreatedBy = Utils.GetDBInt32Null(r["CreatedBy"]),
                    CreatedOn = Utils.GetDBDateTimeNull(r["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(r["UpdatedBy"]),
                    UpdatedOn = Utils.GetDBDateTimeNull(r["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(r["IsDeleted"], false),
                    SysRowVersion = Utils.GetDBInt64(r["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(r["SysRef"], "")
                });
            }
            return s;
        }
    }
}
