// Stand-in for the Qualtrics survey SDK (native, bound by part 009; not served here): a project
// with no active forms. Initializing reports an empty form list; every form evaluated fails its
// targeting, so no survey is ever shown. Each call says on standard error what it was asked.
using System;
using System.Collections.Generic;
using Foundation;

namespace QualtricsSDK.iOS
{
    public enum FetchedFormType
    {
        StandAlone,
    }

    public enum LogicOperator
    {
        EqualOrGreaterThan,
    }

    public class InitializationResult : NSObject
    {
    }

    public class TargetingResultError : NSObject
    {
        public TargetingResultError(string message)
        {
            Message = message;
        }

        public string Message { get; }

        public override string ToString() => Message;
    }

    public class TargetingResult : NSObject
    {
        public bool Passed { get; internal set; }

        public TargetingResultError Error { get; internal set; }
    }

    /// <summary>A condition a form must meet to be shown.</summary>
    public class TargetingCriteria
    {
        internal TargetingCriteria(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }

    /// <summary>A form and the conditions it must meet to be shown.</summary>
    public class TargetingForm
    {
        public TargetingForm(string formId, List<TargetingCriteria> criteria)
        {
            FormId = formId;
            Criteria = criteria;
        }

        public string FormId { get; }

        public List<TargetingCriteria> Criteria { get; }
    }

    public static class TargetingBuilder
    {
        public static TargetingCriteria CustomLogic(LogicOperator logicOperator, nint value, nint target, int size)
            => new TargetingCriteria($"{value} {logicOperator} {target}");

        public static TargetingCriteria RandomPercent(int percent) => new TargetingCriteria($"random {percent}%");

        public static TargetingCriteria AfterIdleInterval(int seconds) => new TargetingCriteria($"after {seconds}s idle");
    }

    public static class QualtricsSDK
    {
        public static event Action<NSDictionary<NSString, InitializationResult>> InitializationCompleted;

        public static int PageVisitCount { get; private set; }

        public static void InitializeProject(string brandId, string projectId, string extRefId)
        {
            Console.Error.WriteLine($"Qualtrics: initialize project {projectId} of brand {brandId} for {extRefId}");
            InitializationCompleted?.Invoke(new NSDictionary<NSString, InitializationResult>());
        }

        public static void EvaluateForm(string formId, Action<TargetingResult> completion)
        {
            Console.Error.WriteLine($"Qualtrics: evaluate form {formId}");
            completion?.Invoke(new TargetingResult { Passed = false, Error = new TargetingResultError($"form {formId} is not active") });
        }

        public static void ShowFormForTargetingResult(TargetingResult targetingResult, FetchedFormType formType, Action<bool> loaded, Action<bool> answered)
        {
            Console.Error.WriteLine($"Qualtrics: show form ({formType})");
            loaded?.Invoke(false);
        }

        public static void SetCustomVariables(Dictionary<string, string> variables)
            => Console.Error.WriteLine($"Qualtrics: custom variables {string.Join(", ", variables ?? new Dictionary<string, string>())}");

        public static void IncreasePageVisitCounter() => PageVisitCount++;

        public static void ResetPageVisitCounter() => PageVisitCount = 0;
    }
}
