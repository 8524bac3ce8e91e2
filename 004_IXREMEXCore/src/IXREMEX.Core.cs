/*
 * Defines three Entity Framework entity classes: GroupRelation, Item and ItemCategory. Their
 * scalar properties hold row values, and their navigation properties reach related entities
 * through the RelationshipManager that EntityObject supplies. Each scalar setter runs one fixed
 * sequence: a partial Changing hook, then ReportPropertyChanging, then validation and assignment
 * through StructuralObject.SetValidValue, then ReportPropertyChanged, then a partial Changed hook.
 * This lets the change tracker and PropertyChanged listeners see each write. Key setters skip the
 * whole sequence when the value is unchanged, while the other setters run it on every assignment.
 * The static Create methods pass each required value through these same setters, so the same null
 * checks apply there.
 */
namespace IXREMEX.Core {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="GroupRelation")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GroupRelation : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new GroupRelation object.
        /// </summary>
        /// <param name="groupID">Initial value of the GroupID property.</param>
        /// <param name="relatedGroupID">Initial value of the RelatedGroupID property.</param>
        /// <param name="canAdminister">Initial value of the CanAdminister property.</param>
        /// <param name="canPush">Initial value of the CanPush property.</param>
        /// <param name="canPull">Initial value of the CanPull property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static GroupRelation CreateGroupRelation(int groupID, int relatedGroupID, bool canAdminister, bool canPush, bool canPull, string creatorID, string updatorID, global::System.DateTime createDate, global::System.DateTime lastUpdate) {
            // Builds the relation through the public setters rather than the backing fields, so
            // every value passes through SetValidValue and the change reports. The object is not
            // yet attached to a context, so those reports reach no tracker. Only the partial
            // hooks, if implemented, observe the assignments. A null creatorID or updatorID throws
            // at its assignment, and then no object is returned.
            GroupRelation groupRelation = new GroupRelation();
            // GroupID and RelatedGroupID together form the entity key. Passing 0 makes that key
            // setter's equality guard false, because the backing field already holds 0, so no
            // report or hook runs for it. The stored value is still 0.
            groupRelation.GroupID = groupID;
            groupRelation.RelatedGroupID = relatedGroupID;
            groupRelation.CanAdminister = canAdminister;
            groupRelation.CanPush = canPush;
            groupRelation.CanPull = canPull;
            groupRelation.CreatorID = creatorID;
            groupRelation.UpdatorID = updatorID;
            // Both dates are stored exactly as passed. Nothing here reads the clock or checks that
            // createDate is not later than lastUpdate.
            groupRelation.CreateDate = createDate;
            groupRelation.LastUpdate = lastUpdate;
            return groupRelation;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int GroupID {
            get {
                return this._GroupID;
            }
            set {
                // Key members are guarded, so assigning the value already held returns at once.
                // The change tracker rejects a change report on a key property of an entity it
                // tracks as unchanged or modified, so re-assigning an identical key without this
                // guard would throw.
                if ((this._GroupID != value)) {
                    // The Changing hook and ReportPropertyChanging run while the field still holds
                    // the old value, which lets the tracker record it. ReportPropertyChanged and
                    // the Changed hook run only after the new value is stored.
                    this.GroupIDChanging(value);
                    this.ReportPropertyChanging("GroupID");
                    // For an int, SetValidValue returns the value as passed, with no range check,
                    // so zero or negative ids are stored as given.
                    this._GroupID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("GroupID");
                    this.GroupIDChanged();
                }
            }
        }
        /// <summary>
        /// The getter reads this field directly. It starts at 0, which is why a first assignment of
        /// 0 skips the setter body.
        /// </summary>
        private int _GroupID;
        /// <summary>
        /// A partial hook with no body elsewhere is dropped by the language together with its call
        /// sites, so it costs nothing unless another part of this partial class implements it. A
        /// Changing hook receives the incoming value before it is stored. A Changed hook takes no
        /// argument and has to read the property.
        /// </summary>
        partial void GroupIDChanging(int value);
        partial void GroupIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RelatedGroupID {
            get {
                return this._RelatedGroupID;
            }
            set {
                // This is the second half of the composite key and has the same equality guard as
                // GroupID. Because the key is ordered, a relation with GroupID 3 and
                // RelatedGroupID 7 has a different key from one with 7 and 3.
                if ((this._RelatedGroupID != value)) {
                    this.RelatedGroupIDChanging(value);
                    this.ReportPropertyChanging("RelatedGroupID");
                    this._RelatedGroupID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RelatedGroupID");
                    this.RelatedGroupIDChanged();
                }
            }
        }
        private int _RelatedGroupID;
        partial void RelatedGroupIDChanging(int value);
        partial void RelatedGroupIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanAdminister {
            get {
                return this._CanAdminister;
            }
            set {
                // Non-key setters have no equality check. Assigning false to a CanAdminister that
                // is already false still calls both hooks and both change reports.
                this.CanAdministerChanging(value);
                this.ReportPropertyChanging("CanAdminister");
                this._CanAdminister = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CanAdminister");
                this.CanAdministerChanged();
            }
        }
        private bool _CanAdminister;
        partial void CanAdministerChanging(bool value);
        partial void CanAdministerChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanPush {
            get {
                return this._CanPush;
            }
            set {
                // CanPush is stored independently of CanPull and CanAdminister; nothing in this
                // class makes one flag imply or clear another.
                this.CanPushChanging(value);
                this.ReportPropertyChanging("CanPush");
                this._CanPush = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CanPush");
                this.CanPushChanged();
            }
        }
        private bool _CanPush;
        partial void CanPushChanging(bool value);
        partial void CanPushChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanPull {
            get {
                return this._CanPull;
            }
            set {
                this.CanPullChanging(value);
                this.ReportPropertyChanging("CanPull");
                this._CanPull = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CanPull");
                this.CanPullChanged();
            }
        }
        private bool _CanPull;
        partial void CanPullChanging(bool value);
        partial void CanPullChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatorID {
            get {
                return this._CreatorID;
            }
            set {
                this.CreatorIDChanging(value);
                this.ReportPropertyChanging("CreatorID");
                // Passing false to SetValidValue marks the string as non-nullable, so a null value
                // throws ConstraintException. By then CreatorIDChanging and ReportPropertyChanging
                // have already run, but the field keeps its old value and neither
                // ReportPropertyChanged nor CreatorIDChanged is reached. An empty string passes,
                // because only null is rejected.
                this._CreatorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
                this.CreatorIDChanged();
            }
        }
        private string _CreatorID;
        partial void CreatorIDChanging(string value);
        partial void CreatorIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdatorID {
            get {
                return this._UpdatorID;
            }
            set {
                this.UpdatorIDChanging(value);
                this.ReportPropertyChanging("UpdatorID");
                // UpdatorID has the same non-null rule as CreatorID. Nothing in this setter
                // touches LastUpdate, which has to be assigned separately.
                this._UpdatorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UpdatorID");
                this.UpdatorIDChanged();
            }
        }
        private string _UpdatorID;
        partial void UpdatorIDChanging(string value);
        partial void UpdatorIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                this.CreateDateChanging(value);
                this.ReportPropertyChanging("CreateDate");
                // A DateTime passes through SetValidValue unchanged, whatever its Kind, including
                // DateTime.MinValue. No conversion to or from UTC happens here.
                this._CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
                this.CreateDateChanged();
            }
        }
        private global::System.DateTime _CreateDate;
        partial void CreateDateChanging(global::System.DateTime value);
        partial void CreateDateChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdate {
            get {
                return this._LastUpdate;
            }
            set {
                this.LastUpdateChanging(value);
                this.ReportPropertyChanging("LastUpdate");
                // LastUpdate is set independently of CreateDate and UpdatorID; the class never
                // refreshes it on its own when other properties change.
                this._LastUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
                this.LastUpdateChanged();
            }
        }
        private global::System.DateTime _LastUpdate;
        partial void LastUpdateChanging(global::System.DateTime value);
        partial void LastUpdateChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "GroupRelations_Group", "Group")]
        public Group Group {
            // This is the navigation to the group on the GroupRelations_Group association. The
            // getter reads Value from the EntityReference the RelationshipManager keeps for that
            // association and role, and it is null when no Group is attached or loaded. Nothing in
            // this class copies a Group's id into the GroupID scalar, or the reverse.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Group>("EaModels.GroupRelations_Group", "Group").Value;
            }
            // Assigning a Group sets it as the related end of this association, replacing any
            // previous one. Assigning null removes the relationship.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Group>("EaModels.GroupRelations_Group", "Group").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Group> GroupReference {
            // Exposes the EntityReference itself, so callers can use Load or read its EntityKey
            // without going through Value. Browsable(false) hides it from design-time property
            // grids, while DataMember keeps it in data-contract serialization.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Group>("EaModels.GroupRelations_Group", "Group");
            }
            set {
                // A null assignment is ignored and the existing reference stays in place. A
                // non-null reference is passed to InitializeRelatedReference to serve as this end
                // of the association.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Group>("EaModels.GroupRelations_Group", "Group", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "GroupRelations_RelatedGroup", "RelatedGroup")]
        public Group RelatedGroup {
            // This is a second, separate association to Group, with its own name and role, so one
            // GroupRelation can point at two Group instances. Nothing here stops both ends from
            // being the same group when GroupID equals RelatedGroupID.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Group>("EaModels.GroupRelations_RelatedGroup", "RelatedGroup").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Group>("EaModels.GroupRelations_RelatedGroup", "RelatedGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Group> RelatedGroupReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Group>("EaModels.GroupRelations_RelatedGroup", "RelatedGroup");
            }
            set {
                // The same null guard as GroupReference, applied to the
                // GroupRelations_RelatedGroup association and its RelatedGroup role.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Group>("EaModels.GroupRelations_RelatedGroup", "RelatedGroup", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Item : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Item object.
        /// </summary>
        /// <param name="itemID">Initial value of the ItemID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="barCode">Initial value of the BarCode property.</param>
        /// <param name="serialized">Initial value of the Serialized property.</param>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        /// <param name="itemTypeID">Initial value of the ItemTypeID property.</param>
        /// <param name="useDefaultPrice">Initial value of the UseDefaultPrice property.</param>
        /// <param name="defaultPrice">Initial value of the DefaultPrice property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Item CreateItem(int itemID, string name, string description, string barCode, bool serialized, int categoryID, int itemTypeID, bool useDefaultPrice, decimal defaultPrice, bool active) {
            // Only the required members are passed in. ModelID and NoteID stay null, and no
            // Category, Model, Note or Equipment is attached. A null name, description or barCode
            // throws ConstraintException at its assignment, so all three must be non-null, though
            // they may be empty.
            Item item = new Item();
            item.ItemID = itemID;
            item.Name = name;
            item.Description = description;
            item.BarCode = barCode;
            item.Serialized = serialized;
            item.CategoryID = categoryID;
            item.ItemTypeID = itemTypeID;
            item.UseDefaultPrice = useDefaultPrice;
            // DefaultPrice is stored even when useDefaultPrice is false; the two values are
            // independent in this class.
            item.DefaultPrice = defaultPrice;
            item.Active = active;
            return item;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ItemID {
            get {
                return this._ItemID;
            }
            set {
                // ItemID is the only key member of Item. It is guarded like GroupID, so re-setting
                // the current id sends no report to the tracker.
                if ((this._ItemID != value)) {
                    this.ItemIDChanging(value);
                    this.ReportPropertyChanging("ItemID");
                    this._ItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ItemID");
                    this.ItemIDChanged();
                }
            }
        }
        private int _ItemID;
        partial void ItemIDChanging(int value);
        partial void ItemIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.NameChanging(value);
                this.ReportPropertyChanging("Name");
                // Name is required: null throws ConstraintException, while empty or whitespace
                // text is accepted.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                this.NameChanged();
            }
        }
        private string _Name;
        partial void NameChanging(string value);
        partial void NameChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.DescriptionChanging(value);
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
                this.DescriptionChanged();
            }
        }
        private string _Description;
        partial void DescriptionChanging(string value);
        partial void DescriptionChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BarCode {
            get {
                return this._BarCode;
            }
            set {
                this.BarCodeChanging(value);
                this.ReportPropertyChanging("BarCode");
                // BarCode is required in the same way as Name. This setter checks no format,
                // length or uniqueness.
                this._BarCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BarCode");
                this.BarCodeChanged();
            }
        }
        private string _BarCode;
        partial void BarCodeChanging(string value);
        partial void BarCodeChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Serialized {
            get {
                return this._Serialized;
            }
            set {
                this.SerializedChanging(value);
                this.ReportPropertyChanging("Serialized");
                this._Serialized = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Serialized");
                this.SerializedChanged();
            }
        }
        private bool _Serialized;
        partial void SerializedChanging(bool value);
        partial void SerializedChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CategoryID {
            get {
                return this._CategoryID;
            }
            set {
                this.CategoryIDChanging(value);
                this.ReportPropertyChanging("CategoryID");
                // CategoryID is a plain int kept beside the Category navigation property. This
                // setter neither loads nor changes Category, and setting Category does not run
                // this setter.
                this._CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CategoryID");
                this.CategoryIDChanged();
            }
        }
        private int _CategoryID;
        partial void CategoryIDChanging(int value);
        partial void CategoryIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ItemTypeID {
            get {
                return this._ItemTypeID;
            }
            set {
                this.ItemTypeIDChanging(value);
                this.ReportPropertyChanging("ItemTypeID");
                // No navigation property for ItemTypeID appears in this class, so here it is only
                // the stored number.
                this._ItemTypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ItemTypeID");
                this.ItemTypeIDChanged();
            }
        }
        private int _ItemTypeID;
        partial void ItemTypeIDChanging(int value);
        partial void ItemTypeIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ModelID {
            get {
                return this._ModelID;
            }
            set {
                this.ModelIDChanging(value);
                this.ReportPropertyChanging("ModelID");
                // ModelID is Nullable<int> and marked IsNullable=true, so SetValidValue accepts
                // null here instead of throwing.
                this._ModelID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModelID");
                this.ModelIDChanged();
            }
        }
        private global::System.Nullable<int> _ModelID;
        partial void ModelIDChanging(global::System.Nullable<int> value);
        partial void ModelIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseDefaultPrice {
            get {
                return this._UseDefaultPrice;
            }
            set {
                this.UseDefaultPriceChanging(value);
                this.ReportPropertyChanging("UseDefaultPrice");
                this._UseDefaultPrice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseDefaultPrice");
                this.UseDefaultPriceChanged();
            }
        }
        private bool _UseDefaultPrice;
        partial void UseDefaultPriceChanging(bool value);
        partial void UseDefaultPriceChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DefaultPrice {
            get {
                return this._DefaultPrice;
            }
            set {
                this.DefaultPriceChanging(value);
                this.ReportPropertyChanging("DefaultPrice");
                // Decimal values pass through unchanged. Nothing here rounds to a scale or rejects
                // negative prices, so any such limits come from the data store.
                this._DefaultPrice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultPrice");
                this.DefaultPriceChanged();
            }
        }
        private decimal _DefaultPrice;
        partial void DefaultPriceChanging(decimal value);
        partial void DefaultPriceChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> NoteID {
            get {
                return this._NoteID;
            }
            set {
                this.NoteIDChanging(value);
                this.ReportPropertyChanging("NoteID");
                // NoteID follows the same nullable rule as ModelID and sits beside the Note
                // navigation property. Neither one updates the other in this class.
                this._NoteID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteID");
                this.NoteIDChanged();
            }
        }
        private global::System.Nullable<int> _NoteID;
        partial void NoteIDChanging(global::System.Nullable<int> value);
        partial void NoteIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this._Active;
            }
            set {
                this.ActiveChanging(value);
                this.ReportPropertyChanging("Active");
                // Active is an ordinary flag. Setting it to false detaches nothing and leaves
                // Category, Model, Note and Equipment as they are.
                this._Active = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
                this.ActiveChanged();
            }
        }
        private bool _Active;
        partial void ActiveChanging(bool value);
        partial void ActiveChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Items_Category", "Category")]
        public ItemCategory Category {
            // Item.Category and ItemCategory.Items are the two ends of the same
            // EaModels.Items_Category association, with roles Category and Items. Setting Category
            // here and adding the item to a category's Items edit one relationship.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ItemCategory>("EaModels.Items_Category", "Category").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ItemCategory>("EaModels.Items_Category", "Category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ItemCategory> CategoryReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ItemCategory>("EaModels.Items_Category", "Category");
            }
            set {
                // The null guard matches the other Reference setters: null is ignored, and a
                // non-null reference goes to InitializeRelatedReference for the Items_Category
                // association and its Category role.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ItemCategory>("EaModels.Items_Category", "Category", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Equipment_Item", "Equipment")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Equipment> Equipment {
            // Returns the EntityCollection for the Equipment_Item association. It holds only
            // entries that were added or already loaded; calling Load on it fetches more when the
            // item is attached to a context.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Equipment>("EaModels.Equipment_Item", "Equipment");
            }
            set {
                // Null is ignored. A non-null collection is passed to InitializeRelatedCollection
                // to serve as this item's end of Equipment_Item.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Equipment>("EaModels.Equipment_Item", "Equipment", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Items_Model", "Model")]
        public Model Model {
            // This is a reference on the Items_Model association, kept alongside the ModelID
            // scalar. Value is null when no Model is attached or loaded.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Model>("EaModels.Items_Model", "Model").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Model>("EaModels.Items_Model", "Model").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Model> ModelReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Model>("EaModels.Items_Model", "Model");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Model>("EaModels.Items_Model", "Model", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Items_ItemNote", "ItemNote")]
        public ItemNote Note {
            // The property is named Note, but the Items_ItemNote association uses the role name
            // ItemNote. The getter, the setter and NoteReference all have to pass that role
            // string, or the RelationshipManager looks up a different end.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ItemNote>("EaModels.Items_ItemNote", "ItemNote").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ItemNote>("EaModels.Items_ItemNote", "ItemNote").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ItemNote> NoteReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ItemNote>("EaModels.Items_ItemNote", "ItemNote");
            }
            set {
                // As with the other Reference setters, null leaves the current reference
                // untouched. A non-null reference is adopted through InitializeRelatedReference
                // under the ItemNote role.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ItemNote>("EaModels.Items_ItemNote", "ItemNote", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ItemCategory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ItemCategory : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ItemCategory object.
        /// </summary>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="customerPricingEnabled">Initial value of the CustomerPricingEnabled property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static ItemCategory CreateItemCategory(int categoryID, string name, string description, bool customerPricingEnabled, bool active) {
            // Builds a category through its setters, so a null name or description throws
            // ConstraintException before the object is returned. The new category has no items
            // attached.
            ItemCategory itemCategory = new ItemCategory();
            itemCategory.CategoryID = categoryID;
            itemCategory.Name = name;
            itemCategory.Description = description;
            itemCategory.CustomerPricingEnabled = customerPricingEnabled;
            itemCategory.Active = active;
            return itemCategory;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CategoryID {
            get {
                return this._CategoryID;
            }
            set {
                // Here CategoryID is the entity key, so it has the equality guard. On Item, the
                // property of the same name is an ordinary column without that guard.
                if ((this._CategoryID != value)) {
                    this.CategoryIDChanging(value);
                    this.ReportPropertyChanging("CategoryID");
                    this._CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CategoryID");
                    this.CategoryIDChanged();
                }
            }
        }
        private int _CategoryID;
        partial void CategoryIDChanging(int value);
        partial void CategoryIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.NameChanging(value);
                this.ReportPropertyChanging("Name");
                // Name is non-nullable, as on Item: null throws ConstraintException and an empty
                // string is accepted.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                this.NameChanged();
            }
        }
        private string _Name;
        partial void NameChanging(string value);
        partial void NameChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.DescriptionChanging(value);
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
                this.DescriptionChanged();
            }
        }
        private string _Description;
        partial void DescriptionChanging(string value);
        partial void DescriptionChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerPricingEnabled {
            get {
                return this._CustomerPricingEnabled;
            }
            set {
                this.CustomerPricingEnabledChanging(value);
                this.ReportPropertyChanging("CustomerPricingEnabled");
                // CustomerPricingEnabled is a per-category flag stored as given. Nothing in this
                // class reads it together with Item.UseDefaultPrice or DefaultPrice.
                this._CustomerPricingEnabled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CustomerPricingEnabled");
                this.CustomerPricingEnabledChanged();
            }
        }
        private bool _CustomerPricingEnabled;
        partial void CustomerPricingEnabledChanging(bool value);
        partial void CustomerPricingEnabledChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this._Active;
            }
            set {
                this.ActiveChanging(value);
                this.ReportPropertyChanging("Active");
                this._Active = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
                this.ActiveChanged();
            }
        }
        private bool _Active;
        partial void ActiveChanging(bool value);
        partial void ActiveChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Items_Category", "Items")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Item> Items {
            // This is the other end of Items_Category: the same association name as Item.Category,
            // with the role Items. Adding an Item here and setting that Item's Category to this
            // category describe the same link.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Item>("EaModels.Items_Category", "Items");
            }
            set {
                // A null assignment leaves the current collection in place. A non-null collection
                // is handed to InitializeRelatedCollection under the Items role.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Item>("EaModels.Items_Category", "Items", value);
                }
            }
        }
    }
    #endregion
    
}
