namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
    }
}
