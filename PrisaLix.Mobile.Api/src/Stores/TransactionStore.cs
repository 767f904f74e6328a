/*
 * Holds one process-wide transaction Guid, which BaseHttpClient writes.
 */
using System;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Api.Stores
{
    public sealed class TransactionStore
    {
        public static Guid TransactionID;
    }
}
