/*
 * Row cell showing the row's DCLAInfoText in one padded text view pinned to all four edges of the
 * content view with no margins. It sets no text colour; its font starts as BodyFontRegular() and
 * is then bound to the row's Style, which also decides whether the cell is hidden.
 */
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public sealed class ProcessListTopMessageCell : ProcessListBaseCell
    {
        private PaddedTextView _message;

        protected sealed override void CreateView()
        {
            _message = new PaddedTextView()
            {
                AccessibilityIdentifier = GetType().Name + "-Message",
                TranslatesAutoresizingMaskIntoConstraints = false,
                Font = AnnotatedStyles.BodyFontRegular(),
            };

            ContentView.Add(_message);
        }

        protected sealed override void CreateConstraints()
        {
            ContentView.AddConstraints(new[]
            {
                _message.AtTopOf(ContentView),
                _message.AtLeftOf(ContentView),
                _message.AtRightOf(ContentView),
                _message.AtBottomOf(ContentView)
            });
        }

        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListTopMessageCell, Models.Wrappers.ProcessListWrapper>();
                set.Bind(_message).For(ht => ht.Text).To(hc => hc.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                // Style feeds Font with no converter given, and the next line feeds it to Hidden
                // through WrapperToStyleHiddenValueConverter, so one wrapper value sets both.
                set.Bind(_message).For(ht => ht.Font).To(hc => hc.Style);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
