// Stand-in for Telerik's RadGridView, drawn as text from its columns' bindings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadGridView : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }
        public List<GridViewDataColumn> Columns { get; } = new List<GridViewDataColumn>();

        // A line of headers, then a line an item, cells in column order.
        public override string ToString()
        {
            IEnumerable<string> rows = this.ItemsSource.Cast<object>().Select(item => string.Join(" | ", this.Columns.Select(c => Value(c.DataMemberBinding, item))));
            return string.Join(Environment.NewLine, rows.Prepend(string.Join(" | ", this.Columns.Select(c => c.HeaderText))));
        }

        private static object Value(Binding binding, object item)
        {
            // Reads the path as a single property name, so a dotted path is not followed, unlike a
            // real binding.
            object value = item.GetType().GetProperty(binding.Path.Path).GetValue(item);
            return binding.Converter == null ? value : binding.Converter.Convert(value, typeof(object), null, CultureInfo.CurrentCulture);
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewDataColumn
    {
        public string HeaderText { get; set; }
        public Binding DataMemberBinding { get; set; }
    }
}
