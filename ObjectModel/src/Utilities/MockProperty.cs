using System.Diagnostics.CodeAnalysis;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// MockProperty.
    /// </summary>
    /// <remarks>
    /// All setters and getters are named according to their according hardware property.
    /// E.g. the hardware property 'MOT-B' is represented by the mock property 'MockProperty.Motorb'.
    /// </remarks>
    public enum MockProperty
    {
        /// <summary>
        /// The first pressure sensor.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Pressure1", "Status bit0: First pressure sensor:   1:Ok / 0:Low.")]
        Pressure1 = 0,

        /// <summary>
        /// The second pressure sensor.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Pressure2", "Status bit1: Second pressure sensor:   1:Ok / 0:Low.")]
        Pressure2 = 1,

        /// <summary>
        /// Cartridge door interlock.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Cartridge Door", "Status bit2: Cartridge door:          1:Closed / 0:Opened.")]
        Interlock1 = 2,

        /// <summary>
        /// Sample drawer interlock.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Sample Door", "Status bit3: Sample door:          1:Closed / 0:Opened")]
        Interlock2 = 3,

        /// <summary>
        /// The cartridge sensor.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Cartridge Sensor", "Status bit4: not used.")]
        CartridgeSensor = 4,

        /// <summary>
        /// Cartridge latch status.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Cartridge Latch", "Status bit8: Cartridge latch status:  1:latched / 0:unlatched.")]
        CartridgeLatch = 5,

        /// <summary>
        /// The data key ok.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Data Key Ok", "Status bit9: Cartridge datakey:       1:ok / 0:not ok.")]
        DataKeyOk = 6,

        /// <summary>
        /// Number of runs ok.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Number of Runs OK", "Status bit10: Number of runs:         1:ok / 0:not ok.")]
        NumberRunsOk = 7,

        /// <summary>
        /// Timer is running.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Operating State", "Status bit11: Timer command running   1:busy / 0:idle.")]
        OperatingState = 8,

        /// <summary>
        /// Current height.
        /// </summary>
        [MockPropertyInfo(typeof(int), "Height", "Global FW variable nHeight, representing the immersion height.")]
        Height = 9,

        /// <summary>
        /// All waterparks.
        /// </summary>
        [MockPropertyInfo(typeof(int), "WP", "Global variable nWP, representing the Waterpark position.")]
        WP = 10,

        /// <summary>
        /// The fw parameter variable.
        /// </summary>
        [MockPropertyInfo(typeof(string), "Service", "Global variable service.")]
        Service = 11,

        /// <summary>
        /// The eeprom0 data byte.
        /// </summary>
        Eeprom0 = 12,

        /// <summary>
        /// The eeprom1 data byte.
        /// </summary>
        Eeprom1 = 13,

        /// <summary>
        /// The eeprom2 data byte.
        /// </summary>
        Eeprom2 = 14,

        /// <summary>
        /// The eeprom3 data byte.
        /// </summary>
        Eeprom3 = 15,

        /// <summary>
        /// The eeprom4 data byte.
        /// </summary>
        Eeprom4 = 16,

        /// <summary>
        /// The eeprom ff data byte.
        /// </summary>
        Eeprom5 = 17,

        /// <summary>
        /// The eeprom6 data byte.
        /// </summary>
        Eeprom6 = 18,

        /// <summary>
        /// The eeprom7 data byte.
        /// </summary>
        Eeprom7 = 19,

        /// <summary>
        /// The eeprom data key serial number.
        /// </summary>
        [MockPropertyInfo(typeof(string), "Serial", "Datakey of the cartridge.\n" +
                                                    "Cartridge serial number.\n" +
                                                    "Meaning of the 3rd last character identifier\n" +
                                                    " - 0: DNA High Resolution.\n" +
                                                    " - A: DNA (Fast-) Screening.\n" +
                                                    " - B: DNA Large Fragment.\n" +
                                                    " - C: RNA Quality Control.\n" +
                                                    " - 1: DNA Fast Analysis (HLA).\n" +
                                                    " - Z: Purge Insert.")]
        CartridgeSerialNumber = 20,

        /// <summary>
        /// The eeprom data key regular runs left counter.
        /// </summary>
        [MockPropertyInfo(typeof(int), "Regular Runs", "Cartridge datakey: Regular runs left counter.")]
        CartridgeRemainingRuns = 21,

        /// <summary>
        /// The eeprom data key calibration runs left counter.
        /// </summary>
        [MockPropertyInfo(typeof(int), "Calibration Runs", "Cartridge datakey: Calibration runs left counter.")]
        CartridgeRemainingCalibrationRuns = 22,

        /// <summary>
        /// Motor rotation (moving) state.
        /// </summary>
        MotorA = 23,

        /// <summary>
        /// Motor rotation (moving) state.
        /// </summary>
        Motorb = 24,

        /// <summary>
        /// Shut-off valve.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "ShutOff Valve", "Shut-off valve   1:Opened / 0:Closed.")]
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "Wording is allowed.")]
        ShutOffValve = 25,

        /// <summary>
        /// Cartridge valve.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Cartridge Valve", "Cartridge valve  1:Opened / 0:Closed.")]
        CartridgeValve = 26,

        /// <summary>
        /// Pump valve.
        /// </summary>
        [MockPropertyInfo(typeof(bool), "Pump Valve", "Pump valve       1:Opened / 0:Closed.")]
        PumpValve = 27,

        /// <summary>
        /// High voltage on ?
        /// </summary>
        [MockPropertyInfo(typeof(bool), "High Voltage On", "High voltage on.")]
        HighVoltageOn = 28,

        /// <summary>
        /// High voltage in kV.
        /// </summary>
        [MockPropertyInfo(typeof(int), "Voltage", "High voltage in kV.")]
        Voltage = 29,

        /// <summary>
        /// Fw version string.
        /// </summary>
        [MockPropertyInfo(typeof(string), "Firmware Version", "Firmware version.")]
        FirmwareVersion = 30,

        /// <summary>
        /// Device id string.
        /// </summary>
        [MockPropertyInfo(typeof(string), "Device Id", "Device Id. Serial number of instrument.")]
        InstrumentSerialNumber = 31,

        /// <summary>
        /// Type of data to be generated.
        /// </summary>
        [MockPropertyInfo(typeof(string), "Data Generation Type", "Valid strings: 'dna', 'rna', 'protein', 'random', 'rectangular', 'calibration'")]
        DataType = 32,

        /// <summary>
        /// The HWC Test field #1.
        /// </summary>
        Hwc01 = 1001,

        /// <summary>
        /// The HWC Test field #2.
        /// </summary>
        Hwc02 = 1002,

        /// <summary>
        /// The HWC Test field #3.
        /// </summary>
        Hwc03 = 1003,

        /// <summary>
        /// The HWC Test field #4.
        /// </summary>
        Hwc04 = 1004,

        /// <summary>
        /// The HWC Test field #5.
        /// </summary>
        Hwc05 = 1005,

        /// <summary>
        /// The HWC Test field #6.
        /// </summary>
        Hwc06 = 1006,

        /// <summary>
        /// The HWC Test field #7.
        /// </summary>
        Hwc07 = 1007,

        /// <summary>
        /// The HWC Test field #8.
        /// </summary>
        Hwc08 = 1008,

        /// <summary>
        /// The HWC Test field #9.
        /// </summary>
        Hwc09 = 1009,

        /// <summary>
        /// The HWC Test field #10.
        /// </summary>
        Hwc10 = 1010,

        /// <summary>
        /// The HWC Test field #11.
        /// </summary>
        Hwc11 = 1011,

        /// <summary>
        /// The HWC Test field #12.
        /// </summary>
        Hwc12 = 1012,

        /// <summary>
        /// The HWC Test field #13.
        /// </summary>
        Hwc13 = 1013,

        /// <summary>
        /// The HWC Test field #14.
        /// </summary>
        Hwc14 = 1014,

        /// <summary>
        /// The HWC Test field #15.
        /// </summary>
        Hwc15 = 1015,

        /// <summary>
        /// The HWC Test field #16.
        /// </summary>
        Hwc16 = 1016,

        /// <summary>
        /// The HWC Test field #17.
        /// </summary>
        Hwc17 = 1017,

        /// <summary>
        /// The HWC Test field #18.
        /// </summary>
        Hwc18 = 1018,

        /// <summary>
        /// The HWC Test field #19.
        /// </summary>
        Hwc19 = 1019,

        /// <summary>
        /// The HWC Test field #20.
        /// </summary>
        Hwc20 = 1020,

        /// <summary>
        /// The HWC Test field #21.
        /// </summary>
        Hwc21 = 1021,

        /// <summary>
        /// The HWC Test field #22.
        /// </summary>
        Hwc22 = 1022,

        /// <summary>
        /// The HWC Test field #23.
        /// </summary>
        Hwc23 = 1023,

        /// <summary>
        /// The HWC Test field #24.
        /// </summary>
        Hwc24 = 1024,

        /// <summary>
        /// The HWC Test field #25.
        /// </summary>
        Hwc25 = 1025,

        /// <summary>
        /// The HWC Test field #26.
        /// </summary>
        Hwc26 = 1026,

        /// <summary>
        /// The HWC Test field #27.
        /// </summary>
        Hwc27 = 1027,

        /// <summary>
        /// The HWC Test field #28.
        /// </summary>
        Hwc28 = 1028,

        /// <summary>
        /// The HWC Test field #29.
        /// </summary>
        Hwc29 = 1029,

        /// <summary>
        /// The HWC Test field #30.
        /// </summary>
        Hwc30 = 1030,

        /// <summary>
        /// The HWC CRC Test field.
        /// </summary>
        Hwccrc = 1031,

        /// <summary>
        /// The PMT voltage read from EEPROM.
        /// </summary>
        [MockPropertyInfo(typeof(string), "PMT Voltage", "PMT voltage value stored in EEPROM")]
        PmtVoltage = 1032
    }
}
