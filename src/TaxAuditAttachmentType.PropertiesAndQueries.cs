using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Runtime.CompilerServices;


namespace ErpWeb.Services.Models
{
	public partial class TaxAuditAttachmentType
	{
		#region Properties
		public int EntryID { get; set; }
		public string TaxAuditAttachmentTypeName { get; set; }
		public bool IsRequired { get; set; }
		public bool IsActive { get; set; }
		public int SysRowID { get; set; }
		#if REPEAT // built in TaxAuditAttachmentType.cs
		public System.Nullable<int> SysRowVersion { get; set; }
		#endif
		public System.Nullable<short> SysBranchID { get; set; }
		public bool IsDeleted { get; set; }
		public System.Nullable<int> CreatedBy { get; set; }
		public System.Nullable<System.DateTime> CreatedOn { get; set; } = null;
		public System.Nullable<int> UpdatedBy { get; set; }
		public System.Nullable<System.DateTime> UpdatedOn { get; set; } = null;
		#endregion

		#region Read Queries
		public static string ALL(string shortTaxAuditAttachmentTypeName, int pageNumber, int pageSize)
		{
			return FixIndexHint("", pageNumber, pageSize) + FixOrderByClause(
				Environment.NewLine +
				"WITH [ModifiedCTE]" + Environment.NewLine +
				"AS" + Environment.NewLine +
				"(" + Environment.NewLine +
				"	SELECT" + Environment.NewLine +
				"	[ROW_NUMBER], COUNT(EntryID) OVER () AS [TotalRows],  X.EntryID, X.TaxAuditAttachmentTypeName, X.IsRequired, X.IsActive, X.SysRowID, X.SysRowVersion, X.SysBranchID, X.IsDeleted, X.CreatedBy, X.CreatedOn, X.UpdatedBy, X.UpdatedOn" + Environment.NewLine +
				"	FROM" + Environment.NewLine +
				"	(" + Environment.NewLine +
				"		SELECT   ROW_NUMBER() OVER (ORDER BY Y.EntryID DESC) AS [ROW_NUMBER], Y.EntryID, Y.TaxAuditAttachmentTypeName, Y.IsRequired, Y.IsActive, Y.SysRowID, Y.SysRowVersion, Y.SysBranchID, Y.IsDeleted, Y.CreatedBy, Y.CreatedOn, Y.UpdatedBy, Y.UpdatedOn" + Environment.NewLine +
				"		FROM" + Environment.NewLine +
				"		(" + Environment.NewLine +
				"			SELECT         TaxAuditAttachmentType.EntryID, TaxAuditAttachmentType.TaxAuditAttachmentTypeName, TaxAuditAttachmentType.IsRequired, TaxAuditAttachmentType.IsActive, TaxAuditAttachmentType.SysRowID, TaxAuditAttachmentType.SysRowVersion, TaxAuditAttachmentType.SysBranchID, TaxAuditAttachmentType.IsDeleted, TaxAuditAttachmentType.CreatedBy, TaxAuditAttachmentType.CreatedOn, TaxAuditAttachmentType.UpdatedBy, TaxAuditAttachmentType.UpdatedOn" + Environment.NewLine +
				"			FROM            TaxAuditAttachmentType" + Environment.NewLine +
				"		) AS Y" + Environment.NewLine +
				"	) AS X" + Environment.NewLine +
				")" + Environment.NewLine +
                "SELECT" + Environment.NewLine +
				"CEILING(CAST([TotalRows] AS decimal(10, 2))/" + pageSize.ToString() + ") AS [TotalPageCount], " +
				"[ROW_NUMBER]," + " " + "[TotalRows], [EntryID], [TaxAuditAttachmentTypeName], [IsRequired], [IsActive], [SysRowID], [SysRowVersion], [SysBranchID], [IsDeleted], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn]" + Environment.NewLine +
				"FROM            [ModifiedCTE]" + Environment.NewLine +
				"WHERE [ROW_NUMBER] BETWEEN (" + pageNumber + " - 1) * " + pageSize + " + 1 AND (((" + pageNumber + " - 1) * " + pageSize + " + 1 + " + pageSize + ") - 1)" + Environment.NewLine, "ORDER BY [EntryID] OFFSET 0 ROWS");
		}

		/// <summary>The index hint to put before a query (none when it is empty).</summary>
		private static string FixIndexHint(string indexHint, int pageNumber, int pageSize)
		{
			return string.IsNullOrWhiteSpace(indexHint) ? "" : indexHint.Trim() + Environment.NewLine;
		}

		/// <summary>The query with orderByClause at its end, unless it already ends in an ORDER BY.</summary>
		private static string FixOrderByClause(string sql, string orderByClause)
		{
			int last = sql.LastIndexOf("ORDER BY", StringComparison.OrdinalIgnoreCase);
			if (last >= 0 && sql.IndexOf(")", last, StringComparison.Ordinal) < 0)
				return sql;
			return sql + orderByClause;
		}
		#endregion
	}
}
