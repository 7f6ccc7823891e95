/*
 * Builds one checkbox per board channel when the grid loads, lets a master checkbox set them all,
 * and on a button click sends the checked channels as a bitmask, then a manual clean of the type
 * named by the button's Tag. boxs is filled only in Grid_Loaded, and both click handlers iterate
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using SolteBex.Model;

namespace SolteBex.Setting
{
    /// <summary>
    /// NozzleCleaner.xaml 的交互逻辑
    /// </summary>
    public partial class NozzleCleaner : UserControl
    {
        /// <summary>
        /// A box's position in this array equals its Tag, which is its channel index.
        /// </summary>
        public CheckBox[] boxs;
        public NozzleCleaner()
        {
            InitializeComponent();
        }

        private void LayoutCheckBox()
        {
            List<ChannelInfo> rets = new List<ChannelInfo>();
            EpsonLCD.GetAllChannelsFromBoard(ref rets, null);

            boxs = new CheckBox[ rets.Count ];
            for (int i = 0; i < rets.Count; i++)
            {
                CheckBox cb = new CheckBox();
                // Embedded null characters are removed from the channel name before display.
                cb.Content = rets[i].Name.Replace("\0","");
                cb.Visibility = Visibility.Visible;
                // Four columns per row, so channel 5 goes to row 1, column 1.
                cb.SetValue(Grid.RowProperty, i / 4);
                cb.SetValue(Grid.ColumnProperty, i % 4);
                cb.Tag = i;
                Grid_checkboxs.Children.Add(cb);
                boxs[i] = cb;
            }
        }
        private void allCheck_Click(object sender, RoutedEventArgs e)
        {
            foreach (CheckBox cb in boxs)
            {
                cb.IsChecked = ((CheckBox)sender).IsChecked;
            }
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            LayoutCheckBox();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void OnPrefenceChange(AllParam param)
        {
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            int chnIndex = 0;
            foreach (CheckBox box in boxs)
            {
                int i = (int)box.Tag;
                // Only indexes 0 to 31 fit the int mask. With channels 0 and 2 checked, the mask
                // is binary 101, which is 5.
                if (box.IsChecked == true && i >= 0 && i < 32)
                {
                    chnIndex |= 1 << i;
                }
            }
            // The mask is sent even when it is zero, and before the clean type is checked.
            EpsonLCD.SetJetCmdSingleClean(chnIndex);

            Button btn = (Button)sender;
            // If Tag is not a defined CleanType, no clean is started, but the mask has already
            // been sent.
            if(Enum.IsDefined(typeof(CleanType), btn.Tag))
            {
                EpsonLCD.ManualClean((CleanType)Enum.Parse(typeof(CleanType), btn.Tag.ToString()));
            }
        }
    }

}
