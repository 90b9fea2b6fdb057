namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The table of WsSynenexUploadPmtSchIn (as its _TableName), which CRUD.WsSynenexUploadPmtSchIn.cs writes its rows to.</summary>
        internal static string WsSynenexUploadPmtSchInSql => new WsSynenexUploadPmtSchIn()._TableName;

        /// <summary>
        /// The search and the ordered read of CRUD.WsSynenexUploadPmtSchIn.cs. Hidden strings of the program: declared only so that their
        /// callers compile; they are not in this repository, so each throws when read.
        /// </summary>
        internal static string WsSynenexUploadPmtSchInSearch { get { throw global::A.OTWB.Hidden(); } }
        internal static string WsSynenexUploadPmtSchInOrderBy { get { throw global::A.OTWB.Hidden(); } }
    }
}
