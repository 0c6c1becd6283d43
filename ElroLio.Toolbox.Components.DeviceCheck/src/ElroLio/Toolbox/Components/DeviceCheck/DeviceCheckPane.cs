using System.Windows.Forms;
using ElroLio.Driver.J2534;
using ElroLio.Shared;
using ElroLio.Toolbox.Components.DeviceCheck.Base;
using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Toolbox.Components.DeviceCheck
{
    public partial class DeviceCheck
    {
        /// <summary>
        /// Hosts the device pane of the selected device's product family, or shows the
        /// "Unsupported Device Selected" panel when the family has no pane.
        /// </summary>
        private void Init()
        {
            if (ctrl != null)
            {
                Controls.Remove(ctrl);
                ctrl.Dispose();
                ctrl = null;
            }

            ctrl = CreatePane(DTSpec.DetermineFamilyByProductName(J2534DLL.Instance.IsLoaded ? J2534DLL.Instance.CurrentlyLoadedDriver.Name : null));

            PnlHomeHelp.Visible = ctrl == null;
            if (ctrl != null)
            {
                ctrl.Dock = DockStyle.Fill;
                Controls.Add(ctrl);
            }
        }

        /// <summary>
        /// Busy while the hosted device pane holds a device lock, so that the hosts ask
        /// TryOverrideIsBusyWindow before they replace this plug-in.
        /// </summary>
        public override bool IsBusy
        {
            get { return base.IsBusy || (ctrl is IDeviceCheckPlugin && ((IDeviceCheckPlugin) ctrl).IsOpen); }
            set { base.IsBusy = value; }
        }

        /// <summary>
        /// The device pane (an IDeviceCheckPlugin) for a product family; null when the family has none.
        /// </summary>
        private static Control CreatePane(DTSpec.ProductType Family)
        {
            switch (Family)
            {
                case DTSpec.ProductType.CarDAQ:
                case DTSpec.ProductType.CarDAQ_PLUS:
                case DTSpec.ProductType.CarDAQ_M:
                case DTSpec.ProductType.CarDAQ_PLUS2_Family:
                    return new CarDAQCheck.CDAQCheck();
                default:
                    return null;
            }
        }
    }
}
