using System;
using System.Linq.Expressions;

namespace WebinarProject.Core
{
    public static class ViewModelBaseExtensions
    {
        /// <summary>
        /// Raises PropertyChanged with the name of the property that the expression reads,
        /// as in this.OnPropertyChanged(p => p.Tasks).
        /// </summary>
        public static void OnPropertyChanged<TViewModel, TProperty>(this TViewModel viewModel, Expression<Func<TViewModel, TProperty>> property)
            where TViewModel : ViewModelBase
        {
            viewModel.OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
        }
    }
}
