/*
 * Builds the operators page entirely in code. It is a two-row grid with a banner on top, and below
 * it a content area holding a bound error message, the operator list and a chat history button.
 * Two modals and a busy layer are then added over both rows. Every piece takes its data and
 * commands from binding paths, so the page's binding context must expose those property and
 * command names. The static helpers each return a layout already assigned to a row of the four-row
 * modal grid, and CreateModal wraps that grid in a dimmed covering layer. Children added later to
 * the main grid draw over earlier ones, so the modals cover the content and the busy layer, added
 * last, covers everything.
 */
using Xamarin.Forms;
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Helpers.Converter;
using IXREMEX.Controls;
using AppStrings = IXREMEX.Properties.Resources;

namespace IXREMEX.Views.VideoCall
{
    /// <summary>
    /// Page to list the available operators.
    /// </summary>
    public partial class OperatorsListView : BaseContentPage
    {
        #region Private variables

        /// <summary>
        /// The label that shows the error message.
        /// </summary>
        private Label ErrorMessageLabel;

        /// <summary>
        /// The list of the operators.
        /// </summary>
        private ListView ListViewOperators;

        #endregion

        #region Private methods

        /// <summary>
        /// This method is used to build the layout of the page.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary
            {
                { "OperatorStatusEnumToImageConverter", new OperatorStatusEnumToImageConverter() },
                { "OperatorStatusEnumToVisibleConverter", new OperatorStatusEnumToVisibleConverter() },
                { "ChatStatusEnumToImageConverter", new ChatStatusEnumToImageConverter() },
                { "VideoStatusEnumToImageConverter", new VideoStatusEnumToImageConverter() }
            };

            var mainGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            mainGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");

            // Banner
            var banner = new BannerControl();
            banner.SetValue(BannerControl.ShowGoBackProperty, true);
            banner.SetValue(BannerControl.ShowTitleProperty, true);
            banner.SetValue(BannerControl.PageTitleProperty, AppStrings.Operadores);
            Grid.SetRow(banner, 0);
            Grid.SetColumn(banner, 0);
            banner.SetBinding(BannerControl.GoBackCommandProperty, "GoBackCommand");
            banner.SetValue(BannerControl.ShowRefreshProperty, true);
            banner.SetBinding(BannerControl.RefreshCommandProperty, "RefreshCommand");
            mainGrid.Children.Add(banner);

            // Content
            var contentLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(contentLayout, 1);

            var errorContainer = new StackLayout();
            errorContainer.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");

            var errorLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(20)
            };
            errorLayout.SetBinding(IsVisibleProperty, "ShowError");

            ErrorMessageLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            ErrorMessageLabel.SetDynamicResource(VisualElement.StyleProperty, "ErrorLabelStyle");
            ErrorMessageLabel.SetBinding(Label.TextProperty, "ErrorMessage");
            errorLayout.Children.Add(ErrorMessageLabel);
            errorContainer.Children.Add(errorLayout);
            contentLayout.Children.Add(errorContainer);

            ListViewOperators = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            ListViewOperators.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            ListViewOperators.ItemTapped += ListViewOperators_OnItemTapped;
            ListViewOperators.SetBinding(ListView.ItemsSourceProperty, "OperatorsList");
            ListViewOperators.ItemTemplate = CreateOperatorItemTemplate();
            contentLayout.Children.Add(ListViewOperators);

            var chatHistoryButton = new Button { Text = AppStrings.ChatHistory };
            chatHistoryButton.SetDynamicResource(VisualElement.StyleProperty, "BigButtonStyle");
            chatHistoryButton.SetBinding(Button.CommandProperty, "ChatHistoryCommand");
            contentLayout.Children.Add(new StackLayout
            {
                Padding = new Thickness(10, 10, 10, 10),
                Children = { chatHistoryButton }
            });
            mainGrid.Children.Add(contentLayout);

            // Option modal
            var optionGrid = CreateModalGrid();
            optionGrid.Children.Add(CreateCloseLayout("CloseOptionModalCommand"));
            optionGrid.Children.Add(CreateTextLayout(AppStrings.OperatorInitChoice, 1));
            optionGrid.Children.Add(CreateOptionLayout("video.png", AppStrings.MenuVideoCall, "StartVideoCommand", 2, new Thickness(10, 20, 10, 10)));
            optionGrid.Children.Add(CreateOptionLayout("chat.png", AppStrings.Chat, "StartChatCommand", 3, new Thickness(10, 10, 10, 20)));
            optionGrid.Children.Add(CreateTextLayout(AppStrings.OperatorInitChoice, 1));
            mainGrid.Children.Add(CreateModal("ShowOptionModal", optionGrid));

