namespace A
{
    /// <summary>
    /// A row of four values for Utils.HtmlTableFromList, whose columns are its properties s1..s4: BusinessLogic.PaymentChannel-ReversalRequestAttachmentType.cs
    /// builds it with new A.A&lt;string, string, int, string&gt;(...), BusinessLogic.DataChangeRequestUpdate-DataChangeRequest.cs with { s1 = ..., s4 = ... }.
    /// </summary>
    public class A<T1, T2, T3, T4>
    {
        public A()
        {
        }

        public A(T1 s1, T2 s2, T3 s3, T4 s4)
        {
            this.s1 = s1;
            this.s2 = s2;
            this.s3 = s3;
            this.s4 = s4;
        }

        public T1 s1 { get; set; }
        public T2 s2 { get; set; }
        public T3 s3 { get; set; }
        public T4 s4 { get; set; }
    }
}
