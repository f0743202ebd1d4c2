/*
 * Names, as compile-time constants, the property labels, impedance values and value strings for
 * instrument capabilities, so code reading or writing those documents can share one spelling of
 * each. Section and property keys come first, followed by grouped allowed values for couplings,
 * trigger types, trigger sources, clock sources and exported events.
 */
namespace NationalInstruments.TelveRexCapabilities.Internal
{
    /// <summary>
    /// Being static with only const members, it holds no state; each constant is substituted into
    /// callers at compile time, so a changed spelling takes effect only where referencing code is
    /// rebuilt.
    /// </summary>
    internal static class JsonConstants
    {
        /// <summary>
        /// Section and property labels contain spaces and mixed case as part of the value, so any
        /// code comparing them with document text must use exactly the same spelling.
        /// </summary>
        public const string DeviceCapabilitiesProperty = "HSD Device Capabilities";
        public const string ChannelListProperty = "Channel List";
        public const string VerticalCapabilitiesProperty = "Vertical Capabilities";
        public const string InputImpedanceProperty = "Input Impedance";

        /// <summary>
        /// Impedance values are unsigned integers in ohms, unlike the string values elsewhere in
        /// this class; the largest, 1000000, sits far below the uint limit of about 4.29 billion.
        /// </summary>
        public const uint Impedance50OhmsValue = 50;
        public const uint Impedance2250OhmsValue = 2250;
        public const uint Impedance100KOhmsValue = 100000;
        public const uint Impedance1MOhmValue = 1000000;

        /// <summary>
        /// Per-channel vertical settings: bandwidth lists and their defaults, ranges, offsets
        /// alongside a separate flag for whether offsets are supported, couplings, and the lower
        /// and upper timebase divisor bounds.
        /// </summary>
        public const string BandwidthsProperty = "Bandwidths";
        public const string DefaultBandwidthProperty = "Default Bandwidth";
        public const string FullBandwidthProperty = "Full Bandwidth";
        public const string VerticalRangesProperty = "Vertical Ranges";
        public const string VerticalOffsetsProperty = "Vertical Offsets";
        public const string SupportsVerticalOffsetProperty = "Supports Vertical Offset";
        public const string CouplingsProperty = "Couplings";
        public const string MinTimebaseDivisorProperty = "Min Timebase Divisor";
        public const string MaxTimebaseDivisorProperty = "Max Timebase Divisor";

        /// <summary>
        /// Sample-rate labels come in three forms: a real-time maximum, a RIS maximum, and TIS
        /// rates given once for a single channel and as a plural set for multiple channels.
        /// </summary>
        public const string MaxRealTimeSampleRateProperty = "Max Real-Time Sample Rate";
        public const string MaxRISSampleRateProperty = "Max RIS Sample Rate";
        public const string SingleChannelTISSampleRateProperty = "Single Channel TIS Sample Rate";
        public const string MultiChannelTISSampleRatesProperty = "Multi Channel TIS Sample Rates";

        /// <summary>
        /// Channel, clock, trigger and export labels; the trigger couplings key here is distinct
        /// from the vertical couplings key above, and RIS support for digital triggers has its own
        /// key.
        /// </summary>
        public const string EnabledChannelsProperty = "Channels Enabled";
        public const string ReferenceClockInputSourcesProperty = "Reference Clock Input Sources";
        public const string SampleRateProperty = "Sample Rate";
        public const string TriggerCapabilitiesProperty = "Trigger Capabilities";
        public const string TriggerTypesProperty = "Trigger Types";
        public const string TriggerCouplingsProperty = "Trigger Couplings";
        public const string DigitalTriggerSourcesProperty = "Digital Trigger Sources";
        public const string DigitalTriggerSourcesSupportingRISProperty = "Digital Trigger Sources Supporting RIS";
        public const string ExternalTriggerChannelCapabilitiesProperty = "External Trigger Channel Capabilities";
        public const string TriggerDelayAddsPostTriggerSamplesProperty = "Trigger Delay Adds Post Trigger Samples";
        public const string VideoFormatsProperty = "Video Formats";
        public const string SupportedEventsForExportingProperty = "Exported Events";
        public const string SupportedEventExportDestinationsProperty = "Supported Event Export Destinations";
        public const string ResolutionProperty = "Resolution";
        /// <summary>
        /// Unlike its neighbours this name lacks the Property suffix, yet it holds a label of the
        /// same kind.
        /// </summary>
        public const string OnboardMemorySize = "Onboard Memory";
        
        /// <summary>
        /// Coupling values below are single tokens with no spaces, including the combined form
        /// ACPlusHFReject, while most other values in this class contain spaces.
        /// </summary>
        public const string InputCapabilitiesProperty = "Input Capabilities";
        public const string CouplingACValue = "AC";
        public const string CouplingDCValue = "DC";
        public const string CouplingGNDValue = "GND";
        public const string CouplingHFRejectValue = "HFReject";
        public const string CouplingLFRejectValue = "LFReject";
        public const string CouplingACPlusHFRejectValue = "ACPlusHFReject";

