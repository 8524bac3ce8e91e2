using IXREMEX.Core.Domain;
using IXREMEX.Views.Insurances;
using Xamarin.Forms;

namespace IXREMEX.Controls
{
    /// <summary>
    /// The option tiles of one policy in the insurances list: the detail tile always, the
    /// assistance tile when ShowFirstOption and the claim tile when ShowSecondOption. The tiles
    /// inherit the policy as their binding context and send the list messages when tapped.
    /// </summary>
    public class ListOptionsControl : StackLayout
    {
        public ListOptionsControl()
        {
            Orientation = StackOrientation.Horizontal;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            Children.Clear();
            if (!(BindingContext is Insurance insurance))
                return;

            Children.Add(new ListInsurancesDetailTemplate());
            if (insurance.ShowFirstOption)
                Children.Add(new ListInsurancesAssistenceTemplate());
            if (insurance.ShowSecondOption)
                Children.Add(new ListInsurancesSinisterTemplate());
        }
    }
}
