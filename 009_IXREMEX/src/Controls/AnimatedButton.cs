/*
 * A StackLayout with one tap recognizer that plays a press animation and then runs a bound
 * command. Setting ButtonTemplate replaces all children with that view. A tap on an enabled button
 * dims it to 0.5 and shrinks it to 0.9, then grows it back to 1, over two 100 ms steps. It then
 * restores full opacity and runs ClickCommand with ClickCommandParameter if CanExecute allows.
 */
using System.Windows.Input;
using IXREMEX.Constants;
using Xamarin.Forms;

namespace IXREMEX.Controls
{
    /// <summary>
    /// A layout that reacts to a tap like the list tiles do (dim, shrink, spring back) and then runs
    /// ClickCommand with ClickCommandParameter. Its content is its children, or ButtonTemplate.
    /// </summary>
    public class AnimatedButton : StackLayout
    {
        public static readonly BindableProperty ClickCommandProperty =
            BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(AnimatedButton));

        public static readonly BindableProperty ClickCommandParameterProperty =
            BindableProperty.Create(nameof(ClickCommandParameter), typeof(object), typeof(AnimatedButton));

        public static readonly BindableProperty ButtonTemplateProperty =
            BindableProperty.Create(nameof(ButtonTemplate), typeof(View), typeof(AnimatedButton),
                propertyChanged: (bindable, oldValue, newValue) => ((AnimatedButton)bindable).SetButtonTemplate((View)newValue));

        public ICommand ClickCommand
        {
            get => (ICommand)GetValue(ClickCommandProperty);
            set => SetValue(ClickCommandProperty, value);
        }

        public object ClickCommandParameter
        {
            get => GetValue(ClickCommandParameterProperty);
            set => SetValue(ClickCommandParameterProperty, value);
        }

        public View ButtonTemplate
        {
            get => (View)GetValue(ButtonTemplateProperty);
            set => SetValue(ButtonTemplateProperty, value);
        }

        public AnimatedButton()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += OnTapped;
            GestureRecognizers.Add(tap);
        }

        private void SetButtonTemplate(View template)
        {
            // Every child is removed, including ones declared inline, and a null template leaves
            // the layout empty.
            Children.Clear();
            if (template != null)
                Children.Add(template);
        }

        private async void OnTapped(object sender, System.EventArgs e)
        {
            // A disabled button neither animates nor runs its command.
            if (!IsEnabled)
                return;

            Opacity = AnimationConstants.OpacityAnimation;
            await this.ScaleTo(AnimationConstants.ScaleAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);
            await this.ScaleTo(AnimationConstants.ScaleFinalAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);
            Opacity = AnimationConstants.OpacityFinalAnimation;

            // The command is read after about 200 ms of animation, so a binding changed meanwhile
            // runs the new command; a null command only animates.
            var command = ClickCommand;
            if (command != null && command.CanExecute(ClickCommandParameter))
                command.Execute(ClickCommandParameter);
        }
    }
}
