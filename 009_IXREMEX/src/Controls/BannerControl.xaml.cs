using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IXREMEX.Pages;
using IXREMEX.Properties;
using IXREMEX.Services;
using IXREMEX.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BannerControl : StackLayout
    {
        #region Controls

        /// <summary>
        /// These fields are assigned only in InitializeComponent, and the handlers rely on them
        /// being set.
        /// </summary>
        private Grid HeaderBar;
        private Image LogoImage;
        private Label TitleLabel;
        private StackLayout LogoutButton;
        private StackLayout RefreshButton;
        private StackLayout BackButton;
        private StackLayout MenuButton;
        private Image ImageUserMenu;
        private StackLayout MenuView;
        private StackLayout MenuOptionPersonalData;
        private StackLayout PersonalDataContent;
        private StackLayout MenuOptionNotifications;
        private StackLayout NotificationsContent;
        private StackLayout MenuOptionDocuments;
        private StackLayout DocumentsContent;
        private StackLayout MenuOptionPermissions;
        private StackLayout PermissionsContent;
        private StackLayout MenuOptionAboutUs;
        private StackLayout AboutUsContent;
        private StackLayout MenuOptionContact;
        private StackLayout ContactContent;
        private StackLayout MenuOptionLogout;
        private StackLayout LogoutContent;
        private StackLayout MenuOptionExit;
        private StackLayout ExitContent;

        #endregion

        #region Contructor

        public BannerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The whole banner is built in code. mainGrid has two auto-height rows: row 0 holds the
        /// header bar and row 1 holds the drop-down menu, which starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            SetDynamicResource(VisualElement.BackgroundColorProperty, "PrimaryColor");
            HorizontalOptions = LayoutOptions.FillAndExpand;
            Spacing = 0;

            var mainGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                BackgroundColor = Color.Aqua,
                VerticalOptions = LayoutOptions.Fill,
                Margin = new OnPlatform<Thickness> { iOS = new Thickness(0, 12, 0, 0) }
            };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Header
            HeaderBar = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = new OnPlatform<double> { Android = 50, WinPhone = 50, iOS = 55 }
            };
            HeaderBar.SetDynamicResource(VisualElement.BackgroundColorProperty, "PrimaryColor");
            HeaderBar.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            HeaderBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            Grid.SetRow(HeaderBar, 0);

            LogoImage = new Image
            {
                IsVisible = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new OnPlatform<Thickness>
                {
                    iOS = new Thickness(12, 18, 12, 7),
                    Android = new Thickness(12, 9, 12, 9),
                    WinPhone = new Thickness(12, 14, 12, 14)
                }
            };
            LogoImage.SetDynamicResource(Image.SourceProperty, "LogoImageSource");
            LogoImage.SetDynamicResource(VisualElement.BackgroundColorProperty, "PrimaryColor");
            Grid.SetRow(LogoImage, 0);
            Grid.SetColumn(LogoImage, 0);
            HeaderBar.Children.Add(LogoImage);

            var titleContainer = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Padding = new OnPlatform<Thickness>
                {
                    iOS = new Thickness(12, 25, 12, 12),
                    Android = new Thickness(12, 10, 12, 8),
                    WinPhone = new Thickness(12, 14, 12, 18)
                }
            };
            Grid.SetRow(titleContainer, 0);
            Grid.SetColumn(titleContainer, 0);

            TitleLabel = new Label
            {
                IsVisible = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            TitleLabel.SetDynamicResource(VisualElement.StyleProperty, "PageTitleLabelStyle");
            titleContainer.Children.Add(TitleLabel);
            HeaderBar.Children.Add(titleContainer);

            LogoutButton = CreateHeaderButton(LayoutOptions.End,
                new OnPlatform<Thickness>
                {
                    iOS = new Thickness(2, 12, 47, 5),
                    Android = new Thickness(2, 2, 47, 2),
                    WinPhone = new Thickness(2, 2, 47, 2)
                },
                true, LogoutButton_OnTapped);
            LogoutButton.Children.Add(CreateHeaderIcon(new OnPlatform<ImageSource>
            {
                iOS = "logout.png",
                Android = "logout.png",
                WinPhone = "Resources/logout.png"
            }, true));
            HeaderBar.Children.Add(LogoutButton);

            RefreshButton = CreateHeaderButton(LayoutOptions.End,
                new OnPlatform<Thickness>
                {
                    iOS = new Thickness(5, 18, 9, 7),
                    Android = new Thickness(2, 2, 4, 7),
                    WinPhone = new Thickness(2, 2, 4, 7)
                },
                true, RefreshButton_OnTapped);
            RefreshButton.Children.Add(CreateHeaderIcon(new OnPlatform<ImageSource>
            {
                iOS = "rsmrefresh.png",
                Android = "rsmrefresh.png",
                WinPhone = "Resources/rsmrefresh.png"
            }, true));
            HeaderBar.Children.Add(RefreshButton);

            BackButton = CreateHeaderButton(LayoutOptions.Start,
                new OnPlatform<Thickness>
                {
                    iOS = new Thickness(9, 17, 4, 5),
                    Android = new Thickness(6, 2, 4, 2),
                    WinPhone = new Thickness(6, 2, 4, 2)
                },
                false, BackButton_OnTapped);
            BackButton.Children.Add(CreateHeaderIcon("previous.png", true));
            HeaderBar.Children.Add(BackButton);

            MenuButton = CreateHeaderButton(LayoutOptions.Start,
                new OnPlatform<Thickness>
                {
                    iOS = new Thickness(9, 17, 4, 5),
                    Android = new Thickness(6, 2, 4, 2),
                    WinPhone = new Thickness(6, 2, 4, 2)
                },
                false, MenuButton_OnTapped);
            ImageUserMenu = CreateHeaderIcon(null, false);
            MenuButton.Children.Add(ImageUserMenu);
            HeaderBar.Children.Add(MenuButton);

            mainGrid.Children.Add(HeaderBar);

            // Menu
            MenuView = new StackLayout
            {
                IsVisible = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };
            MenuView.SetDynamicResource(VisualElement.BackgroundColorProperty, "SecondaryColor");
            Grid.SetRow(MenuView, 1);

            MenuOptionPersonalData = CreateMenuOption("menupersonaldata.png", 20, false, IXREMEX.Properties.Resources.MenuOptionPersonalData, PersonalData_OnTapped, out PersonalDataContent);
            MenuView.Children.Add(MenuOptionPersonalData);

            MenuOptionNotifications = CreateMenuOption("notificaciones.png", 34, true, IXREMEX.Properties.Resources.MenuOptionNotifications, Notifications_OnTapped, out NotificationsContent);
            MenuView.Children.Add(MenuOptionNotifications);

            MenuOptionDocuments = CreateMenuOption("documentos.png", 34, true, IXREMEX.Properties.Resources.MenuOptionDocuments, Documents_OnTapped, out DocumentsContent);
            MenuView.Children.Add(MenuOptionDocuments);

            MenuOptionPermissions = CreateMenuOption("segclients.png", 34, true, IXREMEX.Properties.Resources.MenuOptionPermissions, Permissions_OnTapped, out PermissionsContent);
            MenuView.Children.Add(MenuOptionPermissions);

            MenuOptionAboutUs = CreateMenuOption("menuabout.png", 20, false, IXREMEX.Properties.Resources.MenuOptionAboutUs, AboutUs_OnTapped, out AboutUsContent);
            MenuView.Children.Add(MenuOptionAboutUs);

            MenuOptionContact = CreateMenuOption("menucontact.png", 20, false, IXREMEX.Properties.Resources.MenuOptionContact, Contact_OnTapped, out ContactContent);
            MenuView.Children.Add(MenuOptionContact);

            MenuOptionLogout = CreateMenuOption("menulogout.png", 20, false, IXREMEX.Properties.Resources.MenuOptionLogout, Logout_OnTapped, out LogoutContent);
            MenuView.Children.Add(MenuOptionLogout);

            MenuOptionExit = CreateMenuOption("logout.png", 20, false, IXREMEX.Properties.Resources.MenuOptionsExit, Exit_OnTapped, out ExitContent);
            MenuView.Children.Add(MenuOptionExit);

            mainGrid.Children.Add(MenuView);

            Children.Add(mainGrid);
        }

        /// <summary>
        /// Every header button starts hidden and is placed in row 0, column 0 of the header. The
        /// buttons overlap, and only horizontalOptions (Start or End) plus the margin separate
        /// them. Callers are expected to make the relevant ones visible.
        /// </summary>
        private static StackLayout CreateHeaderButton(LayoutOptions horizontalOptions, Thickness margin, bool primaryBackground, EventHandler onTapped)
        {
            var button = new StackLayout
            {
                IsVisible = false,
                HorizontalOptions = horizontalOptions,
                VerticalOptions = LayoutOptions.Center,
                Margin = margin
            };
            // With primaryBackground set, the button's background follows the "PrimaryColor"
            // resource so it blends with the header. Back and Menu pass false.
            if (primaryBackground)
                button.SetDynamicResource(VisualElement.BackgroundColorProperty, "PrimaryColor");
            Grid.SetRow(button, 0);
            Grid.SetColumn(button, 0);

            var tap = new TapGestureRecognizer();
            tap.Tapped += onTapped;
            button.GestureRecognizers.Add(tap);

            return button;
        }

        /// <summary>
        /// A null source leaves Source unset. The menu button's icon is created this way and given
        /// no image here.
        /// </summary>
        private static Image CreateHeaderIcon(ImageSource source, bool primaryBackground)
        {
            var image = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = new OnPlatform<double> { iOS = 22, Android = 25, WinPhone = 20 }
            };
            if (source != null)
                image.Source = source;
            if (primaryBackground)
                image.SetDynamicResource(VisualElement.BackgroundColorProperty, "PrimaryColor");

            return image;
        }

        /// <summary>
        /// Builds one drop-down row: a tappable horizontal content block with an icon and label,
        /// followed by a separator line. The content block is returned through the out parameter
        /// because LoadMenu animates that block, not the outer option.
        /// </summary>
        private static StackLayout CreateMenuOption(string icon, double iconHeight, bool iconOutset, string text, EventHandler onTapped, out StackLayout content)
        {
            var option = new StackLayout
            {
                Spacing = 0,
                Margin = new Thickness(15, 0, 15, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            option.SetDynamicResource(VisualElement.BackgroundColorProperty, "SecondaryColor");

            content = new StackLayout
            {
                Margin = new Thickness(5, 10, 5, 10),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center
            };
            // The tap recognizer sits on the content block, so the separator and side margins do
            // not respond to taps.
            var tap = new TapGestureRecognizer();
            tap.Tapped += onTapped;
            content.GestureRecognizers.Add(tap);

            var image = new Image
            {
                Source = icon,
                HeightRequest = iconHeight,
                VerticalOptions = LayoutOptions.Center
            };
            // A margin of -7 on every side lets the larger icons (height 34) spread into the
            // surrounding space. Row height then stays close to the rows with 20-high icons.
            if (iconOutset)
                image.Margin = new Thickness(-7);
            content.Children.Add(image);

            var label = new Label
            {
                Margin = new Thickness(10, 0, 0, 0),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = text
            };
            label.SetDynamicResource(VisualElement.StyleProperty, "MenuLabelStyle");
            content.Children.Add(label);

            option.Children.Add(content);

            // A 1-unit line under each option, coloured by the "White" resource.
            var separator = new BoxView { HeightRequest = 1 };
            // "White" is a resource key, so the colour can change with the theme.
            separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            option.Children.Add(separator);

            return option;
        }

        #endregion

        #region Event

        /// <summary>
        /// Opens the drop-down by animating every option in.
        /// </summary>
        private async void MenuButton_OnTapped(object sender, EventArgs e)
        {
            try
            {
                await LoadMenu(true);
            }
            catch (Exception ex)
            {
                return;
            }
        }

        #region Functions

        public async void Logout()
        {
            try
            {
                // Signs out through the shared AuthService instance.
                await AuthService.Default.Signout();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        public void Exit()
        {
            try
            {
                // Ends the app by killing the current process.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch (Exception ex)
            {
                return;
            }
        }
        
        private async void PersonalData_OnTapped(object sender, EventArgs e)
        {
            try
            {
                NavigateToViewModel viewModel = new NavigateToViewModel();
                viewModel.IsMessaging = false;
                // A fresh parameter dictionary for each tap means the Add call never meets an
                // existing key.
                viewModel.Parameters = new Dictionary<string, object>();
                // The key "MenuSelected" must match what the Menus page reads from Parameters.
                viewModel.Parameters.Add("MenuSelected", IXREMEX.Pages.MenusViewModel.MenuItemTypeEnum.PersonalData);

                // Every menu option navigates to the same Menus page. Only the "MenuSelected"
                // value differs, and it tells that page which section to show. After navigating,
                // one page is popped from the same navigator's stack.
                var uri = new Uri("http://IXREMEX/Menus");
                var navigationParameter = new Dictionary<string, object>();
                navigationParameter.Add(ConstantsNavigation.NAVIGATE_VIEWMODEL, viewModel);
                await AppContext.CurrentPage.Navigator.NavigateTo(uri, navigationParameter);
                await AppContext.CurrentPage.Navigator.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private async void Contact_OnTapped(object sender, EventArgs e)
        {
            try
            {
                NavigateToViewModel viewModel = new NavigateToViewModel();
                viewModel.IsMessaging = false;
                viewModel.Parameters = new Dictionary<string, object>();
                viewModel.Parameters.Add("MenuSelected", IXREMEX.Pages.MenusViewModel.MenuItemTypeEnum.Contact);

                var uri = new Uri("http://IXREMEX/Menus");
                var navigationParameter = new Dictionary<string, object>();
                navigationParameter.Add(ConstantsNavigation.NAVIGATE_VIEWMODEL, viewModel);
                await AppContext.CurrentPage.Navigator.NavigateTo(uri, navigationParameter);
                await AppContext.CurrentPage.Navigator.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private async void Notifications_OnTapped(object sender, EventArgs e)
        {
            try
            {
                NavigateToViewModel viewModel = new NavigateToViewModel();
                viewModel.IsMessaging = false;
                viewModel.Parameters = new Dictionary<string, object>();
                viewModel.Parameters.Add("MenuSelected", IXREMEX.Pages.MenusViewModel.MenuItemTypeEnum.Notifications);

                var uri = new Uri("http://IXREMEX/Menus");
                var navigationParameter = new Dictionary<string, object>();
                navigationParameter.Add(ConstantsNavigation.NAVIGATE_VIEWMODEL, viewModel);
                await AppContext.CurrentPage.Navigator.NavigateTo(uri, navigationParameter);
                await AppContext.CurrentPage.Navigator.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private async void Documents_OnTapped(object sender, EventArgs e)
        {
            try
            {
                NavigateToViewModel viewModel = new NavigateToViewModel();
                viewModel.IsMessaging = false;
                viewModel.Parameters = new Dictionary<string, object>();
                viewModel.Parameters.Add("MenuSelected", IXREMEX.Pages.MenusViewModel.MenuItemTypeEnum.Documents);

                var uri = new Uri("http://IXREMEX/Menus");
                var navigationParameter = new Dictionary<string, object>();
                navigationParameter.Add(ConstantsNavigation.NAVIGATE_VIEWMODEL, viewModel);
                await AppContext.CurrentPage.Navigator.NavigateTo(uri, navigationParameter);
                await AppContext.CurrentPage.Navigator.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private async void Permissions_OnTapped(object sender, EventArgs e)
        {
            try
            {
                NavigateToViewModel viewModel = new NavigateToViewModel();
                viewModel.IsMessaging = false;
                viewModel.Parameters = new Dictionary<string, object>();
                viewModel.Parameters.Add("MenuSelected", IXREMEX.Pages.MenusViewModel.MenuItemTypeEnum.Permissions);

                var uri = new Uri("http://IXREMEX/Menus");
                var navigationParameter = new Dictionary<string, object>();
                navigationParameter.Add(ConstantsNavigation.NAVIGATE_VIEWMODEL, viewModel);
                await AppContext.CurrentPage.Navigator.NavigateTo(uri, navigationParameter);
                await AppContext.CurrentPage.Navigator.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private async void AboutUs_OnTapped(object sender, EventArgs e)
        {
            try
            {

                NavigateToViewModel viewModel = new NavigateToViewModel();
                viewModel.IsMessaging = false;
                viewModel.Parameters = new Dictionary<string, object>();
                viewModel.Parameters.Add("MenuSelected", IXREMEX.Pages.MenusViewModel.MenuItemTypeEnum.AboutUs);

                var uri = new Uri("http://IXREMEX/Menus");
                var navigationParameter = new Dictionary<string, object>();
                navigationParameter.Add(ConstantsNavigation.NAVIGATE_VIEWMODEL, viewModel);
                await AppContext.CurrentPage.Navigator.NavigateTo(uri, navigationParameter);
                await AppContext.CurrentPage.Navigator.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private void Logout_OnTapped(object sender, EventArgs e)
        {

        }

        private void Exit_OnTapped(object sender, EventArgs e)
        {

        }
        #endregion

        #endregion

        #region Button Header

        public void LogoutButton_OnTapped(object sender, EventArgs e)
        {
            try
            {
                // Closes the menu, then signs out.
                LoadMenu(false);
                Logout();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        public async void RefreshButton_OnTapped(object sender, EventArgs e)
        {
            try
            {
                // The menu is fully closed before the Chat page is opened.
                await LoadMenu(false);
                var uri = new Uri("http://IXREMEX/Chat");
                await AppContext.CurrentPage.Navigator.NavigateTo(uri);
            }
            catch (Exception ex)
            {
                return;
            }
        }

        public async void BackButton_OnTapped(object sender, EventArgs e)
        {
            try
            {
                LoadMenu(false);
                // Any open popup is dismissed before the page stack is considered.
                await AppContext.Navigator.Navigation.PopPopupAsync();

                // Pops a page only when more than one page is on the stack, so the root page is
                // never removed.
                if (AppContext.Navigator.Navigation.NavigationStack.Count > 1)
                    await AppContext.Navigator.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private async Task LoadMenu(bool viewOn = false)
        {
            try
            {
                // Items close from the bottom option (Exit) up to the top (PersonalData), one at a
                // time, because each animation is awaited before the next starts. MenuView's
                // visibility is switched only after all eight have finished. On close, the panel
                // stays shown while its items animate out. On open, the panel becomes visible only
                // once every item's animation has run.
                await AnimationService.AppearAnimationDivide(ExitContent, viewOn);
                await AnimationService.AppearAnimationDivide(LogoutContent, viewOn);
                await AnimationService.AppearAnimationDivide(ContactContent, viewOn);
                await AnimationService.AppearAnimationDivide(AboutUsContent, viewOn);
                await AnimationService.AppearAnimationDivide(PermissionsContent, viewOn);
                await AnimationService.AppearAnimationDivide(DocumentsContent, viewOn);
                await AnimationService.AppearAnimationDivide(NotificationsContent, viewOn);
                await AnimationService.AppearAnimationDivide(PersonalDataContent, viewOn);
                MenuView.IsVisible = viewOn;
            }
            catch (Exception ex)
            {
                return;
            }
        }

        #endregion

    }
}
