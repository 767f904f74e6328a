/*
 * Holds separate CF and GALROTEC form identifier sets from JSON and exposes a single IFormIdSet
 * view by choosing one of them from AppBrand. The brand arrives through BrandedAppSetting
 * propagation once a parent registers this object as a child. The computed members are excluded
 * from serialization, so only the two per-brand sets round-trip through JSON.
 */
using PrisaLix.Mobile.Models.AppSettings.Attributes;
using PrisaLix.Mobile.Models.AppSettings.Base;
using PrisaLix.Mobile.Models.Enums.Brands;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Models.AppSettings.Qualtrics.FormId
{ 
    public sealed class FormIds : BrandedAppSetting, IFormIdSet
    {
        [JsonProperty("CF")]
        public FormIdSet CF
        {
            get => _cf;
            // Null becomes an empty set, so the brand-resolved getters below never dereference
            // null.
            set => _cf = value ?? new FormIdSet();
        }
        
        [JsonProperty("GALROTEC")]
        public FormIdSet GALROTEC
        {
            get => _galrotec;
            set => _galrotec = value ?? new FormIdSet();
        }

        /// <summary>
        /// Every brand other than CF resolves to GALROTEC. A new AppBrand value needs its own
        /// branch here.
        /// </summary>
        [JsonIgnore]
        public string AlwaysOn => (AppBrand == AppBrand.CF ? CF : GALROTEC).AlwaysOn;
        [JsonIgnore]
        public string AppReview => (AppBrand == AppBrand.CF ? CF : GALROTEC).AppReview;
        [JsonIgnore]
        public string ProjectId => (AppBrand == AppBrand.CF ? CF : GALROTEC).ProjectId;
        [JsonIgnore]
        public string Voc => (AppBrand == AppBrand.CF ? CF : GALROTEC).Voc;

        /// <summary>
        /// Initialized so a JSON document lacking the CF or GALROTEC key still yields an empty set.
        /// </summary>
        private FormIdSet _cf = new FormIdSet();
        private FormIdSet _galrotec = new FormIdSet();
    }
}
