/*
 * Holds the iOS screens' fixed layout numbers as static fields grouped into nested static classes.
 * A caller reads a value as Constraints.Group.Name without creating anything. Nothing is computed
 * or changed at run time: each value is set once when its class is first touched, and several
 * nested classes declare no members at all. Most groups store doubles, the table spacings are
 * floats and two groups use int constants, so callers mixing them may need conversions.
 */
namespace PrisaLix.Mobile.iOS.Themes
{
    // Generated code produced by a tool, changes here may be lost over time.
    public static class Constraints
    {
        /// <summary>
        /// These three are float while most values below are double, so code combining them needs a
        /// conversion. Being static readonly rather than const, they are read at run time instead
        /// of being copied into calling code at compile time.
        /// </summary>
        public static readonly float TableHeaderTopSpacing = 5.0f;
        public static readonly float TableheaderBottomSpacing = 5.0f;
        public static readonly float TableCellRightSpacing = 15.0f;

        /// <summary>
        /// Declares no members, like several groups below; a value added here is reached as
        /// Constraints.Scale.Name, and the empty group changes no behavior.
        /// </summary>
        public static class Scale
        {

        }

        public static class Carousel
        {

        }

        public static class MakePayment
        {

        }

        public static class Payments
        {

        }

        public static class ConfirmationImage
        {
            /// <summary>
            /// Declared const int, so 114 and 40 are copied into every caller at compile time and a
            /// change here needs those callers rebuilt. The width equals the 114.0 logo width in
            /// AccountInformation, but the two are separate values and do not follow each other.
            /// </summary>
            public const int ImageWidthValue = 114;
            public const int ImageHeightValue = 40;
        }

        public static class DealerShipInfo
        {

        }

        public static class LargeIconHeightWidth
        {
            /// <summary>
            /// The class name combines height and width, but only this one field exists, so any
            /// code sizing both dimensions from it gets 50.0 for each.
            /// </summary>
            public static readonly double LargeIonHeightWidthValue = 50.0;
        }

        public static class ProcessList
        {
            /// <summary>
            /// The four scale values are fractions from 0.035 to 0.07, kept apart from the fixed
            /// sizes below such as 15.0 and 20.0; nothing here ties a scale to a size, so each is
            /// changed on its own.
            /// </summary>
            public static readonly double ProcessListProcessImageScale = 0.04;
            public static readonly double ProcessListTitleScale = 0.06;
            public static readonly double ProcessListNextScale = 0.035;
            public static readonly double ProcessListMessageScale = 0.07;
            /// <summary>
            /// Width and height are both 15.0, so the process image stays square only while the two
            /// are kept equal.
            /// </summary>
            public static readonly double ProcessListProcessImageWidthValue = 15.0;
            public static readonly double ProcessListProcessImageHeightValue = 15.0;
            public static readonly double ProcessListTitleLabelHeightValue = 20.0;
            public static readonly double ProcessListNextLabelHeightValue = 16.0;
            public static readonly double ProcessListMessageLabelHeightValue = 30.0;
        }

        public static class PaymentMethods
        {

        }

        /// <summary>
        /// Each element of this screen gets its own Top, Left, Width and Height entries, so moving
        /// one element means editing its group of fields. Container and view widths are both 375.0,
        /// equal to IPhoneWidthValue below, yet they are separate fields.
        /// </summary>
        public static class AccountInformation
        {
            public static readonly double AccountInformationGMCLogoWidthValue = 114.0;
            public static readonly double AccountInformationGMCLogoHeighthValue = 36.0;
            public static readonly double AccountInformationGMCLogoTopValue = 20.0;
            public static readonly double AccountInformationContainerTopValue = 28.0;
            public static readonly double AccountInformationContainerWidthValue = 375.0;
            public static readonly double AccountInformationAccountStatusTopValue = 20.0;
            /// <summary>
            /// The sign is part of the stored value: -35.0 here and -14.5 for the user image, while
            /// every left value in this group is positive, so a change must keep the sign.
            /// </summary>
            public static readonly double AccountInformationAccountStatusRightValue = -35.0;
            public static readonly double AccountInformationAccountStatusLabelValue = 30.0;
            public static readonly double AccountInformationLineViewTopValue = 444.0;
            public static readonly double AccountInformationVINTopValue = 460.0;
            public static readonly double AccountInformationUserImageTopValue = 146.0;
            public static readonly double AccountInformationUserImageWidthValue = 88.0;
            public static readonly double AccountInformationUserImageHeighthValue = 68.0;
            public static readonly double AccountInformationUserImageRightValue = -14.5;
            public static readonly double AccountInformationUserNameTopValue = 10.0;
            public static readonly double AccountInformationUserNameLeftValue = 20.0;
            public static readonly double AccountInformationUserNameWidthValue = 89.0;
            public static readonly double AccountInformationUserNameHeighthValue = 16.0;
            /// <summary>
            /// Labels come in pairs: a caption with top 10.0 followed by a value with top -12.0,
            /// sharing left and height 16.0. User name and account number use left 20.0, as do
            /// contract date and its value, while term and APR with their values use left 40.0.
            /// </summary>
            public static readonly double AccountInformationUserAccountNumberTopValue = -12.0;
            public static readonly double AccountInformationUserAccountNumberLeftValue = 20.0;
            public static readonly double AccountInformationUserAccountNumberWidthValue = 135.0;
            public static readonly double AccountInformationUserAccountNumberHeighthValue = 16.0;
            public static readonly double AccountInformationContractDateTopValue = 10.0;
            public static readonly double AccountInformationContractDateLeftValue = 20.0;
            public static readonly double AccountInformationContractDateWidthValue = 25.0;
            public static readonly double AccountInformationContractDateHeighthValue = 16.0;
            public static readonly double AccountInformationDateContractDateTopValue = -12.0;
            public static readonly double AccountInformationDateContractDateLeftValue = 20.0;
            public static readonly double AccountInformationDateContractDateWidthValue = 100.0;
            public static readonly double AccountInformationDateContractDateHeighthValue = 16.0;
            public static readonly double AccountInformationTermTopValue = 10.0;
            public static readonly double AccountInformationTermLeftValue = 40.0;
            public static readonly double AccountInformationTermWidthValue = 45.0;
            public static readonly double AccountInformationTermHeighthValue = 16.0;
            public static readonly double AccountInformationTermValueTopValue = -12.0;
            public static readonly double AccountInformationTermValueLeftValue = 40.0;
            public static readonly double AccountInformationTermValueWidthValue = 45.0;
            public static readonly double AccountInformationTermValueHeighthValue = 16.0;
            public static readonly double AccountInformationAPRTopValue = 10.0;
            public static readonly double AccountInformationAPRLeftValue = 40.0;
            public static readonly double AccountInformationAPRWidthValue = 35.0;
            public static readonly double AccountInformationAPRHeighthValue = 16.0;
            public static readonly double AccountInformationAPRValueTopValue = -12.0;
            public static readonly double AccountInformationAPRValueLeftValue = 40.0;
            public static readonly double AccountInformationAPRValueWidthValue = 35.0;
            public static readonly double AccountInformationAPRValueHeighthValue = 16.0;
            public static readonly double AccountInformationLineViewHeighthValue = 1.0;
            public static readonly double AccountInformationVINLogothValue = 200.0;
            public static readonly double AccountInformationVINLogoHeighthValue = 100.0;
            public static readonly double AccountInformationViewHeighthValue = 400.0;
            public static readonly double AccountInformationViewWidthValue = 375.0;
            public static readonly double AccountInformationInfoIconWidthValue = 24.0;
            public static readonly double AccountInformationInfoIconHeighthValue = 24.0;
            public static readonly double AccountInformationInfoIconTopValue = 10.0;
        }

