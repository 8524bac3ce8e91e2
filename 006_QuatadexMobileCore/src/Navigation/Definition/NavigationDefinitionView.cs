/*
 * Holds one view's navigation settings for one platform, including optional master and detail
 * definitions, and can deep-copy itself. CopyData writes every scalar field into a target instance
 * and gives it its own copies of the nested master and detail definitions. CloneEntity pairs a
 * fresh instance with CopyData, so Clone, and any subclass target such as the platform definition
 * filled by the definition list, receives a full copy. The copy does not share nested objects with
 * the original.
 */
using Quatadex.Mobile.Core.Platform;
using System;

namespace Quatadex.Mobile.Core.Navigation.Definition
{
    public class NavigationDefinitionView
    {
        public bool IsMain { get; set; }

        public bool IsDetailPage { get; set; }

        public bool IsMenu { get; set; }

        public string ViewName { get; set; }

        public bool IsNavigationPage { get; set; }
        public bool IsModal { get; set; }
        public bool Animation { get; set; }
        public Type ViewType { get; set; }

        public PlatformEnum Platform { get; set; }

        /// <summary>
        ///Set detail page
        /// </summary>
        public NavigationDefinitionView DetailPage { get; set; }

        public string DetailPageName { get; set; }
        public NavigationDefinitionView MasterPage { get; set; }

        public string MasterPageName { get; set; }


        // Method to copy data between entities
        public virtual void CopyData<TEntity>(TEntity entity) where TEntity: NavigationDefinitionView
        {
            entity.ViewName = ViewName;
            entity.IsMain = IsMain;
            entity.IsDetailPage = IsDetailPage;
            entity.IsMenu = IsMenu;
            entity.IsNavigationPage = IsNavigationPage;
            entity.IsModal = IsModal;
            entity.Animation = Animation;
            entity.ViewType = ViewType;
            entity.Platform = Platform;
            entity.DetailPageName = DetailPageName;
            entity.MasterPageName = MasterPageName;

            // The nested definitions are cloned rather than assigned, and always as the base
            // NavigationDefinitionView type. Each clone in turn clones its own nested pages, so
            // editing the copy's master or detail leaves this instance untouched.
            entity.DetailPage = DetailPage != null ? DetailPage.CloneEntity<NavigationDefinitionView>() : null ;
            entity.MasterPage = MasterPage != null ? MasterPage.CloneEntity<NavigationDefinitionView>() : null;

        }

        /// <summary>
        /// Creates an empty T and lets CopyData fill it. The new() constraint is what allows the
        /// parameterless construction here.
        /// </summary>
        protected virtual T CloneEntity<T>() where T: NavigationDefinitionView, new()
        {
            var result = new T();
            CopyData(result);

            return result;
        }

        public NavigationDefinitionView Clone()
        {
            return CloneEntity<NavigationDefinitionView>();
        }
    }
}
