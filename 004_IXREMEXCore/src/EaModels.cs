namespace IXREMEX.Core
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Make entity. It is serialized with IsReference=true so that shared objects in a graph are
    /// written once and back-references survive a DataContract round trip. Property setters raise
    /// EF change notifications, so an attached Make is marked modified on every assignment.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="EaModels", Name="Make")]
    public class Make : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Make object.
        /// </summary>
        /// <param name="makeID">Initial value of the MakeID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Make CreateMake(global::System.Int32 makeID, global::System.String name, global::System.String description, global::System.Boolean active)
        {
            // The initializer runs every property setter, so each non-nullable string argument is
            // checked here too. A null name or description throws before the object is returned.
            // NoteID and Note stay unset, which means a Make can be created without a note.
            return new Make
            {
                MakeID = makeID,
                Name = name,
                Description = description,
                Active = active,
            };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property MakeID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Int32"/> that represents the MakeID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 MakeID
        {
            get
            {
                return _MakeID;
            }
            set
            {
                // The guard skips the notification when the value is unchanged. MakeID is the
                // entity key, and EF rejects key changes on an attached entity, so assigning the
                // same key to a tracked Make must stay a no-op rather than throw.
                if (_MakeID != value)
                {
                    // The Changing call must come before the field write and the Changed call
                    // after it. The state manager captures the original value between the two, and
                    // reversing them would record the new value as the original.
                    ReportPropertyChanging("MakeID");
                    // Value types cannot be null, so SetValidValue only returns the value. The
                    // call is kept for the same pattern as the other setters.
                    _MakeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MakeID");
                }
            }
        }
        private global::System.Int32 _MakeID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the Name property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Unlike the key setter, this has no equality check. Assigning the same name still
                // raises both notifications, and an attached Make is then reported as modified.
                ReportPropertyChanging("Name");
                // The false argument marks Name as non-nullable. Assigning null throws, and the
                // field keeps its previous value because the exception comes before the write.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the Description property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // The false argument makes Description required like Name. An empty string passes,
                // only null is rejected.
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property Active in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Boolean"/> that represents the Active property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                // Active has no equality guard. Re-assigning the current flag still marks an
                // attached Make modified.
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property NoteID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="Nullable`1"/> that represents the NoteID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                // NoteID is nullable, so assigning null is valid and means the Make has no note
                // id. This scalar is set separately from the Note navigation below, and nothing in
                // this setter updates Note.
                ReportPropertyChanging("NoteID");
                // For a Nullable<int>, SetValidValue returns the value unchanged, null included.
                _NoteID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoteID");
            }
        }
        private global::System.Nullable<global::System.Int32> _NoteID;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for Note in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("EaModels", "Makes_MakeNote", "MakeNote")]
        public MakeNote Note
        {
            get
            {
                // This reads the single MakeNote end of the Makes_MakeNote association. It returns
                // null when no note is related or the note has not been loaded into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MakeNote>("EaModels.Makes_MakeNote", "MakeNote").Value;
            }
            // Assigning through Value changes the relationship in the state manager. Assigning
            // null removes the link to the current note.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MakeNote>("EaModels.Makes_MakeNote", "MakeNote").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for NoteReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<MakeNote> NoteReference
        {
            // This exposes the EntityReference itself, so callers can test IsLoaded or call Load()
            // to fetch the note on demand instead of reading Note.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MakeNote>("EaModels.Makes_MakeNote", "MakeNote");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place. A
                // non-null value is handed to InitializeRelatedReference, which is how a
                // deserializer attaches the reference object it rebuilt.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MakeNote>("EaModels.Makes_MakeNote", "MakeNote", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// MakeNote entity: one note record owned by a make, with creator and update stamps and a
    /// collection of typed detail entries. It serializes with object references preserved like
    /// Make.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="EaModels", Name="MakeNote")]
    public class MakeNote : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MakeNote object.
        /// </summary>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static MakeNote CreateMakeNote(global::System.Int32 noteID, global::System.String note, global::System.String creatorID, global::System.DateTime createDate, global::System.String updatorID, global::System.DateTime lastUpdate)
        {
            // All four audit values are required. A null creatorID or updatorID throws from the
            // setter. The DateTime arguments are stored as given, with no defaulting to the
            // current time.
            return new MakeNote
            {
                NoteID = noteID,
                Note = note,
                CreatorID = creatorID,
                CreateDate = createDate,
                UpdatorID = updatorID,
                LastUpdate = lastUpdate,
            };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property NoteID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Int32"/> that represents the NoteID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                // NoteID is the entity key. The equality guard keeps a same-value assignment from
                // reporting a key change, which EF rejects on attached entities.
                if (_NoteID != value)
                {
                    // The notification pair wraps the write so EF can capture the pre-change
                    // value.
                    ReportPropertyChanging("NoteID");
                    _NoteID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NoteID");
                }
            }
        }
        private global::System.Int32 _NoteID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property Note in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the Note property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                // Note has no equality guard. Every assignment marks an attached MakeNote
                // modified, even when the text is identical.
                ReportPropertyChanging("Note");
                // The false argument makes the note text required. Null throws, while an empty
                // string is accepted.
                _Note = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property CreatorID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the CreatorID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String CreatorID
        {
            get
            {
                return _CreatorID;
            }
            set
            {
                ReportPropertyChanging("CreatorID");
                // CreatorID is a required string. It is stored as given, and nothing here checks
                // that the id exists elsewhere.
                _CreatorID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatorID");
            }
        }
        private global::System.String _CreatorID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property CreateDate in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.DateTime"/> that represents the CreateDate property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate");
                // DateTime is a value type, so default(DateTime) passes here unchanged. Callers
                // must supply a real creation time.
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property UpdatorID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the UpdatorID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String UpdatorID
        {
            get
            {
                return _UpdatorID;
            }
            set
            {
                ReportPropertyChanging("UpdatorID");
                // UpdatorID is required even on a freshly created note. The factory sets it
                // alongside CreatorID.
                _UpdatorID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UpdatorID");
            }
        }
        private global::System.String _UpdatorID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property LastUpdate in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.DateTime"/> that represents the LastUpdate property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                ReportPropertyChanging("LastUpdate");
                // LastUpdate is not refreshed automatically when other properties change. Callers
                // must set it themselves.
                _LastUpdate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.DateTime _LastUpdate;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for NoteDetails in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("EaModels", "MakeNoteDetails_MakeNote", "MakeNoteDetails")]
        public EntityCollection<MakeNoteDetail> NoteDetails
        {
            // The collection holds the MakeNoteDetail rows on the many end of
            // MakeNoteDetails_MakeNote. It is empty, not null, until details are added or loaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MakeNoteDetail>("EaModels.MakeNoteDetails_MakeNote", "MakeNoteDetails");
            }
            // A null assignment is ignored, so the collection cannot be cleared by assigning null.
            // Remove items from the returned collection instead.
            set
            {
                // A non-null collection is passed to InitializeRelatedCollection. This supports
                // deserializers that build the collection before attaching it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MakeNoteDetail>("EaModels.MakeNoteDetails_MakeNote", "MakeNoteDetails", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// MakeNoteDetail entity: one typed entry under a MakeNote, linked to a NoteType through the
    /// NoteType navigation and carrying its own audit stamps.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="EaModels", Name="MakeNoteDetail")]
    public class MakeNoteDetail : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MakeNoteDetail object.
        /// </summary>
        /// <param name="noteDetailID">Initial value of the NoteDetailID property.</param>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="typeID">Initial value of the TypeID property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static MakeNoteDetail CreateMakeNoteDetail(global::System.Int32 noteDetailID, global::System.Int32 noteID, global::System.String note, global::System.Int32 typeID, global::System.String creatorID, global::System.DateTime createDate, global::System.String updatorID, global::System.DateTime lastUpdate)
        {
            // Both noteID and typeID are plain ints here, with no navigation objects set. The
            // NoteType navigation remains empty until it is assigned or loaded.
            return new MakeNoteDetail
            {
                NoteDetailID = noteDetailID,
                NoteID = noteID,
                Note = note,
                TypeID = typeID,
                CreatorID = creatorID,
                CreateDate = createDate,
                UpdatorID = updatorID,
                LastUpdate = lastUpdate,
            };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property NoteDetailID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Int32"/> that represents the NoteDetailID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 NoteDetailID
        {
            get
            {
                return _NoteDetailID;
            }
            set
            {
                // NoteDetailID is the key, so it gets the same equality guard as the other keys. A
                // same-value assignment on an attached entity stays a no-op.
                if (_NoteDetailID != value)
                {
                    ReportPropertyChanging("NoteDetailID");
                    _NoteDetailID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NoteDetailID");
                }
            }
        }
        private global::System.Int32 _NoteDetailID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property NoteID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Int32"/> that represents the NoteID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                // NoteID is a required int with no equality guard. Re-assigning the same value
                // still marks the detail modified.
                ReportPropertyChanging("NoteID");
                _NoteID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoteID");
            }
        }
        private global::System.Int32 _NoteID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property Note in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the Note property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                // The detail text is required. Null throws.
                _Note = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property TypeID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Int32"/> that represents the TypeID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TypeID
        {
            get
            {
                return _TypeID;
            }
            set
            {
                ReportPropertyChanging("TypeID");
                // TypeID is a plain required int set independently of the NoteType navigation.
                // This setter does not change NoteType.
                _TypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeID");
            }
        }
        private global::System.Int32 _TypeID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property CreatorID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the CreatorID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String CreatorID
        {
            get
            {
                return _CreatorID;
            }
            set
            {
                ReportPropertyChanging("CreatorID");
                // The creator and updator strings are required on every detail entry, as on
                // MakeNote.
                _CreatorID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatorID");
            }
        }
        private global::System.String _CreatorID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property CreateDate in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.DateTime"/> that represents the CreateDate property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate");
                // default(DateTime) is accepted here unchanged, so callers must supply real
                // timestamps.
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property UpdatorID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the UpdatorID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String UpdatorID
        {
            get
            {
                return _UpdatorID;
            }
            set
            {
                ReportPropertyChanging("UpdatorID");
                _UpdatorID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UpdatorID");
            }
        }
        private global::System.String _UpdatorID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property LastUpdate in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.DateTime"/> that represents the LastUpdate property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                ReportPropertyChanging("LastUpdate");
                // LastUpdate is not maintained automatically. Callers must set it when they change
                // the entry.
                _LastUpdate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.DateTime _LastUpdate;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for NoteType in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("EaModels", "MakeNoteDetails_NoteType", "NoteType")]
        public NoteType NoteType
        {
            get
            {
                // Returns the related NoteType or null when none is loaded or set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.MakeNoteDetails_NoteType", "NoteType").Value;
            }
            // Assigning null removes the relationship to the current NoteType.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.MakeNoteDetails_NoteType", "NoteType").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for NoteTypeReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<NoteType> NoteTypeReference
        {
            // The reference object lets callers check IsLoaded and call Load() for the NoteType.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.MakeNoteDetails_NoteType", "NoteType");
            }
            set
            {
                // A null assignment is ignored, so the existing NoteType reference cannot be
                // replaced with null through this property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NoteType>("EaModels.MakeNoteDetails_NoteType", "NoteType", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// Meter entity: one counter on a piece of equipment. It holds reading rules, click-based
    /// maintenance and warranty values, and monthly volume averages and targets, and it links to
    /// its Equipment and most recent MeterReading.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="EaModels", Name="Meter")]
    public class Meter : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Meter object.
        /// </summary>
        /// <param name="meterID">Initial value of the MeterID property.</param>
        /// <param name="meterType">Initial value of the MeterType property.</param>
        /// <param name="meterDigits">Initial value of the MeterDigits property.</param>
        /// <param name="requireReading">Initial value of the RequireReading property.</param>
        /// <param name="doPMByClicks">Initial value of the DoPMByClicks property.</param>
        /// <param name="isDefault">Initial value of the IsDefault property.</param>
        /// <param name="avgMonthlyVolume3Mo">Initial value of the AvgMonthlyVolume3Mo property.</param>
        /// <param name="avgMonthlyVolume6Mo">Initial value of the AvgMonthlyVolume6Mo property.</param>
        /// <param name="avgMonthlyVolume12Mo">Initial value of the AvgMonthlyVolume12Mo property.</param>
        /// <param name="avgMonthlyVolumeInstall">Initial value of the AvgMonthlyVolumeInstall property.</param>
        /// <param name="targetMonthlyVolume">Initial value of the TargetMonthlyVolume property.</param>
        /// <param name="sequentialMeter">Initial value of the SequentialMeter property.</param>
        /// <param name="equipmentID">Initial value of the EquipmentID property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Meter CreateMeter(global::System.Int32 meterID, global::System.String meterType, global::System.Int32 meterDigits, global::System.Boolean requireReading, global::System.Boolean doPMByClicks, global::System.Boolean isDefault, global::System.Decimal avgMonthlyVolume3Mo, global::System.Decimal avgMonthlyVolume6Mo, global::System.Decimal avgMonthlyVolume12Mo, global::System.Decimal avgMonthlyVolumeInstall, global::System.Decimal targetMonthlyVolume, global::System.Boolean sequentialMeter, global::System.Int32 equipmentID, global::System.Boolean active)
        {
            // Every non-nullable column is a factory argument. The nullable ones are left null:
            // description, warranty clicks, PM due clicks, PM interval clicks, manufacturer volume
            // and most recent reading id. The avg volume arguments are stored as given and are not
            // computed here.
            return new Meter
            {
                MeterID = meterID,
                MeterType = meterType,
                MeterDigits = meterDigits,
                RequireReading = requireReading,
                DoPMByClicks = doPMByClicks,
                IsDefault = isDefault,
                AvgMonthlyVolume3Mo = avgMonthlyVolume3Mo,
                AvgMonthlyVolume6Mo = avgMonthlyVolume6Mo,
                AvgMonthlyVolume12Mo = avgMonthlyVolume12Mo,
                AvgMonthlyVolumeInstall = avgMonthlyVolumeInstall,
                TargetMonthlyVolume = targetMonthlyVolume,
                SequentialMeter = sequentialMeter,
                EquipmentID = equipmentID,
                Active = active,
            };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property MeterID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Int32"/> that represents the MeterID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 MeterID
        {
            get
            {
                return _MeterID;
            }
            set
            {
                // MeterID is the entity key. The guard keeps a same-value assignment from
                // reporting a key change on an attached meter.
                if (_MeterID != value)
                {
                    ReportPropertyChanging("MeterID");
                    _MeterID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MeterID");
                }
            }
        }
        private global::System.Int32 _MeterID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property MeterType in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the MeterType property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String MeterType
        {
            get
            {
                return _MeterType;
            }
            set
            {
                ReportPropertyChanging("MeterType");
                // MeterType is a required string, so null throws.
                _MeterType = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MeterType");
            }
        }
        private global::System.String _MeterType;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property MeterTypeDescription in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the MeterTypeDescription property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String MeterTypeDescription
        {
            get
            {
                return _MeterTypeDescription;
            }
            set
            {
                ReportPropertyChanging("MeterTypeDescription");
                // The true argument allows null, unlike MeterType, so a meter may have no type
                // description.
                _MeterTypeDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MeterTypeDescription");
            }
        }
        private global::System.String _MeterTypeDescription;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property MeterDigits in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Int32"/> that represents the MeterDigits property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 MeterDigits
        {
            get
            {
                return _MeterDigits;
            }
            set
            {
                ReportPropertyChanging("MeterDigits");
                // MeterDigits is stored as given with no range check, so zero or negative values
                // are accepted here.
                _MeterDigits = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MeterDigits");
            }
        }
        private global::System.Int32 _MeterDigits;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property RequireReading in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Boolean"/> that represents the RequireReading property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean RequireReading
        {
            get
            {
                return _RequireReading;
            }
            set
            {
                ReportPropertyChanging("RequireReading");
                _RequireReading = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequireReading");
            }
        }
        private global::System.Boolean _RequireReading;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property WarrantyClicks in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="Nullable`1"/> that represents the WarrantyClicks property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> WarrantyClicks
        {
            get
            {
                return _WarrantyClicks;
            }
            set
            {
                ReportPropertyChanging("WarrantyClicks");
                // WarrantyClicks is nullable. Null means no click-based warranty value is stored.
                _WarrantyClicks = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WarrantyClicks");
            }
        }
        private global::System.Nullable<global::System.Decimal> _WarrantyClicks;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property DoPMByClicks in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Boolean"/> that represents the DoPMByClicks property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean DoPMByClicks
        {
            get
            {
                return _DoPMByClicks;
            }
            set
            {
                ReportPropertyChanging("DoPMByClicks");
                // DoPMByClicks is a separate flag and is not tied to PMDueClicks or
                // PMIntervalClicks. Setting it true does not require either value to be non-null.
                _DoPMByClicks = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoPMByClicks");
            }
        }
        private global::System.Boolean _DoPMByClicks;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property PMDueClicks in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="Nullable`1"/> that represents the PMDueClicks property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> PMDueClicks
        {
            get
            {
                return _PMDueClicks;
            }
            set
            {
                ReportPropertyChanging("PMDueClicks");
                // PMDueClicks is a nullable decimal and has no check against PMIntervalClicks or
                // any reading.
                _PMDueClicks = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PMDueClicks");
            }
        }
        private global::System.Nullable<global::System.Decimal> _PMDueClicks;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property PMIntervalClicks in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="Nullable`1"/> that represents the PMIntervalClicks property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> PMIntervalClicks
        {
            get
            {
                return _PMIntervalClicks;
            }
            set
            {
                ReportPropertyChanging("PMIntervalClicks");
                // PMIntervalClicks may be null even when DoPMByClicks is true. Nothing here
                // enforces a positive interval.
                _PMIntervalClicks = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PMIntervalClicks");
            }
        }
        private global::System.Nullable<global::System.Decimal> _PMIntervalClicks;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property IsDefault in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Boolean"/> that represents the IsDefault property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                ReportPropertyChanging("IsDefault");
                // IsDefault is stored per meter. Nothing here ensures only one meter per equipment
                // is the default.
                _IsDefault = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDefault");
            }
        }
        private global::System.Boolean _IsDefault;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property AvgMonthlyVolume3Mo in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Decimal"/> that represents the AvgMonthlyVolume3Mo property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal AvgMonthlyVolume3Mo
        {
            get
            {
                return _AvgMonthlyVolume3Mo;
            }
            set
            {
                ReportPropertyChanging("AvgMonthlyVolume3Mo");
                // The averages are required decimals with no computation or range check in this
                // class. A zero value is stored as zero, not treated as missing.
                _AvgMonthlyVolume3Mo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AvgMonthlyVolume3Mo");
            }
        }
        private global::System.Decimal _AvgMonthlyVolume3Mo;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property AvgMonthlyVolume6Mo in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Decimal"/> that represents the AvgMonthlyVolume6Mo property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal AvgMonthlyVolume6Mo
        {
            get
            {
                return _AvgMonthlyVolume6Mo;
            }
            set
            {
                ReportPropertyChanging("AvgMonthlyVolume6Mo");
                _AvgMonthlyVolume6Mo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AvgMonthlyVolume6Mo");
            }
        }
        private global::System.Decimal _AvgMonthlyVolume6Mo;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property AvgMonthlyVolume12Mo in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Decimal"/> that represents the AvgMonthlyVolume12Mo property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal AvgMonthlyVolume12Mo
        {
            get
            {
                return _AvgMonthlyVolume12Mo;
            }
            set
            {
                ReportPropertyChanging("AvgMonthlyVolume12Mo");
                _AvgMonthlyVolume12Mo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AvgMonthlyVolume12Mo");
            }
        }
        private global::System.Decimal _AvgMonthlyVolume12Mo;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property AvgMonthlyVolumeInstall in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Decimal"/> that represents the AvgMonthlyVolumeInstall property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal AvgMonthlyVolumeInstall
        {
            get
            {
                return _AvgMonthlyVolumeInstall;
            }
            set
            {
                ReportPropertyChanging("AvgMonthlyVolumeInstall");
                // AvgMonthlyVolumeInstall is required like the windowed averages and set only by
                // assignment.
                _AvgMonthlyVolumeInstall = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AvgMonthlyVolumeInstall");
            }
        }
        private global::System.Decimal _AvgMonthlyVolumeInstall;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property MfgSuggestedMonthlyVolume in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="Nullable`1"/> that represents the MfgSuggestedMonthlyVolume property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> MfgSuggestedMonthlyVolume
        {
            get
            {
                return _MfgSuggestedMonthlyVolume;
            }
            set
            {
                ReportPropertyChanging("MfgSuggestedMonthlyVolume");
                // The manufacturer suggestion is nullable, unlike TargetMonthlyVolume, so a meter
                // may have no suggested volume.
                _MfgSuggestedMonthlyVolume = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MfgSuggestedMonthlyVolume");
            }
        }
        private global::System.Nullable<global::System.Decimal> _MfgSuggestedMonthlyVolume;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property TargetMonthlyVolume in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Decimal"/> that represents the TargetMonthlyVolume property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal TargetMonthlyVolume
        {
            get
            {
                return _TargetMonthlyVolume;
            }
            set
            {
                ReportPropertyChanging("TargetMonthlyVolume");
                // TargetMonthlyVolume is a required decimal. It is not derived from
                // MfgSuggestedMonthlyVolume here.
                _TargetMonthlyVolume = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetMonthlyVolume");
            }
        }
        private global::System.Decimal _TargetMonthlyVolume;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property SequentialMeter in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Boolean"/> that represents the SequentialMeter property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean SequentialMeter
        {
            get
            {
                return _SequentialMeter;
            }
            set
            {
                ReportPropertyChanging("SequentialMeter");
                // SequentialMeter is stored as given. Nothing in this class applies it to reading
                // values.
                _SequentialMeter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SequentialMeter");
            }
        }
        private global::System.Boolean _SequentialMeter;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property EquipmentID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Int32"/> that represents the EquipmentID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 EquipmentID
        {
            get
            {
                return _EquipmentID;
            }
            set
            {
                ReportPropertyChanging("EquipmentID");
                // EquipmentID is a required int set separately from the Equipment navigation. This
                // setter does not change Equipment.
                _EquipmentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EquipmentID");
            }
        }
        private global::System.Int32 _EquipmentID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property MostRecentMeterReadingID in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="Nullable`1"/> that represents the MostRecentMeterReadingID property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> MostRecentMeterReadingID
        {
            get
            {
                return _MostRecentMeterReadingID;
            }
            set
            {
                ReportPropertyChanging("MostRecentMeterReadingID");
                // Null means no most recent reading is recorded. This scalar is separate from the
                // MostRecentMeterReading navigation and does not update it.
                _MostRecentMeterReadingID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MostRecentMeterReadingID");
            }
        }
        private global::System.Nullable<global::System.Int32> _MostRecentMeterReadingID;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property Active in the schema.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Boolean"/> that represents the Active property.
        /// </returns>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                // Active has no equality guard, so re-assigning the same flag marks an attached
                // meter modified.
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for Equipment in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("EaModels", "Meters_Equipment", "Equipment")]
        public Equipment Equipment
        {
            get
            {
                // Returns the owning Equipment, or null if it has not been loaded into the
                // context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("EaModels.Meters_Equipment", "Equipment").Value;
            }
            // Assigning through Value changes the Meters_Equipment relationship. Null detaches the
            // meter from its equipment.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("EaModels.Meters_Equipment", "Equipment").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for EquipmentReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Equipment> EquipmentReference
        {
            get
            {
                // Exposes the reference so callers can test IsLoaded or call Load() for the
                // equipment.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("EaModels.Meters_Equipment", "Equipment");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is initialized for this
                // meter, as happens after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Equipment>("EaModels.Meters_Equipment", "Equipment", value);
                }
            }
        }

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for MostRecentMeterReading in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("EaModels", "Meter_MostRecentMeterReading", "MostRecentMeterReading")]
        public MeterReading MostRecentMeterReading
        {
            get
            {
                // Reads the reading on the Meter_MostRecentMeterReading association. It returns
                // null when none is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MeterReading>("EaModels.Meter_MostRecentMeterReading", "MostRecentMeterReading").Value;
            }
            // Assigning null clears the link to the most recent reading.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MeterReading>("EaModels.Meter_MostRecentMeterReading", "MostRecentMeterReading").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for MostRecentMeterReadingReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<MeterReading> MostRecentMeterReadingReference
        {
            get
            {
                // Returns the EntityReference so the most recent reading can be loaded on demand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MeterReading>("EaModels.Meter_MostRecentMeterReading", "MostRecentMeterReading");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MeterReading>("EaModels.Meter_MostRecentMeterReading", "MostRecentMeterReading", value);
                }
            }
        }

        #endregion

    }

}
