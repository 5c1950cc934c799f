/*
 * Remembers the last touched DevicePropeteryElement and, when a DeviceScanner is touched, passes
 * that element to its applyElement. The order is therefore property first, then scanner; a scanner
 * touched before any property receives null.
 */
using System.Windows;

namespace LiveTouch
{
    class TouchHandlerDevices
    {
        private int Touch1ID = 0;
        private int Touch2ID = 0;
        private DevicePropeteryElement DPE;
        private DeviceScanner Device;
        private string lasttouch = "";

        public void touchDown(object sender, RoutedEventArgs e)
        {
            if (sender is DevicePropeteryElement)
            {
                DPE = sender as DevicePropeteryElement;
            }
            if (sender is DeviceScanner)
            {
                this.Device = sender as DeviceScanner;
                this.Device.applyElement(DPE);
            }
            System.Diagnostics.Debug.WriteLine("touchDown TouchHandlerDevices");

            decideWhatToDo();
        }
        public void touchUp(object sender, RoutedEventArgs e)
        {
        }

        public void touchMove(object sender, RoutedEventArgs e)
        {
        }



        private void decideWhatToDo()
        {
        }


    }
}
