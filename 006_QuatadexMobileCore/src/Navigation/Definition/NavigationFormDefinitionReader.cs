/*
 * Reads navigation definitions from an embedded XML resource once, during construction. The first
 * pass turns each views element into a form definition, with one view definition per view child.
 * The second pass then links each view that names a master to the master and detail definitions it
 * references, looked up by name. Get hands out the list built at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using System.Xml.Linq;
using Quatadex.Mobile.Core.Platform;
using Quatadex.Mobile.Core.Resources;
using System.IO;

namespace Quatadex.Mobile.Core.Navigation.Definition
{
    public class NavigationFormDefinitionReader : INavigationFormDefinitionReader
    {
        /// <summary>
        /// Replaced in the constructor by the list that Read returns, so the initial empty list is
        /// never what Get returns.
        /// </summary>
        protected readonly NavigationFormDefinitionList definitionList = new NavigationFormDefinitionList();


        public NavigationFormDefinitionReader(Assembly assembly, string resourcePath)
        {

            var stream = EmbeddedResourcesReader.GetEmbeddedResourceStream(assembly, resourcePath);
            definitionList = Read(stream);
        }

        protected virtual NavigationFormDefinitionList Read(Stream stream)
        {

            var list = new NavigationFormDefinitionList();
            // Expects a navigation root holding views elements. If the root is missing, Element
            // returns null and the chained call throws NullReferenceException. A views element
            // without a name attribute fails the same way.
            var elements = XDocument.Load(stream).Element("navigation").Elements("views");
            foreach (var element in elements)
            {

                var formDef = new NavigationFormDefinition();
                formDef.ViewName = element.Attribute("name").Value;

                var items = element.Elements("view");
                foreach (var view in items)
                {
                    var entityDef = GetDefinitionEntity(elements, view);
                    // Every platform variant of a form takes the form's name, so each variant of
                    // one form shares the same ViewName.
                    entityDef.ViewName = formDef.ViewName;
                    formDef.ViewDefinitions.Add(entityDef);
                }

                list.Add(formDef);
            }

            // Linking runs only after every form is in the list, because a master or detail name
            // may refer to a form that appears later in the file.
            FillMasterPages(list);
            

            return list;
        }

        /// <summary>
        /// Uses the same rule as the list lookup: a platform-specific entry first, then ALL.
        /// Returns null for an empty name, an unknown form, or no suitable entry. It returns the
        /// stored instance itself, not a copy.
        /// </summary>
        private NavigationDefinitionView GetEntryFor(NavigationFormDefinitionList defList, string viewName, PlatformEnum platform)
        {
            NavigationDefinitionView defView = null;

            if (!string.IsNullOrEmpty(viewName))
            {
                var formDef = defList.SingleOrDefault(c => c.ViewName.Equals(viewName));
                if (formDef != null)
                {
                    var viewDef = formDef.ViewDefinitions.SingleOrDefault(c => c.Platform == platform);
                    if (viewDef != null)
                        defView = viewDef;
                    else defView = formDef.ViewDefinitions.SingleOrDefault(c => c.Platform == PlatformEnum.ALL);
                }
            }

            return defView;
        }

        private void FillMasterPages(NavigationFormDefinitionList defList)
        {
            foreach (var form in defList)
            {
                var viewName = form.ViewName;
                foreach (var view in form.ViewDefinitions)
                {
                    // Only views that name a master are linked, so a DetailPageName on a view with
                    // no master stays unresolved. Both lookups use the referencing view's own
                    // platform.
                    if (!string.IsNullOrEmpty(view.MasterPageName))
                    {
                        view.MasterPage = GetEntryFor(defList, view.MasterPageName, view.Platform);
                        view.DetailPage = GetEntryFor(defList, view.DetailPageName, view.Platform);

                    }
                }
            }

        }

        /// <summary>
        /// The flag elements nav, modal, animation, ismain, isdetail and ismenu default to false
        /// when missing or empty. Otherwise bool.Parse accepts only true or false in any letter
        /// case, and throws FormatException on other text. The type element is required;
        /// Type.GetType yields null for a name it cannot resolve. Master and detail names come from
        /// a name attribute, or an empty string if it is missing.
        /// </summary>
        private NavigationDefinitionView GetDefinitionEntity(IEnumerable<XElement> elements, XElement xView)
        {

            var result = new NavigationDefinitionView()
            {
                IsNavigationPage = xView.Element("nav") != null && !string.IsNullOrEmpty(xView.Element("nav").Value) ? bool.Parse(xView.Element("nav").Value) : false,
                IsModal = xView.Element("modal") != null && !string.IsNullOrEmpty(xView.Element("modal").Value) ? bool.Parse(xView.Element("modal").Value) : false,
                Animation = xView.Element("animation") != null && !string.IsNullOrEmpty(xView.Element("animation").Value) ? bool.Parse(xView.Element("animation").Value) : false,
                ViewType = Type.GetType(xView.Element("type").Value),
                Platform = ParseTargetPlatform(xView.Element("platform")),
                DetailPageName = xView.Element("detail") != null && xView.Element("detail").Attribute("name") != null ? xView.Element("detail").Attribute("name").Value : string.Empty,
                MasterPageName = xView.Element("master") != null && xView.Element("master").Attribute("name") != null ? xView.Element("master").Attribute("name").Value : string.Empty,
                IsMain = xView.Element("ismain") != null && !string.IsNullOrEmpty(xView.Element("ismain").Value) ? bool.Parse(xView.Element("ismain").Value) : false,
                IsDetailPage = xView.Element("isdetail") != null && !string.IsNullOrEmpty(xView.Element("isdetail").Value) ? bool.Parse(xView.Element("isdetail").Value) : false,
                IsMenu = xView.Element("ismenu") != null && !string.IsNullOrEmpty(xView.Element("ismenu").Value) ? bool.Parse(xView.Element("ismenu").Value) : false,
            };

            return result;
        }

        /// <summary>
        /// Returns the same list instance on every call, so a caller's changes affect later
        /// lookups.
        /// </summary>
        public NavigationFormDefinitionList Get()
        {
            return definitionList;
        }


        /// <summary>
        /// A missing or empty platform element means ALL. Other text is upper-cased before
        /// Enum.Parse, so "all" maps to ALL. An unknown name throws ArgumentException.
        /// </summary>
        private PlatformEnum ParseTargetPlatform(XElement xPlatform)
        {
            if (xPlatform == null || string.IsNullOrEmpty(xPlatform.Value))
                return PlatformEnum.ALL;

            return (PlatformEnum)Enum.Parse(typeof(PlatformEnum), xPlatform.Value.ToUpper());
        }
    }

}
