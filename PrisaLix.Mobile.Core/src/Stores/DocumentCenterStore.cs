/*
 * Holds the document center forms in a single static list shared app-wide; it starts null, keeps
 * the last value set, and is not reset by ViewModelStore.ClearAll or BaseDataStore.ClearData.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Stores;

namespace PrisaLix.Mobile.Core.Stores
{
    public static class DocumentCenterStore
    {
        #region Properties

        static List<DocumentCenterForm> _DocumentCenterData;
        public static List<DocumentCenterForm> DocumentCenterData
        {
            get => _DocumentCenterData;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _DocumentCenterData = value;
            }
        }

        #endregion
    }
}
