/*
 * Navigation view definition extended with the view-model types a transition goes from and to.
 */
using System;

namespace Quatadex.Mobile.Core.Navigation.Definition
{
    public class NavigationPlatformViewDefinition : NavigationDefinitionView
    {
        public System.Type ViewModelFromType { get; set; }
        public System.Type ViewModelToType { get; set; }
        public NavigationPlatformViewDefinition Clone()
        {
            // Copies the base through CloneEntity, then sets both Type properties from this
            // instance.
            var clone = this.CloneEntity<NavigationPlatformViewDefinition>();
            clone.ViewModelFromType = ViewModelFromType;
            clone.ViewModelToType = ViewModelToType;
            return clone;
        }
    }
}
