/*
 * List of per-operation connection statuses with shortcuts that find each operation's entry by its
 * exact OperationName and read that entry's WebApi_IsDown flag.
 */
using System.Linq;
using System.Collections.Generic;

using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Models.Services
{
    public sealed class TestConnectionStatusList : List<TestConnectionStatus>
    {
        /// <summary>
        /// FirstOrDefault returns the first entry whose name matches exactly, case included, or
        /// null when none does, so any later duplicate is ignored.
        /// </summary>
        public TestConnectionStatus ApiStatus => this.FirstOrDefault(m => m.OperationName == "Api");

        public TestConnectionStatus PayOffStatus => this.FirstOrDefault(m => m.OperationName == "PayOff");

        public TestConnectionStatus StatementsStatus => this.FirstOrDefault(m => m.OperationName == "Statements");

        public TestConnectionStatus ComplaintsStatus => this.FirstOrDefault(m => m.OperationName == "Complaints");

        public TestConnectionStatus WesternUnionStatus => this.FirstOrDefault(m => m.OperationName == "WesternUnion");

        public TestConnectionStatus LPStatus => this.FirstOrDefault(m => m.OperationName == "LP");

        public TestConnectionStatus ProfileStatus => this.FirstOrDefault(m => m.OperationName == "Profile");

        /// <summary>
        /// Reads the flag straight off the lookup, so it throws NullReferenceException when the
        /// list holds no "Api" entry; each IsDown property below behaves the same for its own name.
        /// </summary>
        public bool ApiIsDown => ApiStatus.WebApi_IsDown;

        public bool PayOffIsDown => PayOffStatus.WebApi_IsDown;

        public bool StatementsIsDown => StatementsStatus.WebApi_IsDown;

        public bool ComplaintsIsDown => ComplaintsStatus.WebApi_IsDown;

        public bool WesternUnionIsDown => WesternUnionStatus.WebApi_IsDown;

        public bool LPIsDown => LPStatus.WebApi_IsDown;

        public bool ProfileIsDown => ProfileStatus.WebApi_IsDown;
    }
}
