/*
 * Maps one ActivityCodeCategory row of the EaModels model onto an Entity Framework EntityObject: a
 * key, a name, a description and eight boolean settings. Each setter reports the change before and
 * after writing the value through StructuralObject.SetValidValue, so a tracking ObjectContext
 * records it and PropertyChanged listeners are told. The factory builds an instance by running
 * those setters in order. The class declares no navigation property of its own; the link to
 * activity codes is reached from ActivityCode through its Category property and the
 * ActivityCodes_ActivityCodeCategory relationship.
 */
namespace IXREMEX.Core
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [EdmEntityType(NamespaceName="EaModels", Name="ActivityCodeCategory"), Serializable, DataContract(IsReference=true)]
    public class ActivityCodeCategory : EntityObject
    {
        /// <summary>
        /// Each property reads and writes one of these fields. Writing a field directly bypasses
        /// change reporting, so the context would not see that edit.
        /// </summary>
        private int _ActivityCodeCategoryID;
        private string _Name;
        private string _Description;
        private bool _UseInTimeCardEntry;
        private bool _UseInServiceCalls;
        private bool _UseInUnavailable;
        private bool _Billable;
        private bool _PaidTime;
        private bool _RequirePayrollAdminRights;
        private bool _WorkTime;
        private bool _Active;

        /// <summary>
        /// Sets all eleven values through the setters in the order listed. A null name or
        /// description throws ConstraintException partway, after the key has been set, and no
        /// instance is returned.
        /// </summary>
        public static ActivityCodeCategory CreateActivityCodeCategory(int activityCodeCategoryID, string name, string description, bool useInTimeCardEntry, bool useInServiceCalls, bool useInUnavailable, bool billable, bool paidTime, bool requirePayrollAdminRights, bool workTime, bool active)
        {
            return new ActivityCodeCategory { 
                ActivityCodeCategoryID = activityCodeCategoryID, Name = name, Description = description, UseInTimeCardEntry = useInTimeCardEntry, UseInServiceCalls = useInServiceCalls, UseInUnavailable = useInUnavailable, 
                Billable = billable, PaidTime = paidTime, RequirePayrollAdminRights = requirePayrollAdminRights, WorkTime = workTime, Active = active };
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int ActivityCodeCategoryID
        {
            get => 
                this._ActivityCodeCategoryID;
            set
            {
                // Only a differing key reaches change reporting; assigning the ID already held
                // leaves the entity untouched and raises no notification.
                if (this._ActivityCodeCategoryID != value)
                {
                    this.ReportPropertyChanging("ActivityCodeCategoryID");
                    this._ActivityCodeCategoryID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ActivityCodeCategoryID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool Active
        {
            get => this._Active;
            set
            {
                // Non-key setters skip the equality check, so writing the same boolean again still
                // raises both notifications.
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool Billable
        {
            get => 
                this._Billable;
            set
            {
                this.ReportPropertyChanging("Billable");
                // The bool overload of SetValidValue takes no nullability argument and returns the
                // value as given.
                this._Billable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Billable");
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
                // The false argument marks the column non-nullable, so null throws
                // ConstraintException after ReportPropertyChanging but before the field changes
                // and before ReportPropertyChanged runs.
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string Name
        {
            get => 
                this._Name;
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool PaidTime
        {
            get => 
                this._PaidTime;
            set
            {
                this.ReportPropertyChanging("PaidTime");
                // The boolean settings are stored independently, and nothing here ties PaidTime,
                // WorkTime and Billable together. For example, Billable true with PaidTime false
                // is kept exactly as assigned.
                this._PaidTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PaidTime");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool RequirePayrollAdminRights
        {
            get => 
                this._RequirePayrollAdminRights;
            set
            {
                this.ReportPropertyChanging("RequirePayrollAdminRights");
                // Only the flag is stored; no rights check happens in this class.
                this._RequirePayrollAdminRights = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RequirePayrollAdminRights");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool UseInServiceCalls
        {
            get => 
                this._UseInServiceCalls;
            set
            {
                this.ReportPropertyChanging("UseInServiceCalls");
                // UseInServiceCalls, UseInTimeCardEntry and UseInUnavailable are separate columns,
                // so a category can carry any combination of the three, including none.
                this._UseInServiceCalls = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseInServiceCalls");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool UseInTimeCardEntry
        {
            get => 
                this._UseInTimeCardEntry;
            set
            {
                this.ReportPropertyChanging("UseInTimeCardEntry");
                this._UseInTimeCardEntry = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseInTimeCardEntry");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool UseInUnavailable
        {
            get => 
                this._UseInUnavailable;
            set
            {
                this.ReportPropertyChanging("UseInUnavailable");
                this._UseInUnavailable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseInUnavailable");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool WorkTime
        {
            get => 
                this._WorkTime;
            set
            {
                this.ReportPropertyChanging("WorkTime");
                this._WorkTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WorkTime");
            }
        }
    }
}
