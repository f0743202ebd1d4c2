using System;
using System.Linq;
using NationalInstruments.TelveRexCapabilities.Internal;

namespace NationalInstruments.TelveRexCapabilities.Example
{
    /// <summary>
    /// Stands for the library's caller: a product ID when the argument is all digits, else a model
    /// name.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string key = args[0];
            Console.Write(key.All(char.IsDigit)
                ? CapabilitiesProvider.GetCapabilities(ulong.Parse(key))
                : CapabilitiesProvider.GetCapabilities(key));
        }
    }
}
