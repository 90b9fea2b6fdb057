namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>The SQL piece that stands for the insert marker in CRUD.BankPaymentBatch.cs, a hidden string of the program.</summary>
        public static string _ALLWide_ { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>The search procedure of the _Search models (ApplicationSubmittedProcessingException_Search.Criteria.cs).</summary>
        public static class Search
        {
            public static string SysDataSP()
            {
                return ErpWeb.Services.MyCode.Consts.SysDataSP;
            }
        }
    }
}