            // Capture video modal
            var captureGrid = CreateModalGrid();
            captureGrid.Children.Add(CreateCloseLayout("CloseModalCaptureVideoCommand"));
            captureGrid.Children.Add(CreateTextLayout(AppStrings.AlertSendVideoBody, 1));
            captureGrid.Children.Add(CreateButtonLayout(AppStrings.Accept, "BigButtonStyle", "ShowCaptureAcceptCommand", 2, new Thickness(10, 20, 10, 0)));
            captureGrid.Children.Add(CreateButtonLayout(AppStrings.Cancel, "BigButtonSecondaryStyle", "ShowCaptureCancelCommand", 3, new Thickness(10, 10, 10, 0)));
            mainGrid.Children.Add(CreateModal("ShowModalCaptureVideo", captureGrid));

            // Busy indicator
            var busyLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            busyLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlackTransparent");
            busyLayout.SetBinding(IsVisibleProperty, "IsBusy");
            Grid.SetRow(busyLayout, 0);
            Grid.SetColumn(busyLayout, 0);
            Grid.SetRowSpan(busyLayout, 2);

            var activityIndicator = new ActivityIndicator
            {
                IsEnabled = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            activityIndicator.SetDynamicResource(ActivityIndicator.ColorProperty, "PrimaryColor");
            activityIndicator.SetBinding(IsVisibleProperty, "IsBusy");
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");

            busyLayout.Children.Add(new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { activityIndicator }
            });
            mainGrid.Children.Add(busyLayout);

