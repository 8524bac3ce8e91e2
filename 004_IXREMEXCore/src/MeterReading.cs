/*
 * Defines MeterReading as an Entity Framework entity that holds one reading record with no
 * navigation links to other entities. The static factory fills every non-nullable column. The
 * nullable decimals and strings can be set later through their properties. Each setter runs the
 * same sequence: notify the base class that the value is changing, validate and store it, then
 * notify that it changed. That sequence lets an attached ObjectContext track edits and lets
 * listeners see PropertyChanging and PropertyChanged events. The assembly-level EdmSchemaAttribute
 * marks this assembly as holding mapped types, so the framework's object layer can load them.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]
namespace IXREMEX.Core
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="MeterReading")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MeterReading : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MeterReading object.
        /// </summary>
        /// <param name="meterReadingID">Initial value of the MeterReadingID property.</param>
        /// <param name="readingDate">Initial value of the ReadingDate property.</param>
        /// <param name="meterSource">Initial value of the MeterSource property.</param>
        /// <param name="isEstimate">Initial value of the IsEstimate property.</param>
        /// <param name="isRollOver">Initial value of the IsRollOver property.</param>
        /// <param name="isValid">Initial value of the IsValid property.</param>
        /// <param name="wasRequired">Initial value of the WasRequired property.</param>
        /// <param name="wasReset">Initial value of the WasReset property.</param>
        public static MeterReading CreateMeterReading(global::System.Int32 meterReadingID, global::System.DateTime readingDate, global::System.String meterSource, global::System.Boolean isEstimate, global::System.Boolean isRollOver, global::System.Boolean isValid, global::System.Boolean wasRequired, global::System.Boolean wasReset)
        {
            // Builds the object detached from any context, so the setter notifications below only
            // raise events and are not tracked. Attach or add it to a context before saving.
            MeterReading meterReading = new MeterReading();
            // A new instance starts with _MeterReadingID at 0. Passing 0 therefore hits the
            // equality guard in the setter, and no change notifications are raised for the key.
            meterReading.MeterReadingID = meterReadingID;
            meterReading.ReadingDate = readingDate;
            // MeterSource is declared non-nullable, so passing null here makes the setter throw a
            // ConstraintException, and the factory never returns an object.
            meterReading.MeterSource = meterSource;
            meterReading.IsEstimate = isEstimate;
            meterReading.IsRollOver = isRollOver;
            meterReading.IsValid = isValid;
            meterReading.WasRequired = wasRequired;
            meterReading.WasReset = wasReset;
            // Display, Actual, Credits, Remarks, MeterSourceDescription and ResetValue are not
            // arguments, so they stay null until a caller assigns them.
            return meterReading;
        }

        #endregion

        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MeterReadingID
        {
            get
            {
                return _MeterReadingID;
            }
            set
            {
                // Only the key setter compares first. Assigning the current key again is a silent
                // no-op. A different value goes to ReportPropertyChanging, which the framework
                // rejects for key changes on an entity it tracks in a state other than Added.
                if (_MeterReadingID != value)
                {
                    this.ReportPropertyChanging("MeterReadingID");
                    // For an Int32, SetValidValue applies no constraint and returns the value as
                    // given.
                    _MeterReadingID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MeterReadingID");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. Entity Framework uses it to build the EntityKey that
        /// identifies this row in the ObjectStateManager.
        /// </summary>
        private global::System.Int32 _MeterReadingID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ReadingDate
        {
            get
            {
                return _ReadingDate;
            }
            set
            {
                // Unlike the key, this setter has no equality check. Assigning the same DateTime
                // still raises both notifications, and an attached context treats the property as
                // modified.
                this.ReportPropertyChanging("ReadingDate");
                _ReadingDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReadingDate");
            }
        }
        private global::System.DateTime _ReadingDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MeterSource
        {
            get
            {
                return _MeterSource;
            }
            set
            {
                this.ReportPropertyChanging("MeterSource");
                // The second argument false enforces IsNullable=false. Null throws a
                // ConstraintException before the field is touched, and after the changing
                // notification has already been raised.
                _MeterSource = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MeterSource");
            }
        }
        private global::System.String _MeterSource;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MeterSourceDescription
        {
            get
            {
                return _MeterSourceDescription;
            }
            set
            {
                this.ReportPropertyChanging("MeterSourceDescription");
                // Passing true lets null through, which matches IsNullable=true on the attribute
                // above.
                _MeterSourceDescription = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MeterSourceDescription");
            }
        }
        private global::System.String _MeterSourceDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("Display");
                // The Nullable<decimal> overload of SetValidValue accepts null, so clearing
                // Display is done by assigning null.
                _Display = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Display");
            }
        }
        private Nullable<global::System.Decimal> _Display;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("Actual");
                // Same pattern as Display: null is stored as is, and every assignment reports a
                // change.
                _Actual = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Actual");
            }
        }
        private Nullable<global::System.Decimal> _Actual;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("Credits");
                // Same nullable decimal handling as Display and Actual.
                _Credits = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Credits");
            }
        }
        private Nullable<global::System.Decimal> _Credits;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("Remarks");
                // Null is accepted here, so Remarks can be cleared by assigning null.
                _Remarks = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Remarks");
            }
        }
        private global::System.String _Remarks;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("IsEstimate");
                // Booleans have no null state. The factory sets this flag, and a new object
                // created any other way starts it at false.
                _IsEstimate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsEstimate");
            }
        }
        private global::System.Boolean _IsEstimate;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("IsRollOver");
                // Same non-nullable Boolean pattern as IsEstimate; each assignment reports a
                // change even when the value is equal.
                _IsRollOver = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsRollOver");
            }
        }
        private global::System.Boolean _IsRollOver;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("IsValid");
                // Same non-nullable Boolean handling. The value is stored as given, with no
                // cross-check against the other flags.
                _IsValid = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsValid");
            }
        }
        private global::System.Boolean _IsValid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean WasRequired
        {
            get
            {
                return _WasRequired;
            }
            set
            {
                this.ReportPropertyChanging("WasRequired");
                // Same Boolean pattern as the flags above.
                _WasRequired = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WasRequired");
            }
        }
        private global::System.Boolean _WasRequired;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("WasReset");
                // WasReset and ResetValue are stored independently. Setting this flag does not
                // require or fill ResetValue.
                _WasReset = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WasReset");
            }
        }
        private global::System.Boolean _WasReset;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("ResetValue");
                // A nullable decimal like Display. Null is stored unchanged and still raises both
                // notifications.
                _ResetValue = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ResetValue");
            }
        }
        /// <summary>
        /// Backing field. It stays null unless assigned, because the factory does not set it.
        /// </summary>
        private Nullable<global::System.Decimal> _ResetValue;

        #endregion

    }
    
    #endregion
    
}
