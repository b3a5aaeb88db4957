namespace Welrevia.ProcessUI.SampleInformation
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the sample information page.
    /// </summary>
    public interface ISampleInformationView : IView
    {
    }
}
