namespace A
{
    /// <summary>
    /// A row of four values that BusinessLogic.587.cs builds for Utils.HtmlTableFromList (new A.A&lt;string, string, int,
    /// string&gt;(...)): a Tuple of the four, whose Item1..Item4 are the table's columns.
    /// </summary>
    public class A<T1, T2, T3, T4> : System.Tuple<T1, T2, T3, T4>
    {
        public A(T1 item1, T2 item2, T3 item3, T4 item4) : base(item1, item2, item3, item4)
        {
        }
    }
}
