using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The condition that CRUD.859.cs puts after a select ({SQLSelect()}{Constraint} AND ...): its text is shown
        /// by no file, so it is declared as the hidden strings are and throws when read.
        /// </summary>
        public static string Constraint { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>
        /// The PlotOwnerShipAttachmentType row as stored, before CRUD.1970.cs writes its changes: the row must exist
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
        /// The PayerPayeeTrans row of this EntryID (null where none stands), as CRUD.669.cs reads it before an update;
        /// hands on to PayerPayeeTrans(int).
        /// </summary>
        public static async Task<PayerPayeeTrans> Read(int EntryID)
        {
            List<PayerPayeeTrans> rows = await PayerPayeeTrans(EntryID);
            return rows?.FirstOrDefault();
        }

        /// <summary>
        /// The first PayerPayeeTrans row that sql reads (null where none), as CRUD.669.cs reads the row before posting;
        /// hands on to DTO.PayerPayeeTrans(sql).
        /// </summary>
        public static async Task<PayerPayeeTrans> ReadWhere(string sql)
        {
            List<PayerPayeeTrans> rows = await DTO.PayerPayeeTrans(sql);
            return rows?.FirstOrDefault();
        }
    }
}
