namespace Welrevia.Infrastructure.Interfaces.ProcessUI
{
    /// <summary>
    /// Initialize must be called once the view has loaded, because event handling only starts
    /// there.
    /// </summary>
    public interface IStatusInformationViewModel : IViewModel
    {
        /// <summary>
        /// Event Handling is started delayed after the view completely loaded to not slow down the GUI.
        /// </summary>
        void Initialize();
    }
}
