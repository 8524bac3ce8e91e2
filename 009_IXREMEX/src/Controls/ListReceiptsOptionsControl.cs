using IXREMEX.Views.Receipt;
using Xamarin.Forms;

namespace IXREMEX.Controls
{
    /// <summary>
    /// The option tiles of one receipt in the receipts list: the PDF copy tile always and the pay
    /// tile when the receipt has a payment value (Pagar). The tiles inherit the receipt as their
    /// binding context and send the receipt messages when tapped.
    /// </summary>
    public class ListReceiptsOptionsControl : StackLayout
    {
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            Children.Clear();
            if (!(BindingContext is Core.Domain.Receipt receipt))
                return;

            Children.Add(new ReceiptPdfTemplate());
            if (receipt.Pagar.HasValue)
                Children.Add(new ReceiptPayTemplate());
        }
    }
}
