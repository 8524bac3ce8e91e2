// Stand-in for Android's views (Android.Views.View, ViewGroup, Android.Widget.FrameLayout) and for the renderer
// part of Xamarin.Forms.Platform.Android: ExportRendererAttribute, ViewRenderer<TView, TNativeView>,
// ElementChangedEventArgs and Platform.
// As on Android, the platform creates the renderer that [assembly: ExportRenderer] registers for an element (Forms.Init
// registers them) when the element's page is shown, and for elements added to a shown page later; it disposes them
// when the page leaves the navigation. Views draw nothing: whoever shows the device's screen reads them (a leaf's
// ContentDescription). Elements with no registered renderer get none here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Android.Views
{
    public class View
    {
        public View(Context context) { Context = context; }
        public Context Context { get; }
        public string ContentDescription { get; set; }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => _children[index];
        /// <summary>
        /// Android throws IllegalStateException when the child already has a parent, but this stub
        /// tracks no parent and adds the same view again without a check.
        /// </summary>
        public void AddView(View child) => _children.Add(child);
        public void RemoveView(View child) => _children.Remove(child);
        public void RemoveAllViews() => _children.Clear();
    }
}

namespace Android.Widget
{
    public class FrameLayout : Views.ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }
}

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }
        global::Android.Views.View View { get; }
        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class ViewRenderer<TView, TNativeView> : IVisualElementRenderer
        where TView : Xamarin.Forms.View where TNativeView : global::Android.Views.View
    {
        private bool _disposed;

        public ViewRenderer(Context context) { Context = context; }

        protected Context Context { get; }
        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;
        /// <summary>
        /// Here the renderer's view is its Control, whereas in Xamarin.Forms the renderer is itself
        /// an Android ViewGroup that returns itself and holds the Control as a child.
        /// </summary>
        global::Android.Views.View IVisualElementRenderer.View => Control;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null) old.PropertyChanged -= OnElementPropertyChanged;
            Element = (TView)element;
            if (Element != null) Element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TView>(old, Element));
        }

        protected void SetNativeControl(TNativeView control) => Control = control;

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e) { }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            Dispose(true);
            if (Element != null) Element.PropertyChanged -= OnElementPropertyChanged;
        }

        /// <summary>
        /// This is empty here, while Xamarin.Forms' ViewRenderer also removes and disposes its
        /// Control when disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }
    }

    public static class Platform
    {
        private static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> Renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        private static readonly ConditionalWeakTable<Page, object> Shown = new ConditionalWeakTable<Page, object>();

        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            element != null && Renderers.TryGetValue(element, out var renderer) ? renderer : null;

        public static void SetRenderer(VisualElement element, IVisualElementRenderer renderer)
        {
            Renderers.Remove(element);
            if (renderer != null) Renderers.Add(element, renderer);
        }

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            // An element with no registered renderer gives null in this stub, whereas
            // Xamarin.Forms falls back to a DefaultRenderer.
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
            renderer?.SetElement(element);
            return renderer;
        }

        /// <summary>
        /// The platform's part for a page put on screen (called by whoever shows the device's screen): renderers for
        /// its elements, then for those added to it, until the page leaves the navigation.
        /// </summary>
        public static void PageShown(Page page)
        {
            if (Shown.TryGetValue(page, out _)) return;
            Shown.Add(page, null);
            foreach (var element in Tree(page)) Render(element);
            page.DescendantAdded += (s, e) => { foreach (var element in Tree(e.Element)) Render(element); };
            page.DescendantRemoved += (s, e) => Dispose(e.Element);
            page.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName != nameof(Element.Parent) || page.Parent != null) return;
                Shown.Remove(page);
                foreach (var element in Tree(page)) Dispose(element);
            };
        }

        private static IEnumerable<Element> Tree(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Tree));

        private static void Render(Element element)
        {
            if (element is VisualElement visual && GetRenderer(visual) == null)
            {
                var renderer = CreateRendererWithContext(visual, global::Android.App.Application.Context);
                if (renderer != null) SetRenderer(visual, renderer);
            }
        }

        private static void Dispose(Element element)
        {
            if (element is VisualElement visual && GetRenderer(visual) is IVisualElementRenderer renderer)
            {
                SetRenderer(visual, null);
                renderer.Dispose();
            }
        }
    }
}
