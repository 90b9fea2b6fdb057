namespace ErpWeb.Services.Models
{
    /// <summary>A bit column's values as the CRUD code writes them ((int)EnumBool.True in CRUD.PayGrade.cs).</summary>
    public enum EnumBool
    {
        False = 0,
        True = 1
    }
}
