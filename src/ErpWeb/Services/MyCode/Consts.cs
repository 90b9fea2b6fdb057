/*
 * Gathers the text pieces that query-building code joins into SQL and messages: separators,
 * literal values, column lists, SET items and WHERE conditions. Each col, set and cond piece
 * carries its own leading separator, so pieces join in order with no commas or ANDs added between
 * them, for example a first column followed by colLoginUser and colCreatedBy.
 */
namespace ErpWeb.Services.MyCode
{
    /// <summary>Named texts of the CRUD and model classes (separators, SQL values, column lists, messages).</summary>
    public static class Consts
    {
        /// <summary>
        /// Comma, sepComma and CommaSp hold the same two characters, a comma and then a space, so
        /// any one of them can replace another without changing the output.
        /// </summary>
        public const string Comma = ", ";
        public const string sepComma = ", ";
        public const string CommaSp = ", ";
        public const string Sp = " ";
        public const string And = " AND ";
        public const string Eq = "=";
        /// <summary>
        /// M and strNull are both the word null, and strZero and strFalse are both 0, all written
        /// without quotes.
        /// </summary>
        public const string M = "null";
        public const string strNull = "null";
        public const string strZero = "0";
        public const string strFalse = "0";
        public const string strEmpty = "";
        public const string strASC = "ASC";
        public const string CRUDTurnOn = "1";
        public const string SysDataSP = "spSysData";

        public const string LOperatorIsWrong = "Operator must be an integer";
        public const string QueryIsLong = "The search text is too long";
        public const string mLengthLimitExceeded = "The search text is too long";

        public const string stpRecBalance = "EXEC stpRecBalance ";
        public const string stpRecBalanceSearch = "EXEC stpRecBalanceSearch ";
        public const string filterKeyName = " AND ";
        public const string filterKeyValue = "=";
        public const string tblWsRechargeRequest = "WsRechargeRequest";
        public const string fldEntryID = "EntryID";
        public const string fldIsDeleted = "IsDeleted";
        /// <summary>
        /// A cond piece follows a condition that is already there: condEntryID followed by 5 gives
        /// " AND EntryID=5", so a WHERE clause must already come before it.
        /// </summary>
        public const string condEntryID = " AND EntryID=";
        public const string condWsRechargeAPIFK = " AND WsRechargeAPIFK=";
        public const string condLoginUser = " AND LoginUser=";
        public const string colWsRechargeAPIFK = ", WsRechargeAPIFK";
        public const string colLoginUser = ", LoginUser";
        public const string colEncryptedPassword = ", EncryptedPassword";
        public const string colResponseCode = ", ResponseCode";
        public const string colCreatedBy = ", CreatedBy";
        public const string colCreatedOn = ", CreatedOn";
        public const string colUpdatedBy = ", UpdatedBy";
        public const string colUpdatedOn = ", UpdatedOn";
        public const string colIsDeleted = ", IsDeleted";
        /// <summary>
        /// A set piece follows a first assignment, so setLoginUser followed by a quoted value gives
        /// ", LoginUser=" plus that value inside a SET list.
        /// </summary>
        public const string setWsRechargeAPIFK = ", WsRechargeAPIFK=";
        public const string setLoginUser = ", LoginUser=";
        public const string setEncryptedPassword = ", EncryptedPassword=";
        public const string setResponseCode = ", ResponseCode=";
        public const string setCreatedBy = ", CreatedBy=";
        public const string setCreatedOn = ", CreatedOn=";
        public const string setUpdatedBy = ", UpdatedBy=";
        public const string setUpdatedOn = ", UpdatedOn=";
        public const string setIsDeleted = ", IsDeleted=";

        /// <summary>Table names.</summary>
        public static class Tbl
        {
            public const string GarvaliaVehicle = "GarvaliaVehicle";
        }
    }
}
