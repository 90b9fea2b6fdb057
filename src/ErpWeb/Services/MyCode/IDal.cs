namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// A data-access object that a caller may hand to the CRUD readers (CRUD.CacRegistrationAppnAttachmentType-CacRegistrationAppnProcessing.cs); the readers use none of its
    /// members.
    /// </summary>
    public interface IDal
    {
    }
}
