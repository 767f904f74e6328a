// Stand-in for the iOS SDK (Xamarin.iOS CoreData), headless: only the managed object base class
// that the binding definitions derive from.
using System;
using Foundation;

namespace CoreData
{
    public class NSManagedObject : NSObject
    {
        public NSManagedObject()
        {
        }

        public NSManagedObject(IntPtr handle)
            : base(handle)
        {
        }
    }
}
