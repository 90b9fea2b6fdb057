namespace ErpWeb.Services.Models
{
}
