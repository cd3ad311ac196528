using System.Collections.Generic;
using System.ComponentModel;
using GarveNix.CommonControls.LoadFamilies;
using GarveNix.Wpf.Extensions.Base;
using Xunit;

namespace GarveNix.Tests;

public class WpfModelsTests
{
    [Fact]
    public void SelectingOneLoadClearsTheOtherAndNotifiesBoth()
    {
        var model = new SelectItemModel<string>("Door", true, true);
        var changed = new List<string>();
        model.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        Assert.False(model.IsSelectedLoad);
        Assert.True(model.IsSelectedWebLoad);
        model.IsSelectedLoad = true;
        Assert.False(model.IsSelectedWebLoad);
        model.IsSelectedLoad = false;
        Assert.False(model.IsSelectedWebLoad);
        Assert.Equal(new[] { "IsSelectedLoad", "IsSelectedWebLoad", "IsSelectedLoad", "IsSelectedWebLoad" }, changed);
    }

    [Fact]
    public void ReplacingTheItemsNotifiesThroughBindableBase()
    {
        var captions = new MultiSelectItemsWithColumnCaptions<string>();
        var changed = new List<string>();
        ((INotifyPropertyChanged)captions).PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        captions.Items = new List<SelectItemModel<string>> { new("Door", true, false) };

        Assert.Equal(new[] { "Items" }, changed);
    }

    [Fact]
    public void CloseViewRaisesCloseWithTheResult()
    {
        var viewModel = new ViewModelBase();
        var results = new List<bool>();
        viewModel.Close += results.Add;

        viewModel.CloseView(true);

        Assert.True(viewModel.CanClose());
        Assert.Equal(new[] { true }, results);
    }
}
