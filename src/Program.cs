/*
 * Drives one of two pages from the command line and prints what it shows. The single argument
 * internationalization prints that page's resource strings and then saves. Otherwise the loaded
 * tasks are listed, numbered from 1, and three arguments (position, name, yyyy-MM-dd due date)
 * then select, edit and save one task.
 */
using System;
using System.Globalization;
using System.Linq;
using WebinarProject.Assets.Resources;
using WebinarProject.ViewModels;
using WebinarProject.Web;

namespace WebinarProject
{
    /// <summary>
    /// Console start in place of the Silverlight host and its pages: creates the view models,
    /// drives them as the pages would and prints what each page shows.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "internationalization")
            {
                InternationalizationViewModel page = new InternationalizationViewModel();
                page.SaveCompleted += (sender, e) => Console.WriteLine(page.ResourceMessageSaved);
                Console.WriteLine(page.ResourcePageInternationalization);
                Console.WriteLine(page.ResourceMenuFile);
                Console.WriteLine(page.ResourceCommandSave);
                page.SaveCommand.Execute(null);
                return;
            }

            TasksViewModel tasks = new TasksViewModel();
            Console.WriteLine(tasks.ResourcePageTasks);
            int position = 1;
            foreach (Task task in tasks.Tasks)
            {
                Console.WriteLine("{0}. {1}: {2}  {3}: {4:yyyy-MM-dd}", position++, tasks.ResourceLabelName, task.Name, tasks.ResourceLabelDue, task.Due);
            }

            if (args.Length == 3)
            {
                // These handlers are attached before SelectedItem is set and Save runs, so the
                // selection and the saved message both print.
                tasks.ItemSelected += (sender, e) => Console.WriteLine(tasks.SelectedItem.Name);
                tasks.SaveCompleted += (sender, e) => Console.WriteLine(Strings.MessageSaved);
                // The position is 1-based, so 2 picks the second task; a non-number or
                // out-of-range position throws.
                tasks.SelectedItem = tasks.Tasks.ElementAt(int.Parse(args[0]) - 1);
                tasks.SelectedItem.Name = args[1];
                // The date must match yyyy-MM-dd exactly, as in 2027-02-01, or ParseExact throws.
                tasks.SelectedItem.Due = DateTime.ParseExact(args[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                tasks.SaveCommand.Execute(null);
            }
        }
    }
}
