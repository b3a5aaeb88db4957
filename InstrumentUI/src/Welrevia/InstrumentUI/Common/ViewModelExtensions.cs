namespace Welrevia.InstrumentUI.Common
{
	using System;
	using System.Linq.Expressions;
	using Welrevia.Infrastructure.Interfaces;

	/// <summary>
	/// Raises PropertyChanged for a property of a view model named by an expression, as in
	/// <c>this.OnPropertyChanged(x =&gt; x.IsActive)</c>.
	/// </summary>
	public static class ViewModelExtensions
	{
		/// <summary>
		/// Raises PropertyChanged for the property that the expression names.
		/// </summary>
		/// <typeparam name="TViewModel">The type of the view model.</typeparam>
		/// <typeparam name="TProperty">The type of the property.</typeparam>
		/// <param name="viewModel">The view model.</param>
		/// <param name="property">The expression naming the property.</param>
		public static void OnPropertyChanged<TViewModel, TProperty>(this TViewModel viewModel, Expression<Func<TViewModel, TProperty>> property)
			where TViewModel : IViewModel
		{
			viewModel.OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
		}
	}
}
