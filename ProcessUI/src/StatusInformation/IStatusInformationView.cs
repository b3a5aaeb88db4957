namespace Welrevia.ProcessUI.StatusInformation
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the status information panel.
    /// </summary>
    public interface IStatusInformationView : IView
    {
    }
}
