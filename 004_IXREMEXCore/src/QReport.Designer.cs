namespace IXREMEX.Core {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="QReport")]
    public class QReport : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new QReport object.
        /// </summary>
        /// <param name="callID">Initial value of the CallID property.</param>
        /// <param name="incompleteDescription">Initial value of the IncompleteDescription property.</param>
        /// <param name="openDate">Initial value of the OpenDate property.</param>
        /// <param name="responseHours">Initial value of the ResponseHours property.</param>
        /// <param name="repairHours">Initial value of the RepairHours property.</param>
        /// <param name="downHours">Initial value of the DownHours property.</param>
        /// <param name="closeDate">Initial value of the CloseDate property.</param>
        /// <param name="miscDescription">Initial value of the MiscDescription property.</param>
        /// <param name="miscAmount">Initial value of the MiscAmount property.</param>
        /// <param name="preventativeMaintenance">Initial value of the PreventativeMaintenance property.</param>
        /// <param name="useStandardAdjustment">Initial value of the UseStandardAdjustment property.</param>
        public static QReport CreateQReport(global::System.Int32 callID, global::System.String incompleteDescription, global::System.DateTime openDate, global::System.Double responseHours, global::System.Double repairHours, global::System.Double downHours, global::System.DateTime closeDate, global::System.String miscDescription, global::System.Decimal miscAmount, global::System.Boolean preventativeMaintenance, global::System.Boolean useStandardAdjustment) {
            QReport qReport = new QReport();
            qReport.CallID = callID;
            qReport.IncompleteDescription = incompleteDescription;
            qReport.OpenDate = openDate;
            qReport.ResponseHours = responseHours;
            qReport.RepairHours = repairHours;
            qReport.DownHours = downHours;
            qReport.CloseDate = closeDate;
            qReport.MiscDescription = miscDescription;
            qReport.MiscAmount = miscAmount;
            qReport.PreventativeMaintenance = preventativeMaintenance;
            qReport.UseStandardAdjustment = useStandardAdjustment;
            return qReport;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CallID {
            get {
                return _CallID;
            }
            set {
                if (_CallID != value) {
                    ReportPropertyChanging("CallID");
                    _CallID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallID");
                }
            }
        }
        private global::System.Int32 _CallID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SalesRepID {
            get {
                return _SalesRepID;
            }
            set {
                ReportPropertyChanging("SalesRepID");
                _SalesRepID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SalesRepID");
            }
        }
        private global::System.Nullable<global::System.Int32> _SalesRepID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> MeterDate {
            get {
                return _MeterDate;
            }
            set {
                ReportPropertyChanging("MeterDate");
                _MeterDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MeterDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _MeterDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IncompleteDescription {
            get {
                return _IncompleteDescription;
            }
            set {
                ReportPropertyChanging("IncompleteDescription");
                _IncompleteDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IncompleteDescription");
            }
        }
        private global::System.String _IncompleteDescription;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IncompleteCodeID {
            get {
                return _IncompleteCodeID;
            }
            set {
                ReportPropertyChanging("IncompleteCodeID");
                _IncompleteCodeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncompleteCodeID");
            }
        }
        private global::System.Nullable<global::System.Int32> _IncompleteCodeID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime OpenDate {
            get {
                return _OpenDate;
            }
            set {
                ReportPropertyChanging("OpenDate");
                _OpenDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OpenDate");
            }
        }
        private global::System.DateTime _OpenDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double ResponseHours {
            get {
                return _ResponseHours;
            }
            set {
                ReportPropertyChanging("ResponseHours");
                _ResponseHours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResponseHours");
            }
        }
        private global::System.Double _ResponseHours;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double RepairHours {
            get {
                return _RepairHours;
            }
            set {
                ReportPropertyChanging("RepairHours");
                _RepairHours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RepairHours");
            }
        }
        private global::System.Double _RepairHours;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double DownHours {
            get {
                return _DownHours;
            }
            set {
                ReportPropertyChanging("DownHours");
                _DownHours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DownHours");
            }
        }
        private global::System.Double _DownHours;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CloseDate {
            get {
                return _CloseDate;
            }
            set {
                ReportPropertyChanging("CloseDate");
                _CloseDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CloseDate");
            }
        }
        private global::System.DateTime _CloseDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MiscDescription {
            get {
                return _MiscDescription;
            }
            set {
                ReportPropertyChanging("MiscDescription");
                _MiscDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MiscDescription");
            }
        }
        private global::System.String _MiscDescription;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal MiscAmount {
            get {
                return _MiscAmount;
            }
            set {
                ReportPropertyChanging("MiscAmount");
                _MiscAmount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MiscAmount");
            }
        }
        private global::System.Decimal _MiscAmount;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean PreventativeMaintenance {
            get {
                return _PreventativeMaintenance;
            }
            set {
                ReportPropertyChanging("PreventativeMaintenance");
                _PreventativeMaintenance = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PreventativeMaintenance");
            }
        }
        private global::System.Boolean _PreventativeMaintenance;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> DelayCodeID {
            get {
                return _DelayCodeID;
            }
            set {
                ReportPropertyChanging("DelayCodeID");
                _DelayCodeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelayCodeID");
            }
        }
        private global::System.Nullable<global::System.Int32> _DelayCodeID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean UseStandardAdjustment {
            get {
                return _UseStandardAdjustment;
            }
            set {
                ReportPropertyChanging("UseStandardAdjustment");
                _UseStandardAdjustment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseStandardAdjustment");
            }
        }
        private global::System.Boolean _UseStandardAdjustment;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SalesRepNumber {
            get {
                return _SalesRepNumber;
            }
            set {
                ReportPropertyChanging("SalesRepNumber");
                _SalesRepNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SalesRepNumber");
            }
        }
        private global::System.String _SalesRepNumber;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SalesRepName {
            get {
                return _SalesRepName;
            }
            set {
                ReportPropertyChanging("SalesRepName");
                _SalesRepName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SalesRepName");
            }
        }
        private global::System.String _SalesRepName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SalesRepEmail {
            get {
                return _SalesRepEmail;
            }
            set {
                ReportPropertyChanging("SalesRepEmail");
                _SalesRepEmail = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SalesRepEmail");
            }
        }
        private global::System.String _SalesRepEmail;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SalesRepPhone {
            get {
                return _SalesRepPhone;
            }
            set {
                ReportPropertyChanging("SalesRepPhone");
                _SalesRepPhone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SalesRepPhone");
            }
        }
        private global::System.String _SalesRepPhone;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IncompleteCode {
            get {
                return _IncompleteCode;
            }
            set {
                ReportPropertyChanging("IncompleteCode");
                _IncompleteCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IncompleteCode");
            }
        }
        private global::System.String _IncompleteCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IncompleteCodeDescription {
            get {
                return _IncompleteCodeDescription;
            }
            set {
                ReportPropertyChanging("IncompleteCodeDescription");
                _IncompleteCodeDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IncompleteCodeDescription");
            }
        }
        private global::System.String _IncompleteCodeDescription;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DelayCode {
            get {
                return _DelayCode;
            }
            set {
                ReportPropertyChanging("DelayCode");
                _DelayCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DelayCode");
            }
        }
        private global::System.String _DelayCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DelayCodeDescription {
            get {
                return _DelayCodeDescription;
            }
            set {
                ReportPropertyChanging("DelayCodeDescription");
                _DelayCodeDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DelayCodeDescription");
            }
        }
        private global::System.String _DelayCodeDescription;
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Call_QReport", "Call")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Call Call {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Call>("EaModels.Call_QReport", "Call").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Call>("EaModels.Call_QReport", "Call").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Call> CallReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Call>("EaModels.Call_QReport", "Call");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Call>("EaModels.Call_QReport", "Call", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "QReport_Holds", "Holds")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<QReportHold> Holds {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QReportHold>("EaModels.QReport_Holds", "Holds");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QReportHold>("EaModels.QReport_Holds", "Holds", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "QReport_Labors", "Labors")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<QReportLabor> Labors {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QReportLabor>("EaModels.QReport_Labors", "Labors");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QReportLabor>("EaModels.QReport_Labors", "Labors", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "QReport_Materials", "Materials")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<QReportMaterial> Materials {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QReportMaterial>("EaModels.QReport_Materials", "Materials");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QReportMaterial>("EaModels.QReport_Materials", "Materials", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "QReport_MeterReadings", "MeterReadings")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<QReportMeterReading> MeterReadings {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QReportMeterReading>("EaModels.QReport_MeterReadings", "MeterReadings");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QReportMeterReading>("EaModels.QReport_MeterReadings", "MeterReadings", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "QReport_ProblemCodes", "ProblemCodes")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<QReportProblemCode> ProblemCodes {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QReportProblemCode>("EaModels.QReport_ProblemCodes", "ProblemCodes");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QReportProblemCode>("EaModels.QReport_ProblemCodes", "ProblemCodes", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "QReport_RepairCodes", "RepairCodes")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<QReportRepairCode> RepairCodes {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QReportRepairCode>("EaModels.QReport_RepairCodes", "RepairCodes");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QReportRepairCode>("EaModels.QReport_RepairCodes", "RepairCodes", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="QReportHold")]
    public class QReportHold : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new QReportHold object.
        /// </summary>
        /// <param name="reportHoldID">Initial value of the ReportHoldID property.</param>
        /// <param name="callID">Initial value of the CallID property.</param>
        /// <param name="onHoldCodeID">Initial value of the OnHoldCodeID property.</param>
        /// <param name="excludeFromResponseTime">Initial value of the ExcludeFromResponseTime property.</param>
        /// <param name="excludeFromResolutionTime">Initial value of the ExcludeFromResolutionTime property.</param>
        public static QReportHold CreateQReportHold(global::System.Int32 reportHoldID, global::System.Int32 callID, global::System.Int32 onHoldCodeID, global::System.Boolean excludeFromResponseTime, global::System.Boolean excludeFromResolutionTime) {
            QReportHold qReportHold = new QReportHold();
            qReportHold.ReportHoldID = reportHoldID;
            qReportHold.CallID = callID;
            qReportHold.OnHoldCodeID = onHoldCodeID;
            qReportHold.ExcludeFromResponseTime = excludeFromResponseTime;
            qReportHold.ExcludeFromResolutionTime = excludeFromResolutionTime;
            return qReportHold;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ReportHoldID {
            get {
                return _ReportHoldID;
            }
            set {
                if (_ReportHoldID != value) {
                    ReportPropertyChanging("ReportHoldID");
                    _ReportHoldID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportHoldID");
                }
            }
        }
        private global::System.Int32 _ReportHoldID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CallID {
            get {
                return _CallID;
            }
            set {
                ReportPropertyChanging("CallID");
                _CallID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallID");
            }
        }
        private global::System.Int32 _CallID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 OnHoldCodeID {
            get {
                return _OnHoldCodeID;
            }
            set {
                ReportPropertyChanging("OnHoldCodeID");
                _OnHoldCodeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnHoldCodeID");
            }
        }
        private global::System.Int32 _OnHoldCodeID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> SetTime {
            get {
                return _SetTime;
            }
            set {
                ReportPropertyChanging("SetTime");
                _SetTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SetTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _SetTime;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SetByUser {
            get {
                return _SetByUser;
            }
            set {
                ReportPropertyChanging("SetByUser");
                _SetByUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SetByUser");
            }
        }
        private global::System.String _SetByUser;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ReleaseTime {
            get {
                return _ReleaseTime;
            }
            set {
                ReportPropertyChanging("ReleaseTime");
                _ReleaseTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReleaseTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ReleaseTime;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ReleasedByUser {
            get {
                return _ReleasedByUser;
            }
            set {
                ReportPropertyChanging("ReleasedByUser");
                _ReleasedByUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReleasedByUser");
            }
        }
        private global::System.String _ReleasedByUser;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ExcludeFromResponseTime {
            get {
                return _ExcludeFromResponseTime;
            }
            set {
                ReportPropertyChanging("ExcludeFromResponseTime");
                _ExcludeFromResponseTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExcludeFromResponseTime");
            }
        }
        private global::System.Boolean _ExcludeFromResponseTime;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ExcludeFromResolutionTime {
            get {
                return _ExcludeFromResolutionTime;
            }
            set {
                ReportPropertyChanging("ExcludeFromResolutionTime");
                _ExcludeFromResolutionTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExcludeFromResolutionTime");
            }
        }
        private global::System.Boolean _ExcludeFromResolutionTime;
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "QReportHolds_OnHoldCode", "OnHoldCode")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public IXREMEX.Core.OnHoldCode OnHoldCode {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.OnHoldCode>("EaModels.QReportHolds_OnHoldCode", "OnHoldCode").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.OnHoldCode>("EaModels.QReportHolds_OnHoldCode", "OnHoldCode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<IXREMEX.Core.OnHoldCode> OnHoldCodeReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.OnHoldCode>("EaModels.QReportHolds_OnHoldCode", "OnHoldCode");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.OnHoldCode>("EaModels.QReportHolds_OnHoldCode", "OnHoldCode", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
