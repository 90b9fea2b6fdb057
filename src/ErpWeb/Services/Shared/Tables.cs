namespace ErpWeb.Services.MyCode
{
    /// <summary>Names of the database tables (CRUD.1155.cs, CRUD.1275.cs).</summary>
    public static class Tables
    {
        public const string PgPayment = "tbPgPayment";
        public const string T_IceCheckMandate = "tbIceCheckMandate";

        // Names of the columns of the tables, by table (CRUD.1275.cs).

        public static class IceCheckMandate
        {
            public const string EntryID = "EntryID";
            public const string IceCheckFK = "IceCheckFK";
            public const string CustomerMandateFK = "CustomerMandateFK";
            public const string RequestedAmount = "RequestedAmount";
            public const string DateConfirmed = "DateConfirmed";
            public const string IcePaymentLastEid = "IcePaymentLastEid";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
        }

        public static class UserData
        {
            public const string EntryID = "EntryID";
            public const string UserName = "UserName";
            public const string SessionHashCode = "SessionHashCode";
            public const string IsActive = "IsActive";
            public const string IsDeleted = "IsDeleted";
            public const string IsEnabled = "IsEnabled";
            public const string ShowInComboBox = "ShowInComboBox";
        }

        public static class Config
        {
            public const string EntryID = "EntryID";
            public const string ConfigCatFK = "ConfigCatFK";
            public const string Num1 = "Num1";
        }
    }
}
