// Stand-in for Silverlight's System.Windows.RoutedEventHandler and RoutedEventArgs,
// which the view models' events use; Silverlight does not run here.
using System;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }
}
