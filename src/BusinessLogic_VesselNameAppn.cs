/*
 * Builds and sends notices when a vessel-name application processing record is created, edited or
 * deleted. It first looks up the e-mail and SMS targets for the record's table and entry. When an
 * e-mail address comes back, it writes an HTML summary of the record's fields. It then runs a SQL
 * query for the parent application, with its vessel and corporate or noncorporate owner names, and
 * appends the result as a table. A second query, derived from the first, drives a short notice
 * that is mailed before the full summary, and an SMS follows when an SMS target exists.
 */
using System;
using System.IO;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using ErpWeb.Services.ViewModels;
using System.Web.UI;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task NotifyModuleUserForNewVesselNameAppnProcessing(VesselNameAppnProcessing VesselNameAppnProcessing, Utils.CrudAction CrudAction)
        {
            string clientName = Utils.GetClientName();
            string _EmailAddr = "";
            string _SMS = "";
            (_EmailAddr, _SMS) = await Utils.GetEmailSmsAddress(VesselNameAppnProcessing._TableName, VesselNameAppnProcessing.EntryID, _EmailAddr, _SMS);
            // The address lookup above sits outside this try, so a failure there reaches the
            // caller without passing through the catch below. Inside, mail and SMS go out one
            // after another, so an exception while mailing means the SMS is not sent.
            try
            {
                // Only a non-empty address enters this branch, and that includes both database
                // queries, so with no e-mail target nothing is queried.
                if(_EmailAddr!="")
                {
                    string _Msg = @"<div>New Vessel Name Appn Processing Entry has been added:</div><br>";
                        _Msg += @"<div><strong>Entry ID = </strong>" + VesselNameAppnProcessing.EntryID.ToString()+ @"</div>";
                            // Create shows CreatedBy, while Edit and Delete both show UpdatedBy;
                            // any other action value adds no user line at all.
                            if(CrudAction == Utils.CrudAction.Create) _Msg += @"<div><strong>Created by  = </strong>" + VesselNameAppnProcessing.CreatedBy.ToString()+ @"</div>";
                            if(CrudAction == Utils.CrudAction.Edit) _Msg += @"<div><strong>Updated by  = </strong>" + VesselNameAppnProcessing.UpdatedBy.ToString()+ @"</div>";
                            if(CrudAction == Utils.CrudAction.Delete) _Msg += @"<div><strong>Updated by  = </strong>" + VesselNameAppnProcessing.UpdatedBy.ToString()+ @"</div>";
                        _Msg += @"<div><strong>Vessel Name Appn  = </strong>" + VesselNameAppnProcessing.VesselNameAppnFK.ToString()+ @"</div>";
                        _Msg += @"<div><strong>Vessel Name Appn Processing Action  = </strong>" + VesselNameAppnProcessing.VesselNameAppnProcessingActionFK.ToString()+ @"</div>";
                        _Msg += @"<div><strong>Action By = </strong>" + VesselNameAppnProcessing.ActionBy.ToString()+ @"</div>";
                            // DateStarted is always printed, as abbreviated month, two-digit day
                            // and four-digit year; DateCompleted below is added only when it has a
                            // value.
                            _Msg += @"<div><strong>Date Started = </strong>" + VesselNameAppnProcessing.DateStarted.ToString("MMM dd, yyyy")+ @"</div>";
                            if(VesselNameAppnProcessing.DateCompleted.HasValue) _Msg += @"<div><strong>Date Completed = </strong>" + VesselNameAppnProcessing.DateCompleted.Value.ToString("MMM dd, yyyy")+ @"</div>";
                            // Free-text fields are HTML-encoded so that markup characters in them
                            // show as text in the mail body; keys and dates are inserted as
                            // formatted values.
                            if(VesselNameAppnProcessing.Notes!=null) _Msg += @"<div><strong>Notes = </strong>" + HttpUtility.HtmlEncode(VesselNameAppnProcessing.Notes)+ @"</div>";
                        if(VesselNameAppnProcessing.SysRef!=null) _Msg += @"<div><strong>SysRef = </strong>" + HttpUtility.HtmlEncode(VesselNameAppnProcessing.SysRef)+ @"</div>"; 
                        // The query wraps the single application row whose EntryID equals
                        // VesselNameAppnFK in a derived table. It left-joins the vessel register
                        // on ApplicantFK, then the corporate and noncorporate registers on the
                        // vessel's keys, so the row still comes back when the vessel or owner is
                        // absent and those name columns are null.
                        string cmdTxtVesselNameAppn = "";
                        cmdTxtVesselNameAppn +=  @"Select  ";
                            cmdTxtVesselNameAppn +=  @"VesselNameAppn.EntryID AS EntryID , CorporateRegister_CorporateFK.CorporateFullName AS 'CorporateRegister_ApplicantFK.CorporateFullName' , NoncorporateRegister_NoncorporateFK.NoncorporateFullName AS 'NoncorporateRegister_ApplicantFK.NoncorporateFullName' ";
                            cmdTxtVesselNameAppn +=  @", VesselRegister_VesselRegisterFK.VesselName AS 'VesselRegister_ApplicantFK.VesselName' , VesselNameAppn.ApplicantFK AS 'VesselRegister_ApplicantFK.EntryID' ";
                            cmdTxtVesselNameAppn +=  @", VesselNameAppn.PreferredName AS PreferredName , VesselNameAppn.PreferredNameStatus AS PreferredNameStatus , VesselNameAppn.AltName1 AS AltName1 , VesselNameAppn.AltName2 AS AltName2 ";
                            cmdTxtVesselNameAppn +=  @", VesselNameAppn.AppliedDate AS AppliedDate , VesselNameAppn.DateCompleted AS DateCompleted , VesselNameAppn.DateApproved AS DateApproved , VesselNameAppn.Notes AS Notes , VesselNameAppn.SysRef AS SysRef , VesselNameAppn.LastUpdate AS LastUpdate ";
                        cmdTxtVesselNameAppn +=  @" From (Select * From VesselNameAppn Where VesselNameAppn.EntryID = " + VesselNameAppnProcessing.VesselNameAppnFK.ToString() + @") VesselNameAppn ";
                        cmdTxtVesselNameAppn +=  @" Left Join Vessel_Register VesselRegister_VesselRegisterFK ";
                        cmdTxtVesselNameAppn +=  @" On VesselRegister_VesselRegisterFK.EntryID = VesselNameAppn.ApplicantFK ";
                        cmdTxtVesselNameAppn +=  @" Left Join CorporateRegister CorporateRegister_CorporateFK ";
                        cmdTxtVesselNameAppn +=  @" On CorporateRegister_CorporateFK.EntryID = VesselRegister_VesselRegisterFK.CorporateFK ";
                        cmdTxtVesselNameAppn +=  @" Left Join NoncorporateRegister NoncorporateRegister_NoncorporateFK ";
                        cmdTxtVesselNameAppn +=  @" On NoncorporateRegister_NoncorporateFK.EntryID = VesselRegister_VesselRegisterFK.NoncorporateFK ";
                        var dtVesselNameAppn = await Utils.GetDTAsync(cmdTxtVesselNameAppn);
                        // A null table or zero rows adds a not-found line in place of the table,
                        // and the summary is still mailed.
                        if (dtVesselNameAppn == null || dtVesselNameAppn.Rows.Count == 0)
                        {
                            _Msg += @"<div>No Vessel Name Appn Found</div>";
                        }
                        else
                        {
                            _Msg += @"<div><strong>Vessel Name Appn</strong></div>";
                            _Msg += Utils.HtmlTableFromDataTable(dtVesselNameAppn, "", null);
                        }

                        // Built by text replacement on the first query's ApplicantFK select item,
                        // so both queries share the same FROM and join clauses.
                        string cmdTxtVesselNameAppnProcessingAction = cmdTxtVesselNameAppn.Replace("VesselNameAppn.ApplicantFK AS '", "VesselNameAppnProcessingAction.ApplicantFK AS '");
                        var dtVesselNameAppnProcessingAction = await Utils.GetDTAsync(cmdTxtVesselNameAppnProcessingAction);
                        // The section heading is written in both branches; only the table or the
                        // not-found text differs.
                        if (dtVesselNameAppnProcessingAction == null || dtVesselNameAppnProcessingAction.Rows.Count == 0)
                        {
                            _Msg += @"<br><h2><strong>Vessel Name Appn Processing Action</strong></h2><div>No Vessel Name Appn Processing Action Found</div>";
                        }
                        else
                        {
                            _Msg += @"<br><h2><strong>Vessel Name Appn Processing Action</strong></h2>";
                            _Msg += Utils.HtmlTableFromDataTable(dtVesselNameAppnProcessingAction, "", null);
                            // The short notice exists only when the second query returned rows,
                            // and it reads values from the first row only.
                            string _MsgAction = "";
                            _MsgAction += @"<div><strong>Vessel Name Appn Processing Action</strong></div>";
                            _MsgAction += @"<div><strong>Vessel Name Appn: </strong>" + VesselNameAppnProcessing.VesselNameAppnFK.ToString()+ @"</div>";
                            _MsgAction += @"<div><strong>Preferred Name: </strong>" + HttpUtility.HtmlEncode(dtVesselNameAppnProcessingAction.Rows[0]["PreferredName"]?.ToString()) + @"</div>";
                            _MsgAction += @"<div><strong>Preferred Name Status: </strong>" + HttpUtility.HtmlEncode(dtVesselNameAppnProcessingAction.Rows[0]["PreferredNameStatus"]?.ToString()) + @"</div>";
                            _MsgAction += @"<br>";
                            // DBNull converts to an empty string, so a NULL Notes column and an
                            // empty one both become the no-comments text.
                            string _Comnts = (dtVesselNameAppnProcessingAction.Rows[0]["Notes"].ToString() == "" ? @"No Comments Provided" : dtVesselNameAppnProcessingAction.Rows[0]["Notes"].ToString());

                            _MsgAction += @"<div><strong>Comments: </strong>" + HttpUtility.HtmlEncode(_Comnts) + @"</div>";

                            // This call sends the short notice, with the comments in its body,
                            // to the looked-up e-mail address.
                            await Utils.SendMail(_EmailAddr, 
                                            await CommonBusinessLogic.GetUserEmail(),
                                            "", "", _MsgAction, @"JALTAVEL-ERPIS: " + clientName.ToUpper() + @" - New Vessel Name Appn Processing (" + dtVesselNameAppnProcessingAction.Rows[0]["PreferredNameStatus"]?.ToString(), true, null, null);
                            _Comnts = null;
                            _MsgAction = null;
                        }

                        // The full summary goes to the same address after the short notice, with
                        // the current user's e-mail as the second argument. If the short notice
                        // throws, this mail is not sent.
                        string _SendMailSender = _EmailAddr;
                        await Utils.SendMail(_SendMailSender, 
                                                await CommonBusinessLogic.GetUserEmail(),
                                                "", "",
                                                _Msg, 
                                                @"JALTAVEL-ERPIS: " + clientName.ToUpper() + @" - New Vessel Name Appn Processing", true);
                        _SendMailSender = null;
                                    
                        _Msg = null;
                        cmdTxtVesselNameAppn = null;
                        dtVesselNameAppn = null;

                        cmdTxtVesselNameAppnProcessingAction = null;
                        dtVesselNameAppnProcessingAction = null;
                }
                // The SMS text is fixed apart from the client name, and it is sent whether or not
                // the e-mail branch ran.
                if(_SMS!="")
                    await Utils.SendSMS(_SMS, "ERPIS-" + clientName + " - New Record has been added to Vessel Name Appn Processing");

                clientName = null;
                _EmailAddr = null;
                _SMS = null;
            }
            catch (Exception exc)
            {
                // The locals are cleared and the exception goes back to the caller; nothing
                // already sent is undone or retried.
                clientName = null;
                _EmailAddr = null;
                _SMS = null;
                throw exc;
            }
        }
    }
}
