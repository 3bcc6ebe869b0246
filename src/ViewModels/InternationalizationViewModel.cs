/*
 * Exposes a save command that persists nothing itself. Invoking SaveCommand runs OnSave, which
 * only raises SaveCompleted so a subscribed view can react. The Resource properties read the
 * localized Strings values on each get.
 */
using System.Windows;
using WebinarProject.Assets.Resources;
using WebinarProject.Core;

namespace WebinarProject.ViewModels
{
    public class InternationalizationViewModel
    {
        public DelegateCommand SaveCommand { get; set; }
        public InternationalizationViewModel()
        {
            SaveCommand = new DelegateCommand(OnSave);
        }

        public event RoutedEventHandler SaveCompleted;

        public void OnSave()
        {
            NotifySaveCompleted();
        }

        public void NotifySaveCompleted()
        {
            // With no subscribers, saving does nothing.
            if (SaveCompleted != null)
            {
                SaveCompleted(this, new RoutedEventArgs());
            }
        }

        #region Resources

        public string ResourcePageInternationalization { get { return Strings.PageInternationalization; } }
        public string ResourceMenuFile { get { return Strings.MenuFile; } }
        public string ResourceCommandSave { get { return Strings.CommandSave; } }
        public string ResourceMessageSaved { get { return Strings.MessageSaved; } }

        #endregion
    }
}
