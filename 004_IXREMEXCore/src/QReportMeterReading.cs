/*
 * Holds a meter reading as an Entity Framework entity, keyed by SCQMeterReadingID and tied to a
 * CallID and a Meter. Readings are nullable decimals (Display, Actual, Credits, ResetValue) beside
 * five required flags. Every setter calls the Changing hook, ReportPropertyChanging,
 * SetValidValue, ReportPropertyChanged and the Changed hook in that order, and only the key setter
 * skips unchanged values. Meter goes through the RelationshipManager rather than a field, and
 * CreateQReportMeterReading sets the ids and flags but leaves every decimal and Remarks null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="QReportMeterReading")]
    public partial class QReportMeterReading : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new QReportMeterReading object.
        /// </summary>
        /// <param name="sCQMeterReadingID">Initial value of the SCQMeterReadingID property.</param>
        /// <param name="callID">Initial value of the CallID property.</param>
        /// <param name="meterID">Initial value of the MeterID property.</param>
        /// <param name="isValidForBilling">Initial value of the IsValidForBilling property.</param>
        /// <param name="isEstimate">Initial value of the IsEstimate property.</param>
        /// <param name="wasReset">Initial value of the WasReset property.</param>
        /// <param name="isRollOver">Initial value of the IsRollOver property.</param>
        /// <param name="isValid">Initial value of the IsValid property.</param>
        public static QReportMeterReading CreateQReportMeterReading(global::System.Int32 sCQMeterReadingID, global::System.Int32 callID, global::System.Int32 meterID, global::System.Boolean isValidForBilling, global::System.Boolean isEstimate, global::System.Boolean wasReset, global::System.Boolean isRollOver, global::System.Boolean isValid)
        {
            // Display, Actual, Credits, ResetValue and Remarks are not parameters, so a fresh
            // reading holds null for them; wasReset may be passed true while ResetValue stays
            // null, since nothing links the two.
            QReportMeterReading qReportMeterReading = new QReportMeterReading();
            qReportMeterReading.SCQMeterReadingID = sCQMeterReadingID;
            qReportMeterReading.CallID = callID;
            qReportMeterReading.MeterID = meterID;
            qReportMeterReading.IsValidForBilling = isValidForBilling;
            qReportMeterReading.IsEstimate = isEstimate;
            qReportMeterReading.WasReset = wasReset;
            qReportMeterReading.IsRollOver = isRollOver;
            qReportMeterReading.IsValid = isValid;
            return qReportMeterReading;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Only key of this entity; CallID and MeterID are plain data columns.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SCQMeterReadingID
        {
            get
            {
                return _SCQMeterReadingID;
            }
            set
            {
                // Guard on the key: writing the value already held returns without hooks or
                // notifications.
                if (_SCQMeterReadingID != value)
                {
                    OnSCQMeterReadingIDChanging(value);
                    ReportPropertyChanging("SCQMeterReadingID");
                    _SCQMeterReadingID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SCQMeterReadingID");
                    OnSCQMeterReadingIDChanged();
                }
            }
        }
        private global::System.Int32 _SCQMeterReadingID;
        partial void OnSCQMeterReadingIDChanging(global::System.Int32 value);
        partial void OnSCQMeterReadingIDChanged();
    
        /// <summary>
        /// Not part of the key, so this setter raises both notifications on every assignment, even
        /// 3 over 3.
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
                OnCallIDChanging(value);
                ReportPropertyChanging("CallID");
                _CallID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallID");
                OnCallIDChanged();
            }
        }
        private global::System.Int32 _CallID;
        partial void OnCallIDChanging(global::System.Int32 value);
        partial void OnCallIDChanged();
    
        /// <summary>
        /// The setter writes only this field and does not touch the Meter navigation property
        /// below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MeterID
        {
            get
            {
                return _MeterID;
            }
            set
            {
                OnMeterIDChanging(value);
                ReportPropertyChanging("MeterID");
                _MeterID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MeterID");
                OnMeterIDChanged();
            }
        }
        private global::System.Int32 _MeterID;
        partial void OnMeterIDChanging(global::System.Int32 value);
        partial void OnMeterIDChanged();
    
        /// <summary>
        /// Nullable decimal: null and a reading of 0 are distinct values here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Display
        {
            get
            {
                return _Display;
            }
            set
            {
                OnDisplayChanging(value);
                ReportPropertyChanging("Display");
                _Display = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Display");
                OnDisplayChanged();
            }
        }
        private Nullable<global::System.Decimal> _Display;
        partial void OnDisplayChanging(Nullable<global::System.Decimal> value);
        partial void OnDisplayChanged();
    
        /// <summary>
        /// Held separately from Display; no code in this class derives Actual from Display or
        /// Credits.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Actual
        {
            get
            {
                return _Actual;
            }
            set
            {
                OnActualChanging(value);
                ReportPropertyChanging("Actual");
                _Actual = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Actual");
                OnActualChanged();
            }
        }
        private Nullable<global::System.Decimal> _Actual;
        partial void OnActualChanging(Nullable<global::System.Decimal> value);
        partial void OnActualChanged();
    
        /// <summary>
        /// Nullable decimal, stored as given, with no check against Actual or Display.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Credits
        {
            get
            {
                return _Credits;
            }
            set
            {
                OnCreditsChanging(value);
                ReportPropertyChanging("Credits");
                _Credits = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Credits");
                OnCreditsChanged();
            }
        }
        private Nullable<global::System.Decimal> _Credits;
        partial void OnCreditsChanging(Nullable<global::System.Decimal> value);
        partial void OnCreditsChanged();
    
        /// <summary>
        /// Optional string: SetValidValue gets true, so null is stored instead of throwing.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _Remarks = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remarks");
                OnRemarksChanged();
            }
        }
        private global::System.String _Remarks;
        partial void OnRemarksChanging(global::System.String value);
        partial void OnRemarksChanged();
    
        /// <summary>
        /// Required flag kept apart from IsValid; neither setter reads the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsValidForBilling
        {
            get
            {
                return _IsValidForBilling;
            }
            set
            {
                OnIsValidForBillingChanging(value);
                ReportPropertyChanging("IsValidForBilling");
                _IsValidForBilling = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsValidForBilling");
                OnIsValidForBillingChanged();
            }
        }
        private global::System.Boolean _IsValidForBilling;
        partial void OnIsValidForBillingChanging(global::System.Boolean value);
        partial void OnIsValidForBillingChanged();
    
        /// <summary>
        /// Required flag; a new object reads false until set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsEstimate
        {
            get
            {
                return _IsEstimate;
            }
            set
            {
                OnIsEstimateChanging(value);
                ReportPropertyChanging("IsEstimate");
                _IsEstimate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsEstimate");
                OnIsEstimateChanged();
            }
        }
        private global::System.Boolean _IsEstimate;
        partial void OnIsEstimateChanging(global::System.Boolean value);
        partial void OnIsEstimateChanged();
    
        /// <summary>
        /// Flag kept apart from ResetValue: setting it true neither requires nor fills ResetValue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean WasReset
        {
            get
            {
                return _WasReset;
            }
            set
            {
                OnWasResetChanging(value);
                ReportPropertyChanging("WasReset");
                _WasReset = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WasReset");
                OnWasResetChanged();
            }
        }
        private global::System.Boolean _WasReset;
        partial void OnWasResetChanging(global::System.Boolean value);
        partial void OnWasResetChanged();
    
        /// <summary>
        /// Nullable decimal; stays null unless assigned, even when WasReset is true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ResetValue
        {
            get
            {
                return _ResetValue;
            }
            set
            {
                OnResetValueChanging(value);
                ReportPropertyChanging("ResetValue");
                _ResetValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResetValue");
                OnResetValueChanged();
            }
        }
        private Nullable<global::System.Decimal> _ResetValue;
        partial void OnResetValueChanging(Nullable<global::System.Decimal> value);
        partial void OnResetValueChanged();
    
        /// <summary>
        /// Required flag; like WasReset, it changes no reading value when set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsRollOver
        {
            get
            {
                return _IsRollOver;
            }
            set
            {
                OnIsRollOverChanging(value);
                ReportPropertyChanging("IsRollOver");
                _IsRollOver = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsRollOver");
                OnIsRollOverChanged();
            }
        }
        private global::System.Boolean _IsRollOver;
        partial void OnIsRollOverChanging(global::System.Boolean value);
        partial void OnIsRollOverChanged();
    
        /// <summary>
        /// Independent of IsValidForBilling, so any combination, such as IsValid false with
        /// IsValidForBilling true, can be stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsValid
        {
            get
            {
                return _IsValid;
            }
            set
            {
                OnIsValidChanging(value);
                ReportPropertyChanging("IsValid");
                _IsValid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsValid");
                OnIsValidChanged();
            }
        }
        private global::System.Boolean _IsValid;
        partial void OnIsValidChanging(global::System.Boolean value);
        partial void OnIsValidChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Meter is reached through the RelationshipManager with association
        /// EaModels.QReportMeterReadings_Meter and role Meter; XmlIgnore and SoapIgnore leave it
        /// out of XML and SOAP output, while DataMember keeps it in DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "QReportMeterReadings_Meter", "Meter")]
        public Meter Meter
        {
            get
            {
                // Returns null when no Meter is related or none has been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Meter>("EaModels.QReportMeterReadings_Meter", "Meter").Value;
            }
            // Setting Value relates this reading to the given Meter, and null removes the
            // relationship; MeterID is not written by this setter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Meter>("EaModels.QReportMeterReadings_Meter", "Meter").Value = value;
            }
        }
        /// <summary>
        /// Hands out the EntityReference so callers can load the Meter or read its key;
        /// BrowsableAttribute(false) hides it from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Meter> MeterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Meter>("EaModels.QReportMeterReadings_Meter", "Meter");
            }
            set
            {
                // Null is ignored, so this setter cannot clear the relationship; assigning null to
                // Meter does that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Meter>("EaModels.QReportMeterReadings_Meter", "Meter", value);
                }
            }
        }

        #endregion

    }
}
