/*
 * Decides whether a device's current state marks a private or a business ride. When the
 * configuration does not ask to tell the two apart, or the device type is not one handled below,
 * the answer is Business at once. Otherwise the configured input number picks one digital input
 * from the state, read through the interface that matches the device type. The configuration's
 * polarity flag then turns that input's on or off level into Private or Business. The class keeps
 * no fields, so calls do not affect one another.
 */
using System;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.SILBL
{
    /// <summary>
    /// Stateless implementation; one instance can serve any number of devices.
    /// </summary>
    public class RideTypeDetector : IRideTypeDetector
    {
        /// <summary>
        /// Both arguments must be non-null. The configuration is read first, so a null
        /// configuration fails before the state is touched.
        /// </summary>
        public RideType DetectRideType(WatchedDeviceConfig extDeviceConfg, IWatchedDeviceState extDeviceState)
        {
            // This early return skips the input lookup entirely, so an out-of-range input number
            // goes unchecked while the feature is off.
            if (extDeviceConfg.DistinguishPrivateBusinessRide == false)
                return RideType.Business;

            // Every handled device type either assigns this or throws, so the initial false is
            // only a placeholder until the switch decides.
            bool inputActive = false;
            // Each device type exposes a different number of inputs: 8 for SXM and SLB, 3 for
            // Cytedor, 10 for UniversalVehicle, and 9 for UniversalFixed.
            switch (extDeviceState.DeviceType)
            {
                case WatchedDeviceType.SXMxx:
                    // DeviceType and the runtime type of the state must agree. An SXMxx state that
                    // does not implement ISXMWatchedDeviceState throws InvalidOperationException
                    // rather than being read as inactive.
                    ISXMWatchedDeviceState sxm = extDeviceState as ISXMWatchedDeviceState;
                    if (sxm == null)
                        throw new InvalidOperationException();

                    // Input numbers are 1-based: config value 1 reads In1Active and 8 reads
                    // In8Active, while 0 or 9 falls to default and throws.
                    switch (extDeviceConfg.PrivateBusinessRideInput)
                    {
                        case 1:
                            inputActive = sxm.In1Active;
                            break;
                        case 2:
                            inputActive = sxm.In2Active;
                            break;
                        case 3:
                            inputActive = sxm.In3Active;
                            break;
                        case 4:
                            inputActive = sxm.In4Active;
                            break;
                        case 5:
                            inputActive = sxm.In5Active;
                            break;
                        case 6:
                            inputActive = sxm.In6Active;
                            break;
                        case 7:
                            inputActive = sxm.In7Active;
                            break;
                        case 8:
                            inputActive = sxm.In8Active;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(string.Format("Ride type input: {0} out of range 1..8",
                                extDeviceConfg.PrivateBusinessRideInput));
                    }
                    break;

                case WatchedDeviceType.SLB:
                    // SLB levels are read through the Inputs member of the level interface, not
                    // from flags on the state itself. The numbering is the same 1..8 as for SXM.
                    ILevelWatchedDeviceState slb = extDeviceState as ILevelWatchedDeviceState;
                    if (slb == null)
                        throw new InvalidOperationException();

                    switch (extDeviceConfg.PrivateBusinessRideInput)
                    {
                        case 1:
                            inputActive = slb.Inputs.In1Active;
                            break;
                        case 2:
                            inputActive = slb.Inputs.In2Active;
                            break;
                        case 3:
                            inputActive = slb.Inputs.In3Active;
                            break;
                        case 4:
                            inputActive = slb.Inputs.In4Active;
                            break;
                        case 5:
                            inputActive = slb.Inputs.In5Active;
                            break;
                        case 6:
                            inputActive = slb.Inputs.In6Active;
                            break;
                        case 7:
                            inputActive = slb.Inputs.In7Active;
                            break;
                        case 8:
                            inputActive = slb.Inputs.In8Active;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(string.Format("Ride type input: {0} out of range 1..8",
                                extDeviceConfg.PrivateBusinessRideInput));
                    }
                    break;

                case WatchedDeviceType.Cytedor:
                    ICytedorWatchedDeviceState cytedor = extDeviceState as ICytedorWatchedDeviceState;
                    if (cytedor == null)
                        throw new InvalidOperationException();

                    // Cytedor has only three inputs. A value such as 4, which would be valid for
                    // SXM, throws here.
                    switch (extDeviceConfg.PrivateBusinessRideInput)
                    {
                        case 1:
                            inputActive = cytedor.In1Active;
                            break;
                        case 2:
                            inputActive = cytedor.In2Active;
                            break;
                        case 3:
                            inputActive = cytedor.In3Active;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(string.Format("Ride type input: {0} out of range 1..3",
                                extDeviceConfg.PrivateBusinessRideInput));
                    }
                    break;

                case WatchedDeviceType.UniversalVehicle:
                    // Universal inputs are nullable, and the ?? false below treats an unknown
                    // level as inactive. Example: with InputActiveIsPrivateRide false and config
                    // input 3, a null In3Active yields Private.
                    IUniversalWatchedDeviceState universalVehicle = extDeviceState as IUniversalWatchedDeviceState;
                    if (universalVehicle == null)
                        throw new InvalidOperationException();

                    switch (extDeviceConfg.PrivateBusinessRideInput)
                    {
                        case 1:
                            inputActive = universalVehicle.IO.In1Active ?? false;
                            break;
                        case 2:
                            inputActive = universalVehicle.IO.In2Active ?? false;
                            break;
                        case 3:
                            inputActive = universalVehicle.IO.In3Active ?? false;
                            break;
                        case 4:
                            inputActive = universalVehicle.IO.In4Active ?? false;
                            break;
                        case 5:
                            inputActive = universalVehicle.IO.In5Active ?? false;
                            break;
                        case 6:
                            inputActive = universalVehicle.IO.In6Active ?? false;
                            break;
                        case 7:
                            inputActive = universalVehicle.IO.In7Active ?? false;
                            break;
                        case 8:
                            inputActive = universalVehicle.IO.In8Active ?? false;
                            break;
                        case 9:
                            inputActive = universalVehicle.IO.In9Active ?? false;
                            break;
                        case 10:
                            inputActive = universalVehicle.IO.In10Active ?? false;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(string.Format("Ride type input: {0} out of range 1..10",
                                extDeviceConfg.PrivateBusinessRideInput));
                    }
                    break;

                case WatchedDeviceType.UniversalFixed:
                    // UniversalFixed reads through the same universal state interface and follows
                    // the same null-as-inactive rule.
                    IUniversalWatchedDeviceState universalFixed = extDeviceState as IUniversalWatchedDeviceState;
                    if (universalFixed == null)
                        throw new InvalidOperationException();

                    // Here config numbers are shifted by one against the IO properties: config 2
                    // reads In1Active, and 10 reads In9Active. Config value 1 has no case and goes
                    // to default, which throws.
                    switch (extDeviceConfg.PrivateBusinessRideInput)
                    {
                        case 2:
                            inputActive = universalFixed.IO.In1Active ?? false;
                            break;
                        case 3:
                            inputActive = universalFixed.IO.In2Active ?? false;
                            break;
                        case 4:
                            inputActive = universalFixed.IO.In3Active ?? false;
                            break;
                        case 5:
                            inputActive = universalFixed.IO.In4Active ?? false;
                            break;
                        case 6:
                            inputActive = universalFixed.IO.In5Active ?? false;
                            break;
                        case 7:
                            inputActive = universalFixed.IO.In6Active ?? false;
                            break;
                        case 8:
                            inputActive = universalFixed.IO.In7Active ?? false;
                            break;
                        case 9:
                            inputActive = universalFixed.IO.In8Active ?? false;
                            break;
                        case 10:
                            inputActive = universalFixed.IO.In9Active ?? false;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(string.Format("Ride type input: {0} out of range 1..10",
                                extDeviceConfg.PrivateBusinessRideInput));
                    }
                    break;
                default:
                    // Device types not listed return Business directly without reaching the
                    // polarity step, so InputActiveIsPrivateRide has no effect for them.
                    return RideType.Business;
            }

            // The flag says which level means Private. Example: with the flag true, an active
            // input gives Private; with the flag false, the same active input gives Business.
            if (extDeviceConfg.InputActiveIsPrivateRide)
            {
                if (inputActive)
                    return RideType.Private;
                else
                    return RideType.Business;
            }
            else
            {
                // Inverse mapping: with the flag false, an inactive input means Private, and this
                // includes a null universal input.
                if (inputActive)
                    return RideType.Business;
                else
                    return RideType.Private;
            }
        }
    }
}
