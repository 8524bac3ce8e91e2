/*
 * Represents a sales order line identified only by a composite key of order ID and detail ID, with
 * no other columns or navigation properties. The factory sets both key parts, and each key setter
 * reports changes to the entity's change tracking only when the value actually differs.
 */
namespace IXREMEX.Core
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="SalesOrderDetail")]
    public class SalesOrderDetail : EntityObject
    {
        /// <summary>
        /// CreateSalesOrderDetail(10, 3) yields an unattached entity whose key pair is (10, 3); the
        /// two parts together must be unique.
        /// </summary>
        public static SalesOrderDetail CreateSalesOrderDetail(int salesOrderID, int detailID)
        {
            SalesOrderDetail salesOrderDetail = new SalesOrderDetail();
            salesOrderDetail.SalesOrderID = salesOrderID;
            salesOrderDetail.DetailID = detailID;
            return salesOrderDetail;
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
                // The same-value guard keeps repeated key assignments from reaching the change
                // tracker, which rejects key edits on tracked entities.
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
    }
}
