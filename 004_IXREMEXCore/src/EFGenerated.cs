/*
 * Defines three entity classes (NoteType, OnHoldCode and PriceLevel) for the classic Entity
 * Framework ObjectContext API, each mapped to an entity type in the EaModels conceptual namespace.
 * Every scalar setter brackets its assignment with ReportPropertyChanging and
 * ReportPropertyChanged, so the change tracker records the edit and SaveChanges can write it back.
 * A static Create method on each class fills in only the non-nullable properties. OnHoldCode and
 * PriceLevel expose related Call and Customer collections, which the RelationshipManager resolves
 * by relationship name. NoteType also decides visibility per user by decrypting its stored list of
 * permitted user ids.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
namespace IXREMEX.Core
{
    /// <summary>
    /// The EdmEntityType attribute maps this class to the NoteType entity in EaModels. DataContract
    /// with IsReference=true makes the serializer keep object identity, so an entity reached twice
    /// in a graph is written once rather than duplicated.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="NoteType")]
    [Serializable]
    [DataContractAttribute(IsReference=true)]
    public class NoteType : EntityObject
    {
        /// <summary>
        /// Builds a detached NoteType by setting every property mapped with IsNullable=false;
        /// PermittedUsers is nullable and left null. A null type or description throws at once,
        /// because those setters pass false as the allowNull flag to SetValidValue.
        /// </summary>
        public static NoteType CreateNoteType(int noteTypeID, string type, string description, bool isEditable, bool isSelectable, bool isSystemType, bool active, bool isEncrypted, bool permitAllUsers)
        {
            NoteType noteType = new NoteType();
            noteType.NoteTypeID = noteTypeID;
            noteType.Type = type;
            noteType.Description = description;
            noteType.IsEditable = isEditable;
            noteType.IsSelectable = isSelectable;
            noteType.IsSystemType = isSystemType;
            noteType.Active = active;
            noteType.IsEncrypted = isEncrypted;
            noteType.PermitAllUsers = permitAllUsers;
            return noteType;
        }

        /// <summary>
        /// This is the entity key. Its setter raises change notifications only when the value
        /// actually differs, so assigning the current key again is a no-op. An Entity Framework
        /// change tracker rejects real key changes on an attached entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int NoteTypeID
        {
            get
            {
                return _NoteTypeID;
            }
            set
            {
                // The equality check skips ReportPropertyChanging when the value is unchanged. For
                // example, setting NoteTypeID to 5 when it is already 5 leaves the entity state
                // untouched.
                if (_NoteTypeID != value)
                {
                    this.ReportPropertyChanging("NoteTypeID");
                    _NoteTypeID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("NoteTypeID");
                }
            }
        }
        private int _NoteTypeID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Non-key setters notify even when the new value equals the old one. An attached
                // entity can therefore be marked Modified by a same-value assignment.
                this.ReportPropertyChanging("Type");
                // SetValidValue with allowNull false throws a ConstraintException for a null
                // string. This enforces the IsNullable=false mapping before the value reaches the
                // database.
                _Type = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Type");
            }
        }
        private string _Type;
    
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
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsEditable
        {
            get
            {
                return _IsEditable;
            }
            set
            {
                this.ReportPropertyChanging("IsEditable");
                _IsEditable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsEditable");
            }
        }
        private bool _IsEditable;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsSelectable
        {
            get
            {
                return _IsSelectable;
            }
            set
            {
                this.ReportPropertyChanging("IsSelectable");
                _IsSelectable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsSelectable");
            }
        }
        private bool _IsSelectable;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsSystemType
        {
            get
            {
                return _IsSystemType;
            }
            set
            {
                this.ReportPropertyChanging("IsSystemType");
                _IsSystemType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsSystemType");
            }
        }
        private bool _IsSystemType;
    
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
                this.ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }
        private bool _Active;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsEncrypted
        {
            get
            {
                return _IsEncrypted;
            }
            set
            {
                this.ReportPropertyChanging("IsEncrypted");
                _IsEncrypted = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsEncrypted");
            }
        }
        private bool _IsEncrypted;
    
        /// <summary>
        /// This is the only nullable string on NoteType. VisibleForUser reads it as an encrypted,
        /// comma-separated list of user ids, and consults it only when IsEncrypted is true and
        /// PermitAllUsers is false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PermittedUsers
        {
            get
            {
                return _PermittedUsers;
            }
            set
            {
                this.ReportPropertyChanging("PermittedUsers");
                // Passing true lets null through, matching the nullable column.
                _PermittedUsers = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PermittedUsers");
            }
        }
        private string _PermittedUsers;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool PermitAllUsers
        {
            get
            {
                return _PermitAllUsers;
            }
            set
            {
                this.ReportPropertyChanging("PermitAllUsers");
                _PermitAllUsers = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PermitAllUsers");
            }
        }
        private bool _PermitAllUsers;

        /// <summary>
        /// Returns whether the given user may see notes of this type. Unencrypted types and types
        /// open to all users return true before any decryption happens. Otherwise the decrypted
        /// PermittedUsers list must contain the user id, compared case-insensitively with trimmed
        /// entries.
        /// </summary>
        public bool VisibleForUser(string userid)
        {
            // An unencrypted note type is visible to everyone, whatever PermitAllUsers or
            // PermittedUsers hold.
            if (!IsEncrypted)
                return true;
            // This check comes before decryption, so an encrypted type that is open to all users
            // never needs its PermittedUsers list decrypted.
            if (PermitAllUsers)
                return true;
            // A new NoteTypeEncryptor is created on each call. The decrypted plain text is
            // expected to be a comma-separated list of user ids.
            var permittedUsers = new WebApp.Crypt.EaEncryptors.NoteTypeEncryptor().Decrypt(PermittedUsers);
            // Empty entries are dropped, and each remaining id is trimmed before the
            // culture-aware, case-insensitive match. For example, a decrypted "u1, U2,,u3" yields
            // u1, U2 and u3, so a userid of "u2" returns true and "u4" returns false.
            return permittedUsers.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Contains(userid,
                                                                                                                             StringComparer.CurrentCultureIgnoreCase);
        }
    }
    
    /// <summary>
    /// Maps to the OnHoldCode entity in EaModels. Like the other classes here, it is change-tracked
    /// through its EntityObject base and serializable with preserved references.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="OnHoldCode")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class OnHoldCode : EntityObject
    {
        /// <summary>
        /// Creates a detached OnHoldCode with all non-nullable properties set; every mapped scalar
        /// on this type is required. A null name or description throws through SetValidValue.
        /// </summary>
        public static OnHoldCode CreateOnHoldCode(int onHoldCodeID, string name, string description, bool useReleaseTimeForResponseCalc, bool requireSecurity, int typeID, bool active)
        {
            OnHoldCode onHoldCode = new OnHoldCode();
            onHoldCode.OnHoldCodeID = onHoldCodeID;
            onHoldCode.Name = name;
            onHoldCode.Description = description;
            onHoldCode.UseReleaseTimeForResponseCalc = useReleaseTimeForResponseCalc;
            onHoldCode.RequireSecurity = requireSecurity;
            onHoldCode.TypeID = typeID;
            onHoldCode.Active = active;
            return onHoldCode;
        }

        /// <summary>
        /// This is the entity key. As with NoteTypeID, change notification is raised only when the
        /// value differs from the current one.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int OnHoldCodeID
        {
            get
            {
                return _OnHoldCodeID;
            }
            set
            {
                if (_OnHoldCodeID != value)
                {
                    this.ReportPropertyChanging("OnHoldCodeID");
                    _OnHoldCodeID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("OnHoldCodeID");
                }
            }
        }
        private int _OnHoldCodeID;
    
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
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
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
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseReleaseTimeForResponseCalc
        {
            get
            {
                return _UseReleaseTimeForResponseCalc;
            }
            set
            {
                this.ReportPropertyChanging("UseReleaseTimeForResponseCalc");
                _UseReleaseTimeForResponseCalc = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseReleaseTimeForResponseCalc");
            }
        }
        private bool _UseReleaseTimeForResponseCalc;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool RequireSecurity
        {
            get
            {
                return _RequireSecurity;
            }
            set
            {
                this.ReportPropertyChanging("RequireSecurity");
                _RequireSecurity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RequireSecurity");
            }
        }
        private bool _RequireSecurity;
    
        /// <summary>
        /// TypeID is a plain required integer with no navigation property here. Unlike the key
        /// setter, it reports a change on every assignment.
        /// </summary>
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
                this.ReportPropertyChanging("TypeID");
                _TypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TypeID");
            }
        }
        private int _TypeID;
    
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
                this.ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }
        private bool _Active;
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
        /// DataMember still includes it in data contract serialization. There, IsReference=true
        /// handles the back-references from each related Call.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_OnHoldCode", "Calls")]
        public EntityCollection<Call> Calls
        {
            get
            {
                // Each call asks the RelationshipManager for the collection at the "Calls" end of
                // the EaModels.Calls_OnHoldCode association. The manager returns the same tracked
                // collection for this entity, so items added here join the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_OnHoldCode", "Calls");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays. A non-null
                // collection is handed to InitializeRelatedCollection, which serializers use when
                // they rebuild the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_OnHoldCode", "Calls", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Maps to the PriceLevel entity in EaModels and carries the related Customers collection
    /// through the Customers_PriceLevel association.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="PriceLevel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class PriceLevel : EntityObject
    {
        public static PriceLevel CreatePriceLevel(int priceLevelID, string name, string description, bool @default, string remarks, bool active)
        {
            PriceLevel priceLevel = new PriceLevel();
            priceLevel.PriceLevelID = priceLevelID;
            priceLevel.Name = name;
            priceLevel.Description = description;
            priceLevel.Default = @default;
            priceLevel.Remarks = remarks;
            priceLevel.Active = active;
            return priceLevel;
        }

        /// <summary>
        /// This is the entity key. Its setter follows the same skip-if-unchanged rule as the other
        /// key properties.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int PriceLevelID
        {
            get
            {
                return _PriceLevelID;
            }
            set
            {
                if (_PriceLevelID != value)
                {
                    this.ReportPropertyChanging("PriceLevelID");
                    _PriceLevelID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("PriceLevelID");
                }
            }
        }
        private int _PriceLevelID;
    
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
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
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
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        /// <summary>
        /// A required flag that is stored and tracked like the other booleans. Nothing in this
        /// class checks how many PriceLevel rows have it set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Default
        {
            get
            {
                return _Default;
            }
            set
            {
                this.ReportPropertyChanging("Default");
                _Default = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Default");
            }
        }
        private bool _Default;
    
        /// <summary>
        /// A nullable integer with no navigation property in this class. SetValidValue passes null
        /// through, so clearing it is tracked as an ordinary change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> BasePriceLevelID
        {
            get
            {
                return _BasePriceLevelID;
            }
            set
            {
                this.ReportPropertyChanging("BasePriceLevelID");
                _BasePriceLevelID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BasePriceLevelID");
            }
        }
        private Nullable<int> _BasePriceLevelID;
    
        /// <summary>
        /// Also nullable and left null by CreatePriceLevel. Its setter follows the same
        /// notify-on-every-assignment pattern as BasePriceLevelID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> MasterBasePriceLevelID
        {
            get
            {
                return _MasterBasePriceLevelID;
            }
            set
            {
                this.ReportPropertyChanging("MasterBasePriceLevelID");
                _MasterBasePriceLevelID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MasterBasePriceLevelID");
            }
        }
        private Nullable<int> _MasterBasePriceLevelID;
    
        /// <summary>
        /// Remarks is required even though it is not the first required property a caller might
        /// expect. CreatePriceLevel takes it as a parameter, and a null value throws.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                this.ReportPropertyChanging("Remarks");
                _Remarks = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Remarks");
            }
        }
        private string _Remarks;
    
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
                this.ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }
        private bool _Active;
    
        /// <summary>
        /// Excluded from XML and SOAP output but kept for data contracts, like OnHoldCode.Calls. It
        /// resolves the "Customers" end of EaModels.Customers_PriceLevel.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Customers_PriceLevel", "Customers")]
        public EntityCollection<Customer> Customers
        {
            get
            {
                // The relationship name must match the association in the EaModels model exactly,
                // including the namespace prefix, or the RelationshipManager cannot find it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Customer>("EaModels.Customers_PriceLevel", "Customers");
            }
            set
            {
                // Null is ignored, leaving any collection already tracked for this entity in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Customer>("EaModels.Customers_PriceLevel", "Customers", value);
                }
            }
        }
    }
}
