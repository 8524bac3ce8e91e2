/*
 * Builds the app's dependency-injection container. A single IOCSetup object creates an
 * IocContainer, registers that container under IIocContainer and publishes it through the static
 * PlatformServiceContainer.Container, so code outside this class resolves from the same
 * registrations. InitDefaults then maps interfaces to implementations: first the navigation, HTTP,
 * threading and messaging infrastructure, then, through helper methods, the app's managers,
 * services, view models, views and repositories. Register and RegisterInstance let callers add
 * entries and return the same setup so calls can be chained. Every registration is a singleton
 * except the login view and login view model, which are transient.
 */
using Quatadex.Mobile.Core.Ioc;
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Navigation.Definition;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Repositories;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Http;
using IXREMEX.Core.Services.Settings;
using IXREMEX.Core.Services.Sms;
using IXREMEX.Core.Services.Geolocation;
using IXREMEX.Core.Services.Push;
using IXREMEX.Core.Services.Security;
using IXREMEX.Core.Services.Call;
using IXREMEX.Core.Services.DigitalSignature;
using IXREMEX.Core.Services.Document;
using IXREMEX.Core.Services.ConfigApp;
using IXREMEX.Core.Services.OpeningSinister;
using IXREMEX.Data;
using IXREMEX.Data.Repositories;
using IXREMEX.Ioc;

using IXREMEX.Managers;
using IXREMEX.Resources;
using IXREMEX.ViewModels;
using IXREMEX.Views;
using Quatadex.Mobile.Core.Threading;
using Quatadex.Mobile.XamarinComponents.Threading;
using Quatadex.Mobile.Core.Pages.Factory;
using Quatadex.Mobile.XamarinComponents.Views.Factory;
using	Quatadex.Mobile.Core.Services.Http;
using Quatadex.Mobile.Ioc;
using Quatadex.Mobile.Core.Resources;
using Quatadex.Mobile.Core.Navigation.Messaging;
using Quatadex.Mobile.XamarinComponents.Messaging;
using Quatadex.Mobile.Data.Core;
using Quatadex.Mobile.Core.ViewModels;
using Quatadex.Mobile.Core.Settings;
using IXREMEX.Settings;
using IXREMEX.Settings.Navigation;
using IXREMEX.Settings.Application;
using IXREMEX.Services;
using IXREMEX.Services.Geolocation;
using IXREMEX.Services.Push;
using IXREMEX.Services.Security;
using IXREMEX.Services.Sms;
using IXREMEX.Services.Settings;
using IXREMEX.Services.ConfigApp;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Settings;

