/*
 * Settings for one gate device: its identity, light control with on and off characters and times,
 * an anti-passback override, its gate type, the character that opens the gate, and serial line
 * settings.
 */
using System;

namespace SOLRITRA.PublicAPIModels.MFI
{
    public class BoomgateDevice
    {
        public int boomgateId { get; set; }
        public string description { get; set; }
        public string deviceName { get; set; }
        public int gateNumber { get; set; }
        public bool autoLight { get; set; }
        public bool light { get; set; }
        public string lightOnCharacter { get; set; }
        public string lightOffCharacter { get; set; }
        public DateTime lightOnTime { get; set; }
        public DateTime lightOffTime { get; set; }
        public bool overrideAntiPassback { get; set; }
        public GateType gateType { get; set; }
        public string openGateCharacter { get; set; }

        /// <summary>
        /// serial props
        /// </summary>
        public int port { get; set; }
        /// <summary>
        /// The serial settings are plain values; parity is text and stopBits is an int rather than
        /// a dedicated enum type.
        /// </summary>
        public int baudRate { get; set; }
        public string parity { get; set; }
        public int dataBits { get; set; }
        public int stopBits { get; set; }
    }
}
