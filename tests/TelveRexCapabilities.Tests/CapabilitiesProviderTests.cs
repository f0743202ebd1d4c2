/*
 * Checks the capability lookup through its two public entry points, by numeric product ID and by
 * model name, and through its private ID table read by reflection. Results are compared as
 * strings, so equal lookups must return identical JSON text. A helper decides whether a result is
 * capabilities JSON by looking for the device-capabilities property on the root object. Failure
 * cases check the exception type and parameter name, and one test ties the assembly's version
 * attributes to the release constants.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using NationalInstruments.Internal;
using NationalInstruments.TelveRexCapabilities.Internal;
using Xunit;

namespace NationalInstruments.TelveRexCapabilities.Tests
{
    public class CapabilitiesProviderTests
    {
        /// <summary>
        /// Only root-level properties count; text that is not JSON makes Parse throw and fails the
        /// calling test.
        /// </summary>
        private static bool HasDeviceCapabilities(string json)
        {
            using var document = JsonDocument.Parse(json);
            return document.RootElement.TryGetProperty(JsonConstants.DeviceCapabilitiesProperty, out _);
        }

        [Fact]
        public void GetCapabilities_ByProductId_ReturnsThatProductsJson()
        {
            string pxi5122 = CapabilitiesProvider.GetCapabilities(10464UL);

            Assert.True(HasDeviceCapabilities(pxi5122));
            // A second ID must give different text, so the lookup cannot be returning one fixed
            // document.
            Assert.NotEqual(pxi5122, CapabilitiesProvider.GetCapabilities(29389UL));
        }

        [Fact]
        public void GetCapabilities_ByModelName_IgnoresCaseAndMatchesTheId()
        {
            // The lowercase name must resolve to the same text as the ID, so name matching ignores
            // case.
            Assert.Equal(
                CapabilitiesProvider.GetCapabilities(1923269828UL),
                CapabilitiesProvider.GetCapabilities("ni pxie-5122"));
        }

        [Fact]
        public void GetCapabilities_By5185And5186Names_ReturnsThe1MFiles()
        {
            string pxie5185 = CapabilitiesProvider.GetCapabilities("NI PXIe-5185");
            string pxie5186 = CapabilitiesProvider.GetCapabilities("NI PXIe-5186");

            Assert.Equal(CapabilitiesProvider.GetCapabilities(1981400260UL), pxie5185);
            // Each name must equal one ID's JSON and differ from the other ID's, pinning which
            // entry the name maps to.
            Assert.NotEqual(CapabilitiesProvider.GetCapabilities(1953023172UL), pxie5185);
            Assert.Equal(CapabilitiesProvider.GetCapabilities(1981465796UL), pxie5186);
            Assert.NotEqual(CapabilitiesProvider.GetCapabilities(1953088708UL), pxie5186);
        }

        [Fact]
        public void GetCapabilities_EveryProductIdInTheTable_ResolvesToCapabilitiesJson()
        {
            // Renaming or retyping the private field breaks this reflection lookup.
            var table = (Dictionary<ulong, string>)typeof(CapabilitiesProvider)
                .GetField("_capabilitiesById", BindingFlags.NonPublic | BindingFlags.Static)
                .GetValue(null);

            // Pins the table size, so adding or removing a product means changing this count.
            Assert.Equal(45, table.Count);
            Assert.All(table.Keys, productId => Assert.True(HasDeviceCapabilities(CapabilitiesProvider.GetCapabilities(productId))));
        }

        [Fact]
        public void GetCapabilities_UnknownOrNullKey_Throws()
        {
            // The parameter name shows which overload rejected the key.
            Assert.Equal("productId", Assert.Throws<ArgumentException>(() => CapabilitiesProvider.GetCapabilities(1UL)).ParamName);
            Assert.Equal("productName", Assert.Throws<ArgumentException>(() => CapabilitiesProvider.GetCapabilities("NI PXI-9999")).ParamName);
            Assert.Throws<ArgumentNullException>(() => CapabilitiesProvider.GetCapabilities((string)null));
        }

        [Fact]
        public void Assembly_CarriesLansaRelVersions()
        {
            Assembly assembly = typeof(CapabilitiesProvider).Assembly;

            // Version.ToString gives every part the attribute produced, so the constant must spell
            // out all four parts to match.
            Assert.Equal(LansaRel.Version, assembly.GetName().Version.ToString());
            Assert.Equal(LansaRel.FileVersion, assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
            Assert.Equal(LansaRel.ProductVersion, assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
        }
    }
}
