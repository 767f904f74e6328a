/*
 * App-wide static screen state: the selected account number, a pending navigation URL and the
 * chatbot navigator. BaseDataStore.GetAccount uses the selected number to pick the account.
 * ClearAll, called from BaseDataStore.ClearData, puts all three back to their defaults.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Stores
{
    public static class ViewModelStore
    {
        #region Properties

        static long _GlobalSelectedAccountNumber;
        public static long GlobalSelectedAccountNumber
        {
            get => _GlobalSelectedAccountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _GlobalSelectedAccountNumber = value;
            }
        }

        static string _NavigationUrl;
        public static string NavigationUrl
        {
            get => _NavigationUrl;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _NavigationUrl = value;
            }
        }

        static ChatbotNavigator _ChatbotNavigator;
        public static ChatbotNavigator ChatbotNavigator
        {
            get => _ChatbotNavigator;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ChatbotNavigator = value;
            }
        }

        public static bool IsGlobalSelectedAccountNumberSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Zero means unset, so an account numbered 0 cannot be told apart from no
                // selection; default(int) is compared with the long as 0.
                return _GlobalSelectedAccountNumber != default(int);
            }
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearAll()
        {
            // After this, IsGlobalSelectedAccountNumberSet is false, and GetAccount falls back to
            // the profile's first account unless an account is numbered 0.
            _GlobalSelectedAccountNumber = default(int);
            _NavigationUrl = default(string);
            _ChatbotNavigator = default(ChatbotNavigator);
        }

        #endregion
    }
}
