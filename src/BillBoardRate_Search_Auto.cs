namespace ErpWeb.Services.Models
{
    public partial class BillBoardRate_Search
    {
        /// <summary>
        /// Used by the front-end system to hold the select statement that corresponds with the server data.
        /// </summary>
        public string _SelectSQL { get; set; } = @"Select * from [erp].[Search_BillBoardRate]";
    }
}
