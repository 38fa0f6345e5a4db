/*
 * Wraps one CutoutConfig, set once in the constructor and exposed read-only, as event data for
 * cutout-config-changed handlers.
 */
using System;
using IO.Pelmerel.View;

namespace IO.Pelmerel.View
{
    public class CutoutConfigChangedEventArgs : EventArgs
    {
        private CutoutConfig cutoutConfig;

        public CutoutConfigChangedEventArgs(CutoutConfig cutoutConfig)
        {
            this.cutoutConfig = cutoutConfig;
        }

        public CutoutConfig CutoutConfig
        {
            get { return this.cutoutConfig; }
        }
    }
}
