/*
 * Defines the Call entity for the Entity Framework object layer. The class derives from
 * EntityObject: its scalar properties match the EaModels Call type, and its navigation properties
 * reach related entities through the RelationshipManager. Every scalar setter wraps its field
 * write in ReportPropertyChanging and ReportPropertyChanged, so the change tracker and
 * PropertyChanged listeners see each assignment. StructuralObject.SetValidValue enforces the
 * nullability that each attribute declares. CreateCall fills every non-nullable scalar in one call
 * and leaves the nullable ones at null. Each single-valued relationship is exposed twice, as the
 * related object and as its EntityReference. ServiceableEntity builds a fresh object from the
 * equipment, serviceable item or unknown-model fields plus the stored contract counts.
 */
using System;
using System.Data.Objects.DataClasses;

namespace IXREMEX.Core
{
    

    /// <summary>
    /// Defines a Call entity.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Call")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Call : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Builds a detached Call in which every property marked IsNullable=false gets a value. The
        /// nullable ones keep their null default: EstStartDate, BillCode, CancelCodeID, BillCodeID,
        /// CallbackCallID, EquipmentID, MasterCallID, OnHoldCodeID, RescheduledCallID, NoteID,
        /// ContractDetailID, ContractDetailDescription, ServiceableItemID, UnknownDescription,
        /// UnknownSerialNumber and UnknownModelID. Each value goes through the ordinary public
        /// setter, so a null for any string parameter is rejected by SetValidValue with an
        /// exception partway through. The method adds the new object to no context.
        /// </summary>
        public static Call CreateCall(int callID, string callNumber, string description, global::System.DateTime date, global::System.DateTime reqDate, int estDuration, string caller, int priorityID, string priority, string priorityDescription, short priorityRank, string status, string statusDescription, int statusRank, string badSynchData, string addressStreet, string addressCity, string addressState, string addressZip, string addressCountry, string remarks, string billCodeDescription, string cancelDescription, bool callback, bool callAlert, int branchID, int callTypeID, int customerID, int technicianID, int workOrderID, int locationID, int serviceableEntityActiveContractCount, int serviceableEntityInactiveContractCount, int serviceableEntityPendingContractCount)
        {
            // A new instance starts with CLR defaults: 0 for numbers, false for flags,
            // DateTime.MinValue for dates and null for strings and nullables. Until it is attached
            // to a context, its change notifications go only to event listeners.
            IXREMEX.Core.Call call = new IXREMEX.Core.Call();
            // The key is assigned while the field still holds 0. A callID of 0 therefore fails the
            // inequality check in the CallID setter and raises no notifications. Any other value,
            // for example 57, raises them exactly once.
            call.CallID = callID;
            // The first required string. From here on a null argument throws inside SetValidValue,
            // and the Call built so far is discarded because the method never returns.
            call.CallNumber = callNumber;
            call.Description = description;
            // DateTime cannot be null, so the IsNullable=false rule on Date and ReqDate is met by
            // any value, DateTime.MinValue included. No ordering between the two dates is checked.
            call.Date = date;
            call.ReqDate = reqDate;
            // An int, stored without a range check. Zero and negative values are accepted as they
            // are.
            call.EstDuration = estDuration;
            call.Caller = caller;
            // PriorityID, Priority, PriorityDescription and PriorityRank are four independent
            // parameters. Nothing here checks that they describe the same priority row.
            call.PriorityID = priorityID;
            call.Priority = priority;
            call.PriorityDescription = priorityDescription;
            // priorityRank is a short while statusRank below is an int. A caller holding an int
            // rank must cast it explicitly before passing it.
            call.PriorityRank = priorityRank;
            // Status, StatusDescription and StatusRank are copied independently, just like the
            // priority group above. No lookup or consistency check happens here.
            call.Status = status;
            call.StatusDescription = statusDescription;
            call.StatusRank = statusRank;
            // A required string, so null is refused and an empty string is accepted.
            call.BadSynchData = badSynchData;
            // The five address parts are separate required strings. None is trimmed, combined or
            // format-checked, so an empty zip passes but a null one throws.
            call.AddressStreet = addressStreet;
            call.AddressCity = addressCity;
            call.AddressState = addressState;
            call.AddressZip = addressZip;
            call.AddressCountry = addressCountry;
            // Remarks is required as well, so a call with no remarks needs an empty string rather
            // than null.
            call.Remarks = remarks;
            // BillCodeDescription is required even though BillCode and BillCodeID are nullable and
            // are left unset by this method.
            call.BillCodeDescription = billCodeDescription;
            // CancelDescription is required even though CancelCodeID stays null here, so an
            // uncancelled call still needs a non-null description string.
            call.CancelDescription = cancelDescription;
            // Both flags are plain bools with no default supplied here. The caller must state
            // false explicitly when neither applies.
            call.Callback = callback;
            call.CallAlert = callAlert;
            // The foreign-key integers for branch, call type, customer, technician, work order and
            // location are written as scalars only. This method fetches or attaches no Branch,
            // CallType, Customer, Technician, WorkOrder or Location object.
            call.BranchID = branchID;
            call.CallTypeID = callTypeID;
            call.CustomerID = customerID;
            call.TechnicianID = technicianID;
            call.WorkOrderID = workOrderID;
            call.LocationID = locationID;
            // The three contract counts are stored as given. ServiceableEntity copies them onto
            // the object it builds, and nothing checks that they are non-negative or consistent
            // with any contract data.
            call.ServiceableEntityActiveContractCount = serviceableEntityActiveContractCount;
            call.ServiceableEntityInactiveContractCount = serviceableEntityInactiveContractCount;
            call.ServiceableEntityPendingContractCount = serviceableEntityPendingContractCount;
            // Returned detached. Nullable properties can still be set before the caller adds the
            // call to a context.
            return call;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CallID
        {
            // Returns the stored key. That is the callID given to CreateCall, or 0 for an instance
            // created with new and never assigned.
            get
            {
                return _CallID;
            }
            set
            {
                // This equality check is the only difference from the other scalar setters.
                // Assigning the key the value it already has raises no PropertyChanging or
                // PropertyChanged and leaves the entity's tracked state untouched.
                if (_CallID != value)
                {
                    // The changing notice must come before the field write so that listeners and
                    // the change tracker still see the old key in place.
                    ReportPropertyChanging("CallID");
                    // For an int, SetValidValue returns the value unchanged and enforces no range,
                    // so negative keys are stored as given.
                    _CallID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallID");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. It is 0 until the property is first set.
        /// </summary>
        private int _CallID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CallNumber
        {
            // Written only through the setter below, apart from framework materialization.
            get
            {
                // After any assignment this cannot be null, because the setter refuses null. A
                // null here means the property was never set, as on an instance created with new.
                return _CallNumber;
            }
            set
            {
                // There is no equality guard here, unlike CallID. Assigning the same string again
                // still raises both the changing and the changed notifications.
                ReportPropertyChanging("CallNumber");
                // The false argument makes SetValidValue throw on null, matching IsNullable=false.
                // An empty string passes the check and is stored as it is.
                _CallNumber = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CallNumber");
            }
        }
        /// <summary>
        /// Backing field for CallNumber. It holds null only before the first successful assignment.
        /// </summary>
        private string _CallNumber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                // Null only on an instance whose Description was never set, since the setter
                // refuses null.
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Same required-string rule as CallNumber: null throws, while empty and
                // whitespace-only strings are stored.
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                // Returns DateTime.MinValue if Date was never assigned, because a DateTime field
                // defaults to that value and is never null.
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                // SetValidValue on a non-nullable DateTime only passes the value through. Any Kind
                // and any value, including DateTime.MinValue, is stored unchanged.
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ReqDate
        {
            get
            {
                // Like Date, this returns DateTime.MinValue when unset. The property itself never
                // compares ReqDate with Date.
                return _ReqDate;
            }
            set
            {
                ReportPropertyChanging("ReqDate");
                // No validation beyond the pass-through, so a ReqDate earlier than Date is
                // accepted.
                _ReqDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReqDate");
            }
        }
        private global::System.DateTime _ReqDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> EstStartDate
        {
            get
            {
                // May return null. CreateCall never sets EstStartDate, so a newly created call has
                // no value here until one is assigned.
                return _EstStartDate;
            }
            set
            {
                ReportPropertyChanging("EstStartDate");
                // The Nullable<DateTime> overload lets null through, which is how the
                // IsNullable=true declared in the attribute is honoured.
                _EstStartDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EstStartDate");
            }
        }
        /// <summary>
        /// Backing field for EstStartDate. It is the only nullable date on the entity.
        /// </summary>
        private Nullable<global::System.DateTime> _EstStartDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EstDuration
        {
            get
            {
                // Returns 0 when the property was never assigned.
                return _EstDuration;
            }
            set
            {
                ReportPropertyChanging("EstDuration");
                // Plain int with no range check, so zero and negative values are stored as they
                // are.
                _EstDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EstDuration");
            }
        }
        private int _EstDuration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Caller
        {
            get
            {
                // Null only on an instance whose Caller was never set.
                return _Caller;
            }
            set
            {
                ReportPropertyChanging("Caller");
                // A null Caller throws, and an empty string is accepted.
                _Caller = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Caller");
            }
        }
        private string _Caller;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PriorityID
        {
            get
            {
                // Returns 0 if unset. Reading it loads nothing related.
                return _PriorityID;
            }
            set
            {
                ReportPropertyChanging("PriorityID");
                // Writes only this integer. Priority, PriorityDescription and PriorityRank are not
                // updated, so the four can disagree if only some are assigned.
                _PriorityID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PriorityID");
            }
        }
        private int _PriorityID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Priority
        {
            get
            {
                // Null only when Priority was never assigned.
                return _Priority;
            }
            set
            {
                ReportPropertyChanging("Priority");
                // A required string. This setter does not refresh PriorityID or the other priority
                // fields.
                _Priority = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Priority");
            }
        }
        private string _Priority;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorityDescription
        {
            get
            {
                // Null only on a never-assigned instance, because null is refused on write.
                return _PriorityDescription;
            }
            set
            {
                ReportPropertyChanging("PriorityDescription");
                // Null throws here, while an empty description is accepted.
                _PriorityDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PriorityDescription");
            }
        }
        private string _PriorityDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short PriorityRank
        {
            get
            {
                // Returns 0 when unset. Values range from -32768 to 32767 because the type is
                // short.
                return _PriorityRank;
            }
            set
            {
                ReportPropertyChanging("PriorityRank");
                // An int rank must be cast to short before assignment. In an unchecked context, a
                // cast of 40000 wraps to -25536, which is 40000 minus 65536.
                _PriorityRank = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PriorityRank");
            }
        }
        /// <summary>
        /// A short field, unlike the int used for StatusRank.
        /// </summary>
        private short _PriorityRank;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Status
        {
            get
            {
                // Null only if Status was never set.
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                // Status, StatusDescription and StatusRank are independent setters. Changing one
                // leaves the other two as they were.
                _Status = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Status");
            }
        }
        private string _Status;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusDescription
        {
            get
            {
                // Null only on an instance whose StatusDescription was never assigned.
                return _StatusDescription;
            }
            set
            {
                ReportPropertyChanging("StatusDescription");
                // Required string: null throws and empty is stored.
                _StatusDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("StatusDescription");
            }
        }
        private string _StatusDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int StatusRank
        {
            get
            {
                // Returns 0 when unset.
                return _StatusRank;
            }
            set
            {
                ReportPropertyChanging("StatusRank");
                // An int, so this rank has the full int range, unlike PriorityRank.
                _StatusRank = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StatusRank");
            }
        }
        private int _StatusRank;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BadSynchData
        {
            get
            {
                // Null only if BadSynchData was never assigned.
                return _BadSynchData;
            }
            set
            {
                ReportPropertyChanging("BadSynchData");
                // A required string. Any non-null content, empty included, is stored unchanged.
                _BadSynchData = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BadSynchData");
            }
        }
        private string _BadSynchData;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressStreet
        {
            get
            {
                // Null only before the first assignment.
                return _AddressStreet;
            }
            set
            {
                ReportPropertyChanging("AddressStreet");
                // Each of the five address parts is a separate required string. None is combined,
                // trimmed or format-checked here.
                _AddressStreet = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AddressStreet");
            }
        }
        private string _AddressStreet;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressCity
        {
            get
            {
                return _AddressCity;
            }
            set
            {
                ReportPropertyChanging("AddressCity");
                // Like AddressStreet, a null city throws and an empty one is stored.
                _AddressCity = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AddressCity");
            }
        }
        private string _AddressCity;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressState
        {
            get
            {
                return _AddressState;
            }
            set
            {
                ReportPropertyChanging("AddressState");
                // The state is a free string with no length or code check, only the non-null rule.
                _AddressState = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AddressState");
            }
        }
        private string _AddressState;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressZip
        {
            get
            {
                return _AddressZip;
            }
            set
            {
                ReportPropertyChanging("AddressZip");
                // The zip is kept as a string, so leading zeros survive, and any text is accepted
                // as long as it is not null.
                _AddressZip = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AddressZip");
            }
        }
        private string _AddressZip;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressCountry
        {
            get
            {
                return _AddressCountry;
            }
            set
            {
                ReportPropertyChanging("AddressCountry");
                // The same non-null rule as the other address parts applies to the country.
                _AddressCountry = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AddressCountry");
            }
        }
        private string _AddressCountry;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Remarks
        {
            get
            {
                // Null only on a never-assigned instance.
                return _Remarks;
            }
            set
            {
                ReportPropertyChanging("Remarks");
                // Remarks is required, so "no remarks" has to be stored as an empty string rather
                // than null.
                _Remarks = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Remarks");
            }
        }
        private string _Remarks;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BillCode
        {
            get
            {
                // May return null. CreateCall leaves BillCode unset.
                return _BillCode;
            }
            set
            {
                ReportPropertyChanging("BillCode");
                // Here the true argument lets null through, matching IsNullable=true. The required
                // BillCodeDescription below still must be non-null when BillCode is null.
                _BillCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BillCode");
            }
        }
        private string _BillCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BillCodeDescription
        {
            get
            {
                return _BillCodeDescription;
            }
            set
            {
                ReportPropertyChanging("BillCodeDescription");
                // Required even when BillCode and BillCodeID are null.
                _BillCodeDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BillCodeDescription");
            }
        }
        private string _BillCodeDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CancelCodeID
        {
            get
            {
                // May return null. This is only the scalar value; the CancelCode navigation is
                // read separately.
                return _CancelCodeID;
            }
            set
            {
                ReportPropertyChanging("CancelCodeID");
                // This setter writes only the nullable integer. It does not itself change
                // CancelCode or CancelCodeReference.
                _CancelCodeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CancelCodeID");
            }
        }
        private Nullable<int> _CancelCodeID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelDescription
        {
            get
            {
                return _CancelDescription;
            }
            set
            {
                ReportPropertyChanging("CancelDescription");
                // Required even when CancelCodeID is null, so an empty string has to stand in for
                // no description.
                _CancelDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CancelDescription");
            }
        }
        private string _CancelDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback
        {
            get
            {
                // Returns false when unset, because bool fields default to false.
                return _Callback;
            }
            set
            {
                ReportPropertyChanging("Callback");
                // Stored independently of CallbackCallID and CallbackCall. Setting the flag
                // neither requires nor creates a link to another call.
                _Callback = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Callback");
            }
        }
        private bool _Callback;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallAlert
        {
            get
            {
                return _CallAlert;
            }
            set
            {
                ReportPropertyChanging("CallAlert");
                // A plain bool. Like every scalar setter except CallID's, this one raises
                // notifications even when the value is unchanged.
                _CallAlert = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallAlert");
            }
        }
        private bool _CallAlert;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> BillCodeID
        {
            get
            {
                // May return null. CreateCall leaves BillCodeID unset.
                return _BillCodeID;
            }
            set
            {
                ReportPropertyChanging("BillCodeID");
                // Nullable int, so null is accepted. The setter does not touch BillCode or
                // BillCodeDescription.
                _BillCodeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BillCodeID");
            }
        }
        private Nullable<int> _BillCodeID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BranchID
        {
            get
            {
                // Returns 0 if never assigned.
                return _BranchID;
            }
            set
            {
                ReportPropertyChanging("BranchID");
                // Writes only the integer. The Branch navigation property is a separate member and
                // is not updated by this setter.
                _BranchID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BranchID");
            }
        }
        private int _BranchID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CallbackCallID
        {
            get
            {
                // May return null. CallbackCall is the matching navigation.
                return _CallbackCallID;
            }
            set
            {
                ReportPropertyChanging("CallbackCallID");
                // Writes only the nullable integer. It does not itself link or unlink a
                // CallbackCall.
                _CallbackCallID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallbackCallID");
            }
        }
        private Nullable<int> _CallbackCallID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CallTypeID
        {
            get
            {
                return _CallTypeID;
            }
            set
            {
                ReportPropertyChanging("CallTypeID");
                // Required int with no range check. The CallType navigation is handled separately.
                _CallTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallTypeID");
            }
        }
        private int _CallTypeID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                ReportPropertyChanging("CustomerID");
                // Required int. Note that both Customer and Location below are typed Customer,
                // while this setter affects neither.
                _CustomerID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CustomerID");
            }
        }
        private int _CustomerID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> EquipmentID
        {
            get
            {
                // May return null. ServiceableEntity tests this value before any other source.
                return _EquipmentID;
            }
            set
            {
                ReportPropertyChanging("EquipmentID");
                // Any non-null value, even 0, makes ServiceableEntity take the Equipment branch
                // and ignore ServiceableItemID.
                _EquipmentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EquipmentID");
            }
        }
        private Nullable<int> _EquipmentID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> MasterCallID
        {
            get
            {
                return _MasterCallID;
            }
            set
            {
                ReportPropertyChanging("MasterCallID");
                // May return null. MasterCall and ChildCalls_Master are the navigation ends of the
                // same association.
                _MasterCallID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MasterCallID");
            }
        }
        private Nullable<int> _MasterCallID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> OnHoldCodeID
        {
            get
            {
                return _OnHoldCodeID;
            }
            set
            {
                ReportPropertyChanging("OnHoldCodeID");
                // Nullable int. The OnHoldCode navigation is separate from this scalar.
                _OnHoldCodeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnHoldCodeID");
            }
        }
        private Nullable<int> _OnHoldCodeID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> RescheduledCallID
        {
            get
            {
                return _RescheduledCallID;
            }
            set
            {
                ReportPropertyChanging("RescheduledCallID");
                // Nullable int. The setter writes only this field, not the RescheduledCall link.
                _RescheduledCallID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RescheduledCallID");
            }
        }
        private Nullable<int> _RescheduledCallID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TechnicianID
        {
            get
            {
                return _TechnicianID;
            }
            set
            {
                ReportPropertyChanging("TechnicianID");
                // Required int. It refers to the single Technician navigation and has no bearing
                // on the Assistants collection.
                _TechnicianID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TechnicianID");
            }
        }
        private int _TechnicianID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WorkOrderID
        {
            get
            {
                return _WorkOrderID;
            }
            set
            {
                ReportPropertyChanging("WorkOrderID");
                // Required int with no range check. WorkOrder is the matching navigation.
                _WorkOrderID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WorkOrderID");
            }
        }
        private int _WorkOrderID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                ReportPropertyChanging("NoteID");
                // Nullable int. The related object is exposed under the name Note, typed CallNote.
                _NoteID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoteID");
            }
        }
        private Nullable<int> _NoteID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ContractDetailID
        {
            get
            {
                // May return null. ServiceableEntity tests it to decide whether to replace the
                // description.
                return _ContractDetailID;
            }
            set
            {
                ReportPropertyChanging("ContractDetailID");
                // When this is non-null, ServiceableEntity overwrites the built object's
                // Description with ContractDetailDescription, even if that description is null.
                _ContractDetailID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContractDetailID");
            }
        }
        private Nullable<int> _ContractDetailID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ContractDetailDescription
        {
            get
            {
                return _ContractDetailDescription;
            }
            set
            {
                ReportPropertyChanging("ContractDetailDescription");
                // The true argument permits null, matching IsNullable=true.
                _ContractDetailDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ContractDetailDescription");
            }
        }
        private string _ContractDetailDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ServiceableItemID
        {
            get
            {
                // May return null. ServiceableEntity consults it only when EquipmentID is null.
                return _ServiceableItemID;
            }
            set
            {
                ReportPropertyChanging("ServiceableItemID");
                // Nullable int with no range check. Setting it does not load ServiceableItem.
                _ServiceableItemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceableItemID");
            }
        }
        private Nullable<int> _ServiceableItemID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                ReportPropertyChanging("LocationID");
                // Required int. The Location navigation is typed Customer and is read separately.
                _LocationID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationID");
            }
        }
        private int _LocationID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UnknownDescription
        {
            get
            {
                // May return null. It is used by ServiceableEntity only when both EquipmentID and
                // ServiceableItemID are null.
                return _UnknownDescription;
            }
            set
            {
                ReportPropertyChanging("UnknownDescription");
                // Nullable string, so null passes SetValidValue because of the true argument.
                _UnknownDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UnknownDescription");
            }
        }
        private string _UnknownDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UnknownSerialNumber
        {
            get
            {
                return _UnknownSerialNumber;
            }
            set
            {
                ReportPropertyChanging("UnknownSerialNumber");
                // Nullable string. It is passed unchanged to the ServiceableEntity fallback
                // constructor.
                _UnknownSerialNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UnknownSerialNumber");
            }
        }
        private string _UnknownSerialNumber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> UnknownModelID
        {
            get
            {
                return _UnknownModelID;
            }
            set
            {
                ReportPropertyChanging("UnknownModelID");
                // Nullable int. ServiceableEntity reads the UnknownModel navigation, not this id.
                _UnknownModelID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnknownModelID");
            }
        }
        private Nullable<int> _UnknownModelID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ServiceableEntityActiveContractCount
        {
            get
            {
                // Returns 0 when unset. The value is stored on the call, not counted from contract
                // rows.
                return _ServiceableEntityActiveContractCount;
            }
            set
            {
                ReportPropertyChanging("ServiceableEntityActiveContractCount");
                // Stored as given with no non-negative check. ServiceableEntity copies it to
                // ActiveContractCount.
                _ServiceableEntityActiveContractCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceableEntityActiveContractCount");
            }
        }
        private int _ServiceableEntityActiveContractCount;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ServiceableEntityInactiveContractCount
        {
            get
            {
                return _ServiceableEntityInactiveContractCount;
            }
            set
            {
                ReportPropertyChanging("ServiceableEntityInactiveContractCount");
                // Copied by ServiceableEntity to InactiveContractCount. Nothing relates it to the
                // active or pending counts.
                _ServiceableEntityInactiveContractCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceableEntityInactiveContractCount");
            }
        }
        private int _ServiceableEntityInactiveContractCount;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ServiceableEntityPendingContractCount
        {
            get
            {
                return _ServiceableEntityPendingContractCount;
            }
            set
            {
                ReportPropertyChanging("ServiceableEntityPendingContractCount");
                // Copied by ServiceableEntity to PendingContractCount. Any int, negative included,
                // is accepted.
                _ServiceableEntityPendingContractCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceableEntityPendingContractCount");
            }
        }
        private int _ServiceableEntityPendingContractCount;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Assistants", "Assistants")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::IXREMEX.Core.Technician> Assistants
        {
            get
            {
                // GetRelatedCollection returns the EntityCollection that the RelationshipManager
                // keeps for the Assistants end of Calls_Assistants. The collection holds only
                // technicians that were loaded, included in a query or added.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::IXREMEX.Core.Technician>("EaModels.Calls_Assistants", "Assistants");
            }
            set
            {
                // A null assignment is ignored. A non-null collection goes to
                // InitializeRelatedCollection, which makes a collection supplied from outside, for
                // example by deserialization, this call's end of the association.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::IXREMEX.Core.Technician>("EaModels.Calls_Assistants", "Assistants", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Branch", "Branch")]
        public global::IXREMEX.Core.Branch Branch
        {
            get
            {
                // Returns the Value of the Branch reference, which is null when no Branch has been
                // loaded or attached for this call, whatever BranchID holds.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Branch>("EaModels.Calls_Branch", "Branch").Value;
            }
            // Assigning Value replaces the related branch. Unlike the BranchReference setter, null
            // is not filtered here, so assigning null clears the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Branch>("EaModels.Calls_Branch", "Branch").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.Branch> BranchReference
        {
            get
            {
                // Returns the EntityReference itself, which offers Load, IsLoaded and EntityKey.
                // Browsable(false) hides it from designer property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Branch>("EaModels.Calls_Branch", "Branch");
            }
            set
            {
                // A null reference is ignored. A non-null one is installed through
                // InitializeRelatedReference, which replaces the relationship manager's reference
                // object rather than just its Value.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.Branch>("EaModels.Calls_Branch", "Branch", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_CallbackCall", "CallbackCall")]
        public global::IXREMEX.Core.Call CallbackCall
        {
            get
            {
                // A self-referencing association. CallbackCall is one end of Calls_CallbackCall
                // and ChildCalls_Callbacks is the other, so a link set here shows up in the other
                // call's ChildCalls_Callbacks.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_CallbackCall", "CallbackCall").Value;
            }
            // Writing Value, null included, changes the link directly. CallbackCallID is a
            // separate scalar.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_CallbackCall", "CallbackCall").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.Call> CallbackCallReference
        {
            get
            {
                // Same EntityReference that backs CallbackCall, exposed so callers can Load it or
                // read its EntityKey.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_CallbackCall", "CallbackCall");
            }
            set
            {
                // Null is ignored here, in contrast to the CallbackCall setter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_CallbackCall", "CallbackCall", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_CallType", "CallType")]
        public global::IXREMEX.Core.CallType CallType
        {
            get
            {
                // Returns null when the related CallType is not loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.CallType>("EaModels.Calls_CallType", "CallType").Value;
            }
            // Sets or clears the CallType link through the reference's Value.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.CallType>("EaModels.Calls_CallType", "CallType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.CallType> CallTypeReference
        {
            get
            {
                // Returns the EntityReference behind CallType.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.CallType>("EaModels.Calls_CallType", "CallType");
            }
            set
            {
                // Only non-null references are installed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.CallType>("EaModels.Calls_CallType", "CallType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_CancelCode", "CancelCode")]
        public global::IXREMEX.Core.CancelCode CancelCode
        {
            get
            {
                // Returns null when no CancelCode is loaded or attached, regardless of
                // CancelCodeID.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.CancelCode>("EaModels.Calls_CancelCode", "CancelCode").Value;
            }
            // Assigning null clears the link, unlike the CancelCodeReference setter.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.CancelCode>("EaModels.Calls_CancelCode", "CancelCode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.CancelCode> CancelCodeReference
        {
            get
            {
                // The reference object for CancelCode, for explicit Load or key inspection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.CancelCode>("EaModels.Calls_CancelCode", "CancelCode");
            }
            set
            {
                // A null reference is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.CancelCode>("EaModels.Calls_CancelCode", "CancelCode", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_CallbackCall", "Calls")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::IXREMEX.Core.Call> ChildCalls_Callbacks
        {
            get
            {
                // The many end of Calls_CallbackCall, whose role is named Calls. It holds the
                // calls whose CallbackCall is this call.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::IXREMEX.Core.Call>("EaModels.Calls_CallbackCall", "Calls");
            }
            set
            {
                // Null is ignored; a supplied collection becomes this end through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::IXREMEX.Core.Call>("EaModels.Calls_CallbackCall", "Calls", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_MasterCall", "Calls")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::IXREMEX.Core.Call> ChildCalls_Master
        {
            get
            {
                // The many end of Calls_MasterCall. It holds the calls whose MasterCall is this
                // one, the inverse of MasterCall below.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::IXREMEX.Core.Call>("EaModels.Calls_MasterCall", "Calls");
            }
            set
            {
                // Only a non-null collection is installed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::IXREMEX.Core.Call>("EaModels.Calls_MasterCall", "Calls", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_RescheduledCall", "Calls")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::IXREMEX.Core.Call> ChildCalls_Rechedules
        {
            get
            {
                // The many end of Calls_RescheduledCall. It holds the calls whose RescheduledCall
                // is this one.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::IXREMEX.Core.Call>("EaModels.Calls_RescheduledCall", "Calls");
            }
            set
            {
                // Null is ignored, as with the other collection setters.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::IXREMEX.Core.Call>("EaModels.Calls_RescheduledCall", "Calls", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Customer", "Customer")]
        public global::IXREMEX.Core.Customer Customer
        {
            get
            {
                // Returns null when no Customer is loaded or attached for the Calls_Customer
                // association.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Customer>("EaModels.Calls_Customer", "Customer").Value;
            }
            // Writing null clears the link; CustomerID is a separate scalar.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Customer>("EaModels.Calls_Customer", "Customer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.Customer> CustomerReference
        {
            get
            {
                // The reference behind Customer, for Load or EntityKey access.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Customer>("EaModels.Calls_Customer", "Customer");
            }
            set
            {
                // Only a non-null reference is installed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.Customer>("EaModels.Calls_Customer", "Customer", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Equipment", "Equipment")]
        public global::IXREMEX.Core.Equipment Equipment
        {
            get
            {
                // ServiceableEntity reads this value when EquipmentID is non-null. If nothing is
                // loaded here, it receives null.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Equipment>("EaModels.Calls_Equipment", "Equipment").Value;
            }
            // Changes the Equipment link; EquipmentID is not written by this setter.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Equipment>("EaModels.Calls_Equipment", "Equipment").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.Equipment> EquipmentReference
        {
            get
            {
                // The reference behind Equipment. Loading it before reading ServiceableEntity
                // gives the constructor an actual Equipment.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Equipment>("EaModels.Calls_Equipment", "Equipment");
            }
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.Equipment>("EaModels.Calls_Equipment", "Equipment", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Location", "Location")]
        public global::IXREMEX.Core.Customer Location
        {
            get
            {
                // Typed Customer but reached through the separate Calls_Location association, so
                // it can differ from Customer. ServiceableEntity copies it for the
                // serviceable-item and fallback branches.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Customer>("EaModels.Calls_Location", "Location").Value;
            }
            // Assigning null clears the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Customer>("EaModels.Calls_Location", "Location").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.Customer> LocationReference
        {
            get
            {
                // The reference behind Location, also typed Customer.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Customer>("EaModels.Calls_Location", "Location");
            }
            set
            {
                // Only a non-null reference is installed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.Customer>("EaModels.Calls_Location", "Location", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_MasterCall", "MasterCall")]
        public global::IXREMEX.Core.Call MasterCall
        {
            get
            {
                // The single end of Calls_MasterCall; the inverse of ChildCalls_Master.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_MasterCall", "MasterCall").Value;
            }
            // Writing null removes this call from its master's ChildCalls_Master.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_MasterCall", "MasterCall").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.Call> MasterCallReference
        {
            get
            {
                // The reference behind MasterCall.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_MasterCall", "MasterCall");
            }
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_MasterCall", "MasterCall", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_CallNote", "CallNote")]
        public global::IXREMEX.Core.CallNote Note
        {
            get
            {
                // The association and role are both named CallNote, while the property is named
                // Note. It returns null when nothing is loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.CallNote>("EaModels.Calls_CallNote", "CallNote").Value;
            }
            // Changes the CallNote link. NoteID is a separate scalar.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.CallNote>("EaModels.Calls_CallNote", "CallNote").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.CallNote> NoteReference
        {
            get
            {
                // The reference behind Note, using the CallNote role name.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.CallNote>("EaModels.Calls_CallNote", "CallNote");
            }
            set
            {
                // Only a non-null reference is installed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.CallNote>("EaModels.Calls_CallNote", "CallNote", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_OnHoldCode", "OnHoldCode")]
        public global::IXREMEX.Core.OnHoldCode OnHoldCode
        {
            get
            {
                // Returns null when no OnHoldCode is loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.OnHoldCode>("EaModels.Calls_OnHoldCode", "OnHoldCode").Value;
            }
            // Null clears the link; OnHoldCodeID is written separately.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.OnHoldCode>("EaModels.Calls_OnHoldCode", "OnHoldCode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.OnHoldCode> OnHoldCodeReference
        {
            get
            {
                // The reference behind OnHoldCode.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.OnHoldCode>("EaModels.Calls_OnHoldCode", "OnHoldCode");
            }
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.OnHoldCode>("EaModels.Calls_OnHoldCode", "OnHoldCode", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Call_QReport", "QReport")]
        public global::IXREMEX.Core.QReport QReport
        {
            get
            {
                // Uses the Call_QReport association, whose prefix is singular unlike the Calls_
                // associations. It returns null if nothing is loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.QReport>("EaModels.Call_QReport", "QReport").Value;
            }
            // Sets or clears the single QReport link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.QReport>("EaModels.Call_QReport", "QReport").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.QReport> QReportReference
        {
            get
            {
                // The reference behind QReport.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.QReport>("EaModels.Call_QReport", "QReport");
            }
            set
            {
                // Only a non-null reference is installed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.QReport>("EaModels.Call_QReport", "QReport", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Call_Report", "Report")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::IXREMEX.Core.Report> Report
        {
            get
            {
                // Despite the singular name, this is a collection of Report entities from the
                // Call_Report association.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::IXREMEX.Core.Report>("EaModels.Call_Report", "Report");
            }
            set
            {
                // A null assignment is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::IXREMEX.Core.Report>("EaModels.Call_Report", "Report", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_RescheduledCall", "RescheduledCall")]
        public global::IXREMEX.Core.Call RescheduledCall
        {
            get
            {
                // The single end of Calls_RescheduledCall; the inverse of ChildCalls_Rechedules.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_RescheduledCall", "RescheduledCall").Value;
            }
            // Writing null removes this call from the other call's ChildCalls_Rechedules.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_RescheduledCall", "RescheduledCall").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.Call> RescheduledCallReference
        {
            get
            {
                // The reference behind RescheduledCall.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_RescheduledCall", "RescheduledCall");
            }
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.Call>("EaModels.Calls_RescheduledCall", "RescheduledCall", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_ServiceableItem", "ServiceableItem")]
        public global::IXREMEX.Core.ServiceableItem ServiceableItem
        {
            get
            {
                // ServiceableEntity reads this value when EquipmentID is null and
                // ServiceableItemID is not. It is null if not loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.ServiceableItem>("EaModels.Calls_ServiceableItem", "ServiceableItem").Value;
            }
            // Changes the ServiceableItem link only; ServiceableItemID is separate.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.ServiceableItem>("EaModels.Calls_ServiceableItem", "ServiceableItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.ServiceableItem> ServiceableItemReference
        {
            get
            {
                // The reference behind ServiceableItem.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.ServiceableItem>("EaModels.Calls_ServiceableItem", "ServiceableItem");
            }
            set
            {
                // Only a non-null reference is installed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.ServiceableItem>("EaModels.Calls_ServiceableItem", "ServiceableItem", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Technician", "Technician")]
        public global::IXREMEX.Core.Technician Technician
        {
            get
            {
                // A single Technician from Calls_Technician. It is independent of the Assistants
                // collection, which uses a different association over the same type.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Technician>("EaModels.Calls_Technician", "Technician").Value;
            }
            // Null clears this link and leaves Assistants untouched.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Technician>("EaModels.Calls_Technician", "Technician").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.Technician> TechnicianReference
        {
            get
            {
                // The reference behind Technician.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Technician>("EaModels.Calls_Technician", "Technician");
            }
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.Technician>("EaModels.Calls_Technician", "Technician", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_UnknownModel", "Model")]
        public global::IXREMEX.Core.Model UnknownModel
        {
            get
            {
                // The role is named Model. ServiceableEntity passes this value, possibly null, to
                // its fallback constructor.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Model>("EaModels.Calls_UnknownModel", "Model").Value;
            }
            // Changes the UnknownModel link; UnknownModelID is not written here.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Model>("EaModels.Calls_UnknownModel", "Model").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.Model> UnknownModelReference
        {
            get
            {
                // The reference behind UnknownModel.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.Model>("EaModels.Calls_UnknownModel", "Model");
            }
            set
            {
                // Only a non-null reference is installed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.Model>("EaModels.Calls_UnknownModel", "Model", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_WorkOrder", "WorkOrder")]
        public global::IXREMEX.Core.WorkOrder WorkOrder
        {
            get
            {
                // Returns null when no WorkOrder is loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.WorkOrder>("EaModels.Calls_WorkOrder", "WorkOrder").Value;
            }
            // Null clears the link; WorkOrderID is separate.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.WorkOrder>("EaModels.Calls_WorkOrder", "WorkOrder").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.WorkOrder> WorkOrderReference
        {
            get
            {
                // The reference behind WorkOrder.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.WorkOrder>("EaModels.Calls_WorkOrder", "WorkOrder");
            }
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.WorkOrder>("EaModels.Calls_WorkOrder", "WorkOrder", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds a new ServiceableEntity on every read, so edits to the returned object are not
        /// written back to this call. Example: EquipmentID null, ServiceableItemID 12 and
        /// ContractDetailID 3. The object is built from ServiceableItem, receives Location, has its
        /// Description replaced by ContractDetailDescription, and then gets the three stored
        /// counts.
        /// </summary>
        public ServiceableEntity ServiceableEntity
        {
            // The getter has no setter counterpart; the result exists only as long as the caller
            // keeps it.
            get
            {
                ServiceableEntity se;
                // Checks the scalar id, then reads the navigation. A non-null EquipmentID with an
                // unloaded Equipment passes null to the constructor. EquipmentID takes precedence
                // when ServiceableItemID is also set.
                if (EquipmentID != null)
                    se = new ServiceableEntity(this.Equipment);
                else if (ServiceableItemID != null)
                {
                    // Reached only when EquipmentID is null and ServiceableItemID is not. Location
                    // is copied afterwards, which the Equipment branch does not do.
                    se = new ServiceableEntity(this.ServiceableItem);
                    // Copies the Location navigation, typed Customer, so an unloaded Location sets
                    // null here.
                    se.Location = Location;
                }
                else
                {
                    // Fallback when both ids are null. It uses the free-text description and
                    // serial number plus the UnknownModel navigation, any of which may be null.
                    se = new ServiceableEntity(UnknownDescription, UnknownSerialNumber, UnknownModel);
                    se.Location = Location;
                }
                // This override applies after any of the three branches, so a contract detail
                // description replaces one coming from equipment, item or free text alike.
                if (ContractDetailID != null)
                    se.Description = ContractDetailDescription;
                // The counts are copied last so every branch gets them. They come from this call's
                // stored fields, not from contracts counted at this point.
                se.ActiveContractCount = this.ServiceableEntityActiveContractCount;
                se.InactiveContractCount = this.ServiceableEntityInactiveContractCount;
                se.PendingContractCount = this.ServiceableEntityPendingContractCount;
                // The caller receives an unattached object built from whatever navigations were
                // loaded at the time of the read.
                return se;
            }
        }
    }
}
