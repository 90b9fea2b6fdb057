namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The SQL text of an empty value, as CRUD.AddressState.cs compares input with it and writes it (named by its text).</summary>
        internal const string NullValue = "null";

        /// <summary>The table of AddressState (as its _TableName), which CRUD.AddressState.cs writes its rows to.</summary>
        internal static string AddressStateTable => new AddressState()._TableName;

        /// <summary>
        /// The queries, filters, tables and default flag of CRUD.AddressState.cs. Hidden strings of the program: declared only so
        /// that their callers compile; they are not in this repository, so each throws when read.
        /// </summary>
        internal static string AddressStateQuery { get { throw global::A.OTWB.Hidden(); } }
        internal static string AddressStateByIdQuery { get { throw global::A.OTWB.Hidden(); } }
        internal static string EntryIdFilter { get { throw global::A.OTWB.Hidden(); } }
        internal static string StateNameFilter { get { throw global::A.OTWB.Hidden(); } }
        internal static string CountryFilter { get { throw global::A.OTWB.Hidden(); } }
        internal static string DefaultFlag { get { throw global::A.OTWB.Hidden(); } }
        internal static string ASPNETUsers { get { throw global::A.OTWB.Hidden(); } }
        internal static string Session { get { throw global::A.OTWB.Hidden(); } }
    }
}
