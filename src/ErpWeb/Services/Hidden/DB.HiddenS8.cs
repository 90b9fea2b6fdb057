// Hidden strings of the program that CRUD.1033.cs takes by coded name (DB.xSchema). They are declared only so that their
// callers compile; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
    public static partial class DB
    {
        public static string @xSchema { get { throw global::A.OTWB.Hidden(); } }
    }
}
