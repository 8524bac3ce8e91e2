/*
 * Looks up navigation forms by view name and builds a platform-specific result. The result joins
 * the form's view model types with the view entry for the requested platform. If there is no entry
 * for that platform, the entry marked ALL is used instead.
 */
using Quatadex.Mobile.Core.Platform;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quatadex.Mobile.Core.Navigation.Definition
{
    /// <summary>
    /// Class to query entries
    /// </summary>
    public class NavigationFormDefinitionList : List<NavigationFormDefinition>
    {
        /// <summary>
        /// Returns null when no form has the name. It throws NotSupportedException for UNDEFINED,
        /// and KeyNotFoundException when the form exists but has neither a matching nor an ALL
        /// entry. Each call builds a new result object.
        /// </summary>
        public NavigationPlatformViewDefinition GetDefinition(string viewName, PlatformEnum platform)
        {
            NavigationPlatformViewDefinition result = null;

            if (platform == PlatformEnum.UNDEFINED)
                throw new NotSupportedException("Cannot work with an UNDEFINED platform. Override the 'PlatformService' to return the right platform");

            // SingleOrDefault throws InvalidOperationException if two forms share the same view
            // name.
            var formResult = this.SingleOrDefault(c => c.ViewName == viewName);
            if (formResult != null)
            {
                result = new NavigationPlatformViewDefinition()
                {
                    ViewModelFromType = formResult.ViewModelFromType,
                    ViewModelToType = formResult.ViewModelToType
                };

                // A platform-specific entry wins over ALL. For example, if a form has an ALL entry
                // and an entry for the current platform, the specific entry is copied. If a form
                // has only an ALL entry, that one is used.
                var viewResult = formResult.ViewDefinitions.SingleOrDefault(c => c.Platform == platform);
                if (viewResult == null)
                    viewResult = formResult.ViewDefinitions.SingleOrDefault(c => c.Platform == PlatformEnum.ALL);

                if (viewResult != null)
                    viewResult.CopyData(result);
                else throw new KeyNotFoundException($"No entry found for view name '{viewName}' and platform '{platform.ToString()}' or platform equals to ALL");
            }

            return result;
        }
    }
}
