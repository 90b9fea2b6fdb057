// Members and classes that brought-in files read and no file held, typed as their uses show.
// Each block names the file that reads them.
using System;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    // BusinessLogic.TalviniaApplication-CustomsDuty.cs (the processing stages of a Talvinia application mail)
    public partial class TalviniaApplicationProcessingAction
    {
        public ProcessingStage ProcessingStage { get; set; }
        public ProcessingTask ProcessingTask { get; set; }
    }

    // BusinessLogic.TalviniaApplication-CustomsDuty.cs: the parent records of a processing action
    public class ProcessingStage
    {
        public string Name { get; set; }
        public int? SortNumeric { get; set; }
    }

    public class ProcessingTask
    {
        public string Name { get; set; }
    }

    // BusinessLogic.TalviniaApplication-CustomsDuty.cs: the name of a month (1 to 12) in the current culture
    public static class clsText
    {
        public static string MonthName(int month)
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month);
        }
    }

    // CRUD.PayHistoryRemittance-PayHistoryPreviousYearsArrears.cs (PayHistoryArrearsUpdate): the record's key as that code names it, and the two flags it reads as text
    public partial class PayHistoryPreviousYearsArrears
    {
        public int? PayHistoryPreviousYearsArrearsPK { get; set; }
        public string IsProcessed { get; set; }
        public string Deleted { get; set; }
    }

    // BusinessLogic.CarriageMode-ChangeOfName.cs (LogEventBookings of a change of name)
    public partial class ChangeOfName
    {
        public int CustomerApplicantFK { get; set; }
        public string Customer { get; set; }
        public string ConsultedPerson { get; set; }
        public string HandleSummary { get; set; }
        public string CustomerNote { get; set; }
        public bool OfficialDocumentNotification { get; set; }
        public bool ApplicantConfirmationIndicator { get; set; }
    }

    // BusinessLogic.CarriageMode-ChangeOfName.cs: an attachment's file name as that code spells it (the Filename column), and its title
    public partial class ChangeOfNameAttachment
    {
        public string FileName { get => Filename; set => Filename = value; }
        public string Title { get; set; }
    }
}
