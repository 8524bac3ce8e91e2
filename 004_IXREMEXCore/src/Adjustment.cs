/*
 * Maps one Adjustment row of the EaModels model onto an Entity Framework EntityObject holding a
 * code, a description, integer Type and Flags, decimal BaseRate, MinimumFee and MaximumFee, a
 * double PercentOfTotal and an Active switch. Setters wrap each write in ReportPropertyChanging
 * and ReportPropertyChanged so a tracking ObjectContext and PropertyChanged listeners see the
 * edit; only the key setter skips this for an unchanged value. The Customers collection reaches
 * the customers linked through the Customers_Adjustment relationship. The amounts are only stored;
 * no fee is computed in this class.
 */
namespace IXREMEX.Core
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityType(NamespaceName="EaModels", Name="Adjustment"), Serializable, DataContract(IsReference=true)]
    public class Adjustment : EntityObject
    {
        private int _AdjustmentID;
        private string _AdjustmentCode;
        private string _Description;
        private int _Type;
        private decimal _BaseRate;
        private double _PercentOfTotal;
        private decimal _MinimumFee;
        private decimal _MaximumFee;
        private int _Flags;
        private bool _Active;

        /// <summary>
        /// Runs every setter in the listed order. A null adjustmentCode or description throws
        /// ConstraintException after the key is set, and no instance is returned.
        /// </summary>
        public static Adjustment CreateAdjustment(int adjustmentID, string adjustmentCode, string description, int type, decimal baseRate, double percentOfTotal, decimal minimumFee, decimal maximumFee, int flags, bool active)
        {
            return new Adjustment { 
                AdjustmentID = adjustmentID, AdjustmentCode = adjustmentCode, Description = description, Type = type, BaseRate = baseRate, PercentOfTotal = percentOfTotal, 
                MinimumFee = minimumFee, MaximumFee = maximumFee, Flags = flags, Active = active };
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int AdjustmentID
        {
            get => 
                this._AdjustmentID;
            set
            {
                // Reassigning the current key is a no-op, so no change is reported for it; only a
                // different value goes through change reporting.
                if (this._AdjustmentID != value)
                {
                    this.ReportPropertyChanging("AdjustmentID");
                    this._AdjustmentID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("AdjustmentID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string AdjustmentCode
        {
            get => 
                this._AdjustmentCode;
            set
            {
                this.ReportPropertyChanging("AdjustmentCode");
                this._AdjustmentCode = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("AdjustmentCode");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int Type
        {
            get => this._Type;
            set
            {
                this.ReportPropertyChanging("Type");
                // Type is stored as a plain int with no range check, and SetValidValue returns it
                // unchanged.
                this._Type = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Type");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public decimal BaseRate
        {
            get => 
                this._BaseRate;
            set
            {
                this.ReportPropertyChanging("BaseRate");
                this._BaseRate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BaseRate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool Active
        {
            get => this._Active;
            set
            {
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP serialization, while
        /// DataMember includes it in data-contract output.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("EaModels", "Customers_Adjustment", "Customers")]
        public EntityCollection<Customer> Customers
        {
            // Returns the live EntityCollection, found by the Customers_Adjustment relationship
            // name and the Customers role. Adding or removing customers through it changes the
            // relationship the context tracks.
            get => ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Customer>("EaModels.Customers_Adjustment", "Customers");
            set
            {
                // A null assignment is ignored, so the existing collection stays;
                // InitializeRelatedCollection only attaches a collection that is supplied.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Customer>("EaModels.Customers_Adjustment", "Customers", value);
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string Description
        {
            get => 
                this._Description;
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int Flags
        {
            get => 
                this._Flags;
            set
            {
                this.ReportPropertyChanging("Flags");
                // Flags is stored whole as one int; this class defines no values for it.
                this._Flags = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Flags");
            }
        }

        /// <summary>
        /// PercentOfTotal is a double while the fees are decimal, and C# has no implicit conversion
        /// between the two. So BaseRate * PercentOfTotal does not compile without an explicit cast
        /// such as (decimal)PercentOfTotal.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public double PercentOfTotal
        {
            get => 
                this._PercentOfTotal;
            set
            {
                this.ReportPropertyChanging("PercentOfTotal");
                this._PercentOfTotal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PercentOfTotal");
            }
        }

        /// <summary>
        /// No relation between MinimumFee and MaximumFee is checked. For example, MinimumFee 50 and
        /// MaximumFee 10 are both stored as assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public decimal MaximumFee
        {
            get => 
                this._MaximumFee;
            set
            {
                this.ReportPropertyChanging("MaximumFee");
                this._MaximumFee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaximumFee");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public decimal MinimumFee
        {
            get => 
                this._MinimumFee;
            set
            {
                this.ReportPropertyChanging("MinimumFee");
                this._MinimumFee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MinimumFee");
            }
        }
    }
}
