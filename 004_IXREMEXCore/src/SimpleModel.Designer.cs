namespace IXREMEX.Core
{
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System;

    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="CallNote")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CallNote : EntityObject
    {
        public static CallNote CreateCallNote(int noteID, string note, string creatorID, global::System.DateTime createDate, string updatorID, global::System.DateTime lastUpdate)
        {
            CallNote callNote = new CallNote();
            callNote.NoteID = noteID;
            callNote.Note = note;
            callNote.CreatorID = creatorID;
            callNote.CreateDate = createDate;
            callNote.UpdatorID = updatorID;
            callNote.LastUpdate = lastUpdate;
            return callNote;
        }

        private int _NoteID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                if (_NoteID != value)
                {
                    ReportPropertyChanging("NoteID");
                    _NoteID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NoteID");
                }
            }
        }

        private string _Note;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Note");
            }
        }

        private string _CreatorID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CreatorID
        {
            get
            {
                return _CreatorID;
            }
            set
            {
                ReportPropertyChanging("CreatorID");
                _CreatorID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatorID");
            }
        }

        private global::System.DateTime _CreateDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }

        private string _UpdatorID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string UpdatorID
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

        private global::System.DateTime _LastUpdate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                ReportPropertyChanging("LastUpdate");
                _LastUpdate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "CallNoteDetails_CallNote", "CallNoteDetails")]
        public EntityCollection<CallNoteDetail> NoteDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CallNoteDetail>("EaModels.CallNoteDetails_CallNote", "CallNoteDetails");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CallNoteDetail>("EaModels.CallNoteDetails_CallNote", "CallNoteDetails", value);
                }
            }
        }
    }

    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="CallNoteDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CallNoteDetail : EntityObject
    {

        public static CallNoteDetail CreateCallNoteDetail(int noteDetailID, int noteID, string note, int typeID, string creatorID, global::System.DateTime createDate, string updatorID, global::System.DateTime lastUpdate)
        {
            CallNoteDetail callNoteDetail = new CallNoteDetail();
            callNoteDetail.NoteDetailID = noteDetailID;
            callNoteDetail.NoteID = noteID;
            callNoteDetail.Note = note;
            callNoteDetail.TypeID = typeID;
            callNoteDetail.CreatorID = creatorID;
            callNoteDetail.CreateDate = createDate;
            callNoteDetail.UpdatorID = updatorID;
            callNoteDetail.LastUpdate = lastUpdate;
            return callNoteDetail;
        }

        private int _NoteDetailID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int NoteDetailID
        {
            get
            {
                return _NoteDetailID;
            }
            set
            {
                if (_NoteDetailID != value)
                {
                    ReportPropertyChanging("NoteDetailID");
                    _NoteDetailID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NoteDetailID");
                }
            }
        }

        private int _NoteID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                ReportPropertyChanging("NoteID");
                _NoteID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoteID");
            }
        }

        private string _Note;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Note");
            }
        }

        private int _TypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int TypeID
        {
            get
            {
                return _TypeID;
            }
            set
            {
                ReportPropertyChanging("TypeID");
                _TypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeID");
            }
        }

        private string _CreatorID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CreatorID
        {
            get
            {
                return _CreatorID;
            }
            set
            {
                ReportPropertyChanging("CreatorID");
                _CreatorID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatorID");
            }
        }

        private global::System.DateTime _CreateDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }

        private string _UpdatorID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string UpdatorID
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

        private global::System.DateTime _LastUpdate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                ReportPropertyChanging("LastUpdate");
                _LastUpdate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "CallNoteDetails_NoteType", "NoteType")]
        public IXREMEX.Core.NoteType NoteType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.NoteType>("EaModels.CallNoteDetails_NoteType", "NoteType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.NoteType>("EaModels.CallNoteDetails_NoteType", "NoteType").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IXREMEX.Core.NoteType> NoteTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.NoteType>("EaModels.CallNoteDetails_NoteType", "NoteType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.NoteType>("EaModels.CallNoteDetails_NoteType", "NoteType", value);
                }
            }
        }
    }

    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="CallType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CallType : EntityObject
    {
        public static CallType CreateCallType(int callTypeID, string name, string description, int estDuration, string category, bool active)
        {
            CallType callType = new CallType();
            callType.CallTypeID = callTypeID;
            callType.Name = name;
            callType.Description = description;
            callType.EstDuration = estDuration;
            callType.Category = category;
            callType.Active = active;
            return callType;
        }

        private int _CallTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int CallTypeID
        {
            get
            {
                return _CallTypeID;
            }
            set
            {
                if (_CallTypeID != value)
                {
                    ReportPropertyChanging("CallTypeID");
                    _CallTypeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallTypeID");
                }
            }
        }

        private string _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        private string _Description;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }

        private int _EstDuration;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int EstDuration
        {
            get
            {
                return _EstDuration;
            }
            set
            {
                ReportPropertyChanging("EstDuration");
                _EstDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EstDuration");
            }
        }

        private string _Category;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                ReportPropertyChanging("Category");
                _Category = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Category");
            }
        }

        private bool _Active;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_CallType", "Calls")]
        public EntityCollection<Call> Calls
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_CallType", "Calls");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_CallType", "Calls", value);
                }
            }
        }
    }

    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="CancelCode")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CancelCode : EntityObject
    {
        public static CancelCode CreateCancelCode(int cancelCodeID, string name, string description, bool active)
        {
            CancelCode cancelCode = new CancelCode();
            cancelCode.CancelCodeID = cancelCodeID;
            cancelCode.Name = name;
            cancelCode.Description = description;
            cancelCode.Active = active;
            return cancelCode;
        }

        private int _CancelCodeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int CancelCodeID
        {
            get
            {
                return _CancelCodeID;
            }
            set
            {
                if (_CancelCodeID != value)
                {
                    ReportPropertyChanging("CancelCodeID");
                    _CancelCodeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CancelCodeID");
                }
            }
        }

        private string _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        private string _Description;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }

        private bool _Active;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_CancelCode", "Calls")]
        public EntityCollection<Call> Calls
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_CancelCode", "Calls");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_CancelCode", "Calls", value);
                }
            }
        }
    }
}
