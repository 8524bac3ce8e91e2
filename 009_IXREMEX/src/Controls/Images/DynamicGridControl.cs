/*
 * A Grid that rebuilds its children from ItemSource and ItemTemplate. It uses four equal star
 * columns, one Auto-height row per four items, and one view per item with the item as its
 * BindingContext. When the current collection raises CollectionChanged the grid rebuilds, and the
 * old collection's handler is removed when ItemSource is replaced.
 */
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace IXREMEX.Controls.Images
{
    /// <summary>
    /// Lays out one ItemTemplate view per item of ItemSource in a grid, filling the rows from
    /// left to right. Rebuilt whenever ItemSource, its contents or ItemTemplate change.
    /// </summary>
    public class DynamicGridControl : Grid
    {
        private const int Columns = 4;

        public static readonly BindableProperty ItemSourceProperty =
            BindableProperty.Create(nameof(ItemSource), typeof(IEnumerable), typeof(DynamicGridControl),
                propertyChanged: OnItemSourceChanged);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(DynamicGridControl),
                propertyChanged: (bindable, oldValue, newValue) => ((DynamicGridControl)bindable).LoadItems());

        public IEnumerable ItemSource
        {
            get => (IEnumerable)GetValue(ItemSourceProperty);
            set => SetValue(ItemSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        private static void OnItemSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (DynamicGridControl)bindable;
            // Unhooking the old collection keeps it from rebuilding this grid after it has been
            // replaced.
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= control.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += control.OnCollectionChanged;
            control.LoadItems();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            LoadItems();
        }

        private void LoadItems()
        {
            // Each rebuild starts from nothing, so adding a single item still recreates every
            // view. With no source or no template, the grid ends up empty.
            Children.Clear();
            RowDefinitions.Clear();
            ColumnDefinitions.Clear();
            if (ItemSource == null || ItemTemplate == null)
                return;

            for (var column = 0; column < Columns; column++)
                ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var index = 0;
            foreach (var item in ItemSource)
            {
                // A DataTemplateSelector picks a template for each item; any other template is
                // used for all items.
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                if (template.CreateContent() is View view)
                {
                    // index counts placed views only, so content that is not a View leaves no gap.
                    // Six items fill row 0 and columns 0 and 1 of row 1, the sixth landing at
                    // column 1, row 1.
                    if (index % Columns == 0)
                        RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    view.BindingContext = item;
                    Children.Add(view, index % Columns, index / Columns);
                    index++;
                }
            }
        }
    }
}
