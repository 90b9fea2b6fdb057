/*
 * Keeps record field names as const strings whose text matches each identifier letter for letter,
 * mixing PascalCase (EntryID), camelCase (authorizationId) and upper case with underscores
 * (REQUEST_ID). The spelling and case are kept exactly, so a case-sensitive lookup with
 * "RequestId" would not match REQUEST_ID. Because the values are constants, callers receive them
 * at compile time and see a change only after rebuilding.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.WsRmtSinglePaymentReqOut-WsRmtValidateLinkAccountReqIn.cs.</summary>
    public static class ct
    {
        public const string EntryID = "EntryID";
        public const string WsRmtSinglePaymentReqHdrFK = "WsRmtSinglePaymentReqHdrFK";
        /// <summary>
        /// The camelCase names, from authorizationId to responseDescription, keep their lower-case
        /// first letter in the text as well, so "AuthorizationId" is a different string.
        /// </summary>
        public const string authorizationId = "authorizationId";
        public const string transRef = "transRef";
        public const string transDate = "transDate";
        public const string paymentDate = "paymentDate";
        public const string responseId = "responseId";
        public const string responseCode = "responseCode";
        public const string status = "status";
        public const string responseDescription = "responseDescription";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
        public const string IsDeleted = "IsDeleted";
        public const string SysRowVersion = "SysRowVersion";
        public const string SysRef = "SysRef";
        public const string WsRmtGatewayFunctionsFK = "WsRmtGatewayFunctionsFK";
        /// <summary>
        /// REQUEST_ID through REQUEST_HASH keep their upper case and underscores in the value,
        /// unlike in cnt, where each underscore in a name becomes a space.
        /// </summary>
        public const string REQUEST_ID = "REQUEST_ID";
        public const string MERCHANT_ID = "MERCHANT_ID";
        public const string REQUEST_TS = "REQUEST_TS";
        public const string REQUEST_HASH = "REQUEST_HASH";
        public const string SenderName = "SenderName";
        public const string SenderId = "SenderId";
        public const string SenderFK = "SenderFK";
        public const string WsRmtSinglePaymentReqStatusHdrFK = "WsRmtSinglePaymentReqStatusHdrFK";
        public const string DatePosted = "DatePosted";
        public const string TransactionId = "TransactionId";
        public const string debitAccountToken = "debitAccountToken";
        public const string toBank = "toBank";
        public const string creditAccount = "creditAccount";
        public const string narration = "narration";
        public const string amount = "amount";
        public const string WsRmtUnLinkAccountHdrFK = "WsRmtUnLinkAccountHdrFK";
        public const string accountToken = "accountToken";
        public const string WsRmtValidateLinkAccountReqHdrFK = "WsRmtValidateLinkAccountReqHdrFK";
        public const string RmtTransRef = "RmtTransRef";
        /// <summary>
        /// param1 and param1_value, and likewise param2 and param2_value, are separate constants;
        /// each _value text is the shorter text plus the suffix "_value".
        /// </summary>
        public const string param1 = "param1";
        public const string param1_value = "param1_value";
        public const string param2 = "param2";
        public const string param2_value = "param2_value";
    }
}
