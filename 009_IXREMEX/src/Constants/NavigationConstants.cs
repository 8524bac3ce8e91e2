/*
 * Holds page-name keys for navigation. nameof makes each value its own identifier, so a renamed
 * constant must still match the page name in the navigation definitions.
 */
namespace IXREMEX.Constants
{
    public static class NavigationConstants
    {
        /// <summary>
        /// Page names of the navigation definitions (Settings/Navigation/AppNavigationDefs.xml).
        /// </summary>
        public static class ViewName
        {
            public const string DocumentsView = nameof(DocumentsView);
            public const string DocumentsTypeView = nameof(DocumentsTypeView);
            public const string AddDocumentView = nameof(AddDocumentView);
        }
    }
}
