/*
 * Holds one material line of a report as an Entity Framework entity in the EaModels model, keyed
 * by the pair CallID and DetailID and linked to an Item and to its owning QReport. Every scalar
 * setter runs the same sequence: a partial Changing hook, ReportPropertyChanging, an assignment
 * through StructuralObject.SetValidValue, ReportPropertyChanged, then a partial Changed hook, so
 * the change tracker of the EntityObject base sees each write. The two navigation properties keep
 * no field and go through the RelationshipManager. CreateQReportMaterial builds an instance by
 * routing each non-nullable value through those setters.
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
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="QReportMaterial")]
    public partial class QReportMaterial : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new QReportMaterial object.
        /// </summary>
        /// <param name="callID">Initial value of the CallID property.</param>
        /// <param name="detailID">Initial value of the DetailID property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        /// <param name="price">Initial value of the Price property.</param>
        /// <param name="discount">Initial value of the Discount property.</param>
        /// <param name="bill">Initial value of the Bill property.</param>
        /// <param name="amount">Initial value of the Amount property.</param>
        /// <param name="systemComputedPrice">Initial value of the SystemComputedPrice property.</param>
        /// <param name="returnRemarks">Initial value of the ReturnRemarks property.</param>
        /// <param name="usageStatusID">Initial value of the UsageStatusID property.</param>
        /// <param name="backOrdered">Initial value of the BackOrdered property.</param>
        /// <param name="moveOrderDetail">Initial value of the MoveOrderDetail property.</param>
        /// <param name="usageStatus">Initial value of the UsageStatus property.</param>
        public static QReportMaterial CreateQReportMaterial(global::System.Int32 callID, global::System.Int32 detailID, global::System.String serialNumber, global::System.String description, global::System.Decimal quantity, global::System.Decimal price, global::System.Decimal discount, global::System.Boolean bill, global::System.Decimal amount, global::System.Decimal systemComputedPrice, global::System.String returnRemarks, global::System.Int32 usageStatusID, global::System.Decimal backOrdered, global::System.Boolean moveOrderDetail, global::System.String usageStatus)
        {
            // Only the non-nullable properties are parameters, so ItemID, ReturnCodeID, ReqDate,
            // DeliveryMethodID, MoveOrderLinkedDetailID, MoveOrderLocation, ReturnCode,
            // ReturnCodeDescription and DeliveryMethod start out null. Each assignment below goes
            // through the property setter, so passing null for serialNumber, description,
            // returnRemarks or usageStatus makes SetValidValue throw and nothing is returned.
            QReportMaterial qReportMaterial = new QReportMaterial();
            // The key fields of a new object start at 0, so a callID of 0 equals the current value
            // and the guarded setter raises no notifications; the field is 0 either way.
            qReportMaterial.CallID = callID;
            qReportMaterial.DetailID = detailID;
            qReportMaterial.SerialNumber = serialNumber;
            qReportMaterial.Description = description;
            qReportMaterial.Quantity = quantity;
            qReportMaterial.Price = price;
            qReportMaterial.Discount = discount;
            qReportMaterial.Bill = bill;
            qReportMaterial.Amount = amount;
            qReportMaterial.SystemComputedPrice = systemComputedPrice;
            qReportMaterial.ReturnRemarks = returnRemarks;
            qReportMaterial.UsageStatusID = usageStatusID;
            qReportMaterial.BackOrdered = backOrdered;
            qReportMaterial.MoveOrderDetail = moveOrderDetail;
            qReportMaterial.UsageStatus = usageStatus;
            return qReportMaterial;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// First half of the composite entity key, paired with DetailID. Being a non-nullable int,
        /// an unset key reads as 0 rather than null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallID
        {
            get
            {
                return _CallID;
            }
            set
            {
                // Only key setters carry this equality check: assigning 12 when the field already
                // holds 12 returns at once, with no hook and no tracker notification. The non-key
                // setters below have no such check.
                if (_CallID != value)
                {
                    // Order matters: the Changing hook sees the incoming value while the field
                    // still holds the old one, ReportPropertyChanging lets the tracker note the
                    // old state before the write, and ReportPropertyChanged afterwards reports the
                    // new one.
                    OnCallIDChanging(value);
                    ReportPropertyChanging("CallID");
                    // For an int SetValidValue returns the value as given; the call keeps every
                    // setter on the same pattern.
                    _CallID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallID");
                    OnCallIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; writing it directly instead of through the setter skips both
        /// notifications, so the tracker would not see the change.
        /// </summary>
        private global::System.Int32 _CallID;
        /// <summary>
        /// Another part of this partial class may implement these hooks to validate or react to a
        /// change; with no implementation the calls to them do nothing.
        /// </summary>
        partial void OnCallIDChanging(global::System.Int32 value);
        partial void OnCallIDChanged();
    
        /// <summary>
        /// Second half of the composite key: rows sharing a CallID are told apart only by this
        /// value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
        /// Nullable scalar; null is accepted and stored. The setter writes only this field and does
        /// not touch the Item navigation property below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                // With no equality guard, writing the same value, for example null over null,
                // still runs both hooks and both tracker notifications.
                OnItemIDChanging(value);
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemID");
                OnItemIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ItemID;
        partial void OnItemIDChanging(Nullable<global::System.Int32> value);
        partial void OnItemIDChanged();
    
        /// <summary>
        /// Required string: IsNullable=false on the attribute matches the false passed to
        /// SetValidValue in the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // With false, SetValidValue throws on null, so this setter never stores null; by
                // the time it throws, OnSerialNumberChanging and ReportPropertyChanging have
                // already run.
                _SerialNumber = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SerialNumber");
                OnSerialNumberChanged();
            }
        }
        private global::System.String _SerialNumber;
        partial void OnSerialNumberChanging(global::System.String value);
        partial void OnSerialNumberChanged();
    
        /// <summary>
        /// Required string like SerialNumber; null is rejected by the same SetValidValue check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// Stored exactly as given; the setter has no range check, so zero, negative or fractional
        /// quantities are all kept.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Quantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Quantity");
                OnQuantityChanged();
            }
        }
        private global::System.Decimal _Quantity;
        partial void OnQuantityChanging(global::System.Decimal value);
        partial void OnQuantityChanged();
    
        /// <summary>
        /// Nothing in this class relates Price to Quantity, Discount or Amount; each holds whatever
        /// was last assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Price = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Price");
                OnPriceChanged();
            }
        }
        private global::System.Decimal _Price;
        partial void OnPriceChanging(global::System.Decimal value);
        partial void OnPriceChanged();
    
        /// <summary>
        /// Stored as given, with no bound against Price.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Discount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Discount");
                OnDiscountChanged();
            }
        }
        private global::System.Decimal _Discount;
        partial void OnDiscountChanging(global::System.Decimal value);
        partial void OnDiscountChanged();
    
        /// <summary>
        /// Non-nullable flag; a new object reads false until the factory or a caller sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Bill = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Bill");
                OnBillChanged();
            }
        }
        private global::System.Boolean _Bill;
        partial void OnBillChanging(global::System.Boolean value);
        partial void OnBillChanged();
    
        /// <summary>
        /// Not derived here from Quantity, Price or Discount; for example Quantity 2 and Price 5
        /// leave Amount at whatever value was passed in.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Amount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Amount");
                OnAmountChanged();
            }
        }
        private global::System.Decimal _Amount;
        partial void OnAmountChanging(global::System.Decimal value);
        partial void OnAmountChanged();
    
        /// <summary>
        /// Kept apart from Price; the two may differ, since no code in this class copies one into
        /// the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _SystemComputedPrice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SystemComputedPrice");
                OnSystemComputedPriceChanged();
            }
        }
        private global::System.Decimal _SystemComputedPrice;
        partial void OnSystemComputedPriceChanging(global::System.Decimal value);
        partial void OnSystemComputedPriceChanged();
    
        /// <summary>
        /// Nullable id held beside the optional ReturnCode and ReturnCodeDescription strings; none
        /// of the three setters updates the others.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ReturnCodeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReturnCodeID");
                OnReturnCodeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ReturnCodeID;
        partial void OnReturnCodeIDChanging(Nullable<global::System.Int32> value);
        partial void OnReturnCodeIDChanged();
    
        /// <summary>
        /// Required even though ReturnCodeID and ReturnCode are optional: SetValidValue gets false,
        /// so null throws and a line with no return still needs a non-null value here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _ReturnRemarks = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ReturnRemarks");
                OnReturnRemarksChanged();
            }
        }
        private global::System.String _ReturnRemarks;
        partial void OnReturnRemarksChanging(global::System.String value);
        partial void OnReturnRemarksChanged();
    
        /// <summary>
        /// Non-nullable id that sits next to the required UsageStatus string; the two are assigned
        /// separately and nothing here keeps them in step.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _UsageStatusID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsageStatusID");
                OnUsageStatusIDChanged();
            }
        }
        private global::System.Int32 _UsageStatusID;
        partial void OnUsageStatusIDChanging(global::System.Int32 value);
        partial void OnUsageStatusIDChanged();
    
        /// <summary>
        /// Nullable date; a new object reads null here until a date is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ReqDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReqDate");
                OnReqDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ReqDate;
        partial void OnReqDateChanging(Nullable<global::System.DateTime> value);
        partial void OnReqDateChanged();
    
        /// <summary>
        /// Nullable id stored independently of the optional DeliveryMethod string further down.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// Required decimal, stored as given with no comparison to Quantity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal BackOrdered
        {
            get
            {
                return _BackOrdered;
            }
            set
            {
                OnBackOrderedChanging(value);
                ReportPropertyChanging("BackOrdered");
                _BackOrdered = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BackOrdered");
                OnBackOrderedChanged();
            }
        }
        private global::System.Decimal _BackOrdered;
        partial void OnBackOrderedChanging(global::System.Decimal value);
        partial void OnBackOrderedChanged();
    
        /// <summary>
        /// Non-nullable flag; it does not gate MoveOrderLinkedDetailID or MoveOrderLocation, which
        /// can be set whatever its value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _MoveOrderDetail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MoveOrderDetail");
                OnMoveOrderDetailChanged();
            }
        }
        private global::System.Boolean _MoveOrderDetail;
        partial void OnMoveOrderDetailChanging(global::System.Boolean value);
        partial void OnMoveOrderDetailChanged();
    
        /// <summary>
        /// Nullable id; null is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _MoveOrderLinkedDetailID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MoveOrderLinkedDetailID");
                OnMoveOrderLinkedDetailIDChanged();
            }
        }
        private Nullable<global::System.Int32> _MoveOrderLinkedDetailID;
        partial void OnMoveOrderLinkedDetailIDChanging(Nullable<global::System.Int32> value);
        partial void OnMoveOrderLinkedDetailIDChanged();
    
        /// <summary>
        /// Optional string: SetValidValue receives true, so null is stored instead of throwing,
        /// matching IsNullable=true on the attribute.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _MoveOrderLocation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MoveOrderLocation");
                OnMoveOrderLocationChanged();
            }
        }
        private global::System.String _MoveOrderLocation;
        partial void OnMoveOrderLocationChanging(global::System.String value);
        partial void OnMoveOrderLocationChanged();
    
        /// <summary>
        /// Optional like MoveOrderLocation; null is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ReturnCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReturnCode");
                OnReturnCodeChanged();
            }
        }
        private global::System.String _ReturnCode;
        partial void OnReturnCodeChanging(global::System.String value);
        partial void OnReturnCodeChanged();
    
        /// <summary>
        /// Optional description string; its setter does not read ReturnCode or ReturnCodeID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ReturnCodeDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReturnCodeDescription");
                OnReturnCodeDescriptionChanged();
            }
        }
        private global::System.String _ReturnCodeDescription;
        partial void OnReturnCodeDescriptionChanging(global::System.String value);
        partial void OnReturnCodeDescriptionChanged();
    
        /// <summary>
        /// Required string: null throws in SetValidValue, so the factory's usageStatus argument
        /// must not be null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _UsageStatus = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UsageStatus");
                OnUsageStatusChanged();
            }
        }
        private global::System.String _UsageStatus;
        partial void OnUsageStatusChanging(global::System.String value);
        partial void OnUsageStatusChanged();
    
        /// <summary>
        /// Optional string; null is stored, independent of DeliveryMethodID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// Reads and writes the related Item through the RelationshipManager under the association
        /// name EaModels.QReportMaterials_Item and the role Item; both strings must match the
        /// attribute and the model for the lookup to resolve. XmlIgnore and SoapIgnore keep the
        /// linked entity out of XML and SOAP output, while DataMember keeps it in DataContract
        /// serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "QReportMaterials_Item", "Item")]
        public Item Item
        {
            get
            {
                // Value is null when no Item is related or none has been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Item>("EaModels.QReportMaterials_Item", "Item").Value;
            }
            // Assigning Value sets or, with null, removes the relationship; the change is held by
            // the relationship tracking, not by a field of this class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Item>("EaModels.QReportMaterials_Item", "Item").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for example to call Load or read its EntityKey;
        /// BrowsableAttribute(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Item> ItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Item>("EaModels.QReportMaterials_Item", "Item");
            }
            set
            {
                // Only a non-null value initializes the reference, so assigning null is ignored
                // and the current reference stays; DataMember gives DataContract serialization a
                // setter for restoring it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Item>("EaModels.QReportMaterials_Item", "Item", value);
                }
            }
        }
        /// <summary>
        /// Same pattern as Item, for the owning QReport, through the association
        /// EaModels.QReport_Materials and the role QReport.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "QReport_Materials", "QReport")]
        public QReport QReport
        {
            get
            {
                // Null until a QReport is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QReport>("EaModels.QReport_Materials", "QReport").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QReport>("EaModels.QReport_Materials", "QReport").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the QReport relationship, hidden from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<QReport> QReportReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QReport>("EaModels.QReport_Materials", "QReport");
            }
            set
            {
                // As with ItemReference, null is ignored, so this setter cannot clear the
                // relationship; assigning null to QReport does that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<QReport>("EaModels.QReport_Materials", "QReport", value);
                }
            }
        }

        #endregion

    }
}