            Content = mainGrid;
        }

        /// <summary>
        /// This method is used to create a modal that covers the page.
        /// </summary>
        /// <param name="visibilityPath">Binding path of the visibility.</param>
        /// <param name="content">Content of the modal.</param>
        /// <returns>The modal layout.</returns>
        private static StackLayout CreateModal(string visibilityPath, Grid content)
        {
            var modal = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Row 0 with a row span of 2 covers both the banner row and the content row of the
            // page grid, so the overlay hides the whole page.
            Grid.SetRow(modal, 0);
            Grid.SetColumn(modal, 0);
            Grid.SetRowSpan(modal, 2);
            // The path comes from the caller, for example "ShowOptionModal", so the view model
            // opens and closes this modal by toggling that property on the inherited binding
            // context.
            modal.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            // The "BlackTransparent" resource dims the page behind the card, and it is looked up
            // dynamically, so it follows changes to that resource.
            modal.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlackTransparent");

            // A margin of 30 leaves a band of dimmed background around the card. Center keeps the
            // card in the middle vertically when the content is shorter than the screen.
            var frame = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HasShadow = false,
                Margin = new Thickness(30),
                VerticalOptions = LayoutOptions.Center,
                Content = content
            };
            frame.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");

            var frameLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Children = { frame }
            };

            // The ScrollView lets a card taller than the available height still be scrolled into
            // view instead of being clipped.
            modal.Children.Add(new ScrollView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = frameLayout
            });
            return modal;
        }

        /// <summary>
        /// This method is used to create the grid inside a modal.
        /// </summary>
        /// <returns>The grid.</returns>
        private static Grid CreateModalGrid()
        {
            // The four Auto rows match the indices the helpers use: 0 for close, 1 for text, and 2
            // and 3 for options or buttons. Zero padding and zero row spacing leave all gaps to
            // each row's own padding.
            return new Grid
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
        }

        /// <summary>
        /// This method is used to create the close button of a modal.
        /// </summary>
        /// <param name="commandPath">Binding path of the close command.</param>
        /// <returns>The layout with the close button.</returns>
        private static StackLayout CreateCloseLayout(string commandPath)
        {
            var closeButton = new AnimatedButton();
            // The command path, for example "CloseOptionModalCommand", is resolved against the
            // modal's inherited binding context.
            closeButton.SetBinding(AnimatedButton.ClickCommandProperty, commandPath);
            // The image is the visible template of the button. End alignment pushes the 30-wide
            // icon to the end of the row.
            closeButton.SetValue(AnimatedButton.ButtonTemplateProperty, new Image
            {
                Source = "delcolor.png",
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5)
            });

            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { closeButton }
            };
            // The row is always 0, so the close control sits at the top of every modal grid.
            Grid.SetRow(layout, 0);
            return layout;
        }

        /// <summary>
        /// This method is used to create a text row of a modal.
        /// </summary>
        /// <param name="text">Text to show.</param>
        /// <param name="row">Grid row.</param>
        /// <returns>The layout with the text.</returns>
        private static StackLayout CreateTextLayout(string text, int row)
        {
            var label = new Label { Text = text };
            label.SetDynamicResource(VisualElement.StyleProperty, "StandardLabelStyle");

            // The padding is 10 on the sides and top and 0 at the bottom. The gap below the text
            // therefore comes from the next row's top padding.
            var layout = new StackLayout
            {
                Padding = new Thickness(10, 10, 10, 0),
                Children = { label }
            };
            Grid.SetRow(layout, row);
            return layout;
        }

        /// <summary>
        /// This method is used to create an option of the option modal.
        /// </summary>
        /// <param name="imageSource">Image of the option.</param>
        /// <param name="text">Text of the option.</param>
        /// <param name="commandPath">Binding path of the command.</param>
        /// <param name="row">Grid row.</param>
        /// <param name="padding">Padding of the row.</param>
        /// <returns>The layout with the option.</returns>
        private static StackLayout CreateOptionLayout(string imageSource, string text, string commandPath, int row, Thickness padding)
        {
            var optionButton = new AnimatedButton();
            // The orientation is set through StackLayout's bindable property, so the icon and the
            // label sit side by side inside the button.
            optionButton.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
            optionButton.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            optionButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            optionButton.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(10));
            // The path is bound per option, for example "StartVideoCommand" or "StartChatCommand".
            optionButton.SetBinding(AnimatedButton.ClickCommandProperty, commandPath);

            // A fixed height of 30 keeps the icons the same size, and the right margin of 10
            // separates the icon from the text.
            optionButton.Children.Add(new Image
            {
                Source = imageSource,
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 10, 0)
            });

            var label = new Label
            {
                Text = text,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            label.SetDynamicResource(VisualElement.StyleProperty, "StandardLabelStyle");
            optionButton.Children.Add(label);

            var whiteLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { optionButton }
            };
            whiteLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");

            // Padding of 2 around the white layout, over a PrimaryColor background, leaves a
            // 2-unit strip of that color showing. This strip draws the option's border.
            var borderLayout = new StackLayout
            {
                Padding = new Thickness(2),
                Children = { whiteLayout }
            };
            borderLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "PrimaryColor");

            // The caller's padding spaces the options. For example, (10,20,10,10) for video and
            // then (10,10,10,20) for chat gives 20 above the first option, 10+10=20 between the
            // two, and 20 below the last.
            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = padding,
                Children = { borderLayout }
            };
            // The row comes from the caller: 2 or 3 for the two options.
            Grid.SetRow(layout, row);
            return layout;
        }

        /// <summary>
        /// This method is used to create a button row of a modal.
        /// </summary>
        /// <param name="text">Text of the button.</param>
        /// <param name="styleKey">Style of the button.</param>
        /// <param name="commandPath">Binding path of the command.</param>
        /// <param name="row">Grid row.</param>
        /// <param name="padding">Padding of the row.</param>
        /// <returns>The layout with the button.</returns>
        private static StackLayout CreateButtonLayout(string text, string styleKey, string commandPath, int row, Thickness padding)
        {
            var button = new Button();
            // The style key is chosen by the caller, such as "BigButtonStyle" for accept or
            // "BigButtonSecondaryStyle" for cancel. It is resolved dynamically from resources.
            button.SetDynamicResource(VisualElement.StyleProperty, styleKey);
            button.Text = text;
            // The command path, for example "ShowCaptureAcceptCommand", is resolved against the
            // modal's binding context.
            button.SetBinding(Button.CommandProperty, commandPath);

            // The caller's padding separates the buttons. For example, a top of 20 for the first
            // button and 10 for the second, with no bottom padding on either.
            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = padding,
                Children = { button }
            };
            Grid.SetRow(layout, row);
            return layout;
        }
        #endregion
    }
}
