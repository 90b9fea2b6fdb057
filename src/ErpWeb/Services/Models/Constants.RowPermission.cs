namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        // Hidden strings of the program (SQL pieces of the row-permission checks, CRUD.DownloadFolder-DownloadFolderAttachment.cs and CRUD.WsSynenexUserAccounts.cs), taken by
        // coded name. Declared only so that their callers compile; not decoded or written here, so each throws when read
        // (as A.OTWB does).
        public static string Constant_AllowOtherToEdit { get { throw global::A.OTWB.Hidden(); } }
        public static string EditAdminOnlyFlag { get { throw global::A.OTWB.Hidden(); } }
        public static string Enabled1 { get { throw global::A.OTWB.Hidden(); } }
    }
}
