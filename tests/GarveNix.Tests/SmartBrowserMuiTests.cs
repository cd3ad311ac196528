using System.Windows.Forms;
using GarveNix.SmartBrowser.Mui;
using Xunit;

namespace GarveNix.Tests;

public class SmartBrowserMuiTests
{
    [Fact]
    public void CodesGiveTheirTextAndNamesAreFilledFromTheCallersTexts()
    {
        Assert.Equal("Open", SmartBrowserMui.GetString("{ML:labelOpen|Open}"));
        Assert.Equal("fallback", SmartBrowserMui.GetString("labelOpen", "fallback"));
        Assert.Equal("Hello Ana", SmartBrowserMui.GetString("labelGreeting", new object[] { "Ana" }));
    }

    [Fact]
    public void SetControlsTextTranslatesOnlyTheCodes()
    {
        var label = new Label { Text = "{ML:labelName|Name}" };
        var plain = new Label { Text = "Width" };
        var form = new Form { Text = "{ML:labelTitle|Title}" };
        form.Controls.Add(label);
        form.Controls.Add(plain);

        SmartBrowserMui.SetControlsText(form);

        Assert.Equal("Title", form.Text);
        Assert.Equal("Name", label.Text);
        Assert.Equal("Width", plain.Text);
    }
}
