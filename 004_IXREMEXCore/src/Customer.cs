/*
 * Defines a customer as an Entity Framework entity object mapped to the Customer type of the
 * EaModels model. It has thirty required and five nullable scalar properties, plus navigation
 * properties that reach related entities, including other customers in a parent and child
 * hierarchy. Each scalar setter runs the same sequence: a partial Changing hook, a change-tracker
 * Changing report, a checked write to the backing field, a Changed report and a partial Changed
 * hook. Navigation properties keep no fields of their own; they go through the RelationshipManager
 * with a relationship name and a role name. CreateCustomer fills every required scalar through
 * those setters and leaves the nullable identifiers null.
 */
using System;

namespace IXREMEX.Core
{
    [Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Customer")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Customer : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Factory that takes one argument for each of the thirty non-nullable scalar properties,
        /// in declaration order, so a new instance has no required member left at its default by
        /// accident. It does not set the five nullable identifiers (AdjustmentID, TechnicianID,
        /// TerritoryID, OnHoldCodeID, NoteID), and it does not set any navigation property. Those
        /// stay null until the caller assigns them.
        /// </summary>
        public static Customer CreateCustomer(int customerID, global::System.String number, global::System.String name, global::System.String address, global::System.String city, global::System.String state, global::System.String zip, global::System.String country, global::System.String phone1, global::System.String phone2, global::System.String fax, global::System.String email, global::System.String webSite, global::System.Decimal creditLimit, global::System.String terms, global::System.String termsDescription, global::System.String blanketPO, global::System.Boolean requirePONumber, global::System.Boolean useCustomerPricing, global::System.Boolean useMasterCustomerPricing, global::System.String customerType, global::System.String customerTypeDescription, global::System.Boolean prospect, global::System.String territory, global::System.String territoryDescription, global::System.Int32 branchID, global::System.Int32 locationID, global::System.Int32 priceLevelID, global::System.Boolean showInAllBranches, global::System.Boolean active)
        {
            // The default constructor gives a detached object that belongs to no context. Each
            // assignment below still runs its full setter sequence, but no context records the
            // values until the caller adds the object to one.
            Customer customer = new Customer();
            // This goes through the guarded key setter. Passing 0 matches the field's default, so
            // the setter skips its notify sequence entirely. Any other value, such as 17, runs the
            // hooks and the change reports once.
            customer.CustomerID = customerID;
            // Every string argument from here on passes through SetValidValue(value, false), which
            // throws a ConstraintException on null. A null name, for example, aborts the factory
            // at this line, and the half-filled instance is never returned.
            customer.Number = number;
            customer.Name = name;
            customer.Address = address;
            customer.City = city;
            customer.State = state;
            customer.Zip = zip;
            customer.Country = country;
            customer.Phone1 = phone1;
            customer.Phone2 = phone2;
            customer.Fax = fax;
            customer.Email = email;
            customer.WebSite = webSite;
            // Decimal is stored exactly as passed. For example, 2500.00m keeps its two-digit
            // scale, because SetValidValue hands value types back unchanged.
            customer.CreditLimit = creditLimit;
            customer.Terms = terms;
            customer.TermsDescription = termsDescription;
            customer.BlanketPO = blanketPO;
            // The boolean flags cannot be rejected by their setters. A false here is stored and
            // reported like any other value, even though it equals the field's default, because
            // these setters have no equality guard.
            customer.RequirePONumber = requirePONumber;
            customer.UseCustomerPricing = useCustomerPricing;
            customer.UseMasterCustomerPricing = useMasterCustomerPricing;
            customer.CustomerType = customerType;
            customer.CustomerTypeDescription = customerTypeDescription;
            customer.Prospect = prospect;
            customer.Territory = territory;
            customer.TerritoryDescription = territoryDescription;
            // BranchID, LocationID and PriceLevelID are plain integers here. Nothing in this
            // factory looks them up or loads the matching related entities.
            customer.BranchID = branchID;
            customer.LocationID = locationID;
            customer.PriceLevelID = priceLevelID;
            customer.ShowInAllBranches = showInAllBranches;
            customer.Active = active;
            // The caller owns the returned instance and must attach or add it to a context before
            // any change tracking applies.
            return customer;
        }
        #region Properties
        /// <summary>
        /// Entity key member (EntityKeyProperty=true), so the framework builds the customer's
        /// EntityKey from this value. It is a non-nullable Int32 and defaults to 0 on a fresh
        /// instance.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // Only this setter skips equal values. Re-assigning the current key, such as 42
                // over 42, never reaches the change tracker, which restricts changes to key
                // members of tracked entities. A different value still goes through the full
                // sequence.
                if (_CustomerID != value)
                {
                    // This is a partial method. When no other part of this partial class
                    // implements it, the call does nothing. An implementation receives the
                    // proposed value while _CustomerID still holds the old one. If it throws, the
                    // setter stops before anything is reported or written.
                    OnCustomerIDChanging(value);
                    // This must precede the field write so the tracker and any PropertyChanging
                    // listeners see the value before the change. The string must match the
                    // property name exactly, or the framework cannot match the report to the
                    // mapped member.
                    ReportPropertyChanging("CustomerID");
                    // For an Int32, SetValidValue returns its argument unchanged. Nothing is
                    // rejected here, including 0 and negative numbers.
                    _CustomerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // This comes after the write so listeners and the tracker read the new key. It
                    // pairs with the Changing report above, and the two calls should not be
                    // separated or reordered.
                    ReportPropertyChanged("CustomerID");
                    // Runs last, after all reports, so an implementation sees the stored value and
                    // the completed notifications.
                    OnCustomerIDChanged();
                }
            }
        }
        /// <summary>
        /// This is the backing store. Writing it directly bypasses the hooks and both reports, so a
        /// tracked entity would not be marked modified and bound listeners would not refresh.
        /// </summary>
        private global::System.Int32 _CustomerID;
        partial void OnCustomerIDChanging(global::System.Int32 value);
        partial void OnCustomerIDChanged();

        /// <summary>
        /// A required string column. Unlike the key setter, this setter has no equality check, so
        /// assigning the same text again, such as "C100" over "C100", still raises both hooks and
        /// both reports.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Number
        {
            get
            {
                return _Number;
            }
            set
            {
                // Runs before validation, so the hook sees even a null that the check two lines
                // below will reject.
                OnNumberChanging(value);
                ReportPropertyChanging("Number");
                // A null value throws a ConstraintException here. By then OnNumberChanging and
                // ReportPropertyChanging have already run. The field keeps its old value, and the
                // Changed report and Changed hook are skipped.
                _Number = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        /// <summary>
        /// Holds null until a value is first assigned. The getter returns that null on a
        /// default-constructed instance even though the setter refuses null.
        /// </summary>
        private global::System.String _Number;
        partial void OnNumberChanging(global::System.String value);
        partial void OnNumberChanged();

        /// <summary>
        /// Required like every string scalar in this class. Setting Name to null throws from
        /// SetValidValue, while any non-null text is stored as given, with no trimming or length
        /// check in this setter.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// The address is a single required string. The setter stores whatever non-null text it is
        /// given and does not split it into lines.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnAddressChanging(value);
                ReportPropertyChanging("Address");
                _Address = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Address");
                OnAddressChanged();
            }
        }
        private global::System.String _Address;
        partial void OnAddressChanging(global::System.String value);
        partial void OnAddressChanged();

        /// <summary>
        /// Same required-string sequence. City, State, Zip and Country are independent fields, and
        /// changing one never touches another.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String City
        {
            get
            {
                return _City;
            }
            set
            {
                OnCityChanging(value);
                ReportPropertyChanging("City");
                _City = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("City");
                OnCityChanged();
            }
        }
        private global::System.String _City;
        partial void OnCityChanging(global::System.String value);
        partial void OnCityChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String State
        {
            get
            {
                return _State;
            }
            set
            {
                OnStateChanging(value);
                ReportPropertyChanging("State");
                _State = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("State");
                OnStateChanged();
            }
        }
        private global::System.String _State;
        partial void OnStateChanging(global::System.String value);
        partial void OnStateChanged();

        /// <summary>
        /// Held as text rather than a number, so a value such as "02134" keeps its leading zero.
        /// Null is rejected like the other required strings.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                OnZipChanging(value);
                ReportPropertyChanging("Zip");
                _Zip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Zip");
                OnZipChanged();
            }
        }
        private global::System.String _Zip;
        partial void OnZipChanging(global::System.String value);
        partial void OnZipChanged();

        /// <summary>
        /// Required string. The setter applies no lookup against any list of countries; only null
        /// is refused.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Country
        {
            get
            {
                return _Country;
            }
            set
            {
                OnCountryChanging(value);
                ReportPropertyChanging("Country");
                _Country = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Country");
                OnCountryChanged();
            }
        }
        private global::System.String _Country;
        partial void OnCountryChanging(global::System.String value);
        partial void OnCountryChanged();

        /// <summary>
        /// Phone1, Phone2 and Fax are required strings with no format check in their setters. Any
        /// non-null text, such as "555-0100", is stored exactly as written.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Phone1
        {
            get
            {
                return _Phone1;
            }
            set
            {
                OnPhone1Changing(value);
                ReportPropertyChanging("Phone1");
                _Phone1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Phone1");
                OnPhone1Changed();
            }
        }
        private global::System.String _Phone1;
        partial void OnPhone1Changing(global::System.String value);
        partial void OnPhone1Changed();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Phone2
        {
            get
            {
                return _Phone2;
            }
            set
            {
                OnPhone2Changing(value);
                ReportPropertyChanging("Phone2");
                _Phone2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Phone2");
                OnPhone2Changed();
            }
        }
        private global::System.String _Phone2;
        partial void OnPhone2Changing(global::System.String value);
        partial void OnPhone2Changed();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                OnFaxChanging(value);
                ReportPropertyChanging("Fax");
                _Fax = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Fax");
                OnFaxChanged();
            }
        }
        private global::System.String _Fax;
        partial void OnFaxChanging(global::System.String value);
        partial void OnFaxChanged();

        /// <summary>
        /// Required string. The setter does not parse the address, so any non-null text is
        /// accepted.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                OnEmailChanging(value);
                ReportPropertyChanging("Email");
                _Email = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Email");
                OnEmailChanged();
            }
        }
        private global::System.String _Email;
        partial void OnEmailChanging(global::System.String value);
        partial void OnEmailChanged();

        /// <summary>
        /// Required string stored verbatim. Null throws from SetValidValue(value, false) before the
        /// field changes.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WebSite
        {
            get
            {
                return _WebSite;
            }
            set
            {
                OnWebSiteChanging(value);
                ReportPropertyChanging("WebSite");
                _WebSite = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WebSite");
                OnWebSiteChanged();
            }
        }
        private global::System.String _WebSite;
        partial void OnWebSiteChanging(global::System.String value);
        partial void OnWebSiteChanged();

        /// <summary>
        /// Required decimal. As a value type it starts at 0m on a default-constructed instance and
        /// can never be null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal CreditLimit
        {
            get
            {
                return _CreditLimit;
            }
            set
            {
                OnCreditLimitChanging(value);
                ReportPropertyChanging("CreditLimit");
                // SetValidValue returns the decimal unchanged, so 1000m and 1000.00m are both
                // stored with the scale they were given.
                _CreditLimit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreditLimit");
                OnCreditLimitChanged();
            }
        }
        private global::System.Decimal _CreditLimit;
        partial void OnCreditLimitChanging(global::System.Decimal value);
        partial void OnCreditLimitChanged();

        /// <summary>
        /// Terms and TermsDescription are separate required strings. Setting one leaves the other
        /// as it was, so callers must keep the pair consistent themselves.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Terms
        {
            get
            {
                return _Terms;
            }
            set
            {
                OnTermsChanging(value);
                ReportPropertyChanging("Terms");
                _Terms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Terms");
                OnTermsChanged();
            }
        }
        private global::System.String _Terms;
        partial void OnTermsChanging(global::System.String value);
        partial void OnTermsChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TermsDescription
        {
            get
            {
                return _TermsDescription;
            }
            set
            {
                OnTermsDescriptionChanging(value);
                ReportPropertyChanging("TermsDescription");
                _TermsDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TermsDescription");
                OnTermsDescriptionChanged();
            }
        }
        private global::System.String _TermsDescription;
        partial void OnTermsDescriptionChanging(global::System.String value);
        partial void OnTermsDescriptionChanged();

        /// <summary>
        /// Required string. Its value is independent of RequirePONumber; neither setter reads or
        /// changes the other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BlanketPO
        {
            get
            {
                return _BlanketPO;
            }
            set
            {
                OnBlanketPOChanging(value);
                ReportPropertyChanging("BlanketPO");
                _BlanketPO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BlanketPO");
                OnBlanketPOChanged();
            }
        }
        private global::System.String _BlanketPO;
        partial void OnBlanketPOChanging(global::System.String value);
        partial void OnBlanketPOChanged();

        /// <summary>
        /// Boolean flags such as this one cannot fail validation. On a default-constructed instance
        /// they read false until assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean RequirePONumber
        {
            get
            {
                return _RequirePONumber;
            }
            set
            {
                OnRequirePONumberChanging(value);
                ReportPropertyChanging("RequirePONumber");
                _RequirePONumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequirePONumber");
                OnRequirePONumberChanged();
            }
        }
        private global::System.Boolean _RequirePONumber;
        partial void OnRequirePONumberChanging(global::System.Boolean value);
        partial void OnRequirePONumberChanged();

        /// <summary>
        /// UseCustomerPricing and UseMasterCustomerPricing are separate flags. No setter here stops
        /// both from being true, or both false, at the same time.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean UseCustomerPricing
        {
            get
            {
                return _UseCustomerPricing;
            }
            set
            {
                OnUseCustomerPricingChanging(value);
                ReportPropertyChanging("UseCustomerPricing");
                _UseCustomerPricing = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseCustomerPricing");
                OnUseCustomerPricingChanged();
            }
        }
        private global::System.Boolean _UseCustomerPricing;
        partial void OnUseCustomerPricingChanging(global::System.Boolean value);
        partial void OnUseCustomerPricingChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean UseMasterCustomerPricing
        {
            get
            {
                return _UseMasterCustomerPricing;
            }
            set
            {
                OnUseMasterCustomerPricingChanging(value);
                ReportPropertyChanging("UseMasterCustomerPricing");
                _UseMasterCustomerPricing = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseMasterCustomerPricing");
                OnUseMasterCustomerPricingChanged();
            }
        }
        private global::System.Boolean _UseMasterCustomerPricing;
        partial void OnUseMasterCustomerPricingChanging(global::System.Boolean value);
        partial void OnUseMasterCustomerPricingChanged();

        /// <summary>
        /// CustomerType and CustomerTypeDescription are a code and its text held side by side.
        /// Neither setter derives one from the other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomerType
        {
            get
            {
                return _CustomerType;
            }
            set
            {
                OnCustomerTypeChanging(value);
                ReportPropertyChanging("CustomerType");
                _CustomerType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CustomerType");
                OnCustomerTypeChanged();
            }
        }
        private global::System.String _CustomerType;
        partial void OnCustomerTypeChanging(global::System.String value);
        partial void OnCustomerTypeChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomerTypeDescription
        {
            get
            {
                return _CustomerTypeDescription;
            }
            set
            {
                OnCustomerTypeDescriptionChanging(value);
                ReportPropertyChanging("CustomerTypeDescription");
                _CustomerTypeDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CustomerTypeDescription");
                OnCustomerTypeDescriptionChanged();
            }
        }
        private global::System.String _CustomerTypeDescription;
        partial void OnCustomerTypeDescriptionChanging(global::System.String value);
        partial void OnCustomerTypeDescriptionChanged();

        /// <summary>
        /// Boolean with no equality guard. Writing false over false still runs OnProspectChanging,
        /// both reports and OnProspectChanged.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Prospect
        {
            get
            {
                return _Prospect;
            }
            set
            {
                OnProspectChanging(value);
                ReportPropertyChanging("Prospect");
                _Prospect = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Prospect");
                OnProspectChanged();
            }
        }
        private global::System.Boolean _Prospect;
        partial void OnProspectChanging(global::System.Boolean value);
        partial void OnProspectChanged();

        /// <summary>
        /// Territory and TerritoryDescription are required strings, separate from the nullable
        /// TerritoryID below. Changing either string leaves the identifier untouched, and the
        /// reverse also holds.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Territory
        {
            get
            {
                return _Territory;
            }
            set
            {
                OnTerritoryChanging(value);
                ReportPropertyChanging("Territory");
                _Territory = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Territory");
                OnTerritoryChanged();
            }
        }
        private global::System.String _Territory;
        partial void OnTerritoryChanging(global::System.String value);
        partial void OnTerritoryChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TerritoryDescription
        {
            get
            {
                return _TerritoryDescription;
            }
            set
            {
                OnTerritoryDescriptionChanging(value);
                ReportPropertyChanging("TerritoryDescription");
                _TerritoryDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TerritoryDescription");
                OnTerritoryDescriptionChanged();
            }
        }
        private global::System.String _TerritoryDescription;
        partial void OnTerritoryDescriptionChanging(global::System.String value);
        partial void OnTerritoryDescriptionChanged();

        /// <summary>
        /// Nullable (IsNullable=true), so null is a legal stored value and is what CreateCustomer
        /// leaves here. SetValidValue on an int? passes both null and numbers through unchanged.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AdjustmentID
        {
            get
            {
                return _AdjustmentID;
            }
            set
            {
                // The hook's parameter is int?, so an implementation must handle null as well as
                // numbers.
                OnAdjustmentIDChanging(value);
                ReportPropertyChanging("AdjustmentID");
                _AdjustmentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AdjustmentID");
                OnAdjustmentIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _AdjustmentID;
        partial void OnAdjustmentIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnAdjustmentIDChanged();

        /// <summary>
        /// Required integer that CreateCustomer always sets. On an instance built by the plain
        /// constructor it stays 0 until assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 BranchID
        {
            get
            {
                return _BranchID;
            }
            set
            {
                OnBranchIDChanging(value);
                ReportPropertyChanging("BranchID");
                _BranchID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BranchID");
                OnBranchIDChanged();
            }
        }
        private global::System.Int32 _BranchID;
        partial void OnBranchIDChanging(global::System.Int32 value);
        partial void OnBranchIDChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                OnLocationIDChanging(value);
                ReportPropertyChanging("LocationID");
                _LocationID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationID");
                OnLocationIDChanged();
            }
        }
        private global::System.Int32 _LocationID;
        partial void OnLocationIDChanging(global::System.Int32 value);
        partial void OnLocationIDChanged();

        /// <summary>
        /// Required integer identifier. Setting it changes only this scalar; the PriceLevel
        /// navigation property further down is read and written through the RelationshipManager,
        /// not through this field.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PriceLevelID
        {
            get
            {
                return _PriceLevelID;
            }
            set
            {
                OnPriceLevelIDChanging(value);
                ReportPropertyChanging("PriceLevelID");
                _PriceLevelID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PriceLevelID");
                OnPriceLevelIDChanged();
            }
        }
        private global::System.Int32 _PriceLevelID;
        partial void OnPriceLevelIDChanging(global::System.Int32 value);
        partial void OnPriceLevelIDChanged();

        /// <summary>
        /// One of the five nullable identifiers. Null is accepted and reported like any other
        /// value, and the setter does not check that a matching technician exists.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TechnicianID
        {
            get
            {
                return _TechnicianID;
            }
            set
            {
                OnTechnicianIDChanging(value);
                ReportPropertyChanging("TechnicianID");
                _TechnicianID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TechnicianID");
                OnTechnicianIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _TechnicianID;
        partial void OnTechnicianIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTechnicianIDChanged();

        /// <summary>
        /// Nullable identifier kept apart from the required Territory and TerritoryDescription
        /// strings. The three can disagree, because no setter here ties them together.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TerritoryID
        {
            get
            {
                return _TerritoryID;
            }
            set
            {
                OnTerritoryIDChanging(value);
                ReportPropertyChanging("TerritoryID");
                _TerritoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TerritoryID");
                OnTerritoryIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _TerritoryID;
        partial void OnTerritoryIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTerritoryIDChanged();

        /// <summary>
        /// Boolean flag with the same unguarded sequence as the other scalars. It starts false
        /// until assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ShowInAllBranches
        {
            get
            {
                return _ShowInAllBranches;
            }
            set
            {
                OnShowInAllBranchesChanging(value);
                ReportPropertyChanging("ShowInAllBranches");
                _ShowInAllBranches = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowInAllBranches");
                OnShowInAllBranchesChanged();
            }
        }
        private global::System.Boolean _ShowInAllBranches;
        partial void OnShowInAllBranchesChanging(global::System.Boolean value);
        partial void OnShowInAllBranchesChanged();

        /// <summary>
        /// Nullable identifier whose setter hook is named OnOnHoldCodeIDChanging, because the
        /// pattern puts "On" in front of the property name, which already begins with "On".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> OnHoldCodeID
        {
            get
            {
                return _OnHoldCodeID;
            }
            set
            {
                OnOnHoldCodeIDChanging(value);
                ReportPropertyChanging("OnHoldCodeID");
                _OnHoldCodeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnHoldCodeID");
                OnOnHoldCodeIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _OnHoldCodeID;
        partial void OnOnHoldCodeIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnOnHoldCodeIDChanged();

        /// <summary>
        /// Nullable identifier. CreateCustomer leaves it null, and null passes validation.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                OnNoteIDChanging(value);
                ReportPropertyChanging("NoteID");
                _NoteID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoteID");
                OnNoteIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _NoteID;
        partial void OnNoteIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnNoteIDChanged();

        /// <summary>
        /// Required boolean and the last scalar that CreateCustomer fills.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                OnActiveChanging(value);
                ReportPropertyChanging("Active");
                _Active = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
                OnActiveChanged();
            }
        }
        private global::System.Boolean _Active;
        partial void OnActiveChanging(global::System.Boolean value);
        partial void OnActiveChanged();
        #endregion

        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serializers from following related entities.
        /// DataMember lets the data contract serializer include this member, and IsReference=true
        /// on the class lets it write shared or cyclic objects once. The
        /// EdmRelationshipNavigationProperty attribute names the association and the target role
        /// that the accessors below must repeat exactly.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Customers_Adjustment", "Adjustment")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Adjustment Adjustment
        {
            get
            {
                // Value is the entity at the Adjustment end of Customers_Adjustment, or null when
                // none is related or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Adjustment>("EaModels.Customers_Adjustment", "Adjustment").Value;
            }
            // Assigning an entity replaces the current relationship. Assigning null removes it.
            // Both go through the same EntityReference that AdjustmentReference returns.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Adjustment>("EaModels.Customers_Adjustment", "Adjustment").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so callers can use its members, such as Load, rather
        /// than only the related entity. Browsable(false) hides it from designer property grids. It
        /// keeps DataMember but has no XmlIgnore.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Adjustment> AdjustmentReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Adjustment>("EaModels.Customers_Adjustment", "Adjustment");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place. A
                // non-null one is passed to InitializeRelatedReference, which wires a reference
                // object created outside the manager, as a deserializer does.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Adjustment>("EaModels.Customers_Adjustment", "Adjustment", value);
                }
            }
        }

        /// <summary>
        /// Despite its name, this collection follows Calls_Location, so it holds the calls where
        /// this customer fills the location role. CallsAsCustomer, below, follows Calls_Customer.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Location", "Calls")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Call> Calls
        {
            get
            {
                // Returns the collection the manager keeps for this association end. Adding or
                // removing calls through it changes the relationship, and it may be empty until
                // related rows are loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_Location", "Calls");
            }
            set
            {
                // Ignores null. A non-null collection built elsewhere, such as by a deserializer,
                // is handed to InitializeRelatedCollection to be wired into this association end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_Location", "Calls", value);
                }
            }
        }

        /// <summary>
        /// Follows Calls_Customer, so it holds the calls where this customer fills the customer
        /// role, as opposed to the location role that the Calls property uses.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Customer", "Calls")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Call> CallsAsCustomer
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_Customer", "Calls");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_Customer", "Calls", value);
                }
            }
        }

        /// <summary>
        /// ChildLocations and ParentLocation are the two ends of the same self-referencing
        /// association, Customers_ParentLocation. This one uses the "Customers" role. Because
        /// customers point to customers, the XML ignore attributes also keep XML serializers from
        /// looping through parent and child.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Customers_ParentLocation", "Customers")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Customer> ChildLocations
        {
            get
            {
                // The role name "Customers" must stay paired with
                // "EaModels.Customers_ParentLocation". If either string differs from the model,
                // the lookup fails at run time rather than at build time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Customer>("EaModels.Customers_ParentLocation", "Customers");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Customer>("EaModels.Customers_ParentLocation", "Customers", value);
                }
            }
        }

        /// <summary>
        /// Equipment follows Equipment_Customer and InstalledEquipment follows Equipment_Location.
        /// These are two different associations from the equipment side, and the same customer can
        /// appear at either end.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Equipment_Customer", "Equipment")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Equipment> Equipment
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("EaModels.Equipment_Customer", "Equipment");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("EaModels.Equipment_Customer", "Equipment", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Equipment_Location", "Equipment")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Equipment> InstalledEquipment
        {
            get
            {
                // The InstalledEquipment getter. It returns the manager's collection for the
                // Equipment_Location association, with this customer at the location end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("EaModels.Equipment_Location", "Equipment");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("EaModels.Equipment_Location", "Equipment", value);
                }
            }
        }

        /// <summary>
        /// Single-valued navigation to a CustomerNote through Customers_CustomerNote. The order of
        /// attributes here differs from the collection properties above, which has no effect on
        /// behavior.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Customers_CustomerNote", "CustomerNote")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public CustomerNote Note
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomerNote>("EaModels.Customers_CustomerNote", "CustomerNote").Value;
            }
            // Assigning null clears the note relationship. Any entity assigned replaces the
            // current one at the CustomerNote end.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomerNote>("EaModels.Customers_CustomerNote", "CustomerNote").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CustomerNote> NoteReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomerNote>("EaModels.Customers_CustomerNote", "CustomerNote");
            }
            set
            {
                // Null is ignored. Otherwise the supplied EntityReference is wired in through
                // InitializeRelatedReference under the same relationship and role names the getter
                // uses.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CustomerNote>("EaModels.Customers_CustomerNote", "CustomerNote", value);
                }
            }
        }

        /// <summary>
        /// Single-valued navigation through Customers_OnHoldCode. It reads and writes the
        /// RelationshipManager, not the nullable OnHoldCodeID field above.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Customers_OnHoldCode", "OnHoldCode")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public OnHoldCode OnHoldCode
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OnHoldCode>("EaModels.Customers_OnHoldCode", "OnHoldCode").Value;
            }
            // Writes go to the EntityReference's Value. Null removes the hold-code relationship,
            // and an entity sets it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OnHoldCode>("EaModels.Customers_OnHoldCode", "OnHoldCode").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<OnHoldCode> OnHoldCodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OnHoldCode>("EaModels.Customers_OnHoldCode", "OnHoldCode");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OnHoldCode>("EaModels.Customers_OnHoldCode", "OnHoldCode", value);
                }
            }
        }

        /// <summary>
        /// The "ParentLocation" role of Customers_ParentLocation, the opposite end from
        /// ChildLocations. A null Value means no parent is related or loaded for this customer.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Customers_ParentLocation", "ParentLocation")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Customer ParentLocation
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.Customers_ParentLocation", "ParentLocation").Value;
            }
            // Assigning another customer makes it this customer's parent location in the shared
            // association. Assigning null detaches this customer from any parent.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.Customers_ParentLocation", "ParentLocation").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Customer> ParentLocationReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.Customers_ParentLocation", "ParentLocation");
            }
            set
            {
                // Null is ignored. A non-null reference is passed to InitializeRelatedReference
                // under the ParentLocation role.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("EaModels.Customers_ParentLocation", "ParentLocation", value);
                }
            }
        }

        /// <summary>
        /// Single-valued navigation through Customers_PriceLevel, read and written through the
        /// RelationshipManager. It is separate from the PriceLevelID scalar that CreateCustomer
        /// sets.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Customers_PriceLevel", "PriceLevel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public PriceLevel PriceLevel
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceLevel>("EaModels.Customers_PriceLevel", "PriceLevel").Value;
            }
            // Setting null removes the price-level relationship, and setting an entity replaces
            // it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceLevel>("EaModels.Customers_PriceLevel", "PriceLevel").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<PriceLevel> PriceLevelReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceLevel>("EaModels.Customers_PriceLevel", "PriceLevel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PriceLevel>("EaModels.Customers_PriceLevel", "PriceLevel", value);
                }
            }
        }

        /// <summary>
        /// Single-valued navigation through Customers_Technician. Its Value is null when no
        /// technician is related or loaded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "Customers_Technician", "Technician")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Technician Technician
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Customers_Technician", "Technician").Value;
            }
            // Assigning null clears the relationship. Any technician assigned becomes the one at
            // the Technician end.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Customers_Technician", "Technician").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Technician> TechnicianReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Customers_Technician", "Technician");
            }
            set
            {
                // Null is ignored. Otherwise the supplied EntityReference is wired in with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Technician>("EaModels.Customers_Technician", "Technician", value);
                }
            }
        }

        /// <summary>
        /// Collection end of WorkOrders_Customer. Adding a WorkOrder to it relates that order to
        /// this customer through the manager.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "WorkOrders_Customer", "WorkOrders")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<WorkOrder> WorkOrders
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkOrder>("EaModels.WorkOrders_Customer", "WorkOrders");
            }
            set
            {
                // A null assignment leaves the current collection in place. A non-null one is
                // wired in through InitializeRelatedCollection with the same names the getter
                // uses.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkOrder>("EaModels.WorkOrders_Customer", "WorkOrders", value);
                }
            }
        }
        #endregion
    }
}
