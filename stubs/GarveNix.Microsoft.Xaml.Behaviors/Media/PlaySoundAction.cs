// Stand-in for the XAML behaviours library: plays a sound when its trigger fires.
using System;
using System.Windows.Media;

namespace GarveNix.Microsoft.Xaml.Behaviors.Media;

public class PlaySoundAction : TriggerAction
{
    public Uri Source { get; set; }

    protected internal override void Invoke(object parameter)
    {
        if (Source == null)
            return;
        var player = new MediaPlayer();
        player.Open(Source);
        player.Play();
    }
}
