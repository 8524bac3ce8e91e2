using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ReportLabor")]
    public class ReportLabor : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ReportLabor object.
        /// </summary>
        /// <param name="reportID">Initial value of the ReportID property.</param>
        /// <param name="detailID">Initial value of the DetailID property.</param>
        public static ReportLabor CreateReportLabor(global::System.Int32 reportID, global::System.Int32 detailID, int technicianID, bool assist, int activityCodeID, string remarks, string notes, string activityCode, string activityCodeDescription)
        {
            ReportLabor reportLabor = new ReportLabor();
            reportLabor.ReportID = reportID;
            reportLabor.DetailID = detailID;
            reportLabor.TechnicianID = technicianID;
            reportLabor.Assist = assist;
            reportLabor.ActivityCodeID = activityCodeID;            
            reportLabor.Remarks = remarks;
            reportLabor.Notes = notes;
            reportLabor.ActivityCode = activityCode;
            reportLabor.ActivityCodeDescription = activityCodeDescription;
            return reportLabor;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ReportID
        {
            get
            {
                return _ReportID;
            }
            set
            {
                if (_ReportID != value)
                {
                    ReportPropertyChanging("ReportID");
                    _ReportID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportID");
                }
            }
        }
        private global::System.Int32 _ReportID;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    ReportPropertyChanging("DetailID");
                    _DetailID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DetailID");
                }
            }
        }
        private global::System.Int32 _DetailID;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int TechnicianID
        {
            get
            {
                return _TechnicianID;
            }
            set
            {
                ReportPropertyChanging("TechnicianID");
                _TechnicianID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TechnicianID");
            }
        }
        private int _TechnicianID;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool Assist
        {
            get
            {
                return _Assist;
            }
            set
            {
                ReportPropertyChanging("Assist");
                _Assist = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Assist");
            }
        }
        private bool _Assist;
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.DateTime> DispatchDate
        {
            get
            {
                return _DispatchDate;
            }
            set
            {
                ReportPropertyChanging("DispatchDate");
                _DispatchDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DispatchDate");
            }
        }
        private System.Nullable<global::System.DateTime> _DispatchDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.DateTime> ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ArrivalDate");
            }
        }
        private System.Nullable<global::System.DateTime> _ArrivalDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                ReportPropertyChanging("DepartureDate");
                _DepartureDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DepartureDate");
            }
        }
        private System.Nullable<global::System.DateTime> _DepartureDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.Double> TravelHours
        {
            get
            {
                return _TravelHours;
            }
            set
            {
                ReportPropertyChanging("TravelHours");
                _TravelHours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TravelHours");
            }
        }
        private System.Nullable<global::System.Double> _TravelHours;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.Decimal> BeginOdometer
        {
            get
            {
                return _BeginOdometer;
            }
            set
            {
                ReportPropertyChanging("BeginOdometer");
                _BeginOdometer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BeginOdometer");
            }
        }
        private System.Nullable<global::System.Decimal> _BeginOdometer;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.Decimal> EndOdometer
        {
            get
            {
                return _EndOdometer;
            }
            set
            {
                ReportPropertyChanging("EndOdometer");
                _EndOdometer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndOdometer");
            }
        }
        private System.Nullable<global::System.Decimal> _EndOdometer;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.Boolean> Rollover
        {
            get
            {
                return _Rollover;
            }
            set
            {
                ReportPropertyChanging("Rollover");
                _Rollover = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Rollover");
            }
        }
        private System.Nullable<global::System.Boolean> _Rollover;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.Double> Mileage
        {
            get
            {
                return _Mileage;
            }
            set
            {
                ReportPropertyChanging("Mileage");
                _Mileage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Mileage");
            }
        }
        private System.Nullable<global::System.Double> _Mileage;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.Double> LaborHours
        {
            get
            {
                return _LaborHours;
            }
            set
            {
                ReportPropertyChanging("LaborHours");
                _LaborHours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LaborHours");
            }
        }
        private System.Nullable<global::System.Double> _LaborHours;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<global::System.Double> OvertimeHours
        {
            get
            {
                return _OvertimeHours;
            }
            set
            {
                ReportPropertyChanging("OvertimeHours");
                _OvertimeHours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OvertimeHours");
            }
        }
        private System.Nullable<global::System.Double> _OvertimeHours;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<decimal> ActualHours
        {
            get
            {
                return _ActualHours;
            }
            set
            {
                ReportPropertyChanging("ActualHours");
                _ActualHours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActualHours");
            }
        }
        private System.Nullable<decimal> _ActualHours;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public System.Nullable<decimal> InterruptHours
        {
            get
            {
                return _InterruptHours;
            }
            set
            {
                ReportPropertyChanging("InterruptHours");
                _InterruptHours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InterruptHours");
            }
        }
        private System.Nullable<decimal> _InterruptHours;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int ActivityCodeID
        {
            get
            {
                return _ActivityCodeID;
            }
            set
            {
                ReportPropertyChanging("ActivityCodeID");
                _ActivityCodeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActivityCodeID");
            }
        }
        private int _ActivityCodeID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                ReportPropertyChanging("Remarks");
                _Remarks = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Remarks");
            }
        }
        private string _Remarks;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Notes");
            }
        }
        private string _Notes;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string ActivityCode
        {
            get
            {
                return _ActivityCode;
            }
            set
            {
                ReportPropertyChanging("ActivityCode");
                _ActivityCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ActivityCode");
            }
        }
        private string _ActivityCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string ActivityCodeDescription
        {
            get
            {
                return _ActivityCodeDescription;
            }
            set
            {
                ReportPropertyChanging("ActivityCodeDescription");
                _ActivityCodeDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ActivityCodeDescription");
            }
        }
        private string _ActivityCodeDescription;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("EaModels", "ReportLabors_Technician", "Technician")]
        public Technician Technician
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.ReportLabors_Technician", "Technician").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.ReportLabors_Technician", "Technician").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Technician> TechnicianReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.ReportLabors_Technician", "Technician");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Technician>("EaModels.ReportLabors_Technician", "Technician", value);
                }
            }
        }

        #endregion
    }
}
