/*
 * Raises PropertyChanged for a named property; the expression-based extension method also funnels
 * into OnPropertyChanged.
 */
using System.ComponentModel;

namespace WebinarProject.Core
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            // A null event means no subscribers, so nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
