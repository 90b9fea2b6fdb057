namespace ErpWeb.Services.Models
{
    /// <summary>A row of [dbo].[tbCpAddition] as CpAdditionController reads and writes it (BusinessLogic.ComplianceReport-CpDriverToDestination.cs).</summary>
    public class CpAddition
    {
        public int EntryID { get; set; }
        public string ResponsibleBody { get; set; }
    }
}
