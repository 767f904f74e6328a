// Stand-in for the Qualtrics survey SDK (native, bound by part 009; not served here): the project
// holds as active the intercepts that the app's settings (appsettings.json beside the app, its
// Qualtrics section) name for that brand and project: the AlwaysOn, AppReview and Voc form ids of
// the form set with that ProjectId. Initializing reports them; a form evaluated passes its
// targeting when it is active, and showing it prints one line on standard output ("survey shown:
// <form id> (<its setting>)"). Each call says on standard error what it was asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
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
        internal string FormId { get; set; }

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

        /// <summary>
        /// The initialized project's active intercepts: form id, and the setting that names it.
        /// </summary>
        static Dictionary<string, string> _activeForms = new Dictionary<string, string>();

        public static void InitializeProject(string brandId, string projectId, string extRefId)
        {
            Console.Error.WriteLine($"Qualtrics: initialize project {projectId} of brand {brandId} for {extRefId}");
            _activeForms = ActiveForms(brandId, projectId);
            var results = new NSDictionary<NSString, InitializationResult>();
            foreach (var formId in _activeForms.Keys)
            {
                results[new NSString(formId)] = new InitializationResult();
            }
            InitializationCompleted?.Invoke(results);
        }

        static Dictionary<string, string> ActiveForms(string brandId, string projectId)
        {
            var forms = new Dictionary<string, string>();
            var path = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
            if (string.IsNullOrEmpty(projectId) || !File.Exists(path))
            {
                return forms;
            }
            using (var settings = JsonDocument.Parse(File.ReadAllText(path)))
            {
                if (!settings.RootElement.TryGetProperty("Qualtrics", out var qualtrics)
                    || !qualtrics.TryGetProperty("BrandId", out var brand) || brand.GetString() != brandId
                    || !qualtrics.TryGetProperty("FormIds", out var formSets))
                {
                    return forms;
                }
                foreach (var set in formSets.EnumerateObject().Select(p => p.Value).Where(v => v.TryGetProperty("ProjectId", out var id) && id.GetString() == projectId))
                {
                    foreach (var form in set.EnumerateObject().Where(f => f.Name != "ProjectId" && !string.IsNullOrEmpty(f.Value.GetString())))
                    {
                        forms[form.Value.GetString()] = form.Name;
                    }
                }
            }
            return forms;
        }

        public static void EvaluateForm(string formId, Action<TargetingResult> completion)
        {
            Console.Error.WriteLine($"Qualtrics: evaluate form {formId}");
            var active = formId != null && _activeForms.ContainsKey(formId);
            completion?.Invoke(new TargetingResult { FormId = formId, Passed = active, Error = active ? null : new TargetingResultError($"form {formId} is not active") });
        }

        public static void ShowFormForTargetingResult(TargetingResult targetingResult, FetchedFormType formType, Action<bool> loaded, Action<bool> answered)
        {
            if (targetingResult?.Passed != true)
            {
                Console.Error.WriteLine($"Qualtrics: show form ({formType}): it did not pass its targeting");
                loaded?.Invoke(false);
                return;
            }
            Console.Out.WriteLine($"survey shown: {targetingResult.FormId} ({_activeForms[targetingResult.FormId]})");
            loaded?.Invoke(true);
        }

        public static void SetCustomVariables(Dictionary<string, string> variables)
            => Console.Error.WriteLine($"Qualtrics: custom variables {string.Join(", ", variables ?? new Dictionary<string, string>())}");

        public static void IncreasePageVisitCounter() => PageVisitCount++;

        public static void ResetPageVisitCounter() => PageVisitCount = 0;
    }
}
