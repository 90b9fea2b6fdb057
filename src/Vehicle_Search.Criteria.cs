using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  partial class Vehicle_Search
    {
        #region Range

        #region EntryID(1)

                 [Display(Name = "EntryID")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  public int? EntryID_1 { get; set; }

        #endregion
        
        #region ChassisNumber(1)

                 [Display(Name = "ChassisNumber")]
                  [MaxLength(150)]
                  public string ChassisNumber_1 { get; set; }

        #endregion
        
        #region TagID(1)

                 [Display(Name = "TagID")]
                  [MaxLength(150)]
                  public string TagID_1 { get; set; }

        #endregion
        
        #region VehicleTypeFK(1)

                 [Display(Name = "VehicleTypeFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  public int? VehicleTypeFK_1 { get; set; }

        #endregion
        
        #region VehicleModelFK(1)

                 [Display(Name = "VehicleModelFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  public int? VehicleModelFK_1 { get; set; }

        #endregion
        
        #region VehicleColorFK(1)

                 [Display(Name = "VehicleColorFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  public int? VehicleColorFK_1 { get; set; }

        #endregion
        
        #region IsPrivateUse(1)

                 [Display(Name = "IsPrivateUse")]
                  public bool? IsPrivateUse_1 { get; set; }

        #endregion
        
        #region RegistrationNumber(1)

                 [Display(Name = "RegistrationNumber")]
                  [MaxLength(150)]
                  public string RegistrationNumber_1 { get; set; }

        #endregion
        
        #region EngineNumber(1)

                 [Display(Name = "EngineNumber")]
                  [MaxLength(150)]
                  public string EngineNumber_1 { get; set; }

        #endregion
        
        #region SeatingCapacity(1)

                 [Display(Name = "SeatingCapacity")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  public short? SeatingCapacity_1 { get; set; }

        #endregion
        
        #region DateImported(1)

                 [Display(Name = "DateImported")]
                  [DataType(DataType.Date)]
                  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                  public DateTime? DateImported_1 { get; set; }

        #endregion
        
        #region CifValue(1)

                 [Display(Name = "CifValue")]
                  [DataType(DataType.Currency)]
                  [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
                  public decimal? CifValue_1 { get; set; }

        #endregion
        
        #region CurrencyFK(1)

                 [Display(Name = "CurrencyFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  public int? CurrencyFK_1 { get; set; }

        #endregion
        
        #region CustomsDutyFK(1)

                 [Display(Name = "CustomsDutyFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  public int? CustomsDutyFK_1 { get; set; }

        #endregion
        
        #region IsRightHandDrive(1)

                 [Display(Name = "IsRightHandDrive")]
                  public bool? IsRightHandDrive_1 { get; set; }

        #endregion
        
        #region Notes(1)

                 [Display(Name = "Notes")]
                  [MaxLength(150)]
                  public string Notes_1 { get; set; }

        #endregion
        
        #region YearOfManufacture(1)

                 [Display(Name = "YearOfManufacture")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  public short? YearOfManufacture_1 { get; set; }

        #endregion
        
        #region ParentFK(1)

                 [Display(Name = "ParentFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  public int? ParentFK_1 { get; set; }

        #endregion
        
        
                #region EntryID(2)

                       [Display(Name = "EntryID")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  public int? EntryID_2 { get; set; }

                #endregion
                
                #region ChassisNumber(2)

                       [Display(Name = "ChassisNumber")]
                  [MaxLength(150)]
                  public string ChassisNumber_2 { get; set; }

                #endregion
                
                #region TagID(2)

                       [Display(Name = "TagID")]
                  [MaxLength(150)]
                  public string TagID_2 { get; set; }

                #endregion
                
                #region VehicleTypeFK(2)

                       [Display(Name = "VehicleTypeFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  [GenericCompare(CompareToPropertyName = "VehicleTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  public int? VehicleTypeFK_2 { get; set; }

                #endregion
                
                #region VehicleModelFK(2)

                       [Display(Name = "VehicleModelFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  [GenericCompare(CompareToPropertyName = "VehicleModelFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  public int? VehicleModelFK_2 { get; set; }

                #endregion
                
                #region VehicleColorFK(2)

                       [Display(Name = "VehicleColorFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  [GenericCompare(CompareToPropertyName = "VehicleColorFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  public int? VehicleColorFK_2 { get; set; }

                #endregion
                
                #region IsPrivateUse(2)

                       [Display(Name = "IsPrivateUse")]
                  public bool? IsPrivateUse_2 { get; set; }

                #endregion
                
                #region RegistrationNumber(2)

                       [Display(Name = "RegistrationNumber")]
                  [MaxLength(150)]
                  public string RegistrationNumber_2 { get; set; }

                #endregion
                
                #region EngineNumber(2)

                       [Display(Name = "EngineNumber")]
                  [MaxLength(150)]
                  public string EngineNumber_2 { get; set; }

                #endregion
                
                #region SeatingCapacity(2)

                       [Display(Name = "SeatingCapacity")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  [GenericCompare(CompareToPropertyName = "SeatingCapacity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  public short? SeatingCapacity_2 { get; set; }

                #endregion
                
                #region DateImported(2)

                       [Display(Name = "DateImported")]
                  [GenericCompare(CompareToPropertyName = "DateImported_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  [DataType(DataType.Date)]
                  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                  public DateTime? DateImported_2 { get; set; }

                #endregion
                
                #region CifValue(2)

                       [Display(Name = "CifValue")]
                  [GenericCompare(CompareToPropertyName = "CifValue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  [DataType(DataType.Currency)]
                  [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
                  public decimal? CifValue_2 { get; set; }

                #endregion
                
                #region CurrencyFK(2)

                       [Display(Name = "CurrencyFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  public int? CurrencyFK_2 { get; set; }

                #endregion
                
                #region CustomsDutyFK(2)

                       [Display(Name = "CustomsDutyFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  [GenericCompare(CompareToPropertyName = "CustomsDutyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  public int? CustomsDutyFK_2 { get; set; }

                #endregion
                
                #region IsRightHandDrive(2)

                       [Display(Name = "IsRightHandDrive")]
                  public bool? IsRightHandDrive_2 { get; set; }

                #endregion
                
                #region Notes(2)

                       [Display(Name = "Notes")]
                  [MaxLength(150)]
                  public string Notes_2 { get; set; }

                #endregion
                
                #region YearOfManufacture(2)

                       [Display(Name = "YearOfManufacture")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  [GenericCompare(CompareToPropertyName = "YearOfManufacture_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  public short? YearOfManufacture_2 { get; set; }

                #endregion
                
                #region ParentFK(2)

                       [Display(Name = "ParentFK")]
                  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                  [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                  public int? ParentFK_2 { get; set; }

                #endregion
                
        #endregion
        
        private string _SysDataSP = "Vehicle_SysData_4oGrid";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        
        #if REPEAT // built in Vehicle_Search.cs
        public string Search()
        {
            string str = "EXEC " + SysDataSP +
                    " @intUserID = " + Utils.GetSessionValue( Sessions.UserEntryID, "NULL" ) +
                    ",@strSessionID = " + Utils.GetSessionValue( Sessions.SessionID, "NULL" );
            str += EntryID_1 == null ? "" : ",@intEntryID_1=" + Utils.valNull( EntryID_1.ToString(), true );
            str += EntryID_2 == null ? "" : ",@intEntryID_2=" + Utils.valNull( EntryID_2.ToString(), true );
            str += ChassisNumber_1 == null ? "" : ",@strChassisNumber_1=" + Utils.valNull( ChassisNumber_1, false );
            str += TagID_1 == null ? "" : ",@strTagID_1=" + Utils.valNull( TagID_1, false );
            str += VehicleTypeFK_1 == null ? "" : ",@intVehicleTypeFK_1=" + Utils.valNull( VehicleTypeFK_1.ToString(), true );
            str += VehicleTypeFK_2 == null ? "" : ",@intVehicleTypeFK_2=" + Utils.valNull( VehicleTypeFK_2.ToString(), true );
            str += VehicleModelFK_1 == null ? "" : ",@intVehicleModelFK_1=" + Utils.valNull( VehicleModelFK_1.ToString(), true );
            str += VehicleModelFK_2 == null ? "" : ",@intVehicleModelFK_2=" + Utils.valNull( VehicleModelFK_2.ToString(), true );
            str += VehicleColorFK_1 == null ? "" : ",@intVehicleColorFK_1=" + Utils.valNull( VehicleColorFK_1.ToString(), true );
            str += VehicleColorFK_2 == null ? "" : ",@intVehicleColorFK_2=" + Utils.valNull( VehicleColorFK_2.ToString(), true );
            str += IsPrivateUse_1 == null ? "" : ",@bitIsPrivateUse_1=" + Utils.valNull( IsPrivateUse_1.ToString(), true );
            str += RegistrationNumber_1 == null ? "" : ",@strRegistrationNumber_1=" + Utils.valNull( RegistrationNumber_1, false );
            str += EngineNumber_1 == null ? "" : ",@strEngineNumber_1=" + Utils.valNull( EngineNumber_1, false );
            str += SeatingCapacity_1 == null ? "" : ",@smlSeatingCapacity_1=" + Utils.valNull( SeatingCapacity_1.ToString(), true );
            str += SeatingCapacity_2 == null ? "" : ",@smlSeatingCapacity_2=" + Utils.valNull( SeatingCapacity_2.ToString(), true );
            str += DateImported_1 == null ? "" : ",@dtDateImported_1=" + Utils.valNull(Utils.ToDateString( DateImported_1 ));
            str += DateImported_2 == null ? "" : ",@dtDateImported_2=" + Utils.valNull(Utils.ToDateString( DateImported_2 ));
            str += CifValue_1 == null ? "" : ",@curCifValue_1=" + Utils.valNull( CifValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true );
            str += CifValue_2 == null ? "" : ",@curCifValue_2=" + Utils.valNull( CifValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true );
            str += CurrencyFK_1 == null ? "" : ",@intCurrencyFK_1=" + Utils.valNull( CurrencyFK_1.ToString(), true );
            str += CurrencyFK_2 == null ? "" : ",@intCurrencyFK_2=" + Utils.valNull( CurrencyFK_2.ToString(), true );
            str += CustomsDutyFK_1 == null ? "" : ",@intCustomsDutyFK_1=" + Utils.valNull( CustomsDutyFK_1.ToString(), true );
            str += CustomsDutyFK_2 == null ? "" : ",@intCustomsDutyFK_2=" + Utils.valNull( CustomsDutyFK_2.ToString(), true );
            str += IsRightHandDrive_1 == null ? "" : ",@bitIsRightHandDrive_1=" + Utils.valNull( IsRightHandDrive_1.ToString(), true );
            str += Notes_1 == null ? "" : ",@strNotes_1=" + Utils.valNull( Notes_1, false );
            str += YearOfManufacture_1 == null ? "" : ",@smlYearOfManufacture_1=" + Utils.valNull( YearOfManufacture_1.ToString(), true );
            str += YearOfManufacture_2 == null ? "" : ",@smlYearOfManufacture_2=" + Utils.valNull( YearOfManufacture_2.ToString(), true );
            str += ParentFK_1 == null ? "" : ",@intParentFK_1=" + Utils.valNull( ParentFK_1.ToString(), true );
            str += ParentFK_2 == null ? "" : ",@intParentFK_2=" + Utils.valNull( ParentFK_2.ToString(), true );
            return str;
        }
        #endif
        
    }
}
