namespace ErpWeb.Services.Models
{
    /// <summary>A row of [dbo].[tbComplianceTeaming] as ComplianceTeamingsController reads and writes it (BusinessLogic.ComplianceReport-CpDriverToDestination.cs).</summary>
    public class ComplianceTeaming
    {
        public int EntryID { get; set; }
        public string ResponsibleBody { get; set; }
    }
}
