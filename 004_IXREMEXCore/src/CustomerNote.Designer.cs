#pragma warning disable 1591

namespace IXREMEX.Core
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="CustomerNote")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class CustomerNote : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new CustomerNote object.
        /// </summary>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static CustomerNote CreateCustomerNote(global::System.Int32 noteID, global::System.String note, global::System.String creatorID, global::System.DateTime createDate, global::System.String updatorID, global::System.DateTime lastUpdate)
        {
            global::IXREMEX.Core.CustomerNote customerNote = new global::IXREMEX.Core.CustomerNote();
            customerNote.NoteID = noteID;
            customerNote.Note = note;
            customerNote.CreatorID = creatorID;
            customerNote.CreateDate = createDate;
            customerNote.UpdatorID = updatorID;
            customerNote.LastUpdate = lastUpdate;
            return customerNote;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 NoteID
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
                    _NoteID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NoteID");
                }
            }
        }
        private global::System.Int32 _NoteID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreatorID
        {
            get
            {
                return _CreatorID;
            }
            set
            {
                ReportPropertyChanging("CreatorID");
                _CreatorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatorID");
            }
        }
        private global::System.String _CreatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate");
                _CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UpdatorID
        {
            get
            {
                return _UpdatorID;
            }
            set
            {
                ReportPropertyChanging("UpdatorID");
                _UpdatorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UpdatorID");
            }
        }
        private global::System.String _UpdatorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                ReportPropertyChanging("LastUpdate");
                _LastUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.DateTime _LastUpdate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "CustomerNoteDetails_CustomerNote", "CustomerNoteDetails")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::IXREMEX.Core.CustomerNoteDetail> NoteDetails
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::IXREMEX.Core.CustomerNoteDetail>("EaModels.CustomerNoteDetails_CustomerNote", "CustomerNoteDetails");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::IXREMEX.Core.CustomerNoteDetail>("EaModels.CustomerNoteDetails_CustomerNote", "CustomerNoteDetails", value);
                }
            }
        }
    }
    
    #endregion
    
}
