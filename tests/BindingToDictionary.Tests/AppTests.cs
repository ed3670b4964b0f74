/*
 * Runs the application with standard output and error captured and checks that the page's grid is
 * printed, both on a normal start and when an exception queued on the dispatcher before start is
 * reported as a script on standard error.
 */
using System;
using System.IO;
using System.Windows;
using Xunit;

namespace BindingToDictionary.Tests
{
    // One class: both tests take over the console, so they must not run at once.
    public class AppTests
    {
        private const string Grid = "ID | Description | Address\n1 | Description: 1 | Address: 1\n2 | Description: 2 | Address: 2\n";

        private static string Start(StringWriter error)
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Console.SetError(error);
            Application.Start(new App());
            return output.ToString();
        }

        [Fact]
        public void StartShowsThePageGridFromItsDictionaries()
        {
            Assert.Equal(Grid, Start(new StringWriter()));
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePageAndThePageStillShows()
        {
            Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("a \"b\" c\\d\ne"));
            StringWriter error = new StringWriter();

            Assert.Equal(Grid, Start(error));
            // In the reported message, double quotes become single quotes, the backslash is
            // doubled and the newline is written as \n.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application a 'b' c\\\\d\\ne", error.ToString());
        }
    }
}
