/*
 * On load, builds two sample layers and shows the second in a Telerik grid whose columns come from
 * dictionary keys instead of row properties. Columns are added first, then ItemsSource is set.
 * Each column binds a row's Attributes dictionary through a DictionaryConverter that picks out
 * that column's key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace BindingToDictionary
{
    public partial class Page : System.Windows.Controls.UserControl
    {
        public Page()
        {
            InitializeComponent();

            this.Loaded += new System.Windows.RoutedEventHandler(Page_Loaded);
        }

        void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            var layers = GetLayers();
            // Index 1 is the second layer, whose rows carry ID, Description and Address keys.
            BuildColumnsAndRows(layers[1]);
        }

        #region Helper methods

        private void BuildColumnsAndRows(Layer layer)
        {
            BuildColumns(layer);
            this.testGridView.ItemsSource = layer.Data;
        }

        private void BuildColumns(Layer layer)
        {
            // Headers come from the first row only, so an empty Data list throws here, and keys
            // absent from row 0 get no column.
            for (int i = 0; i < layer.Data[0].Attributes.Count; i++)
            {
                string columnHeader = layer.Data[0].Attributes.Keys.ElementAt(i);
                GridViewDataColumn column = new GridViewDataColumn();
                column.HeaderText = columnHeader;
                column.DataMemberBinding = GetDataMemberBinding(columnHeader);
                this.testGridView.Columns.Add(column);
            }
        }

        private Binding GetDataMemberBinding(string key)
        {
            // Binds to the whole Attributes dictionary; the converter then extracts the value for
            // this column's key.
            return new Binding()
            {
                Path = new System.Windows.PropertyPath("Attributes"),
                Converter = new DictionaryConverter(key)
            };
        }

        private List<Layer> GetLayers()
        {
            List<Layer> layers = new List<Layer>();

            for (int i = 1; i <= 2; i++)
            {
                // Layer ids run 1 and 2, so list index i-1 holds layer i.
                layers.Add(new Layer(i, string.Format("Layer {0}", i), this.GetLayerData(i)));
            }

            return layers;
        }

        private List<LayerData> GetLayerData(int layerId)
        {
            List<LayerData> layerData = new List<LayerData>();

            for (int i = 1; i <= 2; i++)
            {
                Dictionary<string, object> attributes = new Dictionary<string, object>();
                attributes.Add("ID", i);
                attributes.Add("Description", string.Format("Description: {0}", i));

                switch (layerId)
                {
                    case 1:
                        // Layer 1 rows get a Quantity from 0 to 499, while layer 2 rows get an
                        // Address instead.
                        attributes.Add("Quantity", new Random().Next(500));
                        break;
                    case 2:
                        attributes.Add("Address", string.Format("Address: {0}", i));
                        break;
                    default:
                        break;
                }

                // Every generated row is marked selected.
                layerData.Add(new LayerData(true, attributes));
            }

            return layerData;
        }

        #endregion
    }
}
