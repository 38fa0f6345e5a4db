/*
 * Process-wide registry of test View descriptions keyed by name: SetView keeps the first view
 * stored under a name and ignores later ones, and GetView returns null for unknown names.
 */
using System;
using System.Collections.Generic;

namespace LantaVo.Portable.Utilities.Test
{
    public class IdentificableView
    {
        static readonly Dictionary<String, View> loadedViews = new Dictionary<string, View>();

        public static void SetView(string viewName, View view)
        {
            if (!loadedViews.ContainsKey(viewName))
                loadedViews.Add(viewName, view);
        }

        public static View GetView(string viewName)
        {
            if (loadedViews.ContainsKey(viewName))
                return loadedViews[viewName];

            return null;
        }
    }
}
