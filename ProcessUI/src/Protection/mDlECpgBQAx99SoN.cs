/// <summary>
/// The protected strings of the status information view model (its property names and the date format), by their
/// encrypted form, as the obfuscator's string decryption of this assembly returns them.
/// </summary>
internal static class mDlECpgBQAx99SoN
{
    private static readonly System.Collections.Generic.Dictionary<string, string> Strings = new System.Collections.Generic.Dictionary<string, string>
    {
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001@Ht\u001bd_\u001f{D\u0017\r", "IsConnectingToDevice" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001@Ht\u001bd_\u001f{D\u0003\u0011\u001ct", "IsNotConnectingToDevice" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D}9n", "CurrentPosition" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D}9z", "CurrentProcessedRow" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_5g\u001dK~*c[\u0004L", "PositionIndicatorVisibility" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D}9z\u001cZy<y^\f", "ProcessedRowIndicatorVisibility" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A}>QY\u0018J~5l[\u0007", "CurrentCartridgePluggedIn" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D}>SU\u000e[z*i^\u000b", "CurrentCartridgeId" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D}/o[\u0001J", "CurrentAction" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D~>RZ", "CurrentRemainingRuns" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_1kX\n", "CurrentCalRuns" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D^6mH\\H|-k[\u0010", "CurrentCartridgeTypeByName" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D^#yY\u0012K_;qY5p*j\u001f\u0014", "CurrentCartridgeExpirationDate" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D^#yY\u0012K_;qY6k#iXH", "CurrentCartridgeExpirationDateAsString" },
        { "\u0087td/\u0018\b", "d" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D^#yU\u0002Ky&xZ\u001f[#<", "CurrentExpiryStatus" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_1nT\u001a[#&xZ\u001f[#<", "CurrentCalibrationStatus" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_5o^\u001b[#b{X", "ErrorCartridgeUnlatched" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_5o^\u001b[#-|\u001b", "ErrorCartridgeDoorOpen" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_5or\u001c^2", "ErrorConnectionOffline" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_5ok~x\u007f", "ErrorPressure1Low" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_5ok~x\u0080", "ErrorPressure2Low" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_5o^\u001b[#.x", "ErrorSampleDoorOpen" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_8kH\\H~9oS\u001bB~\"tJf", "SampleProcessingIsExpanded" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_5h[O^\u0012L#i~", "VisibilityLatchButton" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A_5g\u001dK~ ~o\u001dJ\u007f", "VisibilityUnlatchButton" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001A~5S\u0000OeCU\u0017E}9@\u000b@0H[\u0011E\u0006\b4@j", "LatchUnlatchProcessNotInProgress" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001D^#|_\u000bP,\u0011Np/\u000b^^\u0014{U\u0011A", "DisplayCartridgeExpiredDate" },
        { "\u0087\t\njx\u000e\u0010t\fl}\u0001F,#|_\u000bP,\u0011Np/\u000b^^iN\u001eW[", "DisplayCartridgeExpiredInfo" },
    };

    /// <summary>
    /// Returns the plain text of a protected string.
    /// </summary>
    internal static string TASybC3wR(string encrypted)
    {
        return Strings[encrypted];
    }
}