        /// <summary>
        /// Ten trigger type values; two begin with Analog and one with Digital, each separated by a
        /// space.
        /// </summary>
        public const string TriggerTypeAnalogEdgeValue = "Analog Edge";
        public const string TriggerTypeAnalogWindowValue = "Analog Window";
        public const string TriggerTypeImmediateValue = "Immediate";
        public const string TriggerTypeSoftwareValue = "Software";
        public const string TriggerTypeDigitalEdgeValue = "Digital Edge";
        public const string TriggerTypeVideoValue = "Video";
        public const string TriggerTypeHysteresisValue = "Hysteresis";
        public const string TriggerTypeWidthValue = "Width";
        public const string TriggerTypeRuntValue = "Runt";
        public const string TriggerTypeGlitchValue = "Glitch";

        /// <summary>
        /// The external trigger source is the single token TRIG; the analog channel sources that
        /// follow are written as ch, a space, then an index from 0 to 7.
        /// </summary>
        public const string TriggerSourceExternalValue = "TRIG";
        public const string TriggerSourceChannel0Value = "ch 0";
        public const string TriggerSourceChannel1Value = "ch 1";
        public const string TriggerSourceChannel2Value = "ch 2";
        public const string TriggerSourceChannel3Value = "ch 3";
        public const string TriggerSourceChannel4Value = "ch 4";
        public const string TriggerSourceChannel5Value = "ch 5";
        public const string TriggerSourceChannel6Value = "ch 6";
        public const string TriggerSourceChannel7Value = "ch 7";

        /// <summary>
        /// The RTSI and PXI_Trig groups each run from index 0 through 7, eight entries per group,
        /// with a space before the index.
        /// </summary>
        public const string TriggerSourceRTSI0Value = "RTSI 0";
        public const string TriggerSourceRTSI1Value = "RTSI 1";
        public const string TriggerSourceRTSI2Value = "RTSI 2";
        public const string TriggerSourceRTSI3Value = "RTSI 3";
        public const string TriggerSourceRTSI4Value = "RTSI 4";
        public const string TriggerSourceRTSI5Value = "RTSI 5";
        public const string TriggerSourceRTSI6Value = "RTSI 6";
        public const string TriggerSourceRTSI7Value = "RTSI 7";

        public const string TriggerSourcePXITrig0Value = "PXI_Trig 0";
        public const string TriggerSourcePXITrig1Value = "PXI_Trig 1";
        public const string TriggerSourcePXITrig2Value = "PXI_Trig 2";
        public const string TriggerSourcePXITrig3Value = "PXI_Trig 3";
        public const string TriggerSourcePXITrig4Value = "PXI_Trig 4";
        public const string TriggerSourcePXITrig5Value = "PXI_Trig 5";
        public const string TriggerSourcePXITrig6Value = "PXI_Trig 6";
        public const string TriggerSourcePXITrig7Value = "PXI_Trig 7";

        /// <summary>
        /// Plain PFI sources stop at index 2, while the AUX 0/PFI forms below cover 0 through 7;
        /// the slash belongs to the value.
        /// </summary>
        public const string TriggerSourcePFI0Value = "PFI 0";
        public const string TriggerSourcePFI1Value = "PFI 1";
        public const string TriggerSourcePFI2Value = "PFI 2";

        public const string TriggerSourceAUX0PFI0Value = "AUX 0/PFI 0";
        public const string TriggerSourceAUX0PFI1Value = "AUX 0/PFI 1";
        public const string TriggerSourceAUX0PFI2Value = "AUX 0/PFI 2";
        public const string TriggerSourceAUX0PFI3Value = "AUX 0/PFI 3";
        public const string TriggerSourceAUX0PFI4Value = "AUX 0/PFI 4";
        public const string TriggerSourceAUX0PFI5Value = "AUX 0/PFI 5";
        public const string TriggerSourceAUX0PFI6Value = "AUX 0/PFI 6";
        public const string TriggerSourceAUX0PFI7Value = "AUX 0/PFI 7";

        /// <summary>
        /// PXI Star is the only star-type trigger source defined here.
        /// </summary>
        public const string TriggerSourcePXIStarValue = "PXI Star";

        /// <summary>
        /// Having no clock source is spelled out as the text None rather than left empty or null.
        /// </summary>
        public const string ClockSourceNoSourceValue = "None";
        public const string ClockSourceAux0ClockInValue = "AUX 0/CLK IN";
        public const string ClockSourceClockInValue = "CLK IN";
        public const string ClockSourcePXIClockValue = "PXI CLK";
        public const string ClockSourceRTSIClockValue = "RTSI CLK";

        /// <summary>
        /// Five exportable event names; going by their constant names, two are triggers and three
        /// are events.
        /// </summary>
        public const string ReadyForStartEventValue = "Ready for Start";
        public const string StartTriggerValue = "Start Trigger";
        public const string ReadyForReferenceEventValue = "Ready for Reference";
        public const string ReferenceTriggerValue = "Reference Trigger";
        public const string EndOfAcquisitionEventValue = "End of Acquisition";
    }
}
