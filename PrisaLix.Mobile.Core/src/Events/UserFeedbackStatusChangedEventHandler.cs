/*
 * Callback signature that passes whether surveys may now be displayed and returns nothing.
 */
namespace PrisaLix.Mobile.Core.Events
{
    public delegate void UserFeedbackStatusChangedEventHandler(bool canDisplaySurveys);
}
