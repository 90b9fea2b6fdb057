namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// A row of four values A to D, one a column of a table listed in a notice (BusinessLogic.PropertyOwnershipChange-PropertyOwnershipChangeProcessing.cs). The values
    /// stand in the base class Row4, as a class can't hold a member of its own name.
    /// </summary>
    public class A<TA, TB, TC, TD> : Row4<TA, TB, TC, TD>
    {
    }

    public class Row4<TA, TB, TC, TD>
    {
        public TA A { get; set; }
        public TB B { get; set; }
        public TC C { get; set; }
        public TD D { get; set; }
    }
}