namespace IXREMEX.IOC
{
    public class IOCSetup
    {
        /// <summary>
        /// Holds the one shared setup; it stays null until Instance is first read.
        /// </summary>
        private static IOCSetup _instance;
        /// <summary>
        /// Every registration in this class goes into this container; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private readonly IIocContainer _container;
        /// <summary>
        /// Instancia de la app. para mantener en 1 sola
        /// </summary>
        public static IOCSetup Instance
        {
            get
            {
                // The ?? operator builds the setup only when none exists yet, so the first read
                // runs the constructor and every later read returns the same object and therefore
                // the same container.
                _instance = _instance ?? new IOCSetup();
                return _instance;
            }
        }
        /// <summary>
        /// constructor protegido de singleton
        /// </summary>
        protected IOCSetup()
		{
			_container = new IocContainer();
			// Registering the container as its own IIocContainer entry lets classes resolved from
			// it ask for the container itself.
			_container.RegisterInstance<IIocContainer>(_container);
			// Publishes the container through a static property, so code holding no reference to
			// this setup still reaches the same registrations.
			PlatformServiceContainer.Container = _container;
			
		}
        /// <summary>
        /// Metodo para registrar un servicio
        /// </summary>
        /// <returns>La propia configuración.</returns>
        /// <typeparam name="TService">Tipo del servicio</typeparam>
        public IOCSetup Register<TService, TImpl>() where TImpl : TService
        {
            // Unlike the container's own Register, this wrapper always uses the Singleton
            // lifetime, so two resolves of TService give the same TImpl object. Returning this
            // allows chaining such as Register<A, B>().Register<C, D>().
            _container.Register<TService,TImpl>(LifeTimeEnum.Singleton);
            return this;
        }
        /// <summary>
        /// Registrar una instancia por un contenedor
        /// </summary>
        /// <returns>La propia configuración.</returns>
        /// <param name="instance">Instance.</param>
        /// <typeparam name="TService">The 1st type parameter.</typeparam>
        public IOCSetup RegisterInstance<TService>(TService instance)
        {
            // The given object is registered as it is for TService; the container is handed it
            // rather than told a type to build.
            _container.RegisterInstance(instance);
            return this;
        }
        /// <summary>
        /// Inits the defaults.
        /// </summary>
        public virtual IOCSetup InitDefaults()
		{
			//navigation definition
			_container.Register<INavigationFormDefinitionReader,IXREMEX.Settings.Navigation.NavigationReader>(LifeTimeEnum.Singleton);
			//Ioc
			_container.Register<IIocResolver, IocResolver>(LifeTimeEnum.Singleton);
			_container.Register<IPageFactory, ViewsFactory>(LifeTimeEnum.Singleton);
            // Both interfaces here get the IXREMEX.Services.Http type, written with its full
            // namespace so it is picked over any other class of the same name in the imported
            // namespaces.
            _container.Register<IHttpClientFactory, IXREMEX.Services.Http.HttpClientFactory>(LifeTimeEnum.Singleton);
            _container.Register<IRestClientService, RestClientService>(LifeTimeEnum.Singleton);
            _container.Register<IViewModelNavigation, DirectViewModelNavigation>(LifeTimeEnum.Singleton);
            _container.Register<IMainThreadingManager, MainThreadingManager>(LifeTimeEnum.Singleton);
            _container.Register<INavigationService, NavigationService>(LifeTimeEnum.Singleton);
            _container.Register<INavigationEngine, NavigationEngine>(LifeTimeEnum.Singleton);
            _container.Register<IMessagingCenter, MessagingCenter>(LifeTimeEnum.Singleton);
            _container.Register<IConnectionWrapper, ConnectionWrapper>(LifeTimeEnum.Singleton);
            _container.Register<IViewModelServicesFactory, ViewModelServicesFactory>(LifeTimeEnum.Singleton);
			// The full namespace on ApplicationSettings selects the IXREMEX.Settings.Application
			// type as the factory's type argument.
			_container.Register<ISettingsFactory<IXREMEX.Settings.Application.ApplicationSettings>, ApplicationSettingsFactory>(LifeTimeEnum.Singleton);
			// Like the line above, the full namespace selects the IXREMEX.Services.Http
			// implementation.
			_container.Register<IHttpRestService, IXREMEX.Services.Http.RestService>(LifeTimeEnum.Singleton);

            // With the infrastructure registered, the app's own types are added by these helpers
            // in this order; each helper only registers types and builds no objects.
            RegisterManagers();
            RegisterServices();
            RegisterViewModels();
            RegisterViews();
            RegisterRepositories();
			// Returning the setup lets the caller chain further Register or RegisterInstance calls
			// after the defaults.
			return this;
		}
		/// <summary>
		/// Metodo para registrar los servicios de toda la app.
		/// </summary>
		private void RegisterServices()
		{
            _container.Register<IGeolocationService, GeolocationService>(LifeTimeEnum.Singleton);
	        _container.Register<IPushService, PushService>(LifeTimeEnum.Singleton);
            _container.Register<IAuthentication, RequestAuthentication>(LifeTimeEnum.Singleton);
            _container.Register<ISmsService, SmsService>(LifeTimeEnum.Singleton);
            _container.Register<ICallService, CallService>(LifeTimeEnum.Singleton);
            _container.Register<IDigitalSignatureService, DigitalSignatureService>(LifeTimeEnum.Singleton);
            _container.Register<IDocumentService, DocumentService>(LifeTimeEnum.Singleton);
            _container.Register<IInsurancesService, InsurancesService>(LifeTimeEnum.Singleton);
            _container.Register<ILoginService, LoginService>(LifeTimeEnum.Singleton);
            _container.Register<IRequestService, RequestService>(LifeTimeEnum.Singleton);
            _container.Register<IUserRegistrationService, UserRegistrationService>(LifeTimeEnum.Singleton);
            _container.Register<ISettingsService, SettingsService>(LifeTimeEnum.Singleton);
           _container.Register<IConfigAppService, ConfigAppService>(LifeTimeEnum.Singleton);
		   _container.Register<IOpeningSinisterService, OpeningSinisterService>(LifeTimeEnum.Singleton);
		   _container.Register<IInsuranceBasicDataService, InsuranceBasicDataService>(LifeTimeEnum.Singleton);
		}
		/// <summary>
		/// Metodo para registrar los views de toda la app.
		/// </summary>
		private void RegisterViews()
		{
            // The concrete view is registered as its own service type and as Transient, so each
            // resolve builds a fresh LoginView instead of sharing one like the singletons above.
            _container.Register<LoginView, LoginView>(LifeTimeEnum.Transient);
		}
		/// <summary>
		/// Metodo para registrar los viewModels de toda la app.
		/// </summary>
		public virtual void RegisterViewModels()
		{
			// Unlike the other helpers this one is public and virtual, so a subclass of this setup
			// can register other view models; InitDefaults calls it through virtual dispatch, so
			// an override replaces this body. Each resolve of LoginViewModel gives a new object.
			_container.Register<LoginViewModel, LoginViewModel>(LifeTimeEnum.Transient);
		}
		/// <summary>
		/// Metodo para registrar los repositories de toda la app.
		/// </summary>
		private void RegisterRepositories()
		{
			// Repositories are singletons, so every service that depends on one shares a single
			// repository object.
			_container.Register<IStyleRepository, StyleRepository>(LifeTimeEnum.Singleton);
			_container.Register<IStyleImageRepository, StyleImageRepository>(LifeTimeEnum.Singleton);
            _container.Register<IUserRepository, UserRepository>(LifeTimeEnum.Singleton);
		}
		/// <summary>
		/// Metodo para registrar los managers de toda la app.
		/// </summary>
		private void RegisterManagers()
		{
            _container.Register<ICallManager, CallManager>(LifeTimeEnum.Singleton);
            _container.Register<IDigitalSignatureManager, DigitalSignatureManager>(LifeTimeEnum.Singleton);
            _container.Register<IDocumentManager, DocumentManager>(LifeTimeEnum.Singleton);
            _container.Register<IInsurancesManager, InsurancesManager>(LifeTimeEnum.Singleton);
            // MediaManager is written with its namespace so the IXREMEX.Managers class is used
            // over any other MediaManager among the imports.
            _container.Register<IMediaManager, IXREMEX.Managers.MediaManager>(LifeTimeEnum.Singleton);
            _container.Register<IPushManager, PushManager>(LifeTimeEnum.Singleton);
		  	_container.Register<IRequestManager, RequestManager>(LifeTimeEnum.Singleton);
			_container.Register<IResourceManager , ResourceManager>(LifeTimeEnum.Singleton);
			_container.Register<IConfigAppManager , ConfigAppManager>(LifeTimeEnum.Singleton);
		}
    }
}
