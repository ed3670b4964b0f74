// What Silverlight's XAML build generates from App.xaml.
using System;
using System.Windows;

namespace BindingToDictionary
{
    public partial class App
    {
        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/BindingToDictionary;component/App.xaml", UriKind.Relative));
        }
    }
}
