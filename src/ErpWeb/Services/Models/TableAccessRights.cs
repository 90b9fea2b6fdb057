namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The TableAccessRights table: what a right applies to (column AccessRightType) (CRUD.TaxAuditAttachment.cs).
    /// </summary>
    public static class TableAccessRights
    {
        /// <summary>The kinds of access right; a right on a whole table is Table.</summary>
        public enum Types
        {
            Table
        }
    }
}
