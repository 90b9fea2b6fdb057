/*
 * Gives the PlotEncumberanceProcessingException code three kinds of names. The first is the system
 * database name, worked out again on every read of clSysDB by parsing the text from
 * Utils.GetDataSource() as a SQL Server connection string and taking its InitialCatalog. For
 * example, Data Source=db1;Initial Catalog=ErpSys gives ErpSys, and a Database= key fills the same
 * property. Text the builder can't parse makes clSysDB throw ArgumentException instead of
 * returning a name. The other two are the model, table and select texts, and numbered text pieces
 * whose getters throw.
 */
namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        /// <summary>The system database (the DefaultConnection database), named before ".dbo." in PaymentGateway.cs.</summary>
        public static string clSysDB => new System.Data.SqlClient.SqlConnectionStringBuilder(ErpWeb.Services.MyCode.Utils.GetDataSource()).InitialCatalog;

        // Names of PlotEncumberanceProcessingException.cs: its model, table and select text.
        public const string _PlotEncumberanceProcessingException = "PlotEncumberanceProcessingException";
        /// <summary>
        /// _tbPlotEncumberanceProcessingException is the bare table name. The select wraps the same
        /// name in square brackets and has no WHERE clause, so it returns every row and a caller
        /// adds any condition after it.
        /// </summary>
        public const string _tbPlotEncumberanceProcessingException = "tbPlotEncumberanceProcessingException";
        public const string SelPlotEncumberanceProcessingException = "SELECT * FROM [tbPlotEncumberanceProcessingException]";

        // Numbered text pieces of PlotEncumberanceProcessingException.cs (Constants.Delimeter15 ...) whose texts no file
        // holds: declared only so that their callers compile; like A.OTWB, each throws when read.
        public static string Delimeter2 { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// The Delimeter numbers run with gaps; for example, no Delimeter6 or Delimeter14 is
        /// declared, so only the declared names compile. Each getter throws on every read, whatever
        /// the caller joins it with.
        /// </summary>
        public static string Delimeter3 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter4 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter5 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter7 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter8 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter9 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter10 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter11 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter12 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter13 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter15 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter16 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter17 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter18 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter20 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter29 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter37 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter42 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter45 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter50 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter55 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter58 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter59 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter60 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter61 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter62 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter63 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter64 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter65 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter66 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter67 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter68 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter69 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter70 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter71 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter73 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter74 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter75 { get { throw global::A.OTWB.Hidden(); } }
        public static string Delimeter76 { get { throw global::A.OTWB.Hidden(); } }
    }
}
