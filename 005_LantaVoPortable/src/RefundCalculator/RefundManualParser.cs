/*
 * Builds a RefundManual from manual JSON. The deserialiser yields DTOs, each country entry becomes
 * a CountryRefundRule, and each band DTO becomes the domain band that matches its runtime type.
 * Rounding settings are stored on the country but applied per band: a band with its rounding flag
 * set gets the country's rounder and step, and other bands get no rounding. ParseVersion goes
 * through the same full deserialisation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Legacy;
using Newtonsoft.Json.Linq;

namespace LantaVo.Portable.RefundCalculator
{
    public class RefundManualParser : IRefundManualParser
    {
        private readonly RefundManualDeserialiser _deserialiser = new RefundManualDeserialiser();

        public RefundManual Parse(string jsonRefundManual)
        {
            RefundManualDeserialiser.RefundManualDto refundManualDto = _deserialiser.Deserialise(jsonRefundManual);
            return Map(refundManualDto);
        }

        private RefundManual Map(RefundManualDeserialiser.RefundManualDto refundManualDto)
        {
            // The outer ToList builds every rule now, and each CountryRefundRule copies its band
            // sequence in its constructor. The lazy band Select therefore also runs here, so any
            // mapping error surfaces during Parse. A null country list or refund table throws
            // ArgumentNullException from Select.
            return new RefundManual(new RefundManualVersion(refundManualDto.Version), refundManualDto.CountryRefundRuleInfo.Select(
                countryRefundRuleDto => new CountryRefundRule(countryRefundRuleDto.CountryCode,
                    countryRefundRuleDto.MinGrossAmount,
                    MapCountryRefundRuleDtoToRefundBands(countryRefundRuleDto))).ToList());
        }

        public RefundManualVersion ParseVersion(string jsonRefundManual)
        {
            // The whole document is deserialised, so a bad band or an unknown percent base fails
            // this call even though only the version is kept.
            return new RefundManualVersion(_deserialiser.Deserialise(jsonRefundManual).Version);
        }

        private static IEnumerable<IRefundBand> MapCountryRefundRuleDtoToRefundBands(RefundManualDeserialiser.CountryRefundRuleDto countryRefundRuleDto)
        {
            return countryRefundRuleDto.RefundTable
                .Select(refundBandDto =>
                    MapRefundBandDtoToRefundBand(refundBandDto, countryRefundRuleDto));
        }

        private static IRefundBand MapRefundBandDtoToRefundBand(RefundManualDeserialiser.RefundBandDto refundBandDto,
            RefundManualDeserialiser.CountryRefundRuleDto countryRefundRuleDto)
        {
            // Types are compared exactly rather than with is, so the order of the checks below
            // does not matter. FixedRateRefundBandDto, and any other type not matched, falls
            // through to the fixed-rate band.
            var refundBandDtoType = refundBandDto.GetType();

            // A zero step with rounding on is accepted here; it only throws DivideByZeroException
            // later, when a refund is calculated.
            var valueRounder = refundBandDto.Rounding ? MapToValueRounder(
                countryRefundRuleDto.Rounding, countryRefundRuleDto.RoundingStep) :  new NoRoundingValueRounder();

            if (refundBandDtoType == typeof (RefundManualDeserialiser.VatPercentageRateRefundBandDto))
            {
                var vatPercentageRateRefundBandDto =
                    (RefundManualDeserialiser.VatPercentageRateRefundBandDto) refundBandDto;
                // VAT and net bands take the country's VAT rate, while the gross band below does
                // not. For percentage bands, RefundAmount becomes the adjustment added after the
                // percentage.
                return new VatPercentageRateRefundBand(vatPercentageRateRefundBandDto.Amount,
                    countryRefundRuleDto.VatRate,
                    vatPercentageRateRefundBandDto.Percent.Rate,
                    vatPercentageRateRefundBandDto.RefundAmount,
                    valueRounder);
            }

            if (refundBandDtoType == typeof (RefundManualDeserialiser.NetPercentageRateRefundBandDto))
            {
                var netPercentageRateRefundBandDto = (RefundManualDeserialiser.NetPercentageRateRefundBandDto) refundBandDto;
                return new NetPercentageRateRefundBand(netPercentageRateRefundBandDto.Amount,
                    countryRefundRuleDto.VatRate, 
                    netPercentageRateRefundBandDto.Percent.Rate, 
                    netPercentageRateRefundBandDto.RefundAmount,
                    valueRounder);
            }

            if (refundBandDtoType == typeof (RefundManualDeserialiser.GrossPercentageRateRefundBandDto))
            {
                var grossPercentageRateRefundBandDto =
                    (RefundManualDeserialiser.GrossPercentageRateRefundBandDto) refundBandDto;
                return new GrossPercentageRateRefundBand(grossPercentageRateRefundBandDto.Amount,
                    grossPercentageRateRefundBandDto.Percent.Rate,
                    grossPercentageRateRefundBandDto.RefundAmount,
                    valueRounder);
            }

            // Here RefundAmount is the fixed return itself. For example, amount 50 and
            // refundAmount 7.5 pay 7.5 for any gross amount from 50 upward.
            return new FixedRateRefundBand(refundBandDto.Amount, refundBandDto.RefundAmount, valueRounder);
        }

        private static IValueRounder MapToValueRounder(RefundManualDeserialiser.RefundManualRoundingType refundManualRoundingType, decimal roundingStep)
        {
            switch (refundManualRoundingType)
            {
                case RefundManualDeserialiser.RefundManualRoundingType.Down:
                    return new DownRoundingValueRounder(roundingStep);

                case RefundManualDeserialiser.RefundManualRoundingType.Up:
                    return new UpRoundingValueRounder(roundingStep);

                case RefundManualDeserialiser.RefundManualRoundingType.Half_Up:
                    return new HalfUpRoundingValueRounder(roundingStep);

                default:
                    throw new ArgumentOutOfRangeException(string.Format("Unexpected refund manual type. Type was: {0}",
                        refundManualRoundingType));
            }
        }
    }
}
