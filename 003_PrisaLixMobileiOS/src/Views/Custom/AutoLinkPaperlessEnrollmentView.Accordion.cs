using System;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The accordion toggle at the top of the section: open shows the paperless and auto-pay
    /// content below it, closed hides it.
    /// </summary>
    public sealed partial class AutoLinkPaperlessEnrollmentView
    {
        private AccordionToggle _autoPayAndPaperlessAccordionToggle;

        public AccordionToggle AutoPayAndPaperlessAccordionToggle
        {
            get
            {
                if (_autoPayAndPaperlessAccordionToggle == null)
                {
                    _autoPayAndPaperlessAccordionToggle = new AccordionToggle();
                    InsertArrangedSubview(_autoPayAndPaperlessAccordionToggle, 0);
                    _autoPayAndPaperlessAccordionToggle.OpenStateChanged += OnAccordionOpenStateChanged;
                    OnAccordionOpenStateChanged(this, EventArgs.Empty);
                }
                return _autoPayAndPaperlessAccordionToggle;
            }
        }

        private void OnAccordionOpenStateChanged(object sender, EventArgs e)
        {
            ScrollView.Hidden = !_autoPayAndPaperlessAccordionToggle.OpenState;
        }
    }
}
