namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The kind of log entry of a change; the CRUD methods of AssessmentBasis take it (CRUD.CustomerIndustryClassification-AssessmentBasis.cs) and read no
    /// member of it.
    /// </summary>
    public enum LogType
    {
    }
}
