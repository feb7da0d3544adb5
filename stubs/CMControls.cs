// Stand-in for the maker's CMControls library, which can't be had: only the members this program
// calls, written from its callers.
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace CMControls
{
    /// <summary>
    /// A number box: a text box with up and down buttons that change Value in whole steps.
    /// RangeBase keeps Value between Minimum and Maximum.
    /// </summary>
    public class SpinBox : RangeBase
    {
        private static readonly ControlTemplate Vorlage = (ControlTemplate)XamlReader.Parse(
            "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' TargetType='RangeBase'>" +
            "<DockPanel>" +
            "<UniformGrid DockPanel.Dock='Right' Rows='2' Width='16'>" +
            "<RepeatButton Name='PART_Up' Content='+' Padding='0' FontSize='8'/>" +
            "<RepeatButton Name='PART_Down' Content='-' Padding='0' FontSize='8'/>" +
            "</UniformGrid>" +
            "<TextBox Text='{Binding Value, RelativeSource={RelativeSource TemplatedParent}}' VerticalContentAlignment='Center'/>" +
            "</DockPanel>" +
            "</ControlTemplate>");

        public SpinBox()
        {
            Template = Vorlage;
            // Every panel parameter is one byte, so that is the range until the panel's limits arrive.
            Maximum = 255;
            SmallChange = 1;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ((RepeatButton)GetTemplateChild("PART_Up")).Click += (sender, e) => Value += SmallChange;
            ((RepeatButton)GetTemplateChild("PART_Down")).Click += (sender, e) => Value -= SmallChange;
        }
    }
}
