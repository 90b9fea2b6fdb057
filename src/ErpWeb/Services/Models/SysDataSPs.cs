namespace ErpWeb.Services.Models
{
    /// <summary>Names of the data procedures' databases, read by ChatBotSession.cs and CpDestination.cs.</summary>
    public static class SysDataSPs
    {
        public const string API = "API";
        /// <summary>The data procedure of ExamScoreGrade (ExamScoreGrade.cs), read by ExamScoreGrade_Search.cs.</summary>
        public const string _Erp__ExamScoreGrade = "uspExamScoreGrade";
    }
}
