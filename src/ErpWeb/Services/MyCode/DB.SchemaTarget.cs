// A hidden string of the program: DB.xSchema, the target that CRUD.SchoolFeesYear-HotelAttachment.cs gives Utils.I/K/M, taken by coded name. No
// file shows its text. It is declared only so that its callers compile; the string is not decoded or written here, so
// it throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
    public static partial class DB
    {
        public static string @xSchema { get { throw global::A.OTWB.Hidden(); } }
    }
}
