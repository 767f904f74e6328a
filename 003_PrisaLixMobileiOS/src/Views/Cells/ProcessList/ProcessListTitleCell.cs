/*
 * Row cell showing the row's DCLAInfoText in an italic dark blue label over a bordered view. The
 * row's Style decides only whether the cell is hidden; unlike most sibling cells, the font is not
 * bound and stays italic.
 */
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using MvvmCross.Binding;
using Foundation;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public sealed class ProcessListTitleCell : ProcessListBaseCell
    {
        private BorderedView _border;
        private PaddedLabel _title;

        protected sealed override void CreateView()
        {
            _border = new BorderedView()
            {
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            _title = new PaddedLabel()
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                Font = AnnotatedStyles.ItalicBody,
                TextColor = GMTheme.GMDarkBlue
            };

            // The border is added first, so the title, added after it, is drawn above it.
            ContentView.AddSubview(_border);
            ContentView.AddSubview(_title);
        }

        protected sealed override void CreateConstraints()
        {
            ContentView.AddConstraints(new[]
            {
                _border.ToRightOf(_title),
                _border.AtLeftOf(ContentView),
                _border.AtRightOf(ContentView),

                _title.AtTopOf(ContentView),
                _title.AtLeftOf(ContentView),
                _title.AtRightOf(ContentView),
                _title.AtBottomOf(ContentView)
            });
        }

        protected sealed override void CreateBindings()
        {
            // DelayBind holds these bindings until the cell receives its data context, which is
            // the row's ProcessListWrapper.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListTitleCell, Models.Wrappers.ProcessListWrapper>();
                set.Bind(_title).For(pc => pc.Text).To(ptw => ptw.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
