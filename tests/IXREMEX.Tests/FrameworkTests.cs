/*
 * Checks three parts of the shared mobile framework: IoC container lifetimes, the XML application
 * settings reader, and composable specifications. Each test builds what it checks directly,
 * without starting the app.
 */
using System.Linq.Expressions;
using Quatadex.Mobile.Core.Ioc;
using Quatadex.Mobile.Core.Patterns.Specification;
using Quatadex.Mobile.Core.Settings;
using Quatadex.Mobile.Ioc;
using Xunit;

namespace IXREMEX.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Empty marker types, registered one per lifetime so the two registrations cannot
        /// interfere.
        /// </summary>
        public interface IShared { }
        public class Shared : IShared { }
        public interface IFresh { }
        public class Fresh : IFresh { }

        [Fact]
        public void SingletonRegistrationGivesOneSharedInstanceAndTransientANewOne()
        {
            var container = new IocContainer();
            container.Register<IShared, Shared>(LifeTimeEnum.Singleton);
            container.Register<IFresh, Fresh>(LifeTimeEnum.Transient);

            // The second instance comes from a fresh IocContainer, so the test expects a singleton
            // to be shared across container objects, not just within one.
            Assert.Same(container.GetInstance<IShared>(), new IocContainer().GetInstance<IShared>());
            Assert.NotSame(container.GetInstance<IFresh>(), container.GetInstance<IFresh>());
        }

        [Fact]
        public void SettingsReaderTakesCurrentEnvironmentAndFallsBackToDefault()
        {
            // CurrentEnvironment names the section to read. Keys in Dev win, keys missing there
            // fall back to Default, and keys found nowhere give null.
            var reader = new XmlResourceApplicationSettingsReader<ApplicationSettings>(
                "<AppSettings><CurrentEnvironment>Dev</CurrentEnvironment>" +
                "<Default><BackendUri>http://default/</BackendUri><AppId>1</AppId></Default>" +
                "<Dev><BackendUri>http://dev/</BackendUri></Dev></AppSettings>");

            var settings = reader.GetSettings();

            // BackendUri exists in both sections, and Dev's value wins over Default's.
            Assert.Equal("http://dev/", settings.GetValue("BackendUri"));
            Assert.Equal("1", settings.GetValue("AppId"));
            Assert.Null(settings.GetValue("Missing"));
        }

        [Fact]
        public void SpecificationsCombineWithAndOrNot()
        {
            var positive = Specification.GetSpecificationFor<int>(i => i > 0);
            var even = Specification.GetSpecificationFor<int>(n => n % 2 == 0);

            var positiveAndEven = new AndSpecification<int>(positive, even);
            var positiveOrEven = new OrSpecification<int>(positive, even);
            var notPositive = new NotSpecification<int>(positive);

            Assert.True(positiveAndEven.IsSatisfiedBy(4));
            Assert.False(positiveAndEven.IsSatisfiedBy(3));
            // -2 fails positive but is even, so Or holds. -3 fails both, so the next line expects
            // false.
            Assert.True(positiveOrEven.IsSatisfiedBy(-2));
            Assert.False(positiveOrEven.IsSatisfiedBy(-3));
            Assert.True(notPositive.IsSatisfiedBy(-1));
        }
    }
}
