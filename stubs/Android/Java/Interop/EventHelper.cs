// Stand-in for Java.Interop.EventHelper (Mono.Android): joins a .NET event to the one Java listener object
// (the "implementor") that a binding registers with the Java side for it.
using System;

namespace Java.Interop
{
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor,
            Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var current = implementor?.Target as TImplementor;
            if (current == null) {
                current = creator();
                implementor = new WeakReference(current, true);
                setListener(current);
            }
            add(current);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor,
            Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var current = implementor?.Target as TImplementor;
            if (current == null)
                return;
            remove(current);
            if (empty(current)) {
                unsetListener(current);
                implementor = null;
                current.Dispose();
            }
        }
    }
}
