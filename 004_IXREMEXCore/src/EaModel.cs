namespace IXREMEX.Core {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="EquipmentNote")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class EquipmentNote : EntityObject {
        /// <summary>
        /// Create a new EquipmentNote object.
        /// </summary>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static EquipmentNote CreateEquipmentNote(Int32 noteID, String note, String creatorID, DateTime createDate, String updatorID, DateTime lastUpdate) {
            // The new object belongs to no context, so the setters below only store values and
            // raise notifications. The result must be added to a context before it can be saved.
            EquipmentNote equipmentNote = new EquipmentNote();
            // The key is set first, like any other field. Because the backing field starts at 0,
            // passing noteID 0 skips the key setter's change report, while passing 5 runs the full
            // changing/changed sequence.
            equipmentNote.NoteID = noteID;
            // Note, CreatorID and UpdatorID are declared non-nullable. A null argument makes
            // SetValidValue throw a ConstraintException partway through this method, so no object
            // is returned.
            equipmentNote.Note = note;
            equipmentNote.CreatorID = creatorID;
            // DateTime arguments are stored exactly as passed. Nothing in this class converts time
            // zones, changes the Kind, or compares CreateDate with LastUpdate.
            equipmentNote.CreateDate = createDate;
            equipmentNote.UpdatorID = updatorID;
            equipmentNote.LastUpdate = lastUpdate;
            return equipmentNote;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 NoteID {
            get {
                return this._NoteID;
            }
            set {
                // This equality guard is found only on key setters. Assigning the current value
                // does nothing at all. Entity Framework rejects a reported change to a key
                // property of an entity that a context tracks outside the Added state, so writing
                // the same key back must not report anything.
                if (this._NoteID != value) {
                    // The changing event is raised before the field is written, so the change
                    // tracker can take the original value. The changed event is raised after the
                    // write, so the property can be marked modified and listeners can be told.
                    this.ReportPropertyChanging("NoteID");
                    // SetValidValue has no null to reject for a value type, so it returns the
                    // integer unchanged.
                    this._NoteID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("NoteID");
                }
            }
        }
        /// <summary>
        /// Holds the entity key. It stays 0 until a value is assigned, and that is why assigning 0
        /// to a new object reports nothing.
        /// </summary>
        private Int32 _NoteID;
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Note {
            get {
                return this._Note;
            }
            set {
                // Non-key setters have no equality guard. Every assignment raises both
                // notifications, even one that writes back the same text.
                this.ReportPropertyChanging("Note");
                // The false argument marks the column non-nullable. A null value throws after
                // ReportPropertyChanging has already run, so that changing notification is never
                // followed by a changed one and the field keeps its old text.
                this._Note = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Note");
            }
        }
        private String _Note;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String CreatorID {
            get {
                return this._CreatorID;
            }
            set {
                this.ReportPropertyChanging("CreatorID");
                this._CreatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private String _CreatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                // Same reporting sequence as the other scalars. CreateDate is an ordinary writable
                // column here; nothing stops it from being changed after creation.
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private DateTime _CreateDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String UpdatorID {
            get {
                return this._UpdatorID;
            }
            set {
                this.ReportPropertyChanging("UpdatorID");
                this._UpdatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UpdatorID");
            }
        }
        private String _UpdatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime LastUpdate {
            get {
                return this._LastUpdate;
            }
            set {
                // LastUpdate is not stamped automatically. Callers that edit other fields must
                // assign it themselves if they want it to move.
                this.ReportPropertyChanging("LastUpdate");
                this._LastUpdate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        private DateTime _LastUpdate;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "EquipmentNoteDetails_EquipmentNote", "EquipmentNoteDetails")]
        public EntityCollection<EquipmentNoteDetail> NoteDetails {
            get {
                // The collection is fetched from the RelationshipManager on every read. The first
                // string is the fully qualified association name and the second is the target
                // end's role. If either does not match the EaModels model, the lookup throws.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<EquipmentNoteDetail>("EaModels.EquipmentNoteDetails_EquipmentNote", "EquipmentNoteDetails");
            }
            set {
                // A null assignment is silently ignored; it does not clear the relationship. A
                // non-null collection goes to InitializeRelatedCollection, which lets a
                // deserialized entity receive its related detail collection.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<EquipmentNoteDetail>("EaModels.EquipmentNoteDetails_EquipmentNote", "EquipmentNoteDetails", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="EquipmentNoteDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class EquipmentNoteDetail : EntityObject {
        /// <summary>
        /// Create a new EquipmentNoteDetail object.
        /// </summary>
        /// <param name="noteDetailID">Initial value of the NoteDetailID property.</param>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="typeID">Initial value of the TypeID property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static EquipmentNoteDetail CreateEquipmentNoteDetail(Int32 noteDetailID, Int32 noteID, String note, Int32 typeID, String creatorID, DateTime createDate, String updatorID, DateTime lastUpdate) {
            // Fills all eight non-nullable scalars of a detail row. The NoteType relationship is
            // not a parameter and stays unset on the returned object.
            EquipmentNoteDetail equipmentNoteDetail = new EquipmentNoteDetail();
            // The key is the first argument. As with EquipmentNote, a value of 0 matches the
            // field's default and produces no change report.
            equipmentNoteDetail.NoteDetailID = noteDetailID;
            // On this class NoteID is an ordinary, non-key property, so its setter, unlike
            // NoteDetailID's, reports even an unchanged value.
            equipmentNoteDetail.NoteID = noteID;
            equipmentNoteDetail.Note = note;
            equipmentNoteDetail.TypeID = typeID;
            equipmentNoteDetail.CreatorID = creatorID;
            equipmentNoteDetail.CreateDate = createDate;
            equipmentNoteDetail.UpdatorID = updatorID;
            equipmentNoteDetail.LastUpdate = lastUpdate;
            return equipmentNoteDetail;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 NoteDetailID {
            get {
                return this._NoteDetailID;
            }
            set {
                // Guards the detail row's single key in the same way as NoteID on EquipmentNote.
                // Re-assigning the same number on a tracked row is a no-op rather than a rejected
                // key change.
                if (this._NoteDetailID != value) {
                    this.ReportPropertyChanging("NoteDetailID");
                    this._NoteDetailID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("NoteDetailID");
                }
            }
        }
        private Int32 _NoteDetailID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 NoteID {
            get {
                return this._NoteID;
            }
            set {
                // Reported and validated like any non-key integer. Any integer is accepted, with
                // no range check.
                this.ReportPropertyChanging("NoteID");
                this._NoteID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteID");
            }
        }
        private Int32 _NoteID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Note {
            get {
                return this._Note;
            }
            set {
                this.ReportPropertyChanging("Note");
                // The detail text is non-nullable as well. A null throws a ConstraintException
                // after the changing notification has been raised.
                this._Note = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Note");
            }
        }
        private String _Note;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 TypeID {
            get {
                return this._TypeID;
            }
            set {
                this.ReportPropertyChanging("TypeID");
                // TypeID is stored independently of the NoteType navigation property below. This
                // setter does not read or write NoteTypeReference.
                this._TypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TypeID");
            }
        }
        private Int32 _TypeID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String CreatorID {
            get {
                return this._CreatorID;
            }
            set {
                this.ReportPropertyChanging("CreatorID");
                this._CreatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private String _CreatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private DateTime _CreateDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String UpdatorID {
            get {
                return this._UpdatorID;
            }
            set {
                this.ReportPropertyChanging("UpdatorID");
                this._UpdatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UpdatorID");
            }
        }
        private String _UpdatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime LastUpdate {
            get {
                return this._LastUpdate;
            }
            set {
                this.ReportPropertyChanging("LastUpdate");
                this._LastUpdate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        private DateTime _LastUpdate;

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "EquipmentNoteDetails_NoteType", "NoteType")]
        public NoteType NoteType {
            get {
                // Reads the Value of the same EntityReference that NoteTypeReference exposes, so
                // both properties always report the same related NoteType object.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<NoteType>("EaModels.EquipmentNoteDetails_NoteType", "NoteType").Value;
            }
            // Assigning writes the reference's Value. Passing null clears the relationship, unlike
            // the null-ignoring setter on NoteTypeReference.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<NoteType>("EaModels.EquipmentNoteDetails_NoteType", "NoteType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NoteType> NoteTypeReference {
            get {
                // Returns the EntityReference itself, so callers can use its members, such as
                // Load, IsLoaded or EntityKey, without going through Value. Browsable(false) hides
                // it from designer property grids.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<NoteType>("EaModels.EquipmentNoteDetails_NoteType", "NoteType");
            }
            set {
                // Null is ignored. A non-null reference goes to InitializeRelatedReference, which
                // lets deserialization restore the relationship object on this entity.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<NoteType>("EaModels.EquipmentNoteDetails_NoteType", "NoteType", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Group")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Group : EntityObject {
        /// <summary>
        /// Create a new Group object.
        /// </summary>
        /// <param name="groupID">Initial value of the GroupID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static Group CreateGroup(Int32 groupID, String name, String description, String creatorID, String updatorID, DateTime createDate, DateTime lastUpdate) {
            // QueueTechnicianID is not a parameter, so it stays null on the new Group. It is the
            // only nullable scalar in the class.
            Group group = new Group();
            // The key defaults to 0. CreateGroup(0, ...) therefore stores the key without a change
            // report, while any other value is reported once.
            group.GroupID = groupID;
            group.Name = name;
            group.Description = description;
            group.CreatorID = creatorID;
            // In this class's factory UpdatorID is passed before the two dates, and the parameter
            // order differs between the factories in this namespace. Positional calls must follow
            // each signature exactly.
            group.UpdatorID = updatorID;
            group.CreateDate = createDate;
            group.LastUpdate = lastUpdate;
            return group;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 GroupID {
            get {
                return this._GroupID;
            }
            set {
                // Key guard for GroupID. The same key cannot be reported as changed on a tracked
                // group, so the setter returns early when nothing differs.
                if (this._GroupID != value) {
                    this.ReportPropertyChanging("GroupID");
                    this._GroupID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("GroupID");
                }
            }
        }
        private Int32 _GroupID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                // Name is non-nullable. A null throws before the field changes, leaving the old
                // name in place.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                // Description is also non-nullable, so a caller with no description must still
                // pass a non-null string.
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        private String _Description;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String CreatorID {
            get {
                return this._CreatorID;
            }
            set {
                this.ReportPropertyChanging("CreatorID");
                this._CreatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private String _CreatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String UpdatorID {
            get {
                return this._UpdatorID;
            }
            set {
                this.ReportPropertyChanging("UpdatorID");
                this._UpdatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UpdatorID");
            }
        }
        private String _UpdatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private DateTime _CreateDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime LastUpdate {
            get {
                return this._LastUpdate;
            }
            set {
                this.ReportPropertyChanging("LastUpdate");
                this._LastUpdate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        private DateTime _LastUpdate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> QueueTechnicianID {
            get {
                return this._QueueTechnicianID;
            }
            set {
                this.ReportPropertyChanging("QueueTechnicianID");
                // The Nullable<Int32> overload of SetValidValue accepts null. Clearing
                // QueueTechnicianID therefore succeeds where the non-nullable columns would throw.
                this._QueueTechnicianID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QueueTechnicianID");
            }
        }
        private Nullable<Int32> _QueueTechnicianID;

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "GroupMembers_Group", "GroupMembers")]
        public EntityCollection<GroupMember> Members {
            get {
                // Reaches GroupMember rows through the GroupMembers_Group association.
                // GroupMember.Group and GroupMember.GroupReference use the same association, so
                // both ends describe one relationship.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<GroupMember>("EaModels.GroupMembers_Group", "GroupMembers");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<GroupMember>("EaModels.GroupMembers_Group", "GroupMembers", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "GroupRelations_Group", "GroupRelations")]
        public EntityCollection<GroupRelation> RelatedGroups_FromMe {
            get {
                // Group has two GroupRelation collections that share the role name GroupRelations
                // and differ only by association name. GroupRelations_Group here and
                // GroupRelations_RelatedGroup below are what keep the two directions apart, and
                // swapping the strings would swap the lists.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<GroupRelation>("EaModels.GroupRelations_Group", "GroupRelations");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<GroupRelation>("EaModels.GroupRelations_Group", "GroupRelations", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "GroupRelations_RelatedGroup", "GroupRelations")]
        public EntityCollection<GroupRelation> RelatedGroups_ToMe {
            get {
                // Same element type and role name as RelatedGroups_FromMe, but read through the
                // GroupRelations_RelatedGroup association, so it yields a separate set of relation
                // rows.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<GroupRelation>("EaModels.GroupRelations_RelatedGroup", "GroupRelations");
            }
            set {
                // Like every collection setter here, null leaves the current collection alone, and
                // a non-null value is passed to InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<GroupRelation>("EaModels.GroupRelations_RelatedGroup", "GroupRelations", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="GroupMember")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class GroupMember : EntityObject {
        /// <summary>
        /// Create a new GroupMember object.
        /// </summary>
        /// <param name="groupID">Initial value of the GroupID property.</param>
        /// <param name="agentID">Initial value of the AgentID property.</param>
        /// <param name="rTVisible">Initial value of the RTVisible property.</param>
        /// <param name="ixreMexVisible">Initial value of the IXREMEXVisible property.</param>
        /// <param name="canAdminister">Initial value of the CanAdminister property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static GroupMember CreateGroupMember(Int32 groupID, Int32 agentID, Boolean rTVisible, Boolean ixreMexVisible, Boolean canAdminister, String creatorID, String updatorID, DateTime createDate, DateTime lastUpdate) {
            // A membership row is identified by the pair of groupID and agentID, which are both
            // key properties. The three Boolean flags have no defaults in this method and come
            // straight from the arguments.
            GroupMember groupMember = new GroupMember();
            // Both key fields start at 0. CreateGroupMember(0, 7, ...) leaves GroupID unreported
            // and runs the full change report for AgentID 7.
            groupMember.GroupID = groupID;
            groupMember.AgentID = agentID;
            groupMember.RTVisible = rTVisible;
            groupMember.IXREMEXVisible = ixreMexVisible;
            groupMember.CanAdminister = canAdminister;
            groupMember.CreatorID = creatorID;
            groupMember.UpdatorID = updatorID;
            groupMember.CreateDate = createDate;
            groupMember.LastUpdate = lastUpdate;
            return groupMember;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 GroupID {
            get {
                return this._GroupID;
            }
            set {
                // First half of the composite key. The equality guard stops a same-value write
                // from being reported as a key change on a tracked membership.
                if (this._GroupID != value) {
                    this.ReportPropertyChanging("GroupID");
                    this._GroupID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("GroupID");
                }
            }
        }
        private Int32 _GroupID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 AgentID {
            get {
                return this._AgentID;
            }
            set {
                // Second half of the composite key, guarded the same way. A real change to either
                // half of a tracked membership is rejected by the change tracker, so this setter
                // cannot repoint a tracked row to another agent.
                if (this._AgentID != value) {
                    this.ReportPropertyChanging("AgentID");
                    this._AgentID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("AgentID");
                }
            }
        }
        private Int32 _AgentID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean RTVisible {
            get {
                return this._RTVisible;
            }
            set {
                this.ReportPropertyChanging("RTVisible");
                // Boolean flags pass through SetValidValue unchanged. Like other non-key scalars,
                // each assignment is reported even when the flag keeps its value.
                this._RTVisible = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RTVisible");
            }
        }
        private Boolean _RTVisible;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IXREMEXVisible {
            get {
                return this._IXREMEXVisible;
            }
            set {
                this.ReportPropertyChanging("IXREMEXVisible");
                this._IXREMEXVisible = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IXREMEXVisible");
            }
        }
        private Boolean _IXREMEXVisible;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean CanAdminister {
            get {
                return this._CanAdminister;
            }
            set {
                this.ReportPropertyChanging("CanAdminister");
                // CanAdminister is stored like the other flags. This class applies no rule that
                // ties it to RTVisible or IXREMEXVisible.
                this._CanAdminister = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CanAdminister");
            }
        }
        private Boolean _CanAdminister;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String CreatorID {
            get {
                return this._CreatorID;
            }
            set {
                this.ReportPropertyChanging("CreatorID");
                // Non-nullable audit string. A null argument throws a ConstraintException, here
                // and in CreateGroupMember.
                this._CreatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private String _CreatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String UpdatorID {
            get {
                return this._UpdatorID;
            }
            set {
                this.ReportPropertyChanging("UpdatorID");
                this._UpdatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UpdatorID");
            }
        }
        private String _UpdatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private DateTime _CreateDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime LastUpdate {
            get {
                return this._LastUpdate;
            }
            set {
                this.ReportPropertyChanging("LastUpdate");
                // LastUpdate is only what the caller writes. Editing a flag does not refresh it.
                this._LastUpdate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        private DateTime _LastUpdate;

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "GroupMembers_Agent", "Agent")]
        public Agent Agent {
            get {
                // Returns the Value of the reference that AgentReference exposes. The association
                // is GroupMembers_Agent with Agent as the target role.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Agent>("EaModels.GroupMembers_Agent", "Agent").Value;
            }
            // Writing the Value sets or, with null, clears this membership's Agent relationship.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Agent>("EaModels.GroupMembers_Agent", "Agent").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Agent> AgentReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Agent>("EaModels.GroupMembers_Agent", "Agent");
            }
            set {
                // Null is ignored here, unlike the Agent setter. A non-null reference initializes
                // the relationship, for example after deserialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Agent>("EaModels.GroupMembers_Agent", "Agent", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "GroupMembers_Group", "Group")]
        public Group Group {
            get {
                // Uses GroupMembers_Group, the association behind Group.Members. Setting this
                // property and adding to a group's Members collection work on the same
                // relationship from opposite ends.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Group>("EaModels.GroupMembers_Group", "Group").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Group>("EaModels.GroupMembers_Group", "Group").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Group> GroupReference {
            get {
                // Exposes the same EntityReference whose Value the Group property reads and
                // writes.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Group>("EaModels.GroupMembers_Group", "Group");
            }
            set {
                // Null assignments are dropped. Only a non-null reference reaches
                // InitializeRelatedReference, which matches the other reference setters in this
                // namespace.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Group>("EaModels.GroupMembers_Group", "Group", value);
                }
            }
        }
        #endregion

    }
}
