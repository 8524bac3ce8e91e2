/*
 * Defines two Entity Framework entities from the EaModels model: Report, keyed by ReportID, and
 * ReportHold, keyed by ReportHoldID. Each scalar property writes its private backing field between
 * ReportPropertyChanging and ReportPropertyChanged, which is how the object context learns of
 * edits. StructuralObject.SetValidValue rejects null for strings declared non-nullable. Navigation
 * properties keep no fields of their own; they ask the entity's RelationshipManager for the
 * reference or collection named by a relationship and role string. Report links to one Call and to
 * six child collections, and each ReportHold links to one OnHoldCode.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    #region Entities
    #region Report
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Report")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Report : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Report object.
        /// </summary>
        /// <param name="reportID">Initial value of the ReportID property.</param>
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
        public static Report CreateReport(global::System.Int32 reportID, global::System.Int32 callID, global::System.String incompleteDescription, global::System.DateTime openDate, global::System.Double responseHours, global::System.Double repairHours, global::System.Double downHours, global::System.DateTime closeDate, global::System.String miscDescription, global::System.Decimal miscAmount, global::System.Boolean preventativeMaintenance, global::System.Boolean useStandardAdjustment)
        {
            // Only the properties the model marks non-nullable are parameters here. SalesRepID,
            // MeterDate, IncompleteCodeID, DelayCodeID and all the sales rep and code text fields
            // start out null. Each assignment runs its setter, so a null incompleteDescription or
            // miscDescription throws ConstraintException before the report is returned.
            Report report = new Report();
            report.ReportID = reportID;
            report.CallID = callID;
            report.IncompleteDescription = incompleteDescription;
            report.OpenDate = openDate;
            report.ResponseHours = responseHours;
            report.RepairHours = repairHours;
            report.DownHours = downHours;
            report.CloseDate = closeDate;
            report.MiscDescription = miscDescription;
            report.MiscAmount = miscAmount;
            report.PreventativeMaintenance = preventativeMaintenance;
            report.UseStandardAdjustment = useStandardAdjustment;
            return report;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ReportID
        {
            get
            {
                return _ReportID;
            }
            set
            {
                // ReportID is the entity key, and it is the only Report setter that compares
                // before writing. Assigning the value it already holds raises no change events,
                // while every other setter reports each assignment, even of an equal value.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallID
        {
            get
            {
                return _CallID;
            }
            set
            {
                // CallID is not part of the key, so it has no equality guard like ReportID. Every
                // assignment is reported to the change tracker as a modification.
                ReportPropertyChanging("CallID");
                _CallID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallID");
            }
        }
        private global::System.Int32 _CallID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SalesRepID
        {
            get
            {
                return _SalesRepID;
            }
            set
            {
                // SetValidValue passes a null Nullable<int> through unchanged, so a report may
                // carry no sales rep id at all.
                ReportPropertyChanging("SalesRepID");
                _SalesRepID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SalesRepID");
            }
        }
        private Nullable<global::System.Int32> _SalesRepID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MeterDate
        {
            get
            {
                return _MeterDate;
            }
            set
            {
                // Nullable date: null is stored as given, and nothing in this class relates it to
                // OpenDate or CloseDate.
                ReportPropertyChanging("MeterDate");
                _MeterDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MeterDate");
            }
        }
        private Nullable<global::System.DateTime> _MeterDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IncompleteDescription
        {
            get
            {
                return _IncompleteDescription;
            }
            set
            {
                ReportPropertyChanging("IncompleteDescription");
                // false marks this column as non-nullable, so a null here throws
                // ConstraintException. Callers must always supply a non-null string, including
                // through CreateReport.
                _IncompleteDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IncompleteDescription");
            }
        }
        private global::System.String _IncompleteDescription;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IncompleteCodeID
        {
            get
            {
                return _IncompleteCodeID;
            }
            set
            {
                ReportPropertyChanging("IncompleteCodeID");
                // IncompleteCodeID is nullable and is stored independently of the IncompleteCode
                // and IncompleteCodeDescription text properties. This setter does not read or
                // update those two properties.
                _IncompleteCodeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncompleteCodeID");
            }
        }
        private Nullable<global::System.Int32> _IncompleteCodeID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime OpenDate
        {
            get
            {
                return _OpenDate;
            }
            set
            {
                ReportPropertyChanging("OpenDate");
                // A non-nullable DateTime: default(DateTime) is accepted, and the class never
                // checks this value against CloseDate.
                _OpenDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OpenDate");
            }
        }
        private global::System.DateTime _OpenDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double ResponseHours
        {
            get
            {
                return _ResponseHours;
            }
            set
            {
                ReportPropertyChanging("ResponseHours");
                // SetValidValue returns a double unchanged, so negative, NaN or infinite hours are
                // stored exactly as given. No range is enforced at this level.
                _ResponseHours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResponseHours");
            }
        }
        private global::System.Double _ResponseHours;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double RepairHours
        {
            get
            {
                return _RepairHours;
            }
            set
            {
                ReportPropertyChanging("RepairHours");
                // Like ResponseHours, any double is accepted. None of the three hour fields is
                // computed from OpenDate or CloseDate inside this class.
                _RepairHours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RepairHours");
            }
        }
        private global::System.Double _RepairHours;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double DownHours
        {
            get
            {
                return _DownHours;
            }
            set
            {
                ReportPropertyChanging("DownHours");
                // Stored independently of ResponseHours and RepairHours. Setting one of them never
                // adjusts another.
                _DownHours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DownHours");
            }
        }
        private global::System.Double _DownHours;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CloseDate
        {
            get
            {
                return _CloseDate;
            }
            set
            {
                ReportPropertyChanging("CloseDate");
                // Non-nullable, so every report, including one built by CreateReport, must carry a
                // close date value. The class does not require it to follow OpenDate.
                _CloseDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CloseDate");
            }
        }
        private global::System.DateTime _CloseDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MiscDescription
        {
            get
            {
                return _MiscDescription;
            }
            set
            {
                ReportPropertyChanging("MiscDescription");
                // Non-nullable like IncompleteDescription, so a null assignment throws
                // ConstraintException instead of storing null.
                _MiscDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MiscDescription");
            }
        }
        private global::System.String _MiscDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MiscAmount
        {
            get
            {
                return _MiscAmount;
            }
            set
            {
                ReportPropertyChanging("MiscAmount");
                // Decimal keeps exact decimal fractions, unlike the double hour fields. The amount
                // is stored as given, with no check on its sign or scale.
                _MiscAmount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MiscAmount");
            }
        }
        private global::System.Decimal _MiscAmount;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean PreventativeMaintenance
        {
            get
            {
                return _PreventativeMaintenance;
            }
            set
            {
                ReportPropertyChanging("PreventativeMaintenance");
                // Plain flag, required by CreateReport. Like every non-key setter, it reports a
                // change even when the value is the same.
                _PreventativeMaintenance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PreventativeMaintenance");
            }
        }
        private global::System.Boolean _PreventativeMaintenance;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DelayCodeID
        {
            get
            {
                return _DelayCodeID;
            }
            set
            {
                ReportPropertyChanging("DelayCodeID");
                // Nullable id: null is allowed and stored, and the DelayCode and
                // DelayCodeDescription text fields are set separately from it.
                _DelayCodeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelayCodeID");
            }
        }
        private Nullable<global::System.Int32> _DelayCodeID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UseStandardAdjustment
        {
            get
            {
                return _UseStandardAdjustment;
            }
            set
            {
                ReportPropertyChanging("UseStandardAdjustment");
                // A required boolean, stored as given. Nothing in this class reads it to change
                // any other property.
                _UseStandardAdjustment = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseStandardAdjustment");
            }
        }
        private global::System.Boolean _UseStandardAdjustment;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String SalesRepNumber
        {
            get
            {
                return _SalesRepNumber;
            }
            set
            {
                ReportPropertyChanging("SalesRepNumber");
                // Passing true permits null. This sales rep field and the text fields that follow
                // are optional, so SetValidValue passes null through without throwing.
                _SalesRepNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SalesRepNumber");
            }
        }
        private global::System.String _SalesRepNumber;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String SalesRepName
        {
            get
            {
                return _SalesRepName;
            }
            set
            {
                ReportPropertyChanging("SalesRepName");
                // Optional like SalesRepNumber. It is stored independently of SalesRepID, and
                // neither setter updates the other.
                _SalesRepName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SalesRepName");
            }
        }
        private global::System.String _SalesRepName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String SalesRepEmail
        {
            get
            {
                return _SalesRepEmail;
            }
            set
            {
                ReportPropertyChanging("SalesRepEmail");
                // Nullable text: no format check is made on the stored value.
                _SalesRepEmail = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SalesRepEmail");
            }
        }
        private global::System.String _SalesRepEmail;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String SalesRepPhone
        {
            get
            {
                return _SalesRepPhone;
            }
            set
            {
                ReportPropertyChanging("SalesRepPhone");
                // Nullable text, stored as given, with no format check.
                _SalesRepPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SalesRepPhone");
            }
        }
        private global::System.String _SalesRepPhone;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String IncompleteCode
        {
            get
            {
                return _IncompleteCode;
            }
            set
            {
                ReportPropertyChanging("IncompleteCode");
                // The incomplete-code text fields accept null and are not filled in from
                // IncompleteCodeID by this class.
                _IncompleteCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IncompleteCode");
            }
        }
        private global::System.String _IncompleteCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String IncompleteCodeDescription
        {
            get
            {
                return _IncompleteCodeDescription;
            }
            set
            {
                ReportPropertyChanging("IncompleteCodeDescription");
                // Optional description, stored as given. It is not checked against IncompleteCode.
                _IncompleteCodeDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IncompleteCodeDescription");
            }
        }
        private global::System.String _IncompleteCodeDescription;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String DelayCode
        {
            get
            {
                return _DelayCode;
            }
            set
            {
                ReportPropertyChanging("DelayCode");
                // Nullable text: it is kept apart from DelayCodeID, and this setter does not
                // consult that id.
                _DelayCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DelayCode");
            }
        }
        private global::System.String _DelayCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String DelayCodeDescription
        {
            get
            {
                return _DelayCodeDescription;
            }
            set
            {
                ReportPropertyChanging("DelayCodeDescription");
                // Nullable, like DelayCode. A null value clears the stored description.
                _DelayCodeDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DelayCodeDescription");
            }
        }
        private global::System.String _DelayCodeDescription;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Call_Report", "Call")]
        public Call Call
        {
            // Excluded from XML and SOAP serialization but kept as a data member, so only the data
            // contract serializer carries the related Call. The value comes from the
            // RelationshipManager, not a field, and is null when no Call is related or none has
            // been loaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Call>("EaModels.Call_Report", "Call").Value;
            }
            // Assigning replaces the Call held by the Call_Report reference, and assigning null
            // clears it. The relationship name and role string must match the model, or the lookup
            // fails.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Call>("EaModels.Call_Report", "Call").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Call> CallReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can use members such as Load and
                // IsLoaded, which the Call property cannot offer. Browsable(false) keeps it out of
                // designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Call>("EaModels.Call_Report", "Call");
            }
            set
            {
                // A null value is ignored silently and the existing reference stays in place.
                // Non-null values go to InitializeRelatedReference, which wires in a reference
                // obtained from deserialization rather than assigning a new related entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Call>("EaModels.Call_Report", "Call", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Report_Holds", "Holds")]
        public EntityCollection<ReportHold> Holds
        {
            get
            {
                // Items added to or removed from this collection change relationships the context
                // tracks. It holds only the holds that have been loaded or added, not necessarily
                // every row stored for this report.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportHold>("EaModels.Report_Holds", "Holds");
            }
            set
            {
                // As with CallReference, setting null does nothing. A non-null collection is
                // attached through InitializeRelatedCollection, the path used when a deserialized
                // collection is reattached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportHold>("EaModels.Report_Holds", "Holds", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Report_Labors", "Labors")]
        public EntityCollection<ReportLabor> Labors
        {
            get
            {
                // Same pattern as Holds, using the Report_Labors relationship and the Labors role.
                // Both strings must agree with the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportLabor>("EaModels.Report_Labors", "Labors");
            }
            set
            {
                // A null assignment leaves the current collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportLabor>("EaModels.Report_Labors", "Labors", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Report_Materials", "Materials")]
        public EntityCollection<ReportMaterial> Materials
        {
            get
            {
                // Backed by the Report_Materials relationship, and empty until materials are
                // loaded or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportMaterial>("EaModels.Report_Materials", "Materials");
            }
            set
            {
                // Only a non-null collection is initialized; null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportMaterial>("EaModels.Report_Materials", "Materials", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Report_MeterReadings", "MeterReadings")]
        public EntityCollection<ReportMeterReading> MeterReadings
        {
            get
            {
                // Backed by the Report_MeterReadings relationship. It is kept separately from the
                // scalar MeterDate and does not update that date.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportMeterReading>("EaModels.Report_MeterReadings", "MeterReadings");
            }
            set
            {
                // A null assignment is ignored, as with the other collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportMeterReading>("EaModels.Report_MeterReadings", "MeterReadings", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Report_ProblemCodes", "ProblemCodes")]
        public EntityCollection<ReportProblemCode> ProblemCodes
        {
            get
            {
                // Backed by the Report_ProblemCodes relationship. Contents depend on what has been
                // loaded or added through the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportProblemCode>("EaModels.Report_ProblemCodes", "ProblemCodes");
            }
            set
            {
                // Null is ignored; a non-null value goes to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportProblemCode>("EaModels.Report_ProblemCodes", "ProblemCodes", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Report_RepairCodes", "RepairCodes")]
        public EntityCollection<ReportRepairCode> RepairCodes
        {
            get
            {
                // Holds ReportRepairCode items through the Report_RepairCodes relationship. That
                // is a different type from the QReportRepairCode entity, which is keyed by CallID
                // rather than attached to a report.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportRepairCode>("EaModels.Report_RepairCodes", "RepairCodes");
            }
            set
            {
                // As with the other collection setters, null is ignored here.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportRepairCode>("EaModels.Report_RepairCodes", "RepairCodes", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
    #region ReportHold
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ReportHold")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ReportHold : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ReportHold object.
        /// </summary>
        /// <param name="reportHoldID">Initial value of the ReportHoldID property.</param>
        /// <param name="reportID">Initial value of the ReportID property.</param>
        /// <param name="onHoldCodeID">Initial value of the OnHoldCodeID property.</param>
        /// <param name="excludeFromResponseTime">Initial value of the ExcludeFromResponseTime property.</param>
        /// <param name="excludeFromResolutionTime">Initial value of the ExcludeFromResolutionTime property.</param>
        public static ReportHold CreateReportHold(global::System.Int32 reportHoldID, global::System.Int32 reportID, global::System.Int32 onHoldCodeID, global::System.Boolean excludeFromResponseTime, global::System.Boolean excludeFromResolutionTime)
        {
            // SetTime, SetByUser, ReleaseTime and ReleasedByUser are nullable and are not
            // parameters, so a new hold starts with all four set to null.
            ReportHold reportHold = new ReportHold();
            reportHold.ReportHoldID = reportHoldID;
            reportHold.ReportID = reportID;
            reportHold.OnHoldCodeID = onHoldCodeID;
            reportHold.ExcludeFromResponseTime = excludeFromResponseTime;
            reportHold.ExcludeFromResolutionTime = excludeFromResolutionTime;
            return reportHold;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ReportHoldID
        {
            get
            {
                return _ReportHoldID;
            }
            set
            {
                // ReportHoldID is the key, so an unchanged value is skipped and no change events
                // are raised. The other ReportHold setters always report.
                if (_ReportHoldID != value)
                {
                    ReportPropertyChanging("ReportHoldID");
                    _ReportHoldID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportHoldID");
                }
            }
        }
        private global::System.Int32 _ReportHoldID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ReportID
        {
            get
            {
                return _ReportID;
            }
            set
            {
                // ReportHold has no navigation property back to Report. From this side, the only
                // link to its report is this integer.
                ReportPropertyChanging("ReportID");
                _ReportID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReportID");
            }
        }
        private global::System.Int32 _ReportID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OnHoldCodeID
        {
            get
            {
                return _OnHoldCodeID;
            }
            set
            {
                // A required id, set separately from the OnHoldCode navigation property below.
                // This setter does not touch that reference.
                ReportPropertyChanging("OnHoldCodeID");
                _OnHoldCodeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnHoldCodeID");
            }
        }
        private global::System.Int32 _OnHoldCodeID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SetTime
        {
            get
            {
                return _SetTime;
            }
            set
            {
                ReportPropertyChanging("SetTime");
                // Nullable time, stored as given. It is not compared with ReleaseTime.
                _SetTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SetTime");
            }
        }
        private Nullable<global::System.DateTime> _SetTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SetByUser
        {
            get
            {
                return _SetByUser;
            }
            set
            {
                ReportPropertyChanging("SetByUser");
                // Passing true allows null, so a hold may record no user who set it.
                _SetByUser = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SetByUser");
            }
        }
        private global::System.String _SetByUser;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ReleaseTime
        {
            get
            {
                return _ReleaseTime;
            }
            set
            {
                ReportPropertyChanging("ReleaseTime");
                // May stay null. Nothing here requires it to follow SetTime or to be set together
                // with ReleasedByUser.
                _ReleaseTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReleaseTime");
            }
        }
        private Nullable<global::System.DateTime> _ReleaseTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ReleasedByUser
        {
            get
            {
                return _ReleasedByUser;
            }
            set
            {
                ReportPropertyChanging("ReleasedByUser");
                // Optional user text, stored independently of ReleaseTime.
                _ReleasedByUser = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReleasedByUser");
            }
        }
        private global::System.String _ReleasedByUser;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ExcludeFromResponseTime
        {
            get
            {
                return _ExcludeFromResponseTime;
            }
            set
            {
                ReportPropertyChanging("ExcludeFromResponseTime");
                // A required flag, independent of ExcludeFromResolutionTime. This class does no
                // time arithmetic with either flag.
                _ExcludeFromResponseTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExcludeFromResponseTime");
            }
        }
        private global::System.Boolean _ExcludeFromResponseTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ExcludeFromResolutionTime
        {
            get
            {
                return _ExcludeFromResolutionTime;
            }
            set
            {
                ReportPropertyChanging("ExcludeFromResolutionTime");
                // Required boolean, stored as given and reported on every assignment.
                _ExcludeFromResolutionTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExcludeFromResolutionTime");
            }
        }
        private global::System.Boolean _ExcludeFromResolutionTime;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "ReportHolds_OnHoldCode", "OnHoldCode")]
        public OnHoldCode OnHoldCode
        {
            get
            {
                // Read through the ReportHolds_OnHoldCode reference. It is null when no code is
                // related or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OnHoldCode>("EaModels.ReportHolds_OnHoldCode", "OnHoldCode").Value;
            }
            // Assigning replaces or clears the related OnHoldCode. OnHoldCodeID is a separate
            // property and is not written by this setter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OnHoldCode>("EaModels.ReportHolds_OnHoldCode", "OnHoldCode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<OnHoldCode> OnHoldCodeReference
        {
            get
            {
                // Returns the underlying EntityReference, so callers can load the code explicitly
                // or inspect its state.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OnHoldCode>("EaModels.ReportHolds_OnHoldCode", "OnHoldCode");
            }
            set
            {
                // A null value is ignored. A non-null reference is wired in through
                // InitializeRelatedReference, as for Report.CallReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OnHoldCode>("EaModels.ReportHolds_OnHoldCode", "OnHoldCode", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
    #endregion
}
