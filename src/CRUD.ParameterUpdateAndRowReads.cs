using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The condition that CRUD.CacShareholdersMeeting.cs puts after a select ({SQLSelect()}{Constraint} AND ...): its text is shown
        /// by no file, so it is declared as the hidden strings are and throws when read.
        /// </summary>
        public static string Constraint { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>
        /// The PlotOwnerShipAttachmentType row as stored, before CRUD.PlotOwnerShipAttachment.cs writes its changes: the row must exist
        /// once and carry the caller's row version (as PlotOwnerShipAttachmentTemp checks its row).
        /// </summary>
        public static async Task<PlotOwnerShipAttachmentType> PlotOwnerShipAttachmentTypeTemp(PlotOwnerShipAttachmentType d)
        {
            List<PlotOwnerShipAttachmentType> N = await PlotOwnerShipAttachmentType(d.EntryID);
            if (N == null || N.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            PlotOwnerShipAttachmentType currentInstance = N[0];
            if (currentInstance.SysRowVersion != d.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            return currentInstance;
        }

        /// <summary>
        /// The PayerPayeeTrans row of this EntryID (null where none stands), as CRUD.PayerPayee.cs reads it before an update;
        /// hands on to PayerPayeeTrans(int).
        /// </summary>
        public static async Task<PayerPayeeTrans> Read(int EntryID)
        {
            List<PayerPayeeTrans> rows = await PayerPayeeTrans(EntryID);
            return rows?.FirstOrDefault();
        }

        /// <summary>
        /// The first PayerPayeeTrans row that sql reads (null where none), as CRUD.PayerPayee.cs reads the row before posting;
        /// hands on to DTO.PayerPayeeTrans(sql).
        /// </summary>
        public static async Task<PayerPayeeTrans> ReadWhere(string sql)
        {
            List<PayerPayeeTrans> rows = await DTO.PayerPayeeTrans(sql);
            return rows?.FirstOrDefault();
        }

        /// <summary>
        /// Updates the row of table with this EntryID through parameters and returns it as view shows it: the form of
        /// CRUD.FAQ-FADisposals.cs, U(table, "[A]=@A, [B]=@B", "A=N'<literal>',B=N'<literal>'", view, id), where each literal is
        /// as Utils.valNull writes it (null, a number, or quoted text) and becomes the value of its parameter.
        /// </summary>
        public static async Task<SqlDataReader> U(string table, string sets, string values, string view, int entryID)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            foreach (Match m in Regex.Matches(values ?? "", @"(\w+)=N'(.*?)'(?=,\w+=N'|$)", RegexOptions.Singleline))
            {
                string literal = m.Groups[2].Value;
                object value = literal == "null" ? DBNull.Value
                    : literal.Length >= 2 && literal[0] == '\'' && literal[literal.Length - 1] == '\''
                        ? literal.Substring(1, literal.Length - 2).Replace("''", "'") : literal;
                parameters.Add(new SqlParameter("@" + m.Groups[1].Value, value));
            }
            parameters.Add(new SqlParameter("@EntryID", entryID));
            using (SqlConnection connection = ErpWeb.Services.MyCode.Utils.NewConnection())
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand("UPDATE " + table + " SET " + sets + " WHERE EntryID = @EntryID", connection))
                {
                    command.CommandTimeout = 0;
                    command.Parameters.AddRange(parameters.ToArray());
                    await command.ExecuteNonQueryAsync();
                }
            }
            return await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + view + " WHERE EntryID = @EntryID", new SqlParameter("@EntryID", entryID));
        }
    }
}
