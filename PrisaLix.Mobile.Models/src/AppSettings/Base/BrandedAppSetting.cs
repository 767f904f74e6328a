/*
 * Settings objects form a tree in which setting AppBrand on a parent pushes the same value down to
 * every registered child, and each child passes it on to its own children. A derived class's
 * setter registers a child; registration copies the parent's current brand into it at once and
 * then rescans all of the parent's BrandedChild properties. Children are held by weak reference,
 * and dead entries are dropped before each propagation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PrisaLix.Mobile.Models.AppSettings.Attributes;
using PrisaLix.Mobile.Models.Enums.Brands;

namespace PrisaLix.Mobile.Models.AppSettings.Base
{
    /// <summary>
    /// Base class for all BrandedAppSettings.
    /// It handles propagating the active AppBrand to any BrandedChildren (assets that can vary by AppBrand)
    ///     via the AppBrand setter AND via a call to RegisterBrandedChildProperty() in a derived class's BrandedChild property setter
    /// </summary>
    public class BrandedAppSetting
    {
        /// <summary>
        /// Weak references let the parent avoid keeping replaced children alive; entries whose
        /// target is collected are removed in CleanWeakReferences.
        /// </summary>
        private readonly List<WeakReference<BrandedAppSetting>> _brandedChildren = new List<WeakReference<BrandedAppSetting>>();
        private AppBrand _appBrand;

        public AppBrand AppBrand
        {
            get => _appBrand;
            set
            {
                // The value is stored before propagating because children are given the parent's
                // AppBrand property, not the incoming value.
                _appBrand = value;
                PropagateToBrandedChildren();
            }
        }

        private void RegisterChildren()
        {
            var properties = GetType().GetRuntimeProperties();
            // Only properties carrying BrandedChildAttribute are picked; a null value, or one that
            // is not a BrandedAppSetting, is skipped.
            var brandedChildren =
                from pinfo in properties
                let attributes = pinfo.GetCustomAttributes(false).ToDictionary(a => a.GetType())
                where attributes.ContainsKey(typeof(BrandedChildAttribute))
                select pinfo;

            foreach (var brandedChild in brandedChildren)
            {
                var brandedAppSetting = brandedChild.GetValue(this, null) as BrandedAppSetting;
                if (brandedAppSetting != null)
                    RegisterBrandedChildProperty(brandedAppSetting);
            }
        }

        protected void RegisterBrandedChildProperty(BrandedAppSetting brandedAppSetting)
        {
            // Reference equality makes re-registering a child a no-op, which also ends the
            // RegisterChildren to RegisterBrandedChildProperty recursion when a child is found
            // again.
            if (_brandedChildren.Any(wr => wr.TryGetTarget(out var target) && ReferenceEquals(target, brandedAppSetting)))
                return;

            _brandedChildren.Add(new WeakReference<BrandedAppSetting>(brandedAppSetting));
            brandedAppSetting.AppBrand = AppBrand;
            // Rescanning picks up any other BrandedChild properties already holding values; ones
            // registered earlier return at the duplicate check.
            RegisterChildren();
        }

        private void PropagateToBrandedChildren()
        { 
            CleanWeakReferences();

            foreach (var brandedChild in _brandedChildren)
            {
                // A child collected after CleanWeakReferences leaves the target null, so the check
                // below skips it.
                brandedChild.TryGetTarget(out var brandedAppSetting);
                if (brandedAppSetting != null)
                    brandedAppSetting.AppBrand = AppBrand;
            }
        }

        private void CleanWeakReferences()
        {
            _brandedChildren.RemoveAll(wr => !wr.TryGetTarget(out var _));
        }
    }
}
