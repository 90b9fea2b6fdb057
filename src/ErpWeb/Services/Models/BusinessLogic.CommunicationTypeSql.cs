namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>The table of CommunicationType (CommunicationType._TableName), written to by CRUD.CommunicationType.cs.</summary>
        internal const string sCommunicationType = "tbCommunicationType";

        /// <summary>The SELECT of CommunicationType (CommunicationType._SelectSQL) under the name CommunicationType, which
        /// the conditions CRUD.CommunicationType.cs adds to it use ("Where CommunicationType.EntryID=").</summary>
        internal const string sqlSelect_CommunicationType = "SELECT * FROM [dbo].[tbCommunicationType] AS CommunicationType ";
    }
}
