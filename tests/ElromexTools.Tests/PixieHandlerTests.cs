/*
 * Reports editions, trial flags and period texts to the PixieHandler singleton and checks what its
 * getters and feature checks answer. Its state lives on from one test to the next, so each test
 * reports its own edition before it asks anything.
 */
using System;
using Braveren.NGStudio.ElromexTools;
using Xunit;

namespace ElromexTools.Tests
{
    /// <summary>
    /// PixieHandler keeps its state in static fields, so all tests that set it stand in this class.
    /// </summary>
    public class PixieHandlerTests
    {
        static readonly IPixieHandler Pixie = PixieHandler.Instance;

        /// <summary>
        /// Modal is turned off first, so neither report waits on a box. The edition is then set by
        /// the SKU number and the trial flag, where 1 means a trial.
        /// </summary>
        static void ReportEdition(int sku, int trial)
        {
            Pixie.EnableModal(false);
            Pixie.Report(PixieType.SKU, sku.ToString());
            Pixie.Report(PixieType.Trial, trial.ToString());
        }

        [Fact]
        public void ReportWithModalOffAnswersNoneAndStoresTheState()
        {
            Pixie.EnableModal(false);

            Assert.Equal(PixieModalResponse.None, Pixie.Report(PixieType.SKU, "3"));

            int sku;
            Assert.True(Pixie.GetSKU(out sku));
            Assert.Equal(3, sku);
        }

        /// <summary>
        /// Worked case: SKU 3 with trial 1 gives UltimateTrial, not a Collection trial, and SKU 3
        /// with trial 0 gives UltimateCollection. Only the trial flag changes the name, to the one
        /// ending in Trial.
        /// </summary>
        [Theory]
        [InlineData(1, 0, PixieSKUCode.HD, "Braveren Studio")]
        [InlineData(2, 0, PixieSKUCode.Ultimate, "Braveren Studio")]
        [InlineData(2, 1, PixieSKUCode.UltimateTrial, "Braveren Studio Trial")]
        [InlineData(3, 0, PixieSKUCode.UltimateCollection, "Braveren Studio")]
        [InlineData(3, 1, PixieSKUCode.UltimateTrial, "Braveren Studio Trial")]
        [InlineData(4, 0, PixieSKUCode.HighEnd, "Braveren Studio")]
        [InlineData(4, 1, PixieSKUCode.HighEndTrial, "Braveren Studio Trial")]
        public void EditionCodeAndNameFollowTheSkuAndTrial(int sku, int trial, PixieSKUCode code, string name)
        {
            ReportEdition(sku, trial);

            PixieSKUCode gotCode;
            string gotName;
            Assert.True(Pixie.GetPixieSKUCode(out gotCode));
            Assert.True(Pixie.GetSKUbyName(out gotName));
            Assert.Equal(code, gotCode);
            Assert.Equal(name, gotName);
        }

        [Fact]
        public void TrialDaysOnlyInATrialAndBetaExpiredOnlyOnExpired()
        {
            string days, beta;
            ReportEdition(2, 1);
            Pixie.Report(PixieType.TrialPeriod, "30");
            Assert.True(Pixie.GetTrialDays(out days));
            Assert.Equal("30", days);

            // Once the edition is no longer a trial, the days read false and come back as "0",
            // even though 30 were reported before.
            ReportEdition(2, 0);
            Assert.False(Pixie.GetTrialDays(out days));
            Assert.Equal("0", days);

            Pixie.Report(PixieType.BetaPeriod, "expired");
            Assert.True(Pixie.GetBetaPeriod(out beta));
            // Only the text "expired" counts. Any other text reads false but is still handed back.
            Pixie.Report(PixieType.BetaPeriod, "2027-01-31");
            Assert.False(Pixie.GetBetaPeriod(out beta));
            Assert.Equal("2027-01-31", beta);
        }

        /// <summary>
        /// Each feature is looked up in the column of the reported SKU. SKU 1 enables the six-track
        /// limit, SKU 4 the high-end pack, and SKU 5 gets no AVCHD editing.
        /// </summary>
        [Theory]
        [InlineData(1, PixieFeatureenum.Timeline_6TracksOnly, true)]
        [InlineData(2, PixieFeatureenum.Timeline_6TracksOnly, false)]
        [InlineData(3, PixieFeatureenum.General_High_end_pack, false)]
        [InlineData(4, PixieFeatureenum.General_High_end_pack, true)]
        [InlineData(5, PixieFeatureenum.Timeline_AVCHD_editing, false)]
        public void TableFeaturesFollowTheEditionColumn(int sku, PixieFeatureenum feature, bool enabled)
        {
            ReportEdition(sku, 0);

            Assert.Equal(enabled, Pixie.IsFeatureEnabled(feature));
        }

        [Fact]
        public void CodecsComeWithATrialOrALicenceOnly()
        {
            // The licence library's stand-in refuses every codec.
            ReportEdition(3, 1);
            // With trial 1 the codec reads true, although the licence library refuses it.
            Assert.True(Pixie.IsFeatureEnabled(PixieFeatureenum.Pixie_Mpeg2Activated));

            ReportEdition(3, 0);
            Assert.False(Pixie.IsFeatureEnabled(PixieFeatureenum.Pixie_Mpeg2Activated));
            Assert.False(Pixie.IsFeatureEnabled(PixieFeatureenum.Pixie_IsDolby2Activated));
        }

        [Fact]
        public void NoEditionReportedGivesNoEditionAndNoFeature()
        {
            // SKU 0 counts as no edition reported, even with the trial flag set.
            ReportEdition(0, 1);

            int sku;
            PixieSKUCode code;
            string name;
            Assert.False(Pixie.GetSKU(out sku));
            Assert.False(Pixie.GetPixieSKUCode(out code));
            Assert.False(Pixie.GetSKUbyName(out name));
            Assert.False(Pixie.IsFeatureEnabled(PixieFeatureenum.Timeline_AVCHD_editing));
        }

        [Fact]
        public void NonNumericSkuReportThrowsAndKeepsTheEdition()
        {
            ReportEdition(4, 0);

            // A SKU text that is not a number throws, and the edition reported before stays in
            // place.
            Assert.Throws<FormatException>(() => Pixie.Report(PixieType.SKU, "HighEnd"));

            int sku;
            Assert.True(Pixie.GetSKU(out sku));
            Assert.Equal(4, sku);
        }
    }
}
