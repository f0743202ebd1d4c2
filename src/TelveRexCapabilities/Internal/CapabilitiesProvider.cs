using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace NationalInstruments.TelveRexCapabilities.Internal
{
    /// <summary>
    /// Resolves a product ID or model name to the file name of an embedded JSON capabilities
    /// resource and returns that file's whole text.
    /// </summary>
    internal static class CapabilitiesProvider
    {
        internal static string GetCapabilities(ulong productId)
        {
            // This table is kept apart from the name mapping; a new product must be added to both,
            // or it works by one key and not the other.
            if (!_capabilitiesById.TryGetValue(productId, out var value))
            {
                // An unknown ID or name gives ArgumentException, while a known key whose resource
                // is missing gives InvalidOperationException from the stream lookup.
                throw new ArgumentException(
                    $"{productId} is not a valid product ID",
                    nameof(productId));
            }

            return ReadCapabilitiesFromJson(value);
        }

        internal static string GetCapabilities(string productName)
        {
            // A null productName makes TryGetValue throw ArgumentNullException before the
            // ArgumentException below is reached.
            if (!_capabilitiesByModelName.TryGetValue(productName, out var value))
            {
                throw new ArgumentException(
                    $"{productName} is not a valid product name",
                    nameof(productName));
            }

            return ReadCapabilitiesFromJson(value);
        }

        private static Dictionary<string, string> CreateModelNameMap()
        {
            // Model names match ignoring case, so "ni pxie-5122" finds the same file as "NI
            // PXIe-5122".
            var dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Our mapping is a tuple of (productId, instrumentMapName, expectedJsonFileName)
            // When adding a new tuple you should
            //   1. Ensure that there is exactly one embedded manifest that 
            //      ends with the value of expectedJsonFileName. You can
            //      see the full name of available embedded resources by inspecting this
            //      assembly or the nimodinst.dll
            //   2. Ensure that the expected family name is the same as the product
            //      name from the driver runtime
            //   3. Ensure that you have correctly located the capabilities for your instrument.
            //      If your instrument has paired session support and you are adding the model name
            //      for your paired session, then your model name should be a capability name not
            //      a hardware model name.
            var mapping = new (
                ulong,
                string,
                string)[]
            {
                (29355, "NI PCI-5105", "nipci5105capabilities.json"),
                (29005, "NI PCI-5114", "nipci5114capabilities.json"),
                (10448, "NI PCI-5122", "nipci5122capabilities.json"),
                (28997, "NI PCI-5124", "nipci5124capabilities.json"),
                (29281, "NI PCI-5142", "nipci5142capabilities.json"),
                (29353, "NI PCI-5152", "nipci5152capabilities.json"),
                (29681, "NI PCI-5153", "nipci5153capabilities.json"),
                (29514, "NI PCI-5154", "nipci5154capabilities.json"),
                (28913, "NI PCI-5922", "nipci5922capabilities.json"),
                (1968030916, "NI PCIe-5155", "nipcie5155capabilities.json"),
                (29354, "NI PXI-5105", "nipxi5105capabilities.json"),
                (29004, "NI PXI-5114", "nipxi5114capabilities.json"),
                (10464, "NI PXI-5122", "nipxi5122capabilities.json"),
                (28996, "NI PXI-5124", "nipxi5124capabilities.json"),
                (29280, "NI PXI-5142", "nipxi5142capabilities.json"),
                (29352, "NI PXI-5152", "nipxi5152capabilities.json"),
                (29680, "NI PXI-5153", "nipxi5153capabilities.json"),
                (29513, "NI PXI-5154", "nipxi5154capabilities.json"),
                (28912, "NI PXI-5922", "nipxi5922capabilities.json"),
                (1996276932, "NI PXIe-5105", "nipxie5105capabilities.json"),
                (31030, "NI PXIe-5110", "nipxie5110capabilities.json"),
                (31029, "NI PXIe-5111", "nipxie5111capabilities.json"),
                (31181, "NI PXIe-5113", "nipxie5113capabilities.json"),
                (1996342468, "NI PXIe-5114", "nipxie5114capabilities.json"),
                (1923269828, "NI PXIe-5122", "nipxie5122capabilities.json"),
                (1993393348, "NI PXIe-5160 (2CH)", "nipxie5160_2chcapabilities.json"),
                (1993458884, "NI PXIe-5160 (4CH)", "nipxie5160_4chcapabilities.json"),
                (1993131204, "NI PXIe-5162 (2CH)", "nipxie5162_2chcapabilities.json"),
                (1985529028, "NI PXIe-5162 (4CH)", "nipxie5162_4chcapabilities.json"),
                (30849, "NI PXIe-5163", "nipxie5163capabilities.json"),
                (30752, "NI PXIe-5164", "nipxie5164capabilities.json"),
                (30608, "NI PXIe-5170R (4CH)", "nipxie5170r_4chcapabilities.json"),
                (30609, "NI PXIe-5170R (8CH)", "nipxie5170r_8chcapabilities.json"),
                (30611, "NI PXIe-5171R (8CH)", "nipxie5171r_8chcapabilities.json"),
                (30612, "NI PXIe-5172 (4CH - 325T)", "nipxie5172_4ch_325Tcapabilities.json"),
                (30801, "NI PXIe-5172 (8CH - 325T)", "nipxie5172_8ch_325Tcapabilities.json"),
                (30613, "NI PXIe-5172 (8CH - 410T)", "nipxie5172_8ch_410Tcapabilities.json"),
                (1953023172, "NI PXIe-5185", "nipxie5185capabilities.json"),
                (1981400260, "NI PXIe-5185", "nipxie5185_1Mcapabilities.json"),
                (1953088708, "NI PXIe-5186", "nipxie5186capabilities.json"),
                (1981465796, "NI PXIe-5186", "nipxie5186_1Mcapabilities.json"),
                (1938539716, "NI PXIe-5622", "nipxie5622capabilities.json"),
                (1967703236, "NI PXIe-5622 (25MHz DDC)", "nipxie5622_ddccapabilities.json"),
                (29460, "NI USB-5132", "niusb5132capabilities.json"),
                (29389, "NI USB-5133", "niusb5133capabilities.json"),
            };

            foreach (var (productId, modelName, expectedJsonFileName) in mapping)
            {
                var compatibleModelNames = GetNamesForModelNameMapping(productId, modelName);
                // An empty name list keeps that row out of the name map; the same product stays
                // reachable by ID through _capabilitiesById.
                if (!compatibleModelNames.Any())
                {
                    continue;
                }

                // Add all compatible model names to the map; duplicates throw.
                foreach (string compatibleModelName in compatibleModelNames)
                {
                    // Add throws on a duplicate key, so two rows with the same model name
                    // (ignoring case) and no exclusion above make the type initializer fail, and
                    // every later use of this class throws TypeInitializationException.
                    dictionary.Add(compatibleModelName, expectedJsonFileName);
                }
            }

            return dictionary;
        }

        private static string ReadCapabilitiesFromJson(string jsonFileName)
        {
            // Opens a fresh stream on every call, so each caller gets its own copy of the JSON
            // text and nothing is held open between calls.
            using var stream = GetManifestStreamForFileName(jsonFileName);
            using var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }

        private static Stream GetManifestStreamForFileName(string fileName)
        {
            Assembly executingAssembly = typeof(CapabilitiesProvider).Assembly;
            if (!_resourcePathsByFileName.TryGetValue(fileName, out var resourcePath))
            {
                // Find the single embedded resource whose name ends with the specified file name.

                var availableResourcePaths = executingAssembly.GetManifestResourceNames()
                    .Where(rn => rn.EndsWith(fileName, StringComparison.OrdinalIgnoreCase))
                    .ToList();
                // Zero matches and several matches both fail here, because a suffix match on a
                // short name could hit another file whose name ends the same way; every file name
                // must be unique as a suffix.
                if (availableResourcePaths.Count != 1)
                {
                    throw new InvalidOperationException(
                        $"There is no embedded manifest with name {fileName}");
                }

                resourcePath = availableResourcePaths[0];
                _resourcePathsByFileName[fileName] = resourcePath;
            }

            // The lookup is case-insensitive on the suffix, but the stored full path comes from
            // the assembly itself, so this exact-name fetch returns a stream unless the resource
            // set changes.
            return executingAssembly.GetManifestResourceStream(resourcePath) ?? throw new InvalidOperationException(
                    $"Unable to find manifest resource at {resourcePath}");
        }

        // because the cable map means that the mimicking models for cabling get
        // changed from the hardware model to the cabled product model
        // we need to correctly represent this. If we add cable labels for other
        // product families we will need to add a mapping here
        private static string[] GetNamesForModelNameMapping(ulong productId, string productName)
        {
            const ulong Pxie5185ProductId = 1953023172;
            const ulong Pxie5186ProductId = 1953088708;
            // Only the 100M product IDs for the 5185 and 5186 are left out of the name map; the 1M
            // variants share the same model names and go through default, so a name lookup for
            // those models resolves to the 1M file.
            switch (productId)
            {
                case Pxie5185ProductId:
                case Pxie5186ProductId:
                    // We use "NI PXIe-5185" and "NI PXIe-5186" as instrument map names in TelveRex_ResolveCapabilities,
                    // for 100M variants of the instrument. For those variants, the mimicked PXIe-5141 cannot
                    // be cabled.
                    return Array.Empty<string>();
                // Every other entry maps exactly its own model name; returning several names would
                // add aliases that all point to the same file.
                default:
                    return new[] { productName };
            }
        }

        /// <summary>
        /// Caches resolved resource paths per file name so the manifest name scan runs once per
        /// file. Concurrent first lookups may both scan, and they write the same value.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string>
            _resourcePathsByFileName = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Built after _resourcePathsByFileName only because it is declared later; static
        /// initializers run in text order, and the map never reads the path cache, so this order is
        /// not load-bearing today.
        /// </summary>
        private static readonly Dictionary<string, string> _capabilitiesByModelName = CreateModelNameMap();

        // Our mapping is a tuple of (productId, expectedJsonFileName)
        // When adding a new tuple you should
        //   1. Ensure that there is exactly one embedded manifest that
        //      ends with the value of expectedJsonFileName. You can
        //      see the full name of available embedded resources by inspecting this
        //      assembly.
        //   2. Ensure that the product id correctly identifies the correct
        //      file that should be embedded.
        private static readonly Dictionary<ulong, string> _capabilitiesById =
            new Dictionary<ulong, string>()
            {
                { 29355, "nipci5105capabilities.json" },
                { 29005, "nipci5114capabilities.json" },
                { 10448, "nipci5122capabilities.json" },
                { 28997, "nipci5124capabilities.json" },
                { 29281, "nipci5142capabilities.json" },
                { 29353, "nipci5152capabilities.json" },
                { 29681, "nipci5153capabilities.json" },
                { 29514, "nipci5154capabilities.json" },
                { 28913, "nipci5922capabilities.json" },
                { 1968030916, "nipcie5155capabilities.json" },
                { 29354, "nipxi5105capabilities.json" },
                { 29004, "nipxi5114capabilities.json" },
                { 10464, "nipxi5122capabilities.json" },
                { 28996, "nipxi5124capabilities.json" },
                { 29280, "nipxi5142capabilities.json" },
                { 29352, "nipxi5152capabilities.json" },
                { 29680, "nipxi5153capabilities.json" },
                { 29513, "nipxi5154capabilities.json" },
                { 28912, "nipxi5922capabilities.json" },
                { 1996276932, "nipxie5105capabilities.json" },
                { 31030, "nipxie5110capabilities.json" },
                { 31029, "nipxie5111capabilities.json" },
                { 31181, "nipxie5113capabilities.json" },
                { 1996342468, "nipxie5114capabilities.json" },
                { 1923269828, "nipxie5122capabilities.json" },
                { 1993393348, "nipxie5160_2chcapabilities.json" },
                { 1993458884, "nipxie5160_4chcapabilities.json" },
                { 1993131204, "nipxie5162_2chcapabilities.json" },
                { 1985529028, "nipxie5162_4chcapabilities.json" },
                { 30849, "nipxie5163capabilities.json" },
                { 30752, "nipxie5164capabilities.json" },
                { 30608, "nipxie5170r_4chcapabilities.json" },
                { 30609, "nipxie5170r_8chcapabilities.json" },
                { 30611, "nipxie5171r_8chcapabilities.json" },
                { 30612, "nipxie5172_4ch_325Tcapabilities.json" },
                { 30801, "nipxie5172_8ch_325Tcapabilities.json" },
                { 30613, "nipxie5172_8ch_410Tcapabilities.json" },
                { 1953023172, "nipxie5185capabilities.json" },
                { 1981400260, "nipxie5185_1Mcapabilities.json" },
                { 1953088708, "nipxie5186capabilities.json" },
                { 1981465796, "nipxie5186_1Mcapabilities.json" },
                { 1938539716, "nipxie5622capabilities.json" },
                { 1967703236, "nipxie5622_ddccapabilities.json" },
                { 29460, "niusb5132capabilities.json" },
                { 29389, "niusb5133capabilities.json" },
            };
    }
}
