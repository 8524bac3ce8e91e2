/*
 * Maps a sales order row to an Entity Framework entity with an integer key, required order fields
 * and a few nullable extras such as the requested date and hold code. Navigation references link
 * the order to a billing customer, an ordering customer, a location and a branch. Scalar setters
 * wrap each write in change-tracking notifications, while navigation properties read and write
 * through the entity's RelationshipManager, which holds related objects by relationship name and
 * role. The factory sets only the non-nullable columns, so a caller adds nullable values and
 * relationships afterwards. Both DataContract serialization (with reference tracking) and binary
 * serialization are supported.
 */
namespace IXREMEX.Core
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="SalesOrder")]
    public class SalesOrder : EntityObject
    {
        /// <summary>
        /// Produces an unattached order with every required column set and ReqDate, LocationID,
        /// OnHoldCodeID, OnHoldCode and OnHoldCodeDescription left null. Assignments run through
        /// the public setters, so each one raises change notifications. A null sONumber,
        /// description, pONumber, status or detailStatus throws from SetValidValue because those
        /// strings are non-nullable. No navigation reference is set, so BillTo, Customer, Location
        /// and Branch stay empty until assigned or loaded.
        /// </summary>
        public static SalesOrder CreateSalesOrder(int sOID, string sONumber, int customerID, int billToID, global::System.DateTime date, string description, string pONumber, decimal total, bool onHold, int branchID, string status, string detailStatus)
        {
            SalesOrder salesOrder = new SalesOrder();
            salesOrder.SOID = sOID;
            salesOrder.SONumber = sONumber;
            salesOrder.CustomerID = customerID;
            salesOrder.BillToID = billToID;
            salesOrder.Date = date;
            salesOrder.Description = description;
            salesOrder.PONumber = pONumber;
            salesOrder.Total = total;
            salesOrder.OnHold = onHold;
            salesOrder.BranchID = branchID;
            salesOrder.Status = status;
            salesOrder.DetailStatus = detailStatus;
            return salesOrder;
        }
        /// <summary>
        /// This is the only key of the entity, and the only scalar guarded against no-op
        /// assignments.
        /// </summary>
        private int _SOID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int SOID
        {
            get
            {
                return this._SOID;
            }
            set
            {
                // With SOID at 42, assigning 42 does nothing, while assigning 43 reports Changing,
                // stores 43, then reports Changed. Without the guard, same-value assignments would
                // take the key-change path, which the change tracker refuses for tracked entities.
                if (this._SOID != value)
                {
                    // Changing must come before the write so the tracker can capture the original
                    // value before it is overwritten.
                    this.ReportPropertyChanging("SOID");
                    this._SOID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SOID");
                }
            }
        }

        private string _SONumber;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string SONumber
        {
            get
            {
                return this._SONumber;
            }
            set
            {
                // Non-key setters have no equality check, so reassigning an identical value still
                // raises Changing and Changed.
                this.ReportPropertyChanging("SONumber");
                // Passing false as the nullability flag makes a null SONumber throw rather than be
                // stored as null.
                this._SONumber = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("SONumber");
            }
        }

        /// <summary>
        /// This integer ID sits alongside the Customer navigation property. The setter writes only
        /// the field and does not itself update the Customer reference.
        /// </summary>
        private int _CustomerID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CustomerID
        {
            get
            {
                return this._CustomerID;
            }
            set
            {
                this.ReportPropertyChanging("CustomerID");
                this._CustomerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CustomerID");
            }
        }

        private int _BillToID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int BillToID
        {
            get
            {
                return this._BillToID;
            }
            set
            {
                this.ReportPropertyChanging("BillToID");
                this._BillToID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BillToID");
            }
        }

        /// <summary>
        /// Required DateTime: unlike ReqDate it cannot be null, so a default-constructed order
        /// holds DateTime.MinValue until set.
        /// </summary>
        private global::System.DateTime _Date;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                this._Date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
            }
        }

        private string _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }

        private string _PONumber;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PONumber
        {
            get
            {
                return this._PONumber;
            }
            set
            {
                this.ReportPropertyChanging("PONumber");
                this._PONumber = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PONumber");
            }
        }

        /// <summary>
        /// Nullable requested date, left null by the factory; SetValidValue accepts null here.
        /// </summary>
        private Nullable<global::System.DateTime> _ReqDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ReqDate
        {
            get
            {
                return this._ReqDate;
            }
            set
            {
                this.ReportPropertyChanging("ReqDate");
                this._ReqDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReqDate");
            }
        }

        /// <summary>
        /// Stored as decimal, so amounts keep exact base-10 digits with no binary rounding.
        /// </summary>
        private decimal _Total;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                this.ReportPropertyChanging("Total");
                this._Total = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Total");
            }
        }

        /// <summary>
        /// Optional integer counterpart of the Location navigation property, which resolves to a
        /// Customer entity.
        /// </summary>
        private Nullable<int> _LocationID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> LocationID
        {
            get
            {
                return this._LocationID;
            }
            set
            {
                this.ReportPropertyChanging("LocationID");
                this._LocationID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LocationID");
            }
        }

        /// <summary>
        /// Stored independently of the three optional hold-code columns below. The setters do not
        /// cross-check them, so callers keep them consistent.
        /// </summary>
        private bool _OnHold;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool OnHold
        {
            get
            {
                return this._OnHold;
            }
            set
            {
                this.ReportPropertyChanging("OnHold");
                this._OnHold = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OnHold");
            }
        }

        private Nullable<int> _OnHoldCodeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> OnHoldCodeID
        {
            get
            {
                return this._OnHoldCodeID;
            }
            set
            {
                this.ReportPropertyChanging("OnHoldCodeID");
                this._OnHoldCodeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OnHoldCodeID");
            }
        }

        private string _OnHoldCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OnHoldCode
        {
            get
            {
                return this._OnHoldCode;
            }
            set
            {
                this.ReportPropertyChanging("OnHoldCode");
                // The true flag lets a null hold code be stored, matching IsNullable=true on the
                // attribute.
                this._OnHoldCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OnHoldCode");
            }
        }

        private string _OnHoldCodeDescription;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OnHoldCodeDescription
        {
            get
            {
                return this._OnHoldCodeDescription;
            }
            set
            {
                this.ReportPropertyChanging("OnHoldCodeDescription");
                this._OnHoldCodeDescription = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OnHoldCodeDescription");
            }
        }

        private int _BranchID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                this.ReportPropertyChanging("BranchID");
                this._BranchID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BranchID");
            }
        }

        /// <summary>
        /// Status and DetailStatus are both required strings, and a null assignment to either
        /// throws.
        /// </summary>
        private string _Status;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                this._Status = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Status");
            }
        }

        private string _DetailStatus;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string DetailStatus
        {
            get
            {
                return this._DetailStatus;
            }
            set
            {
                this.ReportPropertyChanging("DetailStatus");
                this._DetailStatus = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DetailStatus");
            }
        }

        /// <summary>
        /// Reads and writes the billing customer through the SalesOrders_BillTo relationship. The
        /// relationship and role strings must match the attribute above and the model exactly, or
        /// the lookup fails at run time. XmlIgnore and SoapIgnore keep XML and SOAP serializers
        /// from following the object graph, while DataMember still includes it for DataContract
        /// serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "SalesOrders_BillTo", "BillTo")]
        public Customer BillTo
        {
            get
            {
                // Returns null when no related customer is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.SalesOrders_BillTo", "BillTo").Value;
            }
            // Assigning Value replaces the related customer in the relationship, and assigning
            // null clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.SalesOrders_BillTo", "BillTo").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for calls such as Load or for reading its EntityKey
        /// without the customer object. Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> BillToReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.SalesOrders_BillTo", "BillTo");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is attached with
                // InitializeRelatedReference, which lets a deserialized reference be wired back
                // into this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("EaModels.SalesOrders_BillTo", "BillTo", value);
                }
            }
        }

        /// <summary>
        /// Same pattern for the branch via SalesOrders_Branch; BranchID is a separate scalar that
        /// this setter leaves untouched.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "SalesOrders_Branch", "Branch")]
        public Branch Branch
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.SalesOrders_Branch", "Branch").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.SalesOrders_Branch", "Branch").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Branch> BranchReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.SalesOrders_Branch", "Branch");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Branch>("EaModels.SalesOrders_Branch", "Branch", value);
                }
            }
        }

        /// <summary>
        /// Ordering customer via SalesOrders_Customer. BillTo uses a different relationship to the
        /// same Customer type, so one order can point at two distinct customers or at the same one
        /// twice.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "SalesOrders_Customer", "Customer")]
        public Customer Customer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.SalesOrders_Customer", "Customer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.SalesOrders_Customer", "Customer").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.SalesOrders_Customer", "Customer");
            }
            set
            {
                // Only non-null references are initialized, so this setter cannot detach the
                // customer; assigning Customer = null does that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("EaModels.SalesOrders_Customer", "Customer", value);
                }
            }
        }

        /// <summary>
        /// Location resolves to a Customer entity through its own SalesOrders_Location
        /// relationship, so three relationships on this order can reference Customer rows.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "SalesOrders_Location", "Location")]
        public Customer Location
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.SalesOrders_Location", "Location").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.SalesOrders_Location", "Location").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.SalesOrders_Location", "Location");
            }
            set
            {
                // As with the other reference setters, null leaves the existing reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("EaModels.SalesOrders_Location", "Location", value);
                }
            }
        }
    }
}
