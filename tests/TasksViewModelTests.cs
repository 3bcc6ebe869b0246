/*
 * Tests TasksViewModel against a file store. Each test gets a fresh temporary folder that
 * DATASERVICE_STORE points to, so loads and saves read and write Task.json there, and the folder
 * is deleted afterwards. The tests cover listing, selection events, saving edits that a second
 * view model reads back, reloading, and a store with no file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WebinarProject.ViewModels;
using WebinarProject.Web;
using Xunit;

namespace WebinarProject.Tests
{
    public class TasksViewModelTests : IDisposable
    {
        private readonly string _store = Directory.CreateTempSubdirectory().FullName;

        public TasksViewModelTests()
        {
            // xUnit builds a new instance for each test, so each test points the store at its own
            // folder before any view model loads.
            Environment.SetEnvironmentVariable("DATASERVICE_STORE", _store);
        }

        public void Dispose()
        {
            Directory.Delete(_store, true);
        }

        [Fact]
        public void ListsSelectsEditsAndSavesTasks()
        {
            File.WriteAllText(Path.Combine(_store, "Task.json"),
                "[{\"Name\":\"Agenda\",\"Due\":\"2026-12-20T00:00:00\"},{\"Name\":\"Record\",\"Due\":\"2027-01-15T00:00:00\"}]");
            TasksViewModel page = new TasksViewModel();
            Assert.Equal(new[] { "Agenda", "Record" }, page.Tasks.Select(t => t.Name));

            List<string> raised = new List<string>();
            page.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            page.ItemSelected += (sender, e) => raised.Add("ItemSelected");
            page.SelectedItem = page.Tasks.Last();
            // Setting SelectedItem raises PropertyChanged for it first, and only then
            // ItemSelected.
            Assert.Equal(new[] { "SelectedItem", "ItemSelected" }, raised);

            int saved = 0;
            page.SaveCompleted += (sender, e) => saved++;
            page.SelectedItem.Name = "Edited";
            page.SelectedItem.Due = new DateTime(2027, 2, 1);
            page.SaveCommand.Execute(null);
            Assert.Equal(1, saved);

            // A new view model reloads Task.json, which shows that the save wrote the edits to the
            // store.
            Task edited = new TasksViewModel().Tasks.Last();
            Assert.Equal("Edited", edited.Name);
            Assert.Equal(new DateTime(2027, 2, 1), edited.Due);
        }

        [Fact]
        public void LoadTasksAnnouncesTasksAndIsLoadingAndReloadsTheStore()
        {
            File.WriteAllText(Path.Combine(_store, "Task.json"), "[{\"Name\":\"Agenda\",\"Due\":\"2026-12-20T00:00:00\"}]");
            TasksViewModel page = new TasksViewModel();
            List<string> raised = new List<string>();
            page.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            page.LoadTasks();

            // Tasks is announced before IsLoading, and IsLoading ends false once the load
            // completes.
            Assert.Equal(new[] { "Tasks", "IsLoading" }, raised);
            Assert.False(page.IsLoading);
            Assert.Single(page.Tasks);
        }

        [Fact]
        public void StoreWithoutTaskFileLoadsNoTasks()
        {
            Assert.Empty(new TasksViewModel().Tasks);
        }
    }
}
