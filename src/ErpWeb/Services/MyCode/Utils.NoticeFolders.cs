namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The long date pattern of the current culture, for the dates of the notices (BusinessLogic.HealthInsurancePremium-HealthInsuranceHospital.cs).</summary>
        public const string AppDateFormatLong = "D";

        /// <summary>The root folder of the files attached to the notices (BusinessLogic.VatFiling-VatIn.cs), a hidden string of the program.</summary>
        public static string EmailFilesFolderPath { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>The root folder of the attachments of the class assignment notices (BusinessLogic.ClassAssignmentResult-ClassAssignmentSubmittedAttachmentType.cs), a hidden string of the program.</summary>
        public static string _AttachmentsDirectory { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>The filter that limits the attachments read for a notice to 50 (BusinessLogic.ClassAssignmentResult-ClassAssignmentSubmittedAttachmentType.cs), a hidden string of the program.</summary>
        public static string EntriesCount50 { get { throw global::A.OTWB.Hidden(); } }
    }
}
