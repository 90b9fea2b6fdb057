namespace ErpWeb.Services.MyCode
{
    /// <summary>The ErpGlobal database's data procedure, read by BiometricFaceAttachmentType.cs.</summary>
    public static class ErpGlobal
    {
        public const string SysDataSP = "ErpGlobal.dbo.SP_SysDataService";
    }
}
