/*
 * Holds a task list loaded from a DataContext domain context. The constructor creates the context,
 * wires SaveCommand and starts an asynchronous load at once. When the load returns, OnTasksLoaded
 * clears IsLoading and raises change notifications for Tasks and IsLoading, because Tasks only
 * reads the context's collection. Saving submits the context's pending changes and raises
 * SaveCompleted from the submit callback. Setting SelectedItem raises a property change and then
 * ItemSelected.
 */
using System.Collections.Generic;
using System.ServiceModel.DomainServices.Client;
using System.Windows;
using WebinarProject.Assets.Resources;
using WebinarProject.Core;
using WebinarProject.Web;
using WebinarProject.Web.DataServices;

namespace WebinarProject.ViewModels
{
    public class TasksViewModel : ViewModelBase
    {
        private Task        _selectedItem;
        public DataContext  DataContext { get; set; }
        /// <summary>
        /// Read through DataContext on every get, so DataContext must be set first; the constructor
        /// assigns it before LoadTasks runs.
        /// </summary>
        public IEnumerable<Task> Tasks { get { return DataContext.Tasks; } }

        #region ItemSelected

        public event RoutedEventHandler ItemSelected;

        public void NotifyItemSelected()
        {
            if (ItemSelected != null)
            {
                ItemSelected(this, new RoutedEventArgs());
            }
        }

        public Task SelectedItem
        {
            get
            {
                return _selectedItem; 
            }
            set
            {
                // There is no equality check, so assigning the same task again still raises both
                // notifications.
                _selectedItem = value;
                this.OnPropertyChanged(p => p.SelectedItem);
                NotifyItemSelected();
            }
        }

        #endregion

        public TasksViewModel()
        {
            DataContext = new DataContext();
            SaveCommand = new DelegateCommand(OnSave);
            LoadTasks();
        }

        #region SaveCommand

        public DelegateCommand SaveCommand { get; set; }

        public event RoutedEventHandler SaveCompleted;

        public void OnSave()
        {
            DataContext.SubmitChanges(OnSaveCompleted, null);
        }

        /// <summary>
        /// Runs as the SubmitChanges callback and passes nothing from the submit operation to
        /// subscribers.
        /// </summary>
        public virtual void OnSaveCompleted(SubmitOperation so)
        {
            NotifySaveCompleted();
        }

        public void NotifySaveCompleted()
        {
            if (SaveCompleted != null)
            {
                SaveCompleted(this, new RoutedEventArgs());
            }
        }

        #endregion

        #region LoadTasks

        public bool IsLoading { get; set; }

        public LoadOperation<Task> LoadTasks()
        {
            // Setting IsLoading raises no change notification here, so bindings see it only
            // through OnTasksLoaded's notification.
            IsLoading = true;
            // The returned LoadOperation lets a caller track the pending load.
            return DataContext.Load(DataContext.GetTasksQuery(), OnTasksLoaded, false);
        }

        private void OnTasksLoaded(LoadOperation<Task> lo)
        {
            IsLoading = false;
            this.OnPropertyChanged(p => p.Tasks);
            this.OnPropertyChanged(p => p.IsLoading);
        }

        #endregion

        #region Resources

        public string ResourcePageTasks { get { return Strings.PageTasks; } }
        public string ResourceCommandSave { get { return Strings.CommandSave; } }
        public string ResourceLabelName { get { return Strings.LabelName; } }
        public string ResourceLabelDue { get { return Strings.LabelDue; } }

        #endregion
    }
}
