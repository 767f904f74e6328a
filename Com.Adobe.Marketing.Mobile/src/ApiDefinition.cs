using System;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Com.Adobe.Marketing.Mobile
{
	// @interface ACPCore : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface ACPCore
	{
		// @property (readonly, copy, nonatomic, class) NSString * extensionVersion;
		[Static]
		[Export ("extensionVersion")]
		string ExtensionVersion { get; }

		// +(void)start:(ACPCoreCallback _Nullable)callback;
		[Static]
		[Export ("start:")]
		void Start ([NullAllowed] Action callback);

		// +(void)updateConfiguration:(NSDictionary<NSString *,id> * _Nullable)configDict;
		[Static]
		[Export ("updateConfiguration:")]
		void UpdateConfiguration ([NullAllowed] NSDictionary<NSString, NSObject> configDict);

		// +(void)setLogLevel:(ACPMobileLogLevel)logLevel;
		[Static]
		[Export ("setLogLevel:")]
		void SetLogLevel (ACPMobileLogLevel logLevel);

		// +(void)trackState:(NSString * _Nullable)stateName contextData:(NSDictionary<NSString *,NSString *> * _Nullable)contextData;
		[Static]
		[Export ("trackState:contextData:")]
		void TrackState ([NullAllowed] string stateName, [NullAllowed] NSDictionary<NSString, NSString> contextData);

		// +(void)trackAction:(NSString * _Nullable)actionName contextData:(NSDictionary<NSString *,NSString *> * _Nullable)contextData;
		[Static]
		[Export ("trackAction:contextData:")]
		void TrackAction ([NullAllowed] string actionName, [NullAllowed] NSDictionary<NSString, NSString> contextData);

		// +(void)lifecycleStart:(NSDictionary * _Nullable)additionalContextData;
		[Static]
		[Export ("lifecycleStart:")]
		void LifecycleStart ([NullAllowed] NSDictionary additionalContextData);

		// +(void)lifecyclePause;
		[Static]
		[Export ("lifecyclePause")]
		void LifecyclePause ();

		// +(void)processEvent:(ACPExtensionEvent * _Nonnull)event callback:(ACPEventDispatchOnResponseCompleteCallback _Nonnull)callback __attribute__((deprecated("deprecated since SDK v3.0. This method should no longer be used. Dispatch events using 'dispatchEvent' instead.")));
		[Static]
		[Export ("processEvent:callback:")]
		void ProcessEvent (ACPExtensionEvent @event, Action<ACPExtensionEvent> callback);

		// +(void)dispatchEvent:(ACPExtensionEvent * _Nonnull)event;
		[Static]
		[Export ("dispatchEvent:")]
		void DispatchEvent (ACPExtensionEvent @event);

		// +(void)dispatchEventWithResponseCallback:(ACPExtensionEvent * _Nonnull)event responseCallback:(ACPEventDispatchOnResponseCompleteCallback _Nullable)responseCallback __attribute__((availability(ios, introduced=13.0)));
		[Static]
		[Export ("dispatchEventWithResponseCallback:responseCallback:")]
		void DispatchEventWithResponseCallback (ACPExtensionEvent @event, [NullAllowed] Action<ACPExtensionEvent> responseCallback);

		// +(void)dispatchResponseEvent:(ACPExtensionEvent * _Nonnull)responseEvent requestEvent:(ACPExtensionEvent * _Nonnull)requestEvent;
		[Static]
		[Export ("dispatchResponseEvent:requestEvent:")]
		void DispatchResponseEvent (ACPExtensionEvent responseEvent, ACPExtensionEvent requestEvent);

		// +(void)clearUpdatedConfiguration;
		[Static]
		[Export ("clearUpdatedConfiguration")]
		void ClearUpdatedConfiguration ();

		// +(void)updateExperienceCloudId:(NSString * _Nonnull)identifier;
		[Static]
		[Export ("updateExperienceCloudId:")]
		void UpdateExperienceCloudId (string identifier);

		// +(void)getVisitorIdentifiers:(void (^ _Nonnull)(NSArray<ACPMobileVisitorId *> * _Nonnull))callback;
		[Static]
		[Export ("getVisitorIdentifiers:")]
		void GetVisitorIdentifiers ([NullAllowed] Action<ACPMobileVisitorId []> callback);

		// +(void)setAuthenticationState:(ACPMobileVisitorAuthenticationState)authenticationState;
		[Static]
		[Export ("setAuthenticationState:")]
		void SetAuthenticationState (ACPMobileVisitorAuthenticationState authenticationState);

		// +(void)setPushIdentifier:(NSData * _Nullable)deviceToken;
		[Static]
		[Export ("setPushIdentifier:")]
		void SetPushIdentifier ([NullAllowed] NSData deviceToken);

		// +(void)setAdvertisingIdentifier:(NSString * _Nonnull)advertisingIdentifier;
		[Static]
		[Export ("setAdvertisingIdentifier:")]
		void SetAdvertisingIdentifier (string advertisingIdentifier);

		// +(void)setPrivacyStatus:(ACPMobilePrivacyStatus)privacyStatus;
		[Static]
		[Export ("setPrivacyStatus:")]
		void SetPrivacyStatus (ACPMobilePrivacyStatus privacyStatus);

		// +(void)getPrivacyStatus:(void (^ _Nonnull)(ACPMobilePrivacyStatus))callback;
		[Static]
		[Export ("getPrivacyStatus:")]
		void GetPrivacyStatus (Action<ACPMobilePrivacyStatus> callback);

		// +(void)setAppGroup:(NSString * _Nonnull)appGroup;
		[Static]
		[Export ("setAppGroup:")]
		void SetAppGroup (string appGroup);

		// +(void)overrideWrapperType:(ACPMobileWrapperType)wrapperType __attribute__((deprecated("deprecated since SDK v3.1.0. Use ACPCore.setWrapperType instead.")));
		[Static]
		[Export ("overrideWrapperType:")]
		void OverrideWrapperType (ACPMobileWrapperType wrapperType);

		// +(void)setWrapperType:(ACPMobileWrapperType)wrapperType;
		[Static]
		[Export ("setWrapperType:")]
		void SetWrapperType (ACPMobileWrapperType wrapperType);
	}

	// @interface ACPIdentity : NSObject
	[BaseType (typeof(NSObject))]
	interface ACPIdentity
	{
		// +(void)appendVisitorInfoForURL:(NSURL * _Nonnull)baseUrl completion:(void (^ _Nonnull)(NSURL * _Nullable, NSError * _Nullable))completion;
		[Static]
		[Export ("appendVisitorInfoForURL:completion:")]
		void AppendVisitorInfoForURL (NSUrl baseUrl, Action<NSUrl, NSError> completion);

		// +(void)getIdentifiers:(void (^)(NSArray<ACPMobileVisitorId *> * _Nullable, NSError * _Nullable))completion;
		[Static]
		[Export ("getIdentifiers:")]
		void GetIdentifiers (Action<ACPMobileVisitorId [], NSError> completion);

		// +(void)getExperienceCloudId:(void (^ _Nonnull)(NSString * _Nullable, NSError * _Nullable))completion;
		[Static]
		[Export ("getExperienceCloudId:")]
		void GetExperienceCloudId (Action<NSString, NSError> completion);

		// +(void)updateExperienceCloudId:(NSString * _Nonnull)newId;
		[Static]
		[Export ("updateExperienceCloudId:")]
		void UpdateExperienceCloudId (string newId);
	}

	// @protocol ACPHttpConnectionPerformer <NSObject>
	[Model, Protocol]
	[BaseType (typeof(NSObject))]
	interface ACPHttpConnectionPerformer
	{
		// @required -(BOOL)shouldOverride:(NSURL * _Nonnull)url method:(NSString * _Nonnull)method;
		[Abstract]
		[Export ("shouldOverride:method:")]
		bool ShouldOverride (NSUrl url, string method);
	}

	// @interface ACPHttpConnection : NSObject
	[BaseType (typeof(NSObject))]
	interface ACPHttpConnection
	{
		// @property (readonly, nonatomic) ACPMobileHttpCommand command;
		[Export ("command")]
		ACPMobileHttpCommand Command { get; }

		// @property (readonly, copy, nonatomic) NSData * _Nullable connectPayload;
		[NullAllowed, Export ("connectPayload", ArgumentSemantic.Copy)]
		NSData ConnectPayload { get; }

		// @property (readonly, copy, nonatomic) NSDictionary<NSString *,NSString *> * _Nullable headers;
		[NullAllowed, Export ("headers", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSString> Headers { get; }

		// @property (readonly, copy, nonatomic) NSURL * _Nonnull url;
		[Export ("url")]
		NSUrl Url { get; }

		// @property (readonly, nonatomic) NSInteger responseCode;
		[Export ("responseCode")]
		nint ResponseCode { get; }

		// @property (readonly, copy, nonatomic) NSData * _Nullable responseData;
		[NullAllowed, Export ("responseData", ArgumentSemantic.Copy)]
		NSData ResponseData { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nullable responseMessage;
		[NullAllowed, Export ("responseMessage")]
		string ResponseMessage { get; }

		// @property (readonly, nonatomic) NSUInteger connectTimeout;
		[Export ("connectTimeout")]
		nuint ConnectTimeout { get; }

		// @property (readonly, nonatomic) NSUInteger readTimeout;
		[Export ("readTimeout")]
		nuint ReadTimeout { get; }

		// @property (copy, nonatomic) NSError * _Nullable error;
		[NullAllowed, Export ("error", ArgumentSemantic.Copy)]
		NSError Error { get; set; }
	}

	/// <summary>
	/// The Native attribute makes this enum cross to the native side as a pointer-sized integer;
	/// the ulong base must match the unsigned native type. Values travel by number alone, so
	/// members must stay in this order and keep their values: Error is 0, Warning 1, Debug 2,
	/// Verbose 3. Inserting or reordering a member would silently pass a different level to
	/// SetLogLevel.
	/// </summary>
	[Native]
	public enum ACPMobileLogLevel : ulong {
		/// <summary>
		/// Zero is also default(ACPMobileLogLevel), so an uninitialised field or parameter of this
		/// type means Error rather than "no level".
		/// </summary>
		Error = 0,
		Warning,
		Debug,
		Verbose
	}

	/// <summary>
	/// Unlike the other enums here this one is signed (long), and the base type must stay signed to
	/// match the native type, or the value crosses with the wrong signedness. Values are
	/// positional: OptIn 0, OptOut 1, Unknown 2.
	/// </summary>
	[Native]
	public enum ACPMobilePrivacyStatus : long {
		/// <summary>
		/// Because OptIn is first it is 0 and therefore default(ACPMobilePrivacyStatus). A
		/// zero-initialised status passed to SetPrivacyStatus means opting in, not Unknown, so
		/// callers must set a value explicitly.
		/// </summary>
		OptIn,
		OptOut,
		/// <summary>
		/// Unknown is 2, the last value; it is not the default here, and the enum's value must not
		/// move when members are added.
		/// </summary>
		Unknown
	}

	/// <summary>
	/// Unsigned native-sized enum passed to SetAuthenticationState. Its numbers are positional
	/// (Unknown 0, Authenticated 1, LoggedOut 2), so new members may only be appended at the end.
	/// </summary>
	[Native]
	public enum ACPMobileVisitorAuthenticationState : ulong {
		/// <summary>
		/// Being 0, Unknown is also default(ACPMobileVisitorAuthenticationState), so an unset value
		/// reads as Unknown rather than a real state.
		/// </summary>
		Unknown,
		Authenticated,
		LoggedOut
	}
}
