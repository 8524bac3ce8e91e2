namespace IXREMEX.Core {
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="QReportLabor")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class QReportLabor : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new QReportLabor object.
        /// </summary>
        /// <param name="reportLaborID">Initial value of the ReportLaborID property.</param>
        /// <param name="callID">Initial value of the CallID property.</param>
        /// <param name="technicianID">Initial value of the TechnicianID property.</param>
        /// <param name="assist">Initial value of the Assist property.</param>
        /// <param name="activityCodeID">Initial value of the ActivityCodeID property.</param>
        /// <param name="remarks">Initial value of the Remarks property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="activityCode">Initial value of the ActivityCode property.</param>
        /// <param name="activityCodeDescription">Initial value of the ActivityCodeDescription property.</param>
        public static QReportLabor CreateQReportLabor(global::System.Int32 reportLaborID, global::System.Int32 callID, global::System.Int32 technicianID, global::System.Boolean assist, global::System.Int32 activityCodeID, global::System.String remarks, global::System.String notes, global::System.String activityCode, global::System.String activityCodeDescription)
        {
            QReportLabor qReportLabor = new QReportLabor();
            qReportLabor.ReportLaborID = reportLaborID;
            qReportLabor.CallID = callID;
            qReportLabor.TechnicianID = technicianID;
            qReportLabor.Assist = assist;
            qReportLabor.ActivityCodeID = activityCodeID;
            qReportLabor.Remarks = remarks;
            qReportLabor.Notes = notes;
            qReportLabor.ActivityCode = activityCode;
            qReportLabor.ActivityCodeDescription = activityCodeDescription;
            return qReportLabor;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ReportLaborID
        {
            get
            {
                return _ReportLaborID;
            }
            set
            {
                if (_ReportLaborID != value)
                {
                    OnReportLaborIDChanging(value);
                    ReportPropertyChanging("ReportLaborID");
                    _ReportLaborID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportLaborID");
                    OnReportLaborIDChanged();
                }
            }
        }
        private global::System.Int32 _ReportLaborID;
        partial void OnReportLaborIDChanging(global::System.Int32 value);
        partial void OnReportLaborIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CallID
        {
            get
            {
                return _CallID;
            }
            set
            {
                OnCallIDChanging(value);
                ReportPropertyChanging("CallID");
                _CallID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallID");
                OnCallIDChanged();
            }
        }
        private global::System.Int32 _CallID;
        partial void OnCallIDChanging(global::System.Int32 value);
        partial void OnCallIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TechnicianID
        {
            get
            {
                return _TechnicianID;
            }
            set
            {
                OnTechnicianIDChanging(value);
                ReportPropertyChanging("TechnicianID");
                _TechnicianID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TechnicianID");
                OnTechnicianIDChanged();
            }
        }
        private global::System.Int32 _TechnicianID;
        partial void OnTechnicianIDChanging(global::System.Int32 value);
        partial void OnTechnicianIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Assist
        {
            get
            {
                return _Assist;
            }
            set
            {
                OnAssistChanging(value);
                ReportPropertyChanging("Assist");
                _Assist = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Assist");
                OnAssistChanged();
            }
        }
        private global::System.Boolean _Assist;
        partial void OnAssistChanging(global::System.Boolean value);
        partial void OnAssistChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DispatchDate
        {
            get
            {
                return _DispatchDate;
            }
            set
            {
                OnDispatchDateChanging(value);
                ReportPropertyChanging("DispatchDate");
                _DispatchDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DispatchDate");
                OnDispatchDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _DispatchDate;
        partial void OnDispatchDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDispatchDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                OnArrivalDateChanging(value);
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ArrivalDate");
                OnArrivalDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ArrivalDate;
        partial void OnArrivalDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnArrivalDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                OnDepartureDateChanging(value);
                ReportPropertyChanging("DepartureDate");
                _DepartureDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DepartureDate");
                OnDepartureDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _DepartureDate;
        partial void OnDepartureDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDepartureDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> TravelHours
        {
            get
            {
                return _TravelHours;
            }
            set
            {
                OnTravelHoursChanging(value);
                ReportPropertyChanging("TravelHours");
                _TravelHours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TravelHours");
                OnTravelHoursChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _TravelHours;
        partial void OnTravelHoursChanging(global::System.Nullable<global::System.Double> value);
        partial void OnTravelHoursChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> BeginOdometer
        {
            get
            {
                return _BeginOdometer;
            }
            set
            {
                OnBeginOdometerChanging(value);
                ReportPropertyChanging("BeginOdometer");
                _BeginOdometer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BeginOdometer");
                OnBeginOdometerChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _BeginOdometer;
        partial void OnBeginOdometerChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnBeginOdometerChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> EndOdometer
        {
            get
            {
                return _EndOdometer;
            }
            set
            {
                OnEndOdometerChanging(value);
                ReportPropertyChanging("EndOdometer");
                _EndOdometer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndOdometer");
                OnEndOdometerChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _EndOdometer;
        partial void OnEndOdometerChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnEndOdometerChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> Rollover
        {
            get
            {
                return _Rollover;
            }
            set
            {
                OnRolloverChanging(value);
                ReportPropertyChanging("Rollover");
                _Rollover = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Rollover");
                OnRolloverChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _Rollover;
        partial void OnRolloverChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnRolloverChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Mileage
        {
            get
            {
                return _Mileage;
            }
            set
            {
                OnMileageChanging(value);
                ReportPropertyChanging("Mileage");
                _Mileage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Mileage");
                OnMileageChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _Mileage;
        partial void OnMileageChanging(global::System.Nullable<global::System.Double> value);
        partial void OnMileageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> LaborHours
        {
            get
            {
                return _LaborHours;
            }
            set
            {
                OnLaborHoursChanging(value);
                ReportPropertyChanging("LaborHours");
                _LaborHours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LaborHours");
                OnLaborHoursChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _LaborHours;
        partial void OnLaborHoursChanging(global::System.Nullable<global::System.Double> value);
        partial void OnLaborHoursChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> OvertimeHours
        {
            get
            {
                return _OvertimeHours;
            }
            set
            {
                OnOvertimeHoursChanging(value);
                ReportPropertyChanging("OvertimeHours");
                _OvertimeHours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OvertimeHours");
                OnOvertimeHoursChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _OvertimeHours;
        partial void OnOvertimeHoursChanging(global::System.Nullable<global::System.Double> value);
        partial void OnOvertimeHoursChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ActualHours
        {
            get
            {
                return _ActualHours;
            }
            set
            {
                OnActualHoursChanging(value);
                ReportPropertyChanging("ActualHours");
                _ActualHours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActualHours");
                OnActualHoursChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _ActualHours;
        partial void OnActualHoursChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnActualHoursChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> InterruptHours
        {
            get
            {
                return _InterruptHours;
            }
            set
            {
                OnInterruptHoursChanging(value);
                ReportPropertyChanging("InterruptHours");
                _InterruptHours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InterruptHours");
                OnInterruptHoursChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _InterruptHours;
        partial void OnInterruptHoursChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnInterruptHoursChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ActivityCodeID
        {
            get
            {
                return _ActivityCodeID;
            }
            set
            {
                OnActivityCodeIDChanging(value);
                ReportPropertyChanging("ActivityCodeID");
                _ActivityCodeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActivityCodeID");
                OnActivityCodeIDChanged();
            }
        }
        private global::System.Int32 _ActivityCodeID;
        partial void OnActivityCodeIDChanging(global::System.Int32 value);
        partial void OnActivityCodeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                OnRemarksChanging(value);
                ReportPropertyChanging("Remarks");
                _Remarks = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Remarks");
                OnRemarksChanged();
            }
        }
        private global::System.String _Remarks;
        partial void OnRemarksChanging(global::System.String value);
        partial void OnRemarksChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                OnNotesChanging(value);
                ReportPropertyChanging("Notes");
                _Notes = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Notes");
                OnNotesChanged();
            }
        }
        private global::System.String _Notes;
        partial void OnNotesChanging(global::System.String value);
        partial void OnNotesChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ActivityCode
        {
            get
            {
                return _ActivityCode;
            }
            set
            {
                OnActivityCodeChanging(value);
                ReportPropertyChanging("ActivityCode");
                _ActivityCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ActivityCode");
                OnActivityCodeChanged();
            }
        }
        private global::System.String _ActivityCode;
        partial void OnActivityCodeChanging(global::System.String value);
        partial void OnActivityCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ActivityCodeDescription
        {
            get
            {
                return _ActivityCodeDescription;
            }
            set
            {
                OnActivityCodeDescriptionChanging(value);
                ReportPropertyChanging("ActivityCodeDescription");
                _ActivityCodeDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ActivityCodeDescription");
                OnActivityCodeDescriptionChanged();
            }
        }
        private global::System.String _ActivityCodeDescription;
        partial void OnActivityCodeDescriptionChanging(global::System.String value);
        partial void OnActivityCodeDescriptionChanged();
        #endregion
    
    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "QReportLabors_Technician", "Technician")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public Technician Technician
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.QReportLabors_Technician", "Technician").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.QReportLabors_Technician", "Technician").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Technician> TechnicianReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.QReportLabors_Technician", "Technician");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Technician>("EaModels.QReportLabors_Technician", "Technician", value);
                }
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="QReportLaborInterruption")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class QReportLaborInterruption : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new QReportLaborInterruption object.
        /// </summary>
        /// <param name="reportLaborID">Initial value of the ReportLaborID property.</param>
        /// <param name="detailID">Initial value of the DetailID property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="interruptCodeID">Initial value of the InterruptCodeID property.</param>
        /// <param name="hours">Initial value of the Hours property.</param>
        /// <param name="interruptCode">Initial value of the InterruptCode property.</param>
        /// <param name="interruptCodeDescription">Initial value of the InterruptCodeDescription property.</param>
        public static QReportLaborInterruption CreateQReportLaborInterruption(global::System.Int32 reportLaborID, global::System.Int32 detailID, global::System.String description, global::System.Int32 interruptCodeID, global::System.Decimal hours, global::System.String interruptCode, global::System.String interruptCodeDescription)
        {
            QReportLaborInterruption qReportLaborInterruption = new QReportLaborInterruption();
            qReportLaborInterruption.ReportLaborID = reportLaborID;
            qReportLaborInterruption.DetailID = detailID;
            qReportLaborInterruption.Description = description;
            qReportLaborInterruption.InterruptCodeID = interruptCodeID;
            qReportLaborInterruption.Hours = hours;
            qReportLaborInterruption.InterruptCode = interruptCode;
            qReportLaborInterruption.InterruptCodeDescription = interruptCodeDescription;
            return qReportLaborInterruption;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ReportLaborID
        {
            get
            {
                return _ReportLaborID;
            }
            set
            {
                if (_ReportLaborID != value)
                {
                    OnReportLaborIDChanging(value);
                    ReportPropertyChanging("ReportLaborID");
                    _ReportLaborID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportLaborID");
                    OnReportLaborIDChanged();
                }
            }
        }
        private global::System.Int32 _ReportLaborID;
        partial void OnReportLaborIDChanging(global::System.Int32 value);
        partial void OnReportLaborIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DetailID
        {
            get
            {
                return _DetailID;
            }
            set
            {
                if (_DetailID != value)
                {
                    OnDetailIDChanging(value);
                    ReportPropertyChanging("DetailID");
                    _DetailID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DetailID");
                    OnDetailIDChanged();
                }
            }
        }
        private global::System.Int32 _DetailID;
        partial void OnDetailIDChanging(global::System.Int32 value);
        partial void OnDetailIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InterruptCodeID
        {
            get
            {
                return _InterruptCodeID;
            }
            set
            {
                OnInterruptCodeIDChanging(value);
                ReportPropertyChanging("InterruptCodeID");
                _InterruptCodeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InterruptCodeID");
                OnInterruptCodeIDChanged();
            }
        }
        private global::System.Int32 _InterruptCodeID;
        partial void OnInterruptCodeIDChanging(global::System.Int32 value);
        partial void OnInterruptCodeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Hours
        {
            get
            {
                return _Hours;
            }
            set
            {
                OnHoursChanging(value);
                ReportPropertyChanging("Hours");
                _Hours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Hours");
                OnHoursChanged();
            }
        }
        private global::System.Decimal _Hours;
        partial void OnHoursChanging(global::System.Decimal value);
        partial void OnHoursChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String InterruptCode
        {
            get
            {
                return _InterruptCode;
            }
            set
            {
                OnInterruptCodeChanging(value);
                ReportPropertyChanging("InterruptCode");
                _InterruptCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("InterruptCode");
                OnInterruptCodeChanged();
            }
        }
        private global::System.String _InterruptCode;
        partial void OnInterruptCodeChanging(global::System.String value);
        partial void OnInterruptCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String InterruptCodeDescription
        {
            get
            {
                return _InterruptCodeDescription;
            }
            set
            {
                OnInterruptCodeDescriptionChanging(value);
                ReportPropertyChanging("InterruptCodeDescription");
                _InterruptCodeDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("InterruptCodeDescription");
                OnInterruptCodeDescriptionChanged();
            }
        }
        private global::System.String _InterruptCodeDescription;
        partial void OnInterruptCodeDescriptionChanging(global::System.String value);
        partial void OnInterruptCodeDescriptionChanged();
        #endregion
    
    }
    #endregion
}
