namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The ", " between the items of a SQL list (CRUD.CommunicationType.cs, CRUD.ReversalRequestProcessingAction-ApplicationSubmittedProcessingException.cs: cut off with Substring(2), turned into " AND " in conditions).</summary>
        public const string DBcomma = ", ";

        /// <summary>The pieces CRUD.ReversalRequestProcessingAction-ApplicationSubmittedProcessingException.cs builds its SQL lists from (besides DBcomma, the ", " before each item, which it
        /// wrote Utils.S, a name Utils.S (Utils.MessageTablesAndSpScalar.cs) holds otherwise): the " = " between a column and its value (which its
        /// log text turns into ", "), the "null" of an empty column, the "0" of an IsDeleted that is not set, and the table of
        /// ApplicationSubmittedProcessingException (its _TableName).</summary>
        public const string P = " = ";
        public const string CoNull = "null";
        public const string CoInactive = "0";
        public const string es_ApplicationSubmittedProcessingException_Table = "tbApplicationSubmittedProcessingException";
    }
}
