namespace Welrevia.ProcessUI.OrderPage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the order page of the process profile wizard.
    /// </summary>
    public interface IOrderPageView : IView
    {
    }
}
