/*
 * Control kinds for the attribute classes; None is listed first, so it is the enum's default value
 * 0.
 */
namespace ErpWeb.Services.Models
{
    public enum MyControlType
    {
        None,
        Text,
        Number,
        Date,
        ReadOnly,
        Select2
    }
}
