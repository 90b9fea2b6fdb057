/*
 * Builds the exec text for a vehicle parking attachment search. It calls the stored procedure
 * named by SysDataSP and always passes the model name and the user entry id and session id from
 * the session. After those it adds one named parameter for each filter property that is not null.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class VehicleParkingAttachment_Search
    {
        #region Serch Properties

        public string Search()
        {
            // Filters are added in a fixed order, and a null filter adds nothing, so an empty
            // filter gives just the three base parameters. Ids, sizes and types go through valNull
            // with true; text goes through valNull with false. For example, with only FileSize_1 =
            // 100 set, the text ends with ", @FileSize_1=" plus valNull("100", true).
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachment', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (VehicleParkingFK_1 == null ? "" : ", @VehicleParkingFK_1=" + Utils.valNull(VehicleParkingFK_1.ToString(), true))
                + (VehicleParkingFK_2 == null ? "" : ", @VehicleParkingFK_2=" + Utils.valNull(VehicleParkingFK_2.ToString(), true))
                + (Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(Filename_1, false))
                + (FileSize_1 == null ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
                + (FileSize_2 == null ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
                + (MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1, false))
                + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
                + (AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
                + (AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))
                ;
        }
        #endregion Serch Properties
    }
}
