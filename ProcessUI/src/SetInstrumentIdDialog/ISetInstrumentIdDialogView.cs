namespace Welrevia.ProcessUI.SetInstrumentIdDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the set-instrument-id dialog.
    /// </summary>
    public interface ISetInstrumentIdDialogView : IView
    {
    }
}
