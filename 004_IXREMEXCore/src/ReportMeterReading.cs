/*
 * Represents one EaModels ReportMeterReading row as an Entity Framework object keyed by
 * MeterReadingID, recording display, actual and credit figures plus status flags for a meter. Each
 * scalar write goes through a partial Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged and a partial Changed hook, in that order, so the change tracker and
 * listeners see it. The related Meter is reached through the RelationshipManager rather than a
 * field. The class enforces no rule between its figures or flags; each property is stored exactly
 * as assigned. CS1591 warnings are suppressed for the file.
 */
#pragma warning disable 1591

namespace IXREMEX.Core
{
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityType(NamespaceName="EaModels", Name="ReportMeterReading")]
	[Serializable()]
	[DataContract(IsReference=true)]
	public partial class ReportMeterReading : EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new ReportMeterReading object.
		/// </summary>
		/// <param name="meterReadingID">Initial value of MeterReadingID.</param>
		/// <param name="reportID">Initial value of ReportID.</param>
		/// <param name="callID">Initial value of CallID.</param>
		/// <param name="meterID">Initial value of MeterID.</param>
		/// <param name="isValidForBilling">Initial value of IsValidForBilling.</param>
		/// <param name="isEstimate">Initial value of IsEstimate.</param>
		/// <param name="wasReset">Initial value of WasReset.</param>
		/// <param name="isRollOver">Initial value of IsRollOver.</param>
		/// <param name="isValid">Initial value of IsValid.</param>
		public static ReportMeterReading CreateReportMeterReading(global::System.Int32 meterReadingID, global::System.Int32 reportID, global::System.Int32 callID, global::System.Int32 meterID, global::System.Boolean isValidForBilling, global::System.Boolean isEstimate, global::System.Boolean wasReset, global::System.Boolean isRollOver, global::System.Boolean isValid)
		{
			// Builds the instance with one assignment per line. Each assignment runs through its
			// setter, as an object initializer would. Only the nine non-nullable properties are
			// set, so Display, Actual, Credits, Remarks and ResetValue start null.
			ReportMeterReading reportMeterReading = new ReportMeterReading();
			reportMeterReading.MeterReadingID = meterReadingID;
			reportMeterReading.ReportID = reportID;
			reportMeterReading.CallID = callID;
			reportMeterReading.MeterID = meterID;
			reportMeterReading.IsValidForBilling = isValidForBilling;
			reportMeterReading.IsEstimate = isEstimate;
			reportMeterReading.WasReset = wasReset;
			reportMeterReading.IsRollOver = isRollOver;
			reportMeterReading.IsValid = isValid;
			return reportMeterReading;
		}

		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 MeterReadingID
		{
			get
			{
				return _MeterReadingID;
			}
			set
			{
				// The key setter ignores a value equal to the current one. For example, 40 to 40
				// raises nothing, while 40 to 41 runs both hooks and both notifications.
				if (_MeterReadingID != value)
				{
					OnMeterReadingIDChanging(value);
					ReportPropertyChanging("MeterReadingID");
					// For an Int32, SetValidValue returns the value unchanged.
					_MeterReadingID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("MeterReadingID");
					OnMeterReadingIDChanged();
				}
			}
		}
		private global::System.Int32 _MeterReadingID;
		partial void OnMeterReadingIDChanging(global::System.Int32 value);
		partial void OnMeterReadingIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 ReportID
		{
			get
			{
				return _ReportID;
			}
			set
			{
				// ReportID is a non-key scalar here. This class has no navigation to a report, so
				// the id is the only link.
				OnReportIDChanging(value);
				ReportPropertyChanging("ReportID");
				_ReportID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ReportID");
				OnReportIDChanged();
			}
		}
		private global::System.Int32 _ReportID;
		partial void OnReportIDChanging(global::System.Int32 value);
		partial void OnReportIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 CallID
		{
			get
			{
				return _CallID;
			}
			set
			{
				// CallID is stored as given and is not checked against ReportID.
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
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 MeterID
		{
			get
			{
				return _MeterID;
			}
			set
			{
				// MeterID and the Meter navigation property are separate members. Setting MeterID
				// does not change Meter, and setting Meter does not write MeterID in this class.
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
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
				// Null means no display figure is stored. SetValidValue returns nullable decimals
				// unchanged, null included.
				_Display = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Display");
				OnDisplayChanged();
			}
		}
		private Nullable<global::System.Decimal> _Display;
		partial void OnDisplayChanging(Nullable<global::System.Decimal> value);
		partial void OnDisplayChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
				// Actual is stored independently of Display. Nothing here derives one from the
				// other or checks that they agree, so Display 1000 with Actual 950 is accepted.
				_Actual = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Actual");
				OnActualChanged();
			}
		}
		private Nullable<global::System.Decimal> _Actual;
		partial void OnActualChanging(Nullable<global::System.Decimal> value);
		partial void OnActualChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
				// Credits is nullable and unguarded. The factory leaves it null.
				_Credits = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Credits");
				OnCreditsChanged();
			}
		}
		private Nullable<global::System.Decimal> _Credits;
		partial void OnCreditsChanging(Nullable<global::System.Decimal> value);
		partial void OnCreditsChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
				// The true argument lets Remarks be null. An empty string is also accepted.
				_Remarks = StructuralObject.SetValidValue(value, true);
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
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
				// IsValidForBilling is independent of IsValid. Setting one flag never changes the
				// other.
				_IsValidForBilling = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsValidForBilling");
				OnIsValidForBillingChanged();
			}
		}
		private global::System.Boolean _IsValidForBilling;
		partial void OnIsValidForBillingChanging(global::System.Boolean value);
		partial void OnIsValidForBillingChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
				// IsEstimate is stored as given. No figure is altered when it changes.
				_IsEstimate = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsEstimate");
				OnIsEstimateChanged();
			}
		}
		private global::System.Boolean _IsEstimate;
		partial void OnIsEstimateChanging(global::System.Boolean value);
		partial void OnIsEstimateChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
				// WasReset does not require ResetValue. The flag can be true while ResetValue
				// stays null.
				_WasReset = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("WasReset");
				OnWasResetChanged();
			}
		}
		private global::System.Boolean _WasReset;
		partial void OnWasResetChanging(global::System.Boolean value);
		partial void OnWasResetChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
				// ResetValue is nullable and unguarded. This class does not relate it to Display
				// or Actual.
				_ResetValue = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ResetValue");
				OnResetValueChanged();
			}
		}
		private Nullable<global::System.Decimal> _ResetValue;
		partial void OnResetValueChanging(Nullable<global::System.Decimal> value);
		partial void OnResetValueChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
				// IsRollOver is a required Boolean. A new object created without the factory
				// starts with false.
				_IsRollOver = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsRollOver");
				OnIsRollOverChanged();
			}
		}
		private global::System.Boolean _IsRollOver;
		partial void OnIsRollOverChanging(global::System.Boolean value);
		partial void OnIsRollOverChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
				// IsValid follows the same sequence as the other flags. Assigning it false leaves
				// the stored figures untouched.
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
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("EaModels", "ReportMeterReadings_Meter", "Meter")]
		public IXREMEX.Core.Meter Meter
		{
			get
			{
				// Reads the Meter end of ReportMeterReadings_Meter through the
				// RelationshipManager. The result is null when no Meter is attached, for example
				// when it has not been loaded. XmlIgnore and SoapIgnore leave it out of XML and
				// SOAP output, while DataMember keeps it in data-contract serialization.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Meter>("EaModels.ReportMeterReadings_Meter", "Meter").Value;
			}
			// Assigning a Meter sets or replaces the relationship on the reference the getter
			// reads. Assigning null removes it.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Meter>("EaModels.ReportMeterReadings_Meter", "Meter").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<IXREMEX.Core.Meter> MeterReference
		{
			get
			{
				// Returns the underlying EntityReference, giving callers Load and EntityKey access
				// for the Meter relationship.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Meter>("EaModels.ReportMeterReadings_Meter", "Meter");
			}
			set
			{
				// A null assignment is ignored. A non-null reference, such as one rebuilt by
				// deserialization, is installed through InitializeRelatedReference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.Meter>("EaModels.ReportMeterReadings_Meter", "Meter", value);
				}
			}
		}

		#endregion
	
	}
}
#pragma warning restore 1591
