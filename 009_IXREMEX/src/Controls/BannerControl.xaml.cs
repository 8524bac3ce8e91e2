/*
 * Builds a header bar and a drop-down menu in code, then routes taps on them either to commands
 * supplied by the page or to a MessagingCenter message. InitializeComponent creates every element
 * and keeps references to them in private fields. The bindable Show properties switch header
 * elements on and off, and every element starts hidden. PageTitle writes straight into the title
 * label. The back and refresh taps close the menu through LoadMenu and then run GoBackCommand or
 * RefreshCommand. Most menu rows close the menu and publish the chosen MenuOptionEnum, but the
 * logout row calls Logout, which runs LogoutCommand.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using IXREMEX.Constants;
using IXREMEX.Core.Enums;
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
        /// All of these are assigned in InitializeComponent. The Content fields hold the tappable
        /// inner rows that LoadMenu fades. The MenuOption fields hold the outer rows, which also
        /// carry a separator.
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

        #region Bindable properties

        /// <summary>
        /// Each lambda picks the element to toggle at the moment the value changes, so it reads
        /// fields that the constructor has already filled. Back and Menu share one cell, the Start
        /// alignment and the same margins, so showing both places them on top of each other.
        /// </summary>
        public static readonly BindableProperty ShowGoBackProperty = CreateVisibility(nameof(ShowGoBack), banner => banner.BackButton);
        public static readonly BindableProperty ShowTitleProperty = CreateVisibility(nameof(ShowTitle), banner => banner.TitleLabel);
        public static readonly BindableProperty ShowRefreshProperty = CreateVisibility(nameof(ShowRefresh), banner => banner.RefreshButton);
        public static readonly BindableProperty ShowMenuProperty = CreateVisibility(nameof(ShowMenu), banner => banner.MenuButton);
        public static readonly BindableProperty ShowLogoProperty = CreateVisibility(nameof(ShowLogo), banner => banner.LogoImage);

        /// <summary>
        /// Only the text is set here. The label stays hidden until ShowTitle is true, and a null
        /// title clears the text.
        /// </summary>
        public static readonly BindableProperty PageTitleProperty = BindableProperty.Create(nameof(PageTitle), typeof(string), typeof(BannerControl),
            propertyChanged: (bindable, oldValue, newValue) => ((BannerControl)bindable).TitleLabel.Text = (string)newValue);

        /// <summary>
        /// These have no default value. Each handler invokes its command with ?., so when a command
        /// is unset the tap does no more than close the menu.
        /// </summary>
        public static readonly BindableProperty GoBackCommandProperty = BindableProperty.Create(nameof(GoBackCommand), typeof(ICommand), typeof(BannerControl));
        public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(BannerControl));
        public static readonly BindableProperty LogoutCommandProperty = BindableProperty.Create(nameof(LogoutCommand), typeof(ICommand), typeof(BannerControl));

        /// <summary>
        /// Each Show property makes one header element visible; all start hidden.
        /// </summary>
        private static BindableProperty CreateVisibility(string name, Func<BannerControl, VisualElement> element)
        {
            // The default of false matches the IsVisible = false that each element gets in
            // InitializeComponent. The callback runs only when the value actually changes, so
            // setting false on a new banner leaves the element as it was built.
            return BindableProperty.Create(name, typeof(bool), typeof(BannerControl), false,
                propertyChanged: (bindable, oldValue, newValue) => element((BannerControl)bindable).IsVisible = (bool)newValue);
        }

        public bool ShowGoBack { get => (bool)GetValue(ShowGoBackProperty); set => SetValue(ShowGoBackProperty, value); }
        public bool ShowTitle { get => (bool)GetValue(ShowTitleProperty); set => SetValue(ShowTitleProperty, value); }
        public bool ShowRefresh { get => (bool)GetValue(ShowRefreshProperty); set => SetValue(ShowRefreshProperty, value); }
        public bool ShowMenu { get => (bool)GetValue(ShowMenuProperty); set => SetValue(ShowMenuProperty, value); }
        public bool ShowLogo { get => (bool)GetValue(ShowLogoProperty); set => SetValue(ShowLogoProperty, value); }
        public string PageTitle { get => (string)GetValue(PageTitleProperty); set => SetValue(PageTitleProperty, value); }
        public ICommand GoBackCommand { get => (ICommand)GetValue(GoBackCommandProperty); set => SetValue(GoBackCommandProperty, value); }
        public ICommand RefreshCommand { get => (ICommand)GetValue(RefreshCommandProperty); set => SetValue(RefreshCommandProperty, value); }
        public ICommand LogoutCommand { get => (ICommand)GetValue(LogoutCommandProperty); set => SetValue(LogoutCommandProperty, value); }

        #endregion

        #region Contructor

        public BannerControl()
        {
            // Builds the whole visual tree in code, so every field exists before any bindable
            // property can change.
            InitializeComponent();
        }

        /// <summary>
        /// mainGrid has two Auto rows: the header in row 0 and the menu in row 1, so showing the
        /// menu makes the banner taller. HeaderBar has a single cell. Every header element sits at
        /// row 0, column 0 and is told apart only by alignment: logo and title centred, back and
        /// menu at Start, logout and refresh at End. Logout and refresh share the End edge. On
        /// Android, refresh keeps a right margin of 4 and logout a right margin of 47, which places
        /// logout to the left of refresh.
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
        /// Creates a hidden container for one header button and places it in HeaderBar's single
        /// cell. The caller adds the icon and then adds the container to HeaderBar. When
        /// primaryBackground is false, as for back and menu, the background colour is left unset.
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
            if (primaryBackground)
                button.SetDynamicResource(VisualElement.BackgroundColorProperty, "PrimaryColor");
            Grid.SetRow(button, 0);
            Grid.SetColumn(button, 0);

            // The tap is attached to the container rather than to the image, so the whole stack
            // around the icon responds.
            var tap = new TapGestureRecognizer();
            tap.Tapped += onTapped;
            button.GestureRecognizers.Add(tap);

            return button;
        }

        /// <summary>
        /// Gives all header icons the same sizing: each is fitted within a per-platform height of
        /// 22 on iOS, 25 on Android and 20 on WinPhone.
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
            // A null source leaves Source unset. The menu button's icon, ImageUserMenu, is created
            // this way, so it starts with no image.
            if (source != null)
                image.Source = source;
            if (primaryBackground)
                image.SetDynamicResource(VisualElement.BackgroundColorProperty, "PrimaryColor");

            return image;
        }

        /// <summary>
        /// Builds one menu row: an outer stack with side margins of 15 that holds a horizontal
        /// content row (icon, then label) and a one-unit separator. The content row goes back
        /// through the out parameter because LoadMenu fades that inner row, not the outer one. The
        /// separators therefore stay visible until MenuView itself is hidden.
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
            // Only the content row has a tap handler, so taps on the separator are not handled.
            var tap = new TapGestureRecognizer();
            tap.Tapped += onTapped;
            content.GestureRecognizers.Add(tap);

            var image = new Image
            {
                Source = icon,
                HeightRequest = iconHeight,
                VerticalOptions = LayoutOptions.Center
            };
            // A margin of -7 on every side shrinks the icon's layout footprint by 14 in each
            // direction. A 34-high icon then takes 34 - 14 = 20 units, the same room as the
            // options whose icons are 20 high.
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

            var separator = new BoxView { HeightRequest = 1 };
            // The separator colour comes from the dynamic resource named White, so it follows
            // whatever that resource holds.
            separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            option.Children.Add(separator);

            return option;
        }

        #endregion

        #region Event

        /// <summary>
        /// This handler only opens the menu. The menu closes through the option and header
        /// handlers, not by tapping this button again. As in every handler here, the catch keeps an
        /// exception from escaping an async void method, where no caller could observe it.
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

        /// <summary>
        /// Both the menu's logout row and the header's logout button call this method. Any
        /// exception thrown by the command is swallowed.
        /// </summary>
        public void Logout()
        {
            try
            {
                // Signing out is the page's LogoutCommand (it asks for confirmation first).
                LogoutCommand?.Execute(null);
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
                // Ends the app at once by killing its own process, with no page or command
                // involved. The menu's Exit option does not call this method; it sends
                // MenuOptionEnum.Exit as a message instead.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch (Exception ex)
            {
                return;
            }
        }
        
        /// <summary>
        /// The option handlers from here down differ mainly in the MenuOptionEnum they pass to
        /// SelectMenuOption.
        /// </summary>
        private async void PersonalData_OnTapped(object sender, EventArgs e)
        {
            try
            {
                await SelectMenuOption(MenuOptionEnum.PersonalData);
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
                await SelectMenuOption(MenuOptionEnum.Contact);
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
                await SelectMenuOption(MenuOptionEnum.Notifications);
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
                await SelectMenuOption(MenuOptionEnum.Documents);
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
                await SelectMenuOption(MenuOptionEnum.Permissions);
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
                await SelectMenuOption(MenuOptionEnum.AboutUs);
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// Unlike the other options, logout is not broadcast. The menu is closed, and then Logout
        /// runs the page's command directly.
        /// </summary>
        private async void Logout_OnTapped(object sender, EventArgs e)
        {
            try
            {
                await LoadMenu(false);
                Logout();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        private async void Exit_OnTapped(object sender, EventArgs e)
        {
            try
            {
                // Exit travels as a message like the other options, so what happens next depends
                // on the subscriber that receives it.
                await SelectMenuOption(MenuOptionEnum.Exit);
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// Closes the drop-down, then tells the page that listens (the insurances page, the only
        /// one showing the menu) which option was chosen; that page navigates to it. The sender
        /// type is BannerControl, as the subscription expects.
        /// </summary>
        private async Task SelectMenuOption(MenuOptionEnum option)
        {
            // Because the close is awaited first, the fade-out has finished before any subscriber
            // reacts to the message.
            await LoadMenu(false);
            // The option is sent as the message argument. A subscriber must use the types
            // BannerControl and MenuOptionEnum and the key MessagingConstants.OptionMenuSelected
            // to receive it.
            MessagingCenter.Send(this, MessagingConstants.OptionMenuSelected, option);
        }
        #endregion

        #endregion

        #region Button Header

        public void LogoutButton_OnTapped(object sender, EventArgs e)
        {
            try
            {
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
                // The menu is fully closed before the page refreshes.
                await LoadMenu(false);
                RefreshCommand?.Execute(null);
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
                await LoadMenu(false);
                // The page's GoBackCommand decides how to leave (some ask for confirmation).
                GoBackCommand?.Execute(null);
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// Fades the eight content rows one after another, from the bottom (Exit) up to the top
        /// (PersonalData), awaiting each fade. A full open or close therefore takes eight times
        /// AnimationConstants.AnimationTimeMilisec. MenuView's visibility changes only after all
        /// fades. When closing, the rows fade while still on screen and then the menu disappears.
        /// When opening, the fades run while the menu is still hidden, so it appears all at once at
        /// the end. viewOn defaults to false, so a bare call closes the menu.
        /// </summary>
        private async Task LoadMenu(bool viewOn = false)
        {
            try
            {
                await AppearAnimationDivide(ExitContent, viewOn);
                await AppearAnimationDivide(LogoutContent, viewOn);
                await AppearAnimationDivide(ContactContent, viewOn);
                await AppearAnimationDivide(AboutUsContent, viewOn);
                await AppearAnimationDivide(PermissionsContent, viewOn);
                await AppearAnimationDivide(DocumentsContent, viewOn);
                await AppearAnimationDivide(NotificationsContent, viewOn);
                await AppearAnimationDivide(PersonalDataContent, viewOn);
                MenuView.IsVisible = viewOn;
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// Shows or hides one menu item by fading it in or out.
        /// </summary>
        private static async Task AppearAnimationDivide(View item, bool viewOn)
        {
            // FadeTo changes only Opacity, so a faded-out row still takes up its space in the
            // layout. Taking it off screen is left to MenuView.IsVisible.
            await item.FadeTo(viewOn ? 1 : 0, AnimationConstants.AnimationTimeMilisec);
        }

        #endregion

    }
}
