namespace Welrevia.ProcessUI.OrderDefinition
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the order definition.
    /// </summary>
    public interface IOrderView : IView
    {
    }
}
