/*
 * Hooks that run around create, edit and delete of tax-audit records. Before-action methods either
 * send a notice or throw an exception whose message stops the operation; after-action methods
 * build HTML notification emails. Validation of a processing step checks, in order, that the
 * acting employee did not create or edit the audit, that the user's department owns the action,
 * that every earlier action in sort order already has a processing row, and that no exception on
 * the audit still awaits review. SortOrderLiteral turns a sort value into SQL text for these
 * filters.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // <summary>
        // başlangıçta pasif
        // Herhangi bir yaratma, guncelleme veya silme işlemi sonrasi tetiklenir
        // </summary>
        private async Task TaxAuditProcessingExceptionAfterActionAsync(TaxAuditProcessingException _o, Utils.CrudAction _ca)
        {
            // Every branch is empty, so this hook does nothing for any action.
            if (_ca == Utils.CrudAction.Create) { } if (_ca == Utils.CrudAction.Edit) { } if (_ca == Utils.CrudAction.Delete) { }
        }

        // <summary>
        // başlangıçta pasif
        // Herhangi bir yaratma, guncelleme veya silme işlemi öncesi tetiklenir
        // </summary>
        private async Task TaxAuditPaymentsBeneficiariesBeforeActionAsync(TaxAuditPaymentsBeneficiaries _o, Utils.CrudAction _ca)
        {
            // The action checks are empty, so the notice below is built and sent for every action.
            if (_ca == Utils.CrudAction.Create) { } if (_ca == Utils.CrudAction.Edit) { } if (_ca == Utils.CrudAction.Delete) { }

            string _emailBody = "A record was added or modified [TaxAuditPaymentsBeneficiaries]<p>";

            _emailBody += "EntryID: " + _o.EntryID.ToString() + " <br />";
            // Create reports CreatedBy, while Edit and Delete both report UpdatedBy, so exactly
            // one of these lines appears for the three known actions.
            if (_ca == Utils.CrudAction.Create) _emailBody += "CreatedBy: " + _o.CreatedBy.ToString() + " <br />";
            if (_ca == Utils.CrudAction.Edit) _emailBody += "UpdatedBy: " + _o.UpdatedBy.ToString() + " <br />";
            if (_ca == Utils.CrudAction.Delete) _emailBody += "UpdatedBy: " + _o.UpdatedBy.ToString() + " <br />";

            _emailBody += "TaxAuditPaymentsFK: " + _o.TaxAuditPaymentsFK.ToString() + " <br />";
            _emailBody += "Beneficiary: " + _o.Beneficiary.ToString() + " <br />";
            // N2 gives two decimals with the current culture's group separators; 1234.5 becomes
            // 1,234.50 under an English culture.
            _emailBody += "Amount: " + _o.Amount.ToString("N2") + " <br />";

            if (_o.SysRef != null) _emailBody += "SysRef: " + _o.SysRef + " <br />";

            //read clientname
            string _clientName = Utils.GetClientName();

            //send mail
            string _userEmail = await CommonBusinessLogic.GetUserEmail();
            // The notice is sent from a fixed sender address to the address returned by
            // GetUserEmail, in HTML mode with no attachments.
            await Utils.SendMail("info@rallarex.org.tr", _userEmail, "Info", "", _emailBody, "New/Updated Records on site " + _clientName.ToUpper() + " table TaxAuditPaymentsBeneficiaries", true, "", new string[] { });

            _userEmail = null;
        }

        // <summary>
        // başlangıçta pasif
        // Herhangi bir yaratma, guncelleme veya silme işlemi öncesi tetiklenir
        // </summary>
        private async Task TaxAuditProcessingActionBeforeActionAsync(TaxAuditProcessingAction _o, Utils.CrudAction _ca)
        {
            if (_ca == Utils.CrudAction.Create) { } if (_ca == Utils.CrudAction.Edit) { } if (_ca == Utils.CrudAction.Delete) { }

            // A null or empty SortOrder is rejected with a message saying the sort number cannot
            // be left blank.
            if (string.IsNullOrEmpty(_o.SortOrder)) throw new System.Exception("Sıra numarası boş geçilemez.");
            // Looks for another action with the same SortOrder. Single quotes are doubled so a
            // value like 1'a stays one literal, N'1''a'. Excluding the record's own EntryID lets
            // an edit keep its current number.
            var _l = await CRUD.TaxAuditProcessingAction("AND SortOrder=N'" + _o.SortOrder.Replace("'", "''") + "' AND EntryID<>" + _o.EntryID.ToString(), 1, 10);
            // Any row returned means the number is already taken, and the save is refused with a
            // duplicate-number message.
            if (_l != null && _l.Count != 0) throw new System.Exception("Aynı sıra numarasından bir daha girilemez.");
        }

        // <summary>
        // başlangıçta pasif
        // Herhangi bir yaratma, guncelleme veya silme işlemi öncesi tetiklenir
        // </summary>
        private async Task TaxAuditProcessingBeforeActionAsync(TaxAuditProcessing _o, Utils.CrudAction _ca)
        {
            if (_ca == Utils.CrudAction.Create) { } if (_ca == Utils.CrudAction.Edit) { } if (_ca == Utils.CrudAction.Delete) { }

            // The parent audit's creator and last editor are resolved to email addresses. A
            // missing user key leaves that address as an empty string.
            TaxAudit _TaxAudit = _o.TaxAuditTaxAuditFK;

            string _userCreatedEmail = "";
            string _userUpdatedEmail = "";
            if (_TaxAudit.CreatedBy.HasValue == true)
            {
                UserData _CreatedUser = await CommonBusinessLogic.GetUserFromId(_TaxAudit.CreatedBy.Value);
                _userCreatedEmail = _CreatedUser.Email;
                _CreatedUser = null;
            }
            if (_TaxAudit.UpdatedBy.HasValue == true)
            {
                UserData _UpdatedUser = await CommonBusinessLogic.GetUserFromId(_TaxAudit.UpdatedBy.Value);
                _userUpdatedEmail = _UpdatedUser.Email;
                _UpdatedUser = null;
            }

            // The employee named as ActionBy may not process an audit they created or edited,
            // compared by email. When a creator or editor key is missing its address is empty, so
            // an ActionBy email that is also empty matches and throws.
            if (_o.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress == _userCreatedEmail || _o.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress == _userUpdatedEmail) throw new Exception("Oluşturulan yada Düzenlenen kullanıcılar kendilerini tetkik edememektedirler.");

            // The profile is fetched with -1, and only its department is used: that name must
            // equal the department assigned to perform this action.
            EmployeeProfile _eprofile = await CommonBusinessLogic.GetProfileForEmployee(-1);

            EmployeeProfile _employeeProfile = _eprofile;

            string _depName = _o.TaxAuditProcessingActionTaxAuditProcessingActionFK.DepartmentActionBy.DepartmentName;

            if (_employeeProfile.Department.DepartmentName != _depName) throw new Exception("İşlemi sadece dahil olduğu bölüm yapabilir.");

            var _sortOrder = _o.TaxAuditProcessingActionTaxAuditProcessingActionFK.SortOrder;

            // Every action ordered before this one must already have a processing row for the same
            // audit, matched by ParentRef and action key. For an action at sort order 3 with
            // actions at 1 and 2, both need rows; the first missing one throws with that action's
            // name.
            var _taa = await DTO.TaxAuditProcessingAction("AND SortOrder<" + SortOrderLiteral(_sortOrder));
            foreach (var _la in _taa)
            {
                var _lp = await DTO.TaxAuditProcessing("AND TaxAuditFK=" + _o.TaxAuditFK.ToString() + " AND ParentRef=" + SortOrderLiteral(_la.SortOrder) + " AND ProcessingActionFK=" + _la.ProcessingActionFK);
                if (_lp.Count == 0) throw new Exception("İşleme izin verilmedi. Önceki işleme [" + _la.ProcessingActionProcessingActionFK.ProcessingActionName + "] yapılmalıdır.");
            }

            // The step is refused while the audit has any exception with ReviewCompleted=0.
            ICollection<TaxAuditProcessingException> _le = await _o.TaxAuditTaxAuditFK.TaxAuditProcessingExceptionTaxAuditFKs("AND ReviewCompleted=0");
            if (_le.Any()) throw new Exception("Bu Tespit ile ilgili askıda denetim konusu olduğu için işlem yapılmadı.");
        }

        /// <summary>
        /// Formats a sort value for SQL. Text that parses as an invariant-culture number is emitted
        /// as that number: "02" gives 2 and "1e3" gives 1000. Anything else becomes an N-prefixed
        /// quoted string with quotes doubled: "B'2" gives N'B''2', and null gives N''.
        /// </summary>
        private static string SortOrderLiteral(string _value)
        {
            decimal _n;
            if (decimal.TryParse(_value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _n)) return _n.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return "N'" + (_value ?? "").Replace("'", "''") + "'";
        }

        // <summary>
        // başlangıçta pasif
        // Herhangi bir yaratma, guncelleme veya silme işlemi sonrasi tetiklenir
        // </summary>
        private async Task TaxAuditProcessingAfterActionAsync(TaxAuditProcessing _o, Utils.CrudAction _ca)
        {
            // The action checks are empty; whether anything is sent depends only on the addresses
            // looked up for this row.
            if (_ca == Utils.CrudAction.Create) { } if (_ca == Utils.CrudAction.Edit) { } if (_ca == Utils.CrudAction.Delete) { }

            //read clientname
            string _clientName = Utils.GetClientName();

            //read email/phone fields from source for notification
            string _eaddr = "";
            string _saddr = "";
            (_eaddr, _saddr) = await Utils.GetEmailSmsAddress(_o._TableName, _o.EntryID, _eaddr, _saddr);

            // Nothing is emailed when the lookup returns no address, but the SMS check below still
            // runs.
            if (_eaddr != "")
            {
                string _emailBody = "A record was added or modified [TaxAuditProcessing]<p>";

                _emailBody += "EntryID: " + _o.EntryID.ToString() + " <br />";
                if (_ca == Utils.CrudAction.Create) _emailBody += "CreatedBy: " + _o.CreatedBy.ToString() + " <br />";
                if (_ca == Utils.CrudAction.Edit) _emailBody += "UpdatedBy: " + _o.UpdatedBy.ToString() + " <br />";
                if (_ca == Utils.CrudAction.Delete) _emailBody += "UpdatedBy: " + _o.UpdatedBy.ToString() + " <br />";

                _emailBody += "TaxAudit: " + _o.TaxAuditFK.ToString() + " <br />";
                _emailBody += "TaxAuditProcessingActionFK: " + _o.TaxAuditProcessingActionFK.ToString() + " <br />";
                _emailBody += "ActionBy: " + _o.ActionBy.ToString() + " <br />";
                // Both dates use a 24-hour pattern, and DateCompleted appears only once it is set.
                _emailBody += "DateStarted: " + _o.DateStarted.ToString("yyyy-MM-dd HH:mm:ss") + " <br />";
                if (_o.DateCompleted.HasValue == true) _emailBody += "DateCompleted: " + _o.DateCompleted.Value.ToString("yyyy-MM-dd HH:mm:ss") + " <br />";

                if (_o.Notes != null) _emailBody += "Notes: " + _o.Notes + " <br />";
                if (_o.SysRef != null) _emailBody += "SysRef: " + _o.SysRef + " <br />";

                //write other table/list values as HTML table
                string _qryC = "";
                // Builds one row of audit context, and its Turkish column aliases become the table
                // headers in the email.
                _qryC += "SELECT";
                _qryC += " ProcessingAction.ProcessingActionName Desteklenirlik_Bu_Isleme_Ait";
                _qryC += " ,Department.DepartmentName Isleme_Bu_Departman_Tarafindan_Gerceklestirildi";
                _qryC += " ,ProcessingActionStatus.ActionStatusName Islem_Sonucu";
                _qryC += " ,ProcessingAction.ActionMembership Islem_Uzerinde_Yetki";
                _qryC += " ,TaxAudit.TaxpayerID Mukellef";
                _qryC += " ,TaxAudit.TaxDepartment Vergi_Dairesi";
                _qryC += " ,TaxAudit.TaxAmount Matrah_Miktari";
                _qryC += " ,TaxAudit.TaxAmountActual Matrah_Hesabi_Dogru_Mu";
                _qryC += " ,TaxAudit.TaxAmountAssumed Matrah_Miktari_Varsayildi_Mi";
                _qryC += " ,TaxAuditStage.TaxAuditStageName Denetim_Asamasi";
                _qryC += " ,TaxAudit.TaxOfficial Sorumlu_Denetci";
                _qryC += " ,TaxAudit.TaxOfficialDateStart Denetim_Baslangic_Tarihi";
                _qryC += " ,TaxAudit.TaxOfficialDateExpiration Denetim_Toplam_Gun";
                _qryC += " ,TaxAudit.DateStarted Denetim_Baslangic_Tarihi";
                _qryC += " ,TaxAudit.DateCompleted Denetim_Bitis_Tarihi";
                _qryC += " ,ReimbursementType.ReimbursementTypeName Destekleme_Tur";
                _qryC += " ,ReimbursementType.ReimbursementPercentage Destek_Orani";
                _qryC += " ,ReimbursementType.ReimbursementTopLimit Basabas_Ust_Limit";
                _qryC += " ,ReimbursementType.ReimbursementTopLimitPeriods Ust_Limit_Donem";
                _qryC += " ,ReimbursementType.MaturityMonths Fazla_Borcu_Olan_Donem_Sayisi";
                _qryC += " ,ReimbursementType.ReimbursementFloorLimit Taban_Limit";
                _qryC += " ,ReimbursementType.ReimbursementTopLimit_KDV Ust_Limit_KDV_Haric";
                _qryC += " ,ReimbursementType.DutyReimbursementPercentage Harc_Destek_Orani";
                _qryC += " ,ReimbursementType.DutyPercentageLimit Harc_Ust_Limit";
                _qryC += " ,ReimbursementType.DutyPercentageRate Harc_Miktari";
                _qryC += " ,ReimbursementType.DutyPercentageLimit_KDV Harc_Ust_Limit_KDV_Haric ";
                _qryC += " ,ReimbursementType.DutyPercentageRate_KDV Harc_Miktari_KDV_Haric";
                _qryC += "  FROM [dbo].[TaxAudit] ";
                // The inner joins mean an audit lacking a matching action, department, status or
                // reimbursement type returns no row. The stage join is a left join, so a missing
                // stage only leaves that column empty.
                _qryC += "  INNER JOIN ProcessingAction ON ProcessingAction.EntryID=TaxAudit.EntryID ";
                _qryC += "  INNER JOIN Department ON Department.EntryID=TaxAudit.DepartmentActionBy ";
                _qryC += "  INNER JOIN ProcessingActionStatus ON ProcessingActionStatus.EntryID=TaxAudit.ProcessingActionStatusFK ";
                _qryC += "  LEFT JOIN TaxAuditStage ON TaxAuditStage.EntryID=TaxAudit.TaxAuditStageFK ";
                _qryC += "  INNER JOIN ReimbursementType ON ReimbursementType.EntryID=TaxAudit.ReimbursementTypeFK ";
                // Only the audit of this processing row is selected, and only while it is not
                // flagged as deleted.
                _qryC += " WHERE TaxAudit.EntryID=" + _o.TaxAuditFK.ToString();
                _qryC += " AND TaxAudit.Deleted=0";
                _qryC += " ";
                var _dt = await Utils.GetDTAsync(_qryC);
                // When no row comes back, from a missing or deleted audit or an unmatched join, a
                // placeholder saying no other field could be shown replaces the table.
                if (_dt == null || _dt.Rows.Count == 0) _emailBody += "(diğer bir alan gösterilemedi)";
                else
                {
                    _emailBody += "<h2>TaxAudit</h2>";
                    // The data table is rendered as HTML with full-width, borderless table
                    // attributes.
                    _emailBody += Utils.HtmlTableFromDataTable(_dt, "", "width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"3\"");
                }

                _qryC = _qryC.Replace(" TaxAuditProcessingAction.EntryID=", " TaxAudit.ParentRef=");
                _dt = await Utils.GetDTAsync(_qryC);
                // This result drives a second, separate email. With no rows a placeholder saying
                // no detail was shown is added, and that email is not sent.
                if (_dt == null || _dt.Rows.Count == 0) _emailBody += "(bir ayrıntı gösterilmedi)";
                else
                {
                    _emailBody += "<h2>TaxAuditProcessing</h2>";
                    _emailBody += Utils.HtmlTableFromDataTable(_dt, "", "width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"3\"");

                    // A quoted header block naming the audit key and values from the first result
                    // row; it forms the whole body of the second email.
                    string partnerTitle = "";
                    partnerTitle += "<div class=\"gmail_quote\"><blockquote class=\"gmail_quote\" style=\"margin: 0pt 0pt 0pt 0.8ex; border-left: 1px solid rgb(204, 204, 204); padding-left: 1ex\"><div>";
                    partnerTitle += "TaxAudit: " + _o.TaxAuditFK.ToString() + " <br />";
                    partnerTitle += "Tarih: " + _dt.Rows[0]["Tarih"]?.ToString() + " <br />";
                    partnerTitle += "TaxpayerID: " + _dt.Rows[0]["TaxpayerID"]?.ToString() + " <br />";
                    partnerTitle += "</div></blockquote></div><hr />";

                    // An empty EmployeeActionBy value falls back to the fixed sender address.
                    string _fromUserEmail = _dt.Rows[0]["EmployeeActionBy"].ToString() == "" ? "info@rallarex.org.tr" : _dt.Rows[0]["EmployeeActionBy"].ToString();

                    string _userEmail = await CommonBusinessLogic.GetUserEmail();

                    // The second email uses the sender from the row, the address from
                    // GetUserEmail, and the row's EmployeeName as the third argument, with only
                    // the quoted header as its body.
                    await Utils.SendMail(_fromUserEmail, _userEmail,
                        _dt.Rows[0]["EmployeeName"].ToString(),
                          "",
                        partnerTitle,
                            "New/Updated Records on site " + _clientName.ToUpper() +
                                " table TaxAuditProcessing - " + _dt.Rows[0]["TaxpayerID"]?.ToString()
                       , true, null, null
                       );

                    _userEmail = null;
                }

                //send mail
                string _notifyEmail = await CommonBusinessLogic.GetUserEmail();
                // The main notice goes from the looked-up address with the full body, including
                // both table sections or their placeholders.
                await Utils.SendMail(_eaddr, _notifyEmail, "", "", _emailBody, "New/Updated Records on site " + _clientName.ToUpper() + " table TaxAuditProcessing", true, "", new string[] { });

                _notifyEmail = null;
            }
            // The SMS is sent whenever a number was found, whatever happened in the email branch.
            if (_saddr != "")
            {
                //send sms
                await Utils.SendSMS(_saddr, "New/Updated Records on site " + _clientName + " table [TaxAuditProcessing]", "", "YOUR_SMS_APP_ID", "", "");
            }
            _saddr = null;
        }
    }
}
