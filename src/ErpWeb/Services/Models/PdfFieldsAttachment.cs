using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A file attached to a PdfFields record (BusinessLogic.PdfFields.cs lists them in its mail by Filename): a row of
    /// [dbo].[tbPdfFieldsAttachment], which points at its record by PdfFieldsFK, as the program's other attachment tables do.
    /// </summary>
    public class PdfFieldsAttachment
    {
        public int EntryID { get; set; }
        public int PdfFieldsFK { get; set; }
        public string Filename { get; set; }

        /// <summary>The attachments of one record, in the order given (a column and direction, e.g. "Filename ASC").</summary>
        internal static async Task<ICollection<PdfFieldsAttachment>> OfPdfFields(int pdfFieldsFK, string orderBy)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(orderBy)) throw new System.Exception("Invalid filter");
            var list = new List<PdfFieldsAttachment>();
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand("SELECT [EntryID], [PdfFieldsFK], [Filename] FROM [dbo].[tbPdfFieldsAttachment] WHERE [PdfFieldsFK] = @PdfFieldsFK AND [IsDeleted] = 0"
                + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy), con))
            {
                cmd.Parameters.Add(new SqlParameter("@PdfFieldsFK", pdfFieldsFK));
                await con.OpenAsync();
                using (var rdr = await cmd.ExecuteReaderAsync())
                {
                    while (await rdr.ReadAsync())
                    {
                        list.Add(new PdfFieldsAttachment { EntryID = rdr.GetInt32(0), PdfFieldsFK = rdr.GetInt32(1), Filename = rdr.IsDBNull(2) ? null : rdr.GetString(2) });
                    }
                }
            }
            return list;
        }
    }
}
