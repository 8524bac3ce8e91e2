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
	[EdmEntityType(NamespaceName="EaModels", Name="ReportMaterial")]
	[Serializable()]
	[DataContract(IsReference=true)]
	public partial class ReportMaterial : EntityObject
	{
		#region Factory Method

		/// <summary>
		/// Create a new ReportMaterial object.
		/// </summary>
		/// <param name="detailID">Initial value of DetailID.</param>
		/// <param name="quantity">Initial value of Quantity.</param>
		/// <param name="price">Initial value of Price.</param>
		/// <param name="discount">Initial value of Discount.</param>
		/// <param name="bill">Initial value of Bill.</param>
		/// <param name="amount">Initial value of Amount.</param>
		/// <param name="reportID">Initial value of ReportID.</param>
		/// <param name="serialNumber">Initial value of SerialNumber.</param>
		/// <param name="description">Initial value of Description.</param>
		/// <param name="systemComputedPrice">Initial value of SystemComputedPrice.</param>
		/// <param name="returnRemarks">Initial value of ReturnRemarks.</param>
		/// <param name="usageStatusID">Initial value of UsageStatusID.</param>
		/// <param name="usageStatus">Initial value of UsageStatus.</param>
		/// <param name="moveOrderDetail">Initial value of MoveOrderDetail.</param>
		public static ReportMaterial CreateReportMaterial(global::System.Int32 reportID, global::System.Int32 detailID, global::System.String serialNumber, global::System.String description, global::System.Decimal quantity, global::System.Decimal price, global::System.Decimal discount, global::System.Boolean bill, global::System.Decimal amount, global::System.Decimal systemComputedPrice, global::System.String returnRemarks, global::System.Int32 usageStatusID, global::System.Boolean moveOrderDetail, global::System.String usageStatus)
		{
			// Sets the 14 properties whose mapping is not nullable and leaves the nine nullable
			// ones at null: ItemID, ReturnCodeID, ReqDate, DeliveryMethodID,
			// MoveOrderLinkedDetailID, MoveOrderLocation, ReturnCode, ReturnCodeDescription and
			// DeliveryMethod. Each assignment goes through its property setter. A null
			// serialNumber, description, returnRemarks or usageStatus therefore throws from
			// SetValidValue, and no instance is returned. Arguments follow the signature's order,
			// from reportID first to usageStatus last.
			return new ReportMaterial
			{
				ReportID = reportID,
				DetailID = detailID,
				SerialNumber = serialNumber,
				Description = description,
				Quantity = quantity,
				Price = price,
				Discount = discount,
				Bill = bill,
				Amount = amount,
				SystemComputedPrice = systemComputedPrice,
				ReturnRemarks = returnRemarks,
				UsageStatusID = usageStatusID,
				MoveOrderDetail = moveOrderDetail,
				UsageStatus = usageStatus
			};
		}

		#endregion

		#region Primitive Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 ReportID
		{
			get
			{
				return _ReportID;
			}
			set
			{
				// Key setters skip writes that match the current value. For example, setting
				// ReportID from 5 to 5 runs no hook and raises no notification, while 5 to 6 runs
				// the full sequence. This keeps same-value writes away from the change tracker,
				// which treats a changed key on a tracked entity as an error.
				if (_ReportID != value)
				{
					// This partial hook has no body in this part of the class. Unless another part
					// implements it, the call has no effect. It runs before the field is written,
					// so an implementation still sees the old value in _ReportID.
					OnReportIDChanging(value);
					// ReportPropertyChanging must come before the field write and
					// ReportPropertyChanged after it. Together the pair brackets the change for
					// the tracker and for listeners.
					ReportPropertyChanging("ReportID");
					// For an Int32, SetValidValue returns the value unchanged.
					_ReportID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ReportID");
					OnReportIDChanged();
				}
			}
		}
		/// <summary>
		/// Assigning this field directly bypasses the hooks, change tracking and notifications.
		/// Outside writes belong on the property.
		/// </summary>
		private global::System.Int32 _ReportID;
		partial void OnReportIDChanging(global::System.Int32 value);
		partial void OnReportIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 DetailID
		{
			get
			{
				return _DetailID;
			}
			set
			{
				// DetailID is the second half of the composite key with ReportID. Only a differing
				// value, such as 3 to 4, reaches the tracker.
				if (_DetailID != value)
				{
					OnDetailIDChanging(value);
					ReportPropertyChanging("DetailID");
					_DetailID = StructuralObject.SetValidValue(value);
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
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Int32> ItemID
		{
			get
			{
				return _ItemID;
			}
			set
			{
				// Non-key setters have no equality guard. Assigning ItemID its current value, say
				// 7 to 7, still runs both hooks and both notifications.
				OnItemIDChanging(value);
				ReportPropertyChanging("ItemID");
				// IsNullable=true allows null here, and SetValidValue returns a nullable Int32
				// unchanged, null included.
				_ItemID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ItemID");
				OnItemIDChanged();
			}
		}
		private Nullable<global::System.Int32> _ItemID;
		partial void OnItemIDChanging(Nullable<global::System.Int32> value);
		partial void OnItemIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String SerialNumber
		{
			get
			{
				return _SerialNumber;
			}
			set
			{
				OnSerialNumberChanging(value);
				ReportPropertyChanging("SerialNumber");
				// The false argument marks SerialNumber as required. On null, SetValidValue throws
				// a ConstraintException after ReportPropertyChanging has run, so the field keeps
				// its old value and ReportPropertyChanged is not raised. An empty string is
				// accepted.
				_SerialNumber = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("SerialNumber");
				OnSerialNumberChanged();
			}
		}
		private global::System.String _SerialNumber;
		partial void OnSerialNumberChanging(global::System.String value);
		partial void OnSerialNumberChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
				// Description follows the same required-string rule as SerialNumber: null throws
				// and an empty string passes.
				_Description = StructuralObject.SetValidValue(value, false);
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
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Decimal Quantity
		{
			get
			{
				return _Quantity;
			}
			set
			{
				OnQuantityChanging(value);
				ReportPropertyChanging("Quantity");
				// A Decimal passes through SetValidValue unchanged. Nothing in this class limits
				// sign or scale, so a value such as -1.5 is stored as given.
				_Quantity = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Quantity");
				OnQuantityChanged();
			}
		}
		private global::System.Decimal _Quantity;
		partial void OnQuantityChanging(global::System.Decimal value);
		partial void OnQuantityChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Decimal Price
		{
			get
			{
				return _Price;
			}
			set
			{
				OnPriceChanging(value);
				ReportPropertyChanging("Price");
				// Price is stored independently of SystemComputedPrice. No setter here compares
				// the two or copies one into the other.
				_Price = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Price");
				OnPriceChanged();
			}
		}
		private global::System.Decimal _Price;
		partial void OnPriceChanging(global::System.Decimal value);
		partial void OnPriceChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Decimal Discount
		{
			get
			{
				return _Discount;
			}
			set
			{
				OnDiscountChanging(value);
				ReportPropertyChanging("Discount");
				// Discount is stored as given. This class applies it to nothing, and no range
				// check restricts it.
				_Discount = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Discount");
				OnDiscountChanged();
			}
		}
		private global::System.Decimal _Discount;
		partial void OnDiscountChanging(global::System.Decimal value);
		partial void OnDiscountChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Boolean Bill
		{
			get
			{
				return _Bill;
			}
			set
			{
				OnBillChanging(value);
				ReportPropertyChanging("Bill");
				// Instances created without the factory start with Bill false, the default for the
				// field.
				_Bill = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Bill");
				OnBillChanged();
			}
		}
		private global::System.Boolean _Bill;
		partial void OnBillChanging(global::System.Boolean value);
		partial void OnBillChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Decimal Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				OnAmountChanging(value);
				ReportPropertyChanging("Amount");
				// Amount is an independent stored value. This class does not compute it from
				// Quantity, Price or Discount, so setting Quantity 2 and Price 10 leaves Amount
				// wherever it was.
				_Amount = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Amount");
				OnAmountChanged();
			}
		}
		private global::System.Decimal _Amount;
		partial void OnAmountChanging(global::System.Decimal value);
		partial void OnAmountChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Decimal SystemComputedPrice
		{
			get
			{
				return _SystemComputedPrice;
			}
			set
			{
				OnSystemComputedPriceChanging(value);
				ReportPropertyChanging("SystemComputedPrice");
				// SystemComputedPrice follows the same unguarded sequence as Price. A write never
				// updates Price.
				_SystemComputedPrice = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SystemComputedPrice");
				OnSystemComputedPriceChanged();
			}
		}
		private global::System.Decimal _SystemComputedPrice;
		partial void OnSystemComputedPriceChanging(global::System.Decimal value);
		partial void OnSystemComputedPriceChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Int32> ReturnCodeID
		{
			get
			{
				return _ReturnCodeID;
			}
			set
			{
				OnReturnCodeIDChanging(value);
				ReportPropertyChanging("ReturnCodeID");
				// ReturnCodeID is nullable and unguarded, and the factory leaves it null.
				_ReturnCodeID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ReturnCodeID");
				OnReturnCodeIDChanged();
			}
		}
		private Nullable<global::System.Int32> _ReturnCodeID;
		partial void OnReturnCodeIDChanging(Nullable<global::System.Int32> value);
		partial void OnReturnCodeIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String ReturnRemarks
		{
			get
			{
				return _ReturnRemarks;
			}
			set
			{
				OnReturnRemarksChanging(value);
				ReportPropertyChanging("ReturnRemarks");
				// ReturnRemarks is required even though ReturnCodeID and ReturnCode may be null.
				// Null throws here, so an empty string is the way to record nothing.
				_ReturnRemarks = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("ReturnRemarks");
				OnReturnRemarksChanged();
			}
		}
		private global::System.String _ReturnRemarks;
		partial void OnReturnRemarksChanging(global::System.String value);
		partial void OnReturnRemarksChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 UsageStatusID
		{
			get
			{
				return _UsageStatusID;
			}
			set
			{
				OnUsageStatusIDChanging(value);
				ReportPropertyChanging("UsageStatusID");
				// UsageStatusID and the required UsageStatus text are separate members. Neither
				// setter updates the other.
				_UsageStatusID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("UsageStatusID");
				OnUsageStatusIDChanged();
			}
		}
		private global::System.Int32 _UsageStatusID;
		partial void OnUsageStatusIDChanging(global::System.Int32 value);
		partial void OnUsageStatusIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.DateTime> ReqDate
		{
			get
			{
				return _ReqDate;
			}
			set
			{
				OnReqDateChanging(value);
				ReportPropertyChanging("ReqDate");
				// SetValidValue returns a nullable DateTime unchanged, null included. No range or
				// kind check happens here.
				_ReqDate = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ReqDate");
				OnReqDateChanged();
			}
		}
		private Nullable<global::System.DateTime> _ReqDate;
		partial void OnReqDateChanging(Nullable<global::System.DateTime> value);
		partial void OnReqDateChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Int32> DeliveryMethodID
		{
			get
			{
				return _DeliveryMethodID;
			}
			set
			{
				OnDeliveryMethodIDChanging(value);
				ReportPropertyChanging("DeliveryMethodID");
				_DeliveryMethodID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DeliveryMethodID");
				OnDeliveryMethodIDChanged();
			}
		}
		private Nullable<global::System.Int32> _DeliveryMethodID;
		partial void OnDeliveryMethodIDChanging(Nullable<global::System.Int32> value);
		partial void OnDeliveryMethodIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Boolean MoveOrderDetail
		{
			get
			{
				return _MoveOrderDetail;
			}
			set
			{
				OnMoveOrderDetailChanging(value);
				ReportPropertyChanging("MoveOrderDetail");
				// MoveOrderDetail is a required Boolean. Setting it does not require or change
				// MoveOrderLinkedDetailID or MoveOrderLocation.
				_MoveOrderDetail = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("MoveOrderDetail");
				OnMoveOrderDetailChanged();
			}
		}
		private global::System.Boolean _MoveOrderDetail;
		partial void OnMoveOrderDetailChanging(global::System.Boolean value);
		partial void OnMoveOrderDetailChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Int32> MoveOrderLinkedDetailID
		{
			get
			{
				return _MoveOrderLinkedDetailID;
			}
			set
			{
				OnMoveOrderLinkedDetailIDChanging(value);
				ReportPropertyChanging("MoveOrderLinkedDetailID");
				// MoveOrderLinkedDetailID may stay null even when MoveOrderDetail is true. This
				// class enforces no link between them.
				_MoveOrderLinkedDetailID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("MoveOrderLinkedDetailID");
				OnMoveOrderLinkedDetailIDChanged();
			}
		}
		private Nullable<global::System.Int32> _MoveOrderLinkedDetailID;
		partial void OnMoveOrderLinkedDetailIDChanging(Nullable<global::System.Int32> value);
		partial void OnMoveOrderLinkedDetailIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String MoveOrderLocation
		{
			get
			{
				return _MoveOrderLocation;
			}
			set
			{
				OnMoveOrderLocationChanging(value);
				ReportPropertyChanging("MoveOrderLocation");
				// The true argument lets SetValidValue accept null, so MoveOrderLocation can be
				// cleared. Compare SerialNumber, which passes false and rejects null.
				_MoveOrderLocation = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("MoveOrderLocation");
				OnMoveOrderLocationChanged();
			}
		}
		private global::System.String _MoveOrderLocation;
		partial void OnMoveOrderLocationChanging(global::System.String value);
		partial void OnMoveOrderLocationChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String ReturnCode
		{
			get
			{
				return _ReturnCode;
			}
			set
			{
				OnReturnCodeChanging(value);
				ReportPropertyChanging("ReturnCode");
				// ReturnCode is nullable text stored apart from ReturnCodeID. Setting one leaves
				// the other as it was.
				_ReturnCode = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ReturnCode");
				OnReturnCodeChanged();
			}
		}
		private global::System.String _ReturnCode;
		partial void OnReturnCodeChanging(global::System.String value);
		partial void OnReturnCodeChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String ReturnCodeDescription
		{
			get
			{
				return _ReturnCodeDescription;
			}
			set
			{
				OnReturnCodeDescriptionChanging(value);
				ReportPropertyChanging("ReturnCodeDescription");
				// ReturnCodeDescription accepts null through the true argument, like ReturnCode.
				_ReturnCodeDescription = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ReturnCodeDescription");
				OnReturnCodeDescriptionChanged();
			}
		}
		private global::System.String _ReturnCodeDescription;
		partial void OnReturnCodeDescriptionChanging(global::System.String value);
		partial void OnReturnCodeDescriptionChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String UsageStatus
		{
			get
			{
				return _UsageStatus;
			}
			set
			{
				OnUsageStatusChanging(value);
				ReportPropertyChanging("UsageStatus");
				// UsageStatus is required text. Null throws a ConstraintException and leaves the
				// previous value in place.
				_UsageStatus = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("UsageStatus");
				OnUsageStatusChanged();
			}
		}
		private global::System.String _UsageStatus;
		partial void OnUsageStatusChanging(global::System.String value);
		partial void OnUsageStatusChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String DeliveryMethod
		{
			get
			{
				return _DeliveryMethod;
			}
			set
			{
				OnDeliveryMethodChanging(value);
				ReportPropertyChanging("DeliveryMethod");
				// DeliveryMethod is nullable text kept separately from DeliveryMethodID. No setter
				// here synchronises the two.
				_DeliveryMethod = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("DeliveryMethod");
				OnDeliveryMethodChanged();
			}
		}
		private global::System.String _DeliveryMethod;
		partial void OnDeliveryMethodChanging(global::System.String value);
		partial void OnDeliveryMethodChanged();

		#endregion

		#region Navigation Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("EaModels", "ReportMaterials_Item", "Item")]
		public IXREMEX.Core.Item Item
		{
			get
			{
				// Looks up the EntityReference for the Item end of ReportMaterials_Item and
				// returns its Value. Value is null when no Item is attached to that reference, for
				// example when it has not been loaded. XmlIgnore and SoapIgnore leave this
				// property out of XML and SOAP output, while DataMember keeps it in data-contract
				// serialization. There, IsReference=true lets shared objects round-trip once
				// instead of being duplicated.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Item>("EaModels.ReportMaterials_Item", "Item").Value;
			}
			// Assigning Value sets or replaces the related Item on the same reference the getter
			// reads. Assigning null removes the relationship.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Item>("EaModels.ReportMaterials_Item", "Item").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<IXREMEX.Core.Item> ItemReference
		{
			get
			{
				// Returns the same EntityReference that Item wraps. Callers can use Load or
				// EntityKey on it without going through Value.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Item>("EaModels.ReportMaterials_Item", "Item");
			}
			set
			{
				// A null assignment is ignored. A non-null reference, such as one rebuilt by
				// data-contract deserialization, is attached through InitializeRelatedReference as
				// this entity's reference for ReportMaterials_Item.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.Item>("EaModels.ReportMaterials_Item", "Item", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("EaModels", "Report_Materials", "Report")]
		public IXREMEX.Core.Report Report
		{
			get
			{
				// The Report end of Report_Materials follows the same RelationshipManager path as
				// Item. The result is null when nothing is attached.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Report>("EaModels.Report_Materials", "Report").Value;
			}
			// Assigning a Report sets or replaces the relationship, and assigning null removes it.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Report>("EaModels.Report_Materials", "Report").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<IXREMEX.Core.Report> ReportReference
		{
			get
			{
				// Returns the underlying reference for Report_Materials, the one Report reads and
				// writes through Value.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Report>("EaModels.Report_Materials", "Report");
			}
			set
			{
				// A null reference is skipped. A non-null one is installed as this entity's
				// reference for the relationship.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.Report>("EaModels.Report_Materials", "Report", value);
				}
			}
		}

		#endregion

	}
}
#pragma warning restore 1591
