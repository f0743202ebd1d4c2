namespace NationalInstruments.Internal
{
    /// <summary>Product specific version information.</summary>
    internal class LansaRel
    {
        /// <summary>The Product version number.</summary>
        public const string Version = "23.0.0.0";

        /// <summary>Readable file version.</summary>
        public const string ReadableFileVersion = "23.3.0f848";

        /// <summary>Four part version suitable for file version metadata.</summary>
        public const string FileVersion = "23.3.0.50000";

        /// <summary>Product version in year Q# format.</summary>
        public const string ProductVersion = "2023 Q2";

        /// <summary>Year the file was built.</summary>
        public const int FileBuildYear = 2023;
    }
}
