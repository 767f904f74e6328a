/*
 * Abstract base for survey services whose form errors are reported as type T. It keeps the
 * Qualtrics mediator and app settings service for subclasses, plus a private logger. It declares
 * initialization, timing, page-visit counting, custom parameters and form display as members that
 * each subclass must implement.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Mediators;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Core.Services
{
    public abstract class BaseSurveyService<T> : ISurveyService<T>
    {
        private readonly IMvxLog _log;
        protected readonly IQualtricsMediator QualtricsMediator;
        protected readonly IAppSettingsService AppSettingsService;
        /// <summary>
        /// Abstract, so each subclass owns the storage of this flag alongside raising
        /// InitializationCompleted.
        /// </summary>
        public abstract bool IsInitialized { get; set; }
        public BaseSurveyService(
            IQualtricsMediator qualtricsMediator,
            IAppSettingsService appSettingsService,
            IMvxLogProvider logProvider)
        {
            _log = logProvider.GetLogFor<BaseSurveyService<T>>();
            QualtricsMediator = qualtricsMediator;
            AppSettingsService = appSettingsService;
        }

        public abstract event EventHandler InitializationCompleted;
        public abstract void StartTimer();
        public abstract void TrackPageVisit(string pageId);
        public abstract void ResetPageVisitCounter();

        public abstract Task Initialize(long? profileID, string emailAddress);

        public abstract void SetCustomParameters(Dictionary<string, string> customParameters);

        public abstract Task ShowForm(string formID, Action onSuccess, Action<T> onError);
    }
}
