using System;
using System.Drawing;
using System.Linq;
using TransactionsController.Classes;
using Xunit;

// Setting a service's state where the service cannot be reached, and the size Rp_ConvertImage gives an image.
[Collection("Controller")]
public class ServiceStatesAndImageSizesTests
{
    [Fact]
    public void AFailedStartShowsOneErrorAndStillRaisesTheChange()
    {
        int Changed = 0;
        EventHandler H = delegate { Changed++; };
        ServiceTools.ServiceStateChanged += H;
        try
        {
            var Seen = Ui.Run(() => ServiceTools.SetServiceState(MStatuse.Open, SelectedService.JobExcuting));
            Assert.StartsWith("MessageBoxForm: ", Seen.Single());
            Assert.Equal(1, Changed);
        }
        finally { ServiceTools.ServiceStateChanged -= H; }
    }

    [Fact]
    public void ConvertedImageKeepsItsShape()
    {
        using (Bitmap Src = new Bitmap(200, 100))
        {
            using (Image R = ZipTools.ConvertImageFile(Src, 100, 0))
                Assert.Equal(new Size(100, 50), R.Size);
            using (Image R = ZipTools.ConvertImageFile(Src, 50, 50))
                Assert.Equal(new Size(50, 25), R.Size);
        }
    }
}
