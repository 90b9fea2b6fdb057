namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Texts of the TaxAudit attachment-type and complaint-note classes: the session value to use when the session
    /// has none, and their base SELECTs.
    /// </summary>
    public static class c
    {
        public const string Debugger = "0";
        /// <summary>The SQL value of a column left empty (CRUD.NoncorporateSocialPreference.cs), as Utils.valNull writes it.</summary>
        public const string RowUnselected = "null";
        public const string SqlTaxAuditAttachmentTypeSelect = "SELECT * FROM tbTaxAuditAttachmentType";
        public const string SqlTaxAuditComplaintNotesSelect = "SELECT * FROM tbTaxAuditComplaintNotes";
    }
}