        /// <summary>
        /// Follows the same caption and value pairing as AccountInformation: each caption has top
        /// 10.0, left 20.0 and height 16.0, and its value has top -12.0 with the same left and
        /// height; only the widths vary, from 35.0 to 158.0.
        /// </summary>
        public static class Payoff
        {
            public static readonly double PayoffAccountImageTopValue = 20.0;
            public static readonly double PayoffAccountImageHeighthValue = 96.0;
            public static readonly double PayoffPayoffAmountTopValue = 10.0;
            public static readonly double PayoffPayoffAmountLeftValue = 20.0;
            public static readonly double PayoffPayoffAmountWidthValue = 100.0;
            public static readonly double PayoffPayoffAmountHeighthValue = 16.0;
            public static readonly double PayoffAmountTopValue = -12.0;
            public static readonly double PayoffAmountLeftValue = 20.0;
            public static readonly double PayoffAmountWidthValue = 100.0;
            public static readonly double PayoffAmountHeighthValue = 16.0;
            public static readonly double PayoffGoodUntilTopValue = 10.0;
            public static readonly double PayoffGoodUntilLeftValue = 20.0;
            public static readonly double PayoffGoodUntilWidthValue = 158.0;
            public static readonly double PayoffGoodUntilHeighthValue = 16.0;
            public static readonly double PayoffDateGoodUntilTopValue = -12.0;
            public static readonly double PayoffDateGoodUntilLeftValue = 20.0;
            public static readonly double PayoffDateGoodUntilWidthValue = 112.0;
            public static readonly double PayoffDateGoodUntilHeighthValue = 16.0;
            public static readonly double PayoffPayoffFundingTopValue = 10.0;
            public static readonly double PayoffPayoffFundingLeftValue = 20.0;
            public static readonly double PayoffPayoffFundingWidthValue = 89.0;
            public static readonly double PayoffPayoffFundingHeighthValue = 16.0;
            public static readonly double PayoffCheckWireTopValue = -12.0;
            public static readonly double PayoffCheckWireLeftValue = 20.0;
            public static readonly double PayoffCheckWireWidthValue = 35.0;
            public static readonly double PayoffCheckWireHeighthValue = 16.0;
            public static readonly double PayoffPayoffInfoHeighthValue = 100.0;
        }

        public static class OtherPayments
        {

        }

        public static class EmptyState
        {

        }

        public static class AutoPay
        {

        }

        public static class Profile
        {

        }

        public static class Paperless
        {

        }

        public static class UpdateContact
        {

        }

        public static class PaymentsRemaining
        {

        }

        public static class IPhoneWidth
        {
            /// <summary>
            /// The nested ratio class sits inside this one, so its value is reached as
            /// Constraints.IPhoneWidth.DashboardLinkHeightRatio.DashboardLinkHeightRatioValue.
            /// </summary>
            public static readonly double IPhoneWidthValue = 375.0;

            public static class DashboardLinkHeightRatio
            {
                /// <summary>
                /// Kept with 16 significant digits; scaled by the 375.0 width above, it comes to
                /// about 80.03.
                /// </summary>
                public static readonly double DashboardLinkHeightRatioValue = 0.2134147833322185;
            }
        }

        public static class PDFMargins
        {
            /// <summary>
            /// Only a left margin of 18.0 is defined; no other side has a field in this group.
            /// </summary>
            public static readonly double pdfLeftMarginValue = 18.0;
        }

        public static class Mfa
        {
            /// <summary>
            /// Another int const like the confirmation image sizes, so 13 is compiled into callers.
            /// </summary>
            public const int IconWidth = 13;
        }
    }
}
