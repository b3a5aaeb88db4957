namespace Welrevia.ObjectModel.Models.Utilities.SampleEventData
{
    /// <summary>
    /// Argument for the event 'ConvertHdaAbortEnd' which occurs after converting HDA files to RNO;
    /// </summary>
    public class HdaConvertAbortEndEventArgument : HdaConvertEventArgumentBase
    {
    }
}
