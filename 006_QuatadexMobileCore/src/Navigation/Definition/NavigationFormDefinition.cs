using System;
using System.Collections.Generic;

namespace Quatadex.Mobile.Core.Navigation.Definition
{
    /// <summary>
    /// Represent a navigation form 
    /// </summary>
    public class NavigationFormDefinition
    {
        /// <summary>
        /// View model to get data
        /// </summary>
        public Type ViewModelFromType { get; set; }

        /// <summary>
        /// View model to show data
        /// </summary>
        public Type ViewModelToType { get; set; }

        /// <summary>
        /// Holds one entry per platform, plus optionally one for ALL as a fallback.
        /// </summary>
        public ICollection<NavigationDefinitionView> ViewDefinitions { get; set; }

        public string ViewName { get; set; }

        public NavigationFormDefinition()
        {
            ViewDefinitions = new List<NavigationDefinitionView>();
        }
    }
}
