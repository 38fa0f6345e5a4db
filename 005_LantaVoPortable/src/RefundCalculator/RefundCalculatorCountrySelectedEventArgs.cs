/*
 * Event data carrying the selected SupportedCountry, fixed at construction.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class RefundCalculatorCountrySelectedEventArgs : EventArgs
    {
        public SupportedCountry SelectedCountry { get; private set; }

        public RefundCalculatorCountrySelectedEventArgs(SupportedCountry selectedCountry)
        {
            SelectedCountry = selectedCountry;
        }
    }
}
