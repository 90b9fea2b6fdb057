namespace ErpWeb.Services.Models
{
    /// <summary>Values that the SQL texts of the data layer use (CRUD.WsElvedorUploadFileXmlTrans-WsElvedorUploadFileXml.cs).</summary>
    public static class Middleware
    {
        public static class Constants
        {
            /// <summary>The SQL values of a bit column.</summary>
            public const string SQL_FALSE = "0";
            public const string SQL_TRUE = "1";
        }
    }
}
