namespace ErpWeb.Services.Models
{
    /// <summary>Names of the tables, as CRUD.EmployeeCv-EmployeeBankAccount.cs writes them into its SQL (the entity's _TableName).</summary>
    public static class Table
    {
        public const string EmployeeCv = "tbEmployeeCv";
        /// <summary>HotelExpense._TableName (CRUD.HotelExpense-HotelStays.cs).</summary>
        public const string HotelExpense = "tbHotelExpense";
    }
}
