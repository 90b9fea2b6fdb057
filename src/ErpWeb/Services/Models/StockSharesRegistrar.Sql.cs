// Hidden strings of the program that CRUD.StockSharesRegistrar.cs takes from StockSharesRegistrar: the start of its query by
// StockSharesFK (StockSharesRegistrarChunk) and what it gives Utils.I, Utils.K and Utils.M for its insert, update and
// delete (StockSharesRegistrarPost, StockSharesRegistrarPut, StockSharesRegistrarDelete). No file shows their text;
// declared only so that their caller compiles, each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class StockSharesRegistrar
	{
		public static string @StockSharesRegistrarChunk { get { throw global::A.OTWB.Hidden(); } }
		public static string @StockSharesRegistrarPut { get { throw global::A.OTWB.Hidden(); } }
		public static string @StockSharesRegistrarDelete { get { throw global::A.OTWB.Hidden(); } }
		public static string @StockSharesRegistrarPost { get { throw global::A.OTWB.Hidden(); } }
	}
}
