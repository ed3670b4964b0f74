// What Silverlight's XAML build generates from Page.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BindingToDictionary
{
    public partial class Page
    {
        internal Grid LayoutRoot;
        internal RadGridView testGridView;

        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/BindingToDictionary;component/Page.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.testGridView = (RadGridView)this.FindName("testGridView");
        }
    }
}
