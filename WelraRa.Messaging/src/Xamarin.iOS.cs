/*
 * Declares C# interfaces that mirror Objective-C objects of a native messaging library, so managed
 * code can read and write their properties through the Xamarin.iOS binding runtime. Each property
 * accessor carries an Export attribute naming the Objective-C selector it calls. Getters use the
 * plain property name and setters use the "set…:" form, except in the query-parameter protocol.
 * Every interface derives from INativeObject and IDisposable, so each one wraps a native handle
 * that can be released. Related objects come back as untyped NSSet or NSOrderedSet collections,
 * and callers cast their elements.
 */
using Foundation;
using ObjCRuntime;
using System;
using UIKit;

namespace WelraRa.Messaging
{
    public interface IAccount : INativeObject, IDisposable
    {
        string AccountId { [Export("accountId")] get; [Export("setAccountId:")] set; }
    }

    public interface IBrand : INativeObject, IDisposable
    {
        string IconURL { [Export("iconURL")] get; [Export("setIconURL:")] set; }

        string ImageURL { [Export("imageURL")] get; [Export("setImageURL:")] set; }

        string LogoURL { [Export("logoURL")] get; [Export("setLogoURL:")] set; }

        string Name { [Export("name")] get; [Export("setName:")] set; }

        string Uid { [Export("uid")] get; [Export("setUid:")] set; }

        string Details { [Export("details")] get; [Export("setDetails:")] set; }

        /// <summary>
        /// Strong semantics means the native setter keeps a strong reference to the set passed in.
        /// NSSet has no order and holds no duplicate elements.
        /// </summary>
        NSSet BrandCampaigns { [Export("brandCampaigns", ArgumentSemantic.Strong)] get; [Export("setBrandCampaigns:", ArgumentSemantic.Strong)] set; }

        NSSet BrandConversations { [Export("brandConversations", ArgumentSemantic.Strong)] get; [Export("setBrandConversations:", ArgumentSemantic.Strong)] set; }

        /// <summary>
        /// Copy semantics means the native setter stores its own copy of the date. Later changes to
        /// the object passed in do not reach the stored value.
        /// </summary>
        NSDate DateJoined { [Export("dateJoined", ArgumentSemantic.Copy)] get; [Export("setDateJoined:", ArgumentSemantic.Copy)] set; }

        bool Hidden { [Export("hidden")] get; [Export("setHidden:")] set; }

        NSSet Accounts { [Export("accounts", ArgumentSemantic.Strong)] get; [Export("setAccounts:", ArgumentSemantic.Strong)] set; }
    }

    public interface ICampaign : INativeObject, IDisposable
    {
        string Uid { [Export("uid")] get; [Export("setUid:")] set; }

        string Name { [Export("name")] get; [Export("setName:")] set; }

        string Image { [Export("image")] get; [Export("setImage:")] set; }
    }

    public interface IConversation : INativeObject, IDisposable
    {
        string Uid { [Export("uid")] get; [Export("setUid:")] set; }

        NSDate CreationDate { [Export("creationDate", ArgumentSemantic.Copy)] get; [Export("setCreationDate:", ArgumentSemantic.Copy)] set; }

        string HandlerId { [Export("handlerId")] get; [Export("setHandlerId:")] set; }

        NSDate CloseDate { [Export("closeDate", ArgumentSemantic.Copy)] get; [Export("setCloseDate:", ArgumentSemantic.Copy)] set; }

        NSDate LastUpdateDate { [Export("lastUpdateDate", ArgumentSemantic.Copy)] get; [Export("setLastUpdateDate:", ArgumentSemantic.Copy)] set; }

        /// <summary>
        /// StateRaw and TtrTypeRaw are exposed only as raw strings, and no typed conversion is
        /// declared for them.
        /// </summary>
        string StateRaw { [Export("stateRaw")] get; [Export("setStateRaw:")] set; }

        string CloseReason { [Export("closeReason")] get; [Export("setCloseReason:")] set; }

        string TtrTypeRaw { [Export("ttrTypeRaw")] get; [Export("setTtrTypeRaw:")] set; }

        string Type { [Export("type")] get; [Export("setType:")] set; }

        string ConsumerId { [Export("consumerId")] get; [Export("setConsumerId:")] set; }

        NSSet Participants { [Export("participants", ArgumentSemantic.Strong)] get; [Export("setParticipants:", ArgumentSemantic.Strong)] set; }

        NSSet ConversationDialogs { [Export("conversationDialogs", ArgumentSemantic.Strong)] get; [Export("setConversationDialogs:", ArgumentSemantic.Strong)] set; }

        bool CsatSubmitted { [Export("csatSubmitted")] get; [Export("setCsatSubmitted:")] set; }

        bool IsHistoryFilterEnable { [Export("isHistoryFilterEnable")] get; [Export("setIsHistoryFilterEnable:")] set; }

        bool Presented { [Export("presented")] get; [Export("setPresented:")] set; }

        /// <summary>
        /// Only a getter selector is exported, so managed code can read this flag but never set it.
        /// </summary>
        bool ShouldQueryMessages { [Export("shouldQueryMessages")] get; }
    }

    public interface IConversationParamProtocol : INativeObject, IDisposable
    {
        /// <summary>
        /// These selectors use a "get" prefix, unlike the other interfaces, and all four members
        /// are read-only.
        /// </summary>
        string QueryType { [Export("getQueryType")] get; }

        string BrandID { [Export("getBrandID")] get; }

        string QueryUID { [Export("getQueryUID")] get; }

        /// <summary>
        /// Values are typed only as NSObject, so callers check each value's actual type before
        /// using it.
        /// </summary>
        NSDictionary<NSString, NSObject> QueryProperties { [Export("getQueryProperties")] get; }
    }

    /// <summary>
    /// The Native attribute sizes this enum like NSInteger on the native side. No member has the
    /// value zero, so default(CheckmarksState) names no state.
    /// </summary>
    [Native]
    public enum CheckmarksState : long
    {
        SentOnly = 1,
        SentAndAccepted = 2,
        All = 3
    }

    public interface ICustomBoard : INativeObject, IDisposable
    {
        string Uid { [Export("uid")] get; [Export("setUid:")] set; }

        /// <summary>
        /// NSOrderedSet keeps the order of its items and drops duplicates, unlike the unordered
        /// NSSet collections elsewhere.
        /// </summary>
        NSOrderedSet LinkPreviewItems { [Export("linkPreviewItems", ArgumentSemantic.Strong)] get; [Export("setLinkPreviewItems:", ArgumentSemantic.Strong)] set; }
    }
}
