// The native classes of this part that Module1 takes pointers to.
// Module1 only reads them at fixed offsets inside the native renderer, so they are opaque here.
internal struct EulumdatLightDistributionAdapter { }
internal struct EulumdatPhotometricAdapter { }
internal struct EulumdatAdapter { }
internal struct UgrCalcDataHandle { }
internal struct LightDistributionAdapter { }
internal struct PhotometricLightDistributionAdapter { }
internal struct PhotometricDataAdapter { }
internal struct PolarLdcSettingsHandle { }
internal struct CartLdcSettingsHandle { }
internal struct ConeDiagSettingsHandle { }
internal struct LuminanceDiagSettingsHandle { }
internal struct UgrDiagSettingsHandle { }
internal struct MessageHandle { }
internal struct Eulumdat2Adapter { }
internal struct StdEquipment { }

namespace CrtImplementationDetails
{
    internal class ThisModule { }
}
