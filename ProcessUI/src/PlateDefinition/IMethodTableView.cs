namespace Welrevia.ProcessUI.PlateDefinition
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the method table.
    /// </summary>
    public interface IMethodTableView : IView
    {
    }
}
