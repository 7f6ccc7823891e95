using System.ComponentModel;
using System.Linq;
using SolteBex;
using Xunit;

namespace Tests.SolteBex
{
    [Collection("SolteBex")]
    public class ModelAndGridTests
    {
        private static string[] Values(TypeConverter c)
        {
            return c.GetStandardValues(null).Cast<string>().ToArray();
        }

        [Fact]
        public void ListConvertersOfferTheLayerValues()
        {
            string[] pass = Values(new PassListConverter());
            // "Global" followed by 108 pass values.
            Assert.Equal(109, pass.Length);
            Assert.Equal("Global", pass[0]);
            Assert.Contains("4 Pass", pass);

            // The board does not report UV, so Huge is offered; custom feathering is always on.
            Assert.Equal(new[] { "None", "Small", "Medium", "Large", "Huge", "Custom" }, Values(new FeatherListConverter()));

            // AppSpeed selects which speed list is offered: 4 gives the VSD names, 6 gives
            // High/Middle/Low.
            SystemCall.AppSpeed = 4;
            Assert.Equal(new[] { "VSD_1", "VSD_2", "VSD_3", "VSD_4" }, Values(new SpeedListConverter()));
            SystemCall.AppSpeed = 6;
            Assert.Equal(new[] { "High", "Middle", "Low" }, Values(new SpeedListConverter()));
            try
            {
                GlobalSetting.Instance.Init(false, "00B00500");
                Assert.Equal("VSD1_High", Values(new SpeedListConverter())[0]);
            }
            finally
            {
                // An empty string restores the default, so later tests get the plain lists again.
                GlobalSetting.Instance.Init(false, "");
            }
        }

        [Fact]
        public void LayerShowsItsPropertiesWithConvertedValues()
        {
            // Set so that the Speed default falls within the list its converter offers.
            SystemCall.AppSpeed = 4;
            Layer layer = new Layer();
            PropertyDescriptorCollection props = TypeDescriptor.GetConverter(layer).GetProperties(null, layer, null);
            string[] names = props.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
            // Assert.Equal compares arrays in order, so the property order is part of the
            // expectation.
            Assert.Equal(new[] { "Bidirection", "AutoJumpWhite", "ReversePrint", "PrintMode", "Pass", "FeatherType", "Feather", "CustomFeather", "FeatherNozzle", "Speed", "MirrorX", "MultipleInk", "RepeatPrint", "MultipleWhiteInk", "MultipleVarnishInk" }, names);

            // Each default is one of the values its converter offers, shown under its resource name.
            foreach (string name in new[] { "PrintMode", "Pass", "FeatherType", "Feather", "Speed", "MultipleInk" })
                Assert.Contains((string)props[name].GetValue(layer), Values(props[name].Converter));
            Assert.Equal("Print quality", props["PrintMode"].DisplayName);
            Assert.Equal("Print", props["Pass"].Category);
            Assert.Equal(BoolEx.Global, props["AutoJumpWhite"].GetValue(layer));
            Assert.Equal("False", props["Bidirection"].Converter.ConvertToString(layer.Bidirection));
            // Bidirection is false by default, so it is not serialized.
            Assert.False(props["Bidirection"].ShouldSerializeValue(layer));
        }
    }
}
