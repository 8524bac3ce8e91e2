/*
 * Links a sales order line to a bin through a three-part key of order ID, detail ID and bin ID,
 * with no other data. Every property is part of the key, so the entity only records that the
 * pairing exists. Changing a pairing on a tracked entity means removing one row and adding another
 * rather than editing in place. Each setter skips notification when the value is unchanged.
 */
namespace IXREMEX.Core
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="SalesOrderDetailBin")]
    public class SalesOrderDetailBin : EntityObject
    {
        /// <summary>
        /// CreateSalesOrderDetailBin(10, 3, 7) gives the key (10, 3, 7). The same order and detail
        /// with another bin, such as (10, 3, 8), is a distinct entity.
        /// </summary>
        public static SalesOrderDetailBin CreateSalesOrderDetailBin(int salesOrderID, int detailID, int binID)
        {
            SalesOrderDetailBin salesOrderDetailBin = new SalesOrderDetailBin();
            salesOrderDetailBin.SalesOrderID = salesOrderID;
            salesOrderDetailBin.DetailID = detailID;
            salesOrderDetailBin.BinID = binID;
            return salesOrderDetailBin;
        }
        private int _SalesOrderID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int SalesOrderID
        {
            get
            {
                return this._SalesOrderID;
            }
            set
            {
                if (this._SalesOrderID != value)
                {
                    this.ReportPropertyChanging("SalesOrderID");
                    this._SalesOrderID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SalesOrderID");
                }
            }
        }

        private int _DetailID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int DetailID
        {
            get
            {
                return this._DetailID;
            }
            set
            {
                if (this._DetailID != value)
                {
                    this.ReportPropertyChanging("DetailID");
                    this._DetailID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DetailID");
                }
            }
        }

        private int _BinID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int BinID
        {
            get
            {
                return this._BinID;
            }
            set
            {
                // Guarded like the other key parts: unchanged values raise no notifications, and
                // Changing comes before the write so the old key can be recorded.
                if (this._BinID != value)
                {
                    this.ReportPropertyChanging("BinID");
                    this._BinID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BinID");
                }
            }
        }
    }
}
